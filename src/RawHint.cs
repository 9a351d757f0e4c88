using System.Runtime.InteropServices;

/// <summary>
/// FILE_INFO_3 of the Windows server API.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
internal struct RawHint
{
    public int id;
    public int permissions;
    public int numLocks;
    public string pathName;
    public string userName;
}
