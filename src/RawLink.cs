using System.Runtime.InteropServices;

/// <summary>
/// CONNECTION_INFO_1 of the Windows server API.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
internal struct RawLink
{
    public int boa;
    // Share type.
    public int bob;
    // Open files.
    public int boc;
    public int bod;
    // Seconds connected.
    public int boe;
    // User name.
    public string bof;
    // The client, or the share when the qualifier is a client.
    public string bog;
}
