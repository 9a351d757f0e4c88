/*
 * Shortcut text is the modifiers Ctrl, Alt and Shift in that order, then the key's name, all
 * joined by spaces, and TextToShortcut reads that form back.
 */
using System.Windows.Forms;
using Xunit;

public class KeyboardShortcutsTests
{
    [Fact]
    public void KeysTurnIntoTextAndBack()
    {
        Keys keys = Keys.Control | Keys.Alt | Keys.Shift | Keys.F5;
        Assert.Equal("Ctrl Alt Shift F5", KeyboardShortcuts.ShortcutToText(keys));
        Assert.Equal(keys, KeyboardShortcuts.TextToShortcut("Ctrl Alt Shift F5"));
        // Text with no space is a bare key name.
        Assert.Equal(Keys.F5, KeyboardShortcuts.TextToShortcut("F5"));
    }

    [Fact]
    public void KeysOutsideTheShortcutKeysGiveEmptyText()
    {
        // Ctrl with Escape falls outside the shortcut keys, so the whole text is empty rather than
        // only the key part being dropped.
        Assert.Equal(string.Empty, KeyboardShortcuts.ShortcutToText(Keys.Control | Keys.Escape));
    }

    [Fact]
    public void EmptyOrUnknownTextGivesNone()
    {
        Assert.Equal(Keys.None, KeyboardShortcuts.TextToShortcut(string.Empty));
        // One unknown word makes the whole result None, even when a known modifier comes before
        // it.
        Assert.Equal(Keys.None, KeyboardShortcuts.TextToShortcut("Ctrl Nothing"));
    }

    [Fact]
    public void ASharedNameGivesTheFirstMatch()
    {
        // "-" names Separator, Subtract and OemMinus; Separator comes first in Enum.GetValues.
        Assert.Equal(Keys.Control | Keys.Separator, KeyboardShortcuts.TextToShortcut("Ctrl -"));
    }
}
