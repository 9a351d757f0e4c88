using System.Runtime.InteropServices;

/// <summary>
/// FILE_INFO_3 of the Windows server API.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
internal struct RawHint
{
    public int boh;
    public int boi;
    public int boj;
    // Path.
    public string bok;
    // User name.
    public string bol;
}
