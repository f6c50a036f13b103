/*
 * Opens two readable files and one that does not exist through MainForm's OpenModelFiles, answers
 * the error box it shows, and checks the project tree: one Object node per readable file, named
 * without its extension and holding a nonzero engine handle, whose FileNode becomes current once
 * selected.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class OpenModelTests
{
    [Fact]
    public void OpenListsReadableFilesAndReportsRefusedOne()
    {
        var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        var pump = Path.Combine(folder, "Pump 1.x");
        var valve = Path.Combine(folder, "Valve.x");
        File.WriteAllText(pump, "mesh");
        File.WriteAllText(valve, "mesh");
        var missing = Path.Combine(folder, "Missing.x");
        using (var form = new MainForm())
        {
            form.Show();
            string caption = null;
            var headerShown = false;
            // While the error box is up the header form is still visible; it is hidden once
            // opening ends.
            Ui.WhenShown("MessageBoxForm", box =>
            {
                caption = box.Text;
                headerShown = Ui.Get<HeaderForm>(form, "m_headerForm").Visible;
                box.Close();
            });
            // The missing file sits between the others, so the file after the refused one must
            // still open.
            Ui.Call(form, "OpenModelFiles", (object) new[] { pump, missing, valve });

            Assert.Equal("Error", caption);
            Assert.True(headerShown);
            Assert.False(Ui.Get<HeaderForm>(form, "m_headerForm").Visible);
            var tree = Ui.Get<TreeView>(form, "trvProject");
            Assert.Equal(new[] { "Pump 1", "Valve" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            foreach (TreeNode node in tree.Nodes)
            {
                var fileNode = Assert.IsType<FileNode>(node.Tag);
                Assert.Equal(ItemKind.Object, fileNode.PrimaryKind);
                Assert.NotEqual(IntPtr.Zero, fileNode.treeHandle);
            }
            tree.SelectedNode = tree.Nodes[1];
            // Selecting a tree node makes its Tag the form's current FileNode.
            Assert.Same(tree.Nodes[1].Tag, Ui.Get<FileNode>(form, "m_curFileNode"));
        }
        Directory.Delete(folder, true);
    }
}
