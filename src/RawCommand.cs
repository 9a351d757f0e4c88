using System.Runtime.InteropServices;

/// <summary>
/// SHARE_INFO_2 of the Windows server API.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
internal struct RawCommand
{
    public string netName;
    // Share type.
    public int type;
    public string remark;
    public int permissions;
    public int maxUses;
    public int currentUses;
    public string path;
    public string password;
}
