/*
 * The first test plays the local service, writing an ItemList with XmlSerializer into the pipe
 * that FetchFromServer reads, and checks that order, times and nested connections and files come
 * through. The second test expects ServiceException when no server listens.
 */
using System;
using System.IO.Pipes;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Xunit;

public class FetchFromServerTests
{
    [Fact]
    public async Task FetchFromServerReadsTheListTheServiceSends()
    {
        var sent = new ItemList();
        var anna = new Record { bhl = "ALPHA", bhn = "anna", bhr = new DateTime(2026, 12, 1, 9, 0, 0) };
        var docs = new FileEntry { name = "docs", path = "DZdocsZ", priority = 1 };
        docs.details.Add(new FileSnapshot { cjr = "DZdocsZa.txt", cjv = "anna" });
        anna.bhv.Add(docs);
        sent.Add(anna);
        sent.Add(new Record { bhl = "BRAVO", bhn = "ben" });

        using (var server = new NamedPipeServerStream("NetWatcherTrafficData", PipeDirection.Out))
        {
            // WaitForConnection blocks until FetchFromServer connects, so serving runs on its own
            // task while the test thread reads.
            Task serving = Task.Run(() =>
            {
                server.WaitForConnection();
                new XmlSerializer(typeof(ItemList)).Serialize(server, sent);
                // Disconnecting ends the stream, so the reader gets to the end of the data.
                server.Disconnect();
            });

            ItemList records = ShortcutLoader.FetchFromServer();
            await serving;

            Assert.Equal(new[] { "ALPHA", "BRAVO" }, records.Select(r => r.bhl));
            Assert.Equal(anna.bhr, records[0].bhr);
            FileEntry entry = Assert.Single(records[0].bhv);
            Assert.Equal("DZdocsZ", entry.path);
            Assert.Equal("DZdocsZa.txt", Assert.Single(entry.details).cjr);
            Assert.Empty(records[1].bhv);
        }
    }

    [Fact]
    public void FetchFromServerWithNoServiceThrows()
    {
        // This passes only while nothing else serves that pipe name.
        Assert.Throws<ServiceException>(() => ShortcutLoader.FetchFromServer());
    }
}
