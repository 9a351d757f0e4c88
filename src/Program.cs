using System;
using System.Windows.Forms;

internal static class Program
{
    /// <summary>
    /// The first argument names the server; with none, the local machine's sessions are shown.
    /// </summary>
    [STAThread]
    private static void Main(string[] args)
    {
        ShortcutLabels.Initialize();
        string server = args.Length > 0 ? args[0] : null;
        Application.Run(new MainForm(server));
    }
}
