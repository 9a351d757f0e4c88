/// <summary>
/// The server's share types, as the server API gives them.
/// </summary>
public enum ItemKind
{
    Disk = 0,
    PrintQueue = 1,
    Device = 2,
    Ipc = 3
}
