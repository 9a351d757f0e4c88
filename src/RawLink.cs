using System.Runtime.InteropServices;

/// <summary>
/// CONNECTION_INFO_1 of the Windows server API.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
internal struct RawLink
{
    public int id;
    // Share type.
    public int type;
    public int numOpens;
    public int numUsers;
    // Seconds connected.
    public int time;
    public string userName;
    // The client, or the share when the qualifier is a client.
    public string netName;
}
