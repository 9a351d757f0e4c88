using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// The main window: a File menu that loads the sessions, and a tree of them with their connections
/// and open files.
/// </summary>
internal class MainForm : Form
{
    private readonly string server;
    private readonly TreeView tree = new TreeView();

    public MainForm(string server)
    {
        this.server = server;

        var file = new ToolStripMenuItem("&File");
        file.Name = "File";
        file.DropDownItems.Add(NewItem("Refresh", "&Refresh", Keys.F5, delegate { ShowRecords(LoadServer); }));
        file.DropDownItems.Add(NewItem("FetchFromService", "Fetch from &service", Keys.Control | Keys.F5, delegate { ShowRecords(ShortcutLoader.FetchFromServer); }));
        file.DropDownItems.Add(NewItem("Exit", "E&xit", Keys.None, delegate { Close(); }));

        var menu = new MenuStrip();
        menu.Items.Add(file);
        tree.Dock = DockStyle.Fill;
        // The tree is added first so that the menu docks above it.
        Controls.Add(tree);
        Controls.Add(menu);
        MainMenuStrip = menu;
    }

    private static ToolStripMenuItem NewItem(string name, string text, Keys keys, EventHandler click)
    {
        var item = new ToolStripMenuItem(text, null, click);
        item.Name = name;
        item.ShortcutKeys = keys;
        item.ShortcutKeyDisplayString = KeyboardShortcuts.ShortcutToText(item.ShortcutKeys);
        return item;
    }

    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);
        ShowRecords(LoadServer);
    }

    private ItemList LoadServer()
    {
        return ShortcutLoader.LoadEntries(server);
    }

    /// <summary>
    /// Shows the loaded sessions in the tree. A load that fails shows its message, and the tree
    /// keeps what it had.
    /// </summary>
    private void ShowRecords(Func<ItemList> load)
    {
        ItemList records;
        try
        {
            records = load();
        }
        catch (Exception ex) when (ex is ServiceException || ex is Win32Exception)
        {
            MessageBox.Show(this, ex.Message);
            return;
        }

        tree.BeginUpdate();
        tree.Nodes.Clear();
        foreach (Record record in records)
        {
            TreeNode session = tree.Nodes.Add(record.bhl + " " + record.bhn + " " + record.bhr);
            foreach (FileEntry entry in record.bhv)
            {
                TreeNode connection = session.Nodes.Add(entry.name + " " + entry.path + " " + entry.kind + " " + entry.priority);
                foreach (FileSnapshot snapshot in entry.details)
                {
                    connection.Nodes.Add(snapshot.cjr);
                }
            }
        }
        tree.EndUpdate();
    }
}
