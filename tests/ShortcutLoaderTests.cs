/*
 * Each test writes a server state as text lines to a temporary file and passes that file's path as
 * the server name to ShortcutLoader.LoadEntries. It then checks how sessions, connections and open
 * files come back.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using Xunit;

public class ShortcutLoaderTests
{
    /// <summary>
    /// Writes a server state for the netapi32 stand-in and gives its path, the server's name.
    /// </summary>
    internal static string WriteServer(params string[] lines)
    {
        string path = Path.GetTempFileName();
        File.WriteAllLines(path, lines);
        return path;
    }

    [Fact]
    public void LoadEntriesJoinsConnectionsAndOpenFilesToTheirSessions()
    {
        // Sessions are written BRAVO first to show that the result is sorted by client. The share
        // path DZdocs comes back as DZdocsZ, and only anna's files under that path are kept, so
        // DZdocs itself and DZother.txt are left out, as is carl's file under another user.
        string server = WriteServer(
            "session IdBRAVO ben 60 0",
            "session IdALPHA anna 120 5",
            "share docs 0 DZdocs",
            "share IPC$ 3",
            "connection docs ALPHA anna 0 3 100",
            "connection docs BRAVO ben 0 0 50",
            "connection IPC$ BRAVO ben 3 0 60",
            "file DZdocsZb.txt anna",
            "file DZdocsZa.txt anna",
            "file DZdocsZa.txt anna",
            "file DZdocs anna",
            "file DZother.txt anna",
            "file DZdocsZc.txt carl",
            "file DZdocsZd.txt ben");

        ItemList records = ShortcutLoader.LoadEntries(server);

        Assert.Equal(new[] { "ALPHA", "BRAVO" }, records.Select(r => r.bhl));
        Assert.Equal(new[] { "anna", "ben" }, records.Select(r => r.bhn));
        FileEntry anna = Assert.Single(records[0].bhv);
        Assert.Equal("docs", anna.name);
        Assert.Equal("DZdocsZ", anna.path);
        // DZdocsZa.txt is written twice but appears once, and the files come back sorted by path.
        Assert.Equal(new[] { "DZdocsZa.txt", "DZdocsZb.txt" }, anna.details.Select(s => s.cjr));
        // ben's connection has no open files, so his file is not looked for; the pathless share
        // is dropped.
        FileEntry ben = Assert.Single(records[1].bhv);
        Assert.Equal("DZdocsZ", ben.path);
        Assert.Empty(ben.details);
    }

    [Fact]
    public void LoadEntriesOfAServerWithNoSessionsIsEmpty()
    {
        Assert.Empty(ShortcutLoader.LoadEntries(WriteServer("share docs 0 DZdocs")));
    }

    [Fact]
    public void LoadEntriesOfAServerThatCantBeReachedThrows()
    {
        // A server that can't be reached surfaces as Win32Exception, one of the two exception
        // types MainForm.ShowRecords catches.
        Assert.Throws<Win32Exception>(() => ShortcutLoader.LoadEntries(Path.Combine(Path.GetTempPath(), "no such server")));
    }
}
