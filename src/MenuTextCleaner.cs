/// <summary>
/// Makes a menu item's text fit to be shown to a user.
/// </summary>
internal static class MenuTextCleaner
{
    /// <summary>
    /// Gives the text without its '&amp;' mnemonic markers.
    /// </summary>
    public static string RemoveMnemonics(string text)
    {
        return text.Replace("&", string.Empty);
    }
}
