/// <summary>
/// Text helpers for matching parts of a path or a key name.
/// </summary>
internal static class PathMatcher
{
    /// <summary>
    /// Gives the text from startIndex to its end.
    /// </summary>
    public static string aqc(string text, int startIndex)
    {
        return text.Substring(startIndex);
    }
}
