/*
 * Converts Windows Forms key combinations to and from display text, and finds which main-menu item
 * already uses a given shortcut. ShortcutToText accepts only keys that pass IsShortcutKey, writes
 * the modifiers in a fixed order and then the key text from KeyToText. TextToShortcut goes the
 * other way by matching the last word against KeyToText for every Keys value. FindMenuItemText
 * walks a form's main menu recursively through FindInItems and returns the path of the first item
 * bearing the shortcut. The class holds no state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

internal static class KeyboardShortcuts
{
    /// <summary>
    /// Returns an empty string for any key outside the shortcut set. For example, Control|Shift|S
    /// gives "Ctrl Shift S", while Control|Enter gives "" because Enter is not a shortcut key.
    /// </summary>
    public static string ShortcutToText(Keys keys)
    {
        // Masking with KeyCode drops the modifier bits, so the key itself can be checked and named
        // on its own.
        Keys keyCode = keys & Keys.KeyCode;
        if (!IsShortcutKey(keyCode))
        {
            return string.Empty;
        }

        bool control = (keys & Keys.Control) != 0;
        bool alt = (keys & Keys.Alt) != 0;
        bool shift = (keys & Keys.Shift) != 0;

        string text = string.Empty;

        // Modifiers always come in the order Ctrl, Alt, Shift, each followed by one space, however
        // they were combined in the value.
        if (control)
        {
            text += "Ctrl" + " ";
        }
        if (alt)
        {
            text += "Alt" + " ";
        }
        if (shift)
        {
            text += "Shift" + " ";
        }

        // Letters and function keys have no table entry in KeyToText and fall back to the enum
        // name, such as "S" or "F5".
        text += KeyToText(keyCode);

        return text;
    }

    /// <summary>
    /// Returns Keys.None for null or empty text, or when no key name matches. Modifiers are found
    /// by substring anywhere in the text, not by position, so "Shift Ctrl S" and "Ctrl Shift S"
    /// both give Control|Shift|S.
    /// </summary>
    public static Keys TextToShortcut(string text)
    {
        if (!string.IsNullOrEmpty(text))
        {
            bool control = text.Contains("Ctrl");
            bool shift = text.Contains("Shift");
            bool alt = text.Contains("Alt");

            // Only the part after the last space is compared with key names; text without a space
            // is taken whole as the key name.
            int lastSpace = text.LastIndexOf(' ');
            string keyText = lastSpace >= 0 ? text.Substring(lastSpace + 1) : text;

            // Enum.GetValues returns values in ascending order, so where KeyToText gives the same
            // text for several keys the lowest value wins: "+" resolves to Keys.Add (107) before
            // Keys.Oemplus (187).
            foreach (Keys key in Enum.GetValues(typeof(Keys)))
            {
                if (KeyToText(key) == keyText)
                {
                    Keys result = key;
                    if (control)
                    {
                        result |= Keys.Control;
                    }
                    if (shift)
                    {
                        result |= Keys.Shift;
                    }
                    if (alt)
                    {
                        result |= Keys.Alt;
                    }
                    return result;
                }
            }
        }

        return Keys.None;
    }

    /// <summary>
    /// Maps a key code to its display text through a fixed table of digits, some navigation keys,
    /// numeric keypad keys and OEM punctuation. Any other value falls through to the enum name from
    /// ToString.
    /// </summary>
    private static string KeyToText(Keys key)
    {
        switch (key)
        {
            case Keys.D0:
                return "0";
            case Keys.D1:
                return "1";
            case Keys.D2:
                return "2";
            case Keys.D3:
                return "3";
            case Keys.D4:
                return "4";
            case Keys.D5:
                return "5";
            case Keys.D6:
                return "6";
            case Keys.D7:
                return "7";
            case Keys.D8:
                return "8";
            case Keys.D9:
                return "9";
            case Keys.Space:
                return "Space";
            case Keys.Insert:
                return "Ins";
            case Keys.Delete:
                return "Del";
            case Keys.Up:
                return "Up";
            case Keys.Down:
                return "Down";

            // OEM Keys
            case Keys.OemMinus:
                return "-";
            case Keys.OemPeriod:
                return ".";
            case Keys.OemQuestion:
                return "/";
            case Keys.OemSemicolon:
                return ";";
            case Keys.Oemcomma:
                return ",";
            case Keys.Oemplus:
                return "+";
            case Keys.Oemtilde:
                return "~";
            default:
                // The keypad and bracket cases sit in a nested switch under default; a key matched
                // by neither switch reaches the break and then the ToString fallback.
                switch (key)
                {
                    case Keys.NumPad0:
                        return "NumPad 0";
                    case Keys.NumPad1:
                        return "NumPad 1";
                    case Keys.NumPad2:
                        return "NumPad 2";
                    case Keys.NumPad3:
                        return "NumPad 3";
                    case Keys.NumPad4:
                        return "NumPad 4";
                    case Keys.NumPad5:
                        return "NumPad 5";
                    case Keys.NumPad6:
                        return "NumPad 6";
                    case Keys.NumPad7:
                        return "NumPad 7";
                    case Keys.NumPad8:
                        return "NumPad 8";
                    case Keys.NumPad9:
                        return "NumPad 9";
                    // Several keypad keys share text with OEM keys: Add and Oemplus give "+",
                    // Separator, Subtract and OemMinus give "-", Decimal and OemPeriod give ".",
                    // and Divide and OemQuestion give "/". TextToShortcut resolves such text to a
                    // single key.
                    case Keys.Multiply:
                        return "NumPad *";
                    case Keys.Add:
                        return "+";
                    case Keys.Separator:
                        return "-";
                    case Keys.Subtract:
                        return "-";
                    case Keys.Decimal:
                        return ".";
                    case Keys.Divide:
                        return "/";

                    // OEM keys for brackets, slashes etc
                    case Keys.OemOpenBrackets:
                        return "[";
                    case Keys.OemPipe:
                        return "\\";
                    case Keys.OemCloseBrackets:
                        return "]";
                    case Keys.OemQuotes:
                        return "'";
                    case Keys.OemBackslash:
                        return "Z";
                }

                break;
        }

        return key.ToString();
    }

    /// <summary>
    /// True only for F1 through F22; F23, F24 and any value with modifier bits set return false.
    /// </summary>
    public static bool IsFunctionKey(Keys key)
    {
        switch (key)
        {
            case Keys.F1:
            case Keys.F2:
            case Keys.F3:
            case Keys.F4:
            case Keys.F5:
            case Keys.F6:
            case Keys.F7:
            case Keys.F8:
            case Keys.F9:
            case Keys.F10:
            case Keys.F11:
            case Keys.F12:
            case Keys.F13:
            case Keys.F14:
            case Keys.F15:
            case Keys.F16:
            case Keys.F17:
            case Keys.F18:
            case Keys.F19:
            case Keys.F20:
            case Keys.F21:
            case Keys.F22:
                return true;
        }

        return false;
    }

    /// <summary>
    /// Decides which key codes ShortcutToText will show. Function keys, Space, Up, Down, Insert,
    /// Delete, top-row digits, letters, keypad digits and operators, and twelve OEM punctuation
    /// keys pass; keys such as Enter, Escape, Left, Right, Home or Tab return false.
    /// </summary>
    private static bool IsShortcutKey(Keys key)
    {
        if (IsFunctionKey(key))
        {
            return true;
        }

        switch (key)
        {
            case Keys.Space:
            case Keys.Up:
            case Keys.Down:
            case Keys.Insert:
            case Keys.Delete:
            case Keys.D0:
            case Keys.D1:
            case Keys.D2:
            case Keys.D3:
            case Keys.D4:
            case Keys.D5:
            case Keys.D6:
            case Keys.D7:
            case Keys.D8:
            case Keys.D9:
            case Keys.A:
            case Keys.B:
            case Keys.C:
            case Keys.D:
            case Keys.E:
            case Keys.F:
            case Keys.G:
            case Keys.H:
            case Keys.I:
            case Keys.J:
            case Keys.K:
            case Keys.L:
            case Keys.M:
            case Keys.N:
            case Keys.O:
            case Keys.P:
            case Keys.Q:
            case Keys.R:
            case Keys.S:
            case Keys.T:
            case Keys.U:
            case Keys.V:
            case Keys.W:
            case Keys.X:
            case Keys.Y:
            case Keys.Z:
            case Keys.NumPad0:
            case Keys.NumPad1:
            case Keys.NumPad2:
            case Keys.NumPad3:
            case Keys.NumPad4:
            case Keys.NumPad5:
            case Keys.NumPad6:
            case Keys.NumPad7:
            case Keys.NumPad8:
            case Keys.NumPad9:
            case Keys.Multiply:
            case Keys.Add:
            case Keys.Separator:
            case Keys.Subtract:
            case Keys.Decimal:
            case Keys.Divide:
                return true;
        }

        switch (key)
        {
            // OEM (Original Equipment Manufacturer) Keys
            case Keys.OemQuestion:
            case Keys.OemSemicolon:
            case Keys.Oemcomma:
            case Keys.Oemplus:
            case Keys.Oemtilde:
            case Keys.OemOpenBrackets:
            case Keys.OemPipe:
            case Keys.OemCloseBrackets:
            case Keys.OemQuotes:
            case Keys.OemBackslash:
            case Keys.OemMinus:
            case Keys.OemPeriod:
                return true;
        }

        return false;
    }

    /// <summary>
    /// Searches the form's main menu for an item whose ShortcutKeys equal the given value and whose
    /// Name differs from excludedName. Returns that item's path of cleaned texts, or null if none
    /// matches.
    /// </summary>
    public static string FindMenuItemText(Form form, Keys shortcut, string excludedName)
    {
        return FindInItems(form.MainMenuStrip.Items, shortcut, excludedName, string.Empty);
    }

    /// <summary>
    /// Depth-first search: each item is tested before its drop-down children, and the first hit
    /// anywhere ends the whole search.
    /// </summary>
    private static string FindInItems(ToolStripItemCollection items, Keys shortcut, string excludedName, string parentPath)
    {
        foreach (Component component in items)
        {
            // Separators and other non-menu items are skipped, so they neither match nor add to
            // the path.
            var item = component as ToolStripMenuItem;
            if (item == null)
            {
                continue;
            }

            string text = MenuTextCleaner.RemoveMnemonics(item.Text);

            string path;
            // Top-level items start the path with their own text; nested items append theirs after
            // the parent's path, joined by the resource separator.
            if (!string.IsNullOrEmpty(parentPath))
            {
                path = parentPath + Resources.vl(1306811182) + text;
            }
            else
            {
                path = text;
            }

            string result = path;

            // The comparison is exact on the full key value, so Ctrl+S does not match
            // Ctrl+Shift+S.
            if (item.ShortcutKeys == shortcut && item.Name != excludedName)
            {
                return result;
            }

            // The child search receives this item's path as its parent path. A null result means
            // there is no match below, and the loop moves on to the next sibling.
            result = FindInItems(item.DropDownItems, shortcut, excludedName, result);
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }
        }

        return null;
    }
}
