using System.Runtime.InteropServices;

/// <summary>
/// SHARE_INFO_2 of the Windows server API.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
internal struct RawCommand
{
    // Share name.
    public string cdh;
    // Share type.
    public int cdi;
    public string cdj;
    public int cdk;
    public int cdl;
    public int cdm;
    // Path.
    public string cdn;
    public string cdo;
}
