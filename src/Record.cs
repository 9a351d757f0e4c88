using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// A session on the server, with the share connections of its client and user.
/// </summary>
public class Record
{
    /// <summary>
    /// Orders records by client name, then by user name.
    /// </summary>
    public static readonly IComparer<Record> ByClientAndUser = Comparer<Record>.Create((x, y) =>
    {
        int result = string.CompareOrdinal(x.bhl, y.bhl);
        return result != 0 ? result : string.CompareOrdinal(x.bhn, y.bhn);
    });

    // Client name.
    public string bhl;
    // User name.
    public string bhn;
    // Connected since.
    public DateTime bhr;
    // Seen at.
    public DateTime bhs;
    // Share connections.
    public ItemList2 bhv = new ItemList2();
}

/// <summary>
/// The sessions of one load, also as the local service sends them.
/// </summary>
public class ItemList : List<Record>
{
    /// <summary>
    /// Adds the records of an ItemList read from the stream with XmlSerializer.
    /// </summary>
    public void ReadFrom(Stream stream)
    {
        AddRange((ItemList)new XmlSerializer(typeof(ItemList)).Deserialize(stream));
    }
}
