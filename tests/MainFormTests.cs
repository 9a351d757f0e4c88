/*
 * Both tests build a real MainForm: one reads menu paths back from shortcuts, and the other clicks
 * Refresh and reads the tree.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class MainFormTests
{
    [Fact]
    public void FindMenuItemTextGivesTheMenuPathOfAShortcut()
    {
        using (var form = new MainForm(null))
        {
            // The path joins the menu texts with the text of Resources.vl(1306811182), and
            // '&Refresh' shows as 'Refresh' with its mnemonic marker removed.
            Assert.Equal("File" + Resources.vl(1306811182) + "Refresh", KeyboardShortcuts.FindMenuItemText(form, Keys.F5, string.Empty));
            // Naming the item that holds F5 as the third argument gives null.
            Assert.Null(KeyboardShortcuts.FindMenuItemText(form, Keys.F5, "Refresh"));
            Assert.Equal("File" + Resources.vl(1306811182) + "Fetch from service", KeyboardShortcuts.FindMenuItemText(form, Keys.Control | Keys.F5, string.Empty));
        }
    }

    [Fact]
    public void RefreshFillsTheTreeWithTheServersSessions()
    {
        string server = ShortcutLoaderTests.WriteServer(
            "session IdALPHA anna 120 5",
            "share docs 0 DZdocs",
            "connection docs ALPHA anna 0 1 100",
            "file DZdocsZa.txt anna");
        using (var form = new MainForm(server))
        {
            var file = (ToolStripMenuItem)form.MainMenuStrip.Items["File"];
            file.DropDownItems["Refresh"].PerformClick();

            TreeNode session = form.Controls.OfType<TreeView>().Single().Nodes.Cast<TreeNode>().Single();
            // Only the start is checked, because the session text ends with its connected-since
            // time.
            Assert.StartsWith("ALPHA anna ", session.Text);
            TreeNode connection = session.Nodes.Cast<TreeNode>().Single();
            Assert.Equal("docs DZdocsZ Disk 1", connection.Text);
            Assert.Equal("DZdocsZa.txt", connection.Nodes.Cast<TreeNode>().Single().Text);
        }
    }
}
