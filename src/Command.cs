using System.Collections.Generic;

/// <summary>
/// A share on the server.
/// </summary>
internal class Command
{
    /// <summary>
    /// Orders commands by name.
    /// </summary>
    public static readonly IComparer<Command> ByName = Comparer<Command>.Create((x, y) => string.CompareOrdinal(x.name, y.name));

    public string name;
    public string path;
    // Share type.
    public ItemKind kind;
}

internal class CommandList : List<Command>
{
}
