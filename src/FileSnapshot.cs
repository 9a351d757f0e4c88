using System;
using System.Collections.Generic;

/// <summary>
/// A file open on the server.
/// </summary>
public class FileSnapshot
{
    /// <summary>
    /// Orders snapshots by path.
    /// </summary>
    public static readonly IComparer<FileSnapshot> ByPath = Comparer<FileSnapshot>.Create((x, y) => string.CompareOrdinal(x.cjr, y.cjr));

    // Path.
    public string cjr;
    public DateTime cjs;
    public DateTime cjt;
    // User name.
    public string cjv;
}

public class Attributes : List<FileSnapshot>
{
}
