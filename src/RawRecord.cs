using System.Runtime.InteropServices;

/// <summary>
/// SESSION_INFO_10 of the Windows server API.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
internal struct RawRecord
{
    // Client name.
    public string hw;
    // User name.
    public string hx;
    // Seconds connected.
    public int hy;
    // Seconds idle.
    public int hz;
}
