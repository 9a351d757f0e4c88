// Stand-in for the local service, another program that this project does not hold. It serves the
// bytes of the file named on its command line to each client of the pipe that
// ShortcutLoader.FetchFromServer reads, one client after another, until it is stopped.
using System.IO;
using System.IO.Pipes;

internal static class PipeServer
{
    private static void Main(string[] args)
    {
        byte[] bytes = File.ReadAllBytes(args[0]);
        while (true)
        {
            using (var pipe = new NamedPipeServerStream("NetWatcherTrafficData", PipeDirection.Out))
            {
                pipe.WaitForConnection();
                pipe.Write(bytes, 0, bytes.Length);
            }
        }
    }
}
