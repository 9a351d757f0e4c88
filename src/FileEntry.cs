using System;
using System.Collections.Generic;

/// <summary>
/// A connection of a session to a share, with the files it has open under the share's path.
/// </summary>
public class FileEntry
{
    public string name;
    public DateTime created;
    public DateTime modified;
    public ItemKind kind;
    public string description;
    public string comment;
    public int priority;
    public string path;
    public Attributes details = new Attributes();
}

public class ItemList2 : List<FileEntry>
{
}
