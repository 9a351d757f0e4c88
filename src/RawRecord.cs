using System.Runtime.InteropServices;

/// <summary>
/// SESSION_INFO_10 of the Windows server API.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
internal struct RawRecord
{
    public string clientName;
    public string userName;
    // Seconds connected.
    public int time;
    // Seconds idle.
    public int idleTime;
}
