using System.Collections.Generic;

/// <summary>
/// A share on the server.
/// </summary>
internal class Command
{
    /// <summary>
    /// Orders commands by name.
    /// </summary>
    public static readonly IComparer<Command> anu = Comparer<Command>.Create((x, y) => string.CompareOrdinal(x.anv, y.anv));

    // Name.
    public string anv;
    // Path.
    public string anw;
    // Share type.
    public ItemKind anx;
}

internal class CommandList : List<Command>
{
}
