/*
 * Drives GroupEditorForm, and MainForm's Evaluate button, through their controls on trees of
 * TreeNodes tagged with FileNode, then checks the tree list, the group combo box, the entry list
 * and the EntryGroup lists they edit. Small helpers build nodes and trees, read list texts and set
 * selections. Modal dialogs are answered by Ui.WhenShown handlers armed before the click that
 * opens them. The list given to SetGroups is edited in place, so the assertions read the test's
 * own list afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class GroupEditorTests
{
    /// <summary>
    /// Adds a top-level node tagged with a FileNode of the given kinds; when no secondary kind is
    /// passed it stays SystemName.
    /// </summary>
    private static TreeNode Node(TreeView tree, string text, ItemKind primary, ItemKind secondary = ItemKind.SystemName)
    {
        var node = tree.Nodes.Add(text);
        node.Tag = new FileNode { PrimaryKind = primary, SecondaryKind = secondary };
        return node;
    }

    /// <summary>
    /// Every node gets primary kind Object with the default secondary kind, a pair LoadTree keeps,
    /// as Pump 1 shows in the first test.
    /// </summary>
    private static TreeView Tree(params string[] labels)
    {
        var tree = new TreeView();
        foreach (var label in labels)
            Node(tree, label, ItemKind.Object);
        return tree;
    }

    /// <summary>
    /// Returns the texts in the list's current order, which the group assertions compare directly.
    /// </summary>
    private static string[] Texts(ListView list)
    {
        return list.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
    }

    /// <summary>
    /// Sets each item's Selected from scratch, so items selected by an earlier call are cleared.
    /// </summary>
    private static void Select(ListView list, params string[] labels)
    {
        foreach (ListViewItem item in list.Items)
            item.Selected = labels.Contains(item.Text);
    }

    [Fact]
    public void LoadTreeKeepsAcceptedTopLevelNodesWithTheirSubtrees()
    {
        var tree = new TreeView();
        var pump = Node(tree, "Pump 1", ItemKind.Object);
        pump.Nodes.Add("Impeller").Tag = new FileNode { PrimaryKind = ItemKind.SystemName, SecondaryKind = ItemKind.Machine };
        Node(tree, "Site", ItemKind.SystemName);
        Node(tree, "Press", ItemKind.Object, ItemKind.Machine);
        Node(tree, "Plant", ItemKind.Model, ItemKind.PI_System);
        Node(tree, "Tank", ItemKind.Model, ItemKind.Object);
        tree.Nodes.Add("Notes");
        using (var editor = new GroupEditorForm())
        {
            // Of the top-level nodes only Pump 1 (Object, SystemName) and Tank (Model, Object) are
            // kept; Site (primary SystemName), Press (secondary Machine), Plant (secondary
            // PI_System) and the untagged Notes are dropped. Impeller is listed because it sits
            // under Pump 1, even though its secondary kind Machine is what drops Press.
            editor.LoadTree(tree);
            // A null tree must not throw and must leave the list as the first call filled it.
            editor.LoadTree(null);
            // Sorting first means only which items are listed is checked, not their order.
            Assert.Equal(new[] { "Impeller", "Pump 1", "Tank" }, Texts(editor.TreeListView).OrderBy(t => t));
            // The list item carries the tree node's own FileNode object.
            Assert.Same(pump.Tag, editor.TreeListView.Items.Cast<ListViewItem>().Single(i => i.Text == "Pump 1").Tag);
        }
    }

    [Fact]
    public void PullListGroupsLabelsByStem()
    {
        var groups = new List<EntryGroup>();
        using (var editor = new GroupEditorForm())
        {
            // The list has no window yet, so it keeps the tree's order.
            editor.LoadTree(Tree("Pump 1", "Pump 12", "Pumphouse 3", "Pu 4", "Valve"));
            // Null is passed as the selected group while the group list is still empty.
            editor.SetGroups(groups, null);
            // Pumphouse 3 joins the group titled Pump 1 while Pu 4 gets its own; each group takes
            // its first label as title, and groups follow the order their first labels appear.
            Ui.Click(editor, "pullListButton");
            Assert.Equal(new[] { "Pump 1", "Pu 4", "Valve" }, groups.Select(g => g.Title));
            Assert.Equal(new[] { "Pump 1", "Pump 12", "Pumphouse 3" }, groups[0].Entries.Select(e => e.Label));
            Assert.Equal(new[] { "Pu 4" }, groups[1].Entries.Select(e => e.Label));
            // The first new group becomes the selection, so its entries fill the entry list.
            Assert.Same(groups[0], editor.groupComboBox.SelectedItem);
            Assert.Equal(new[] { "Pump 1", "Pump 12", "Pumphouse 3" }, Texts(editor.EntryListView));
        }
    }

    [Fact]
    public void AddAndRemoveEntriesOfTheSelectedGroup()
    {
        var pumps = new EntryGroup { Title = "Pumps" };
        using (var editor = new GroupEditorForm())
        {
            editor.LoadTree(Tree("Pump 1", "Pump 12", "Valve"));
            editor.SetGroups(new List<EntryGroup> { pumps }, pumps);
            // Shown before items are selected, as in each test here that sets list selections.
            editor.Show();
            Select(editor.TreeListView, "Pump 1", "Pump 12");
            editor.AddEntryButton.PerformClick();
            Assert.Equal(new[] { "Pump 1", "Pump 12" }, pumps.Entries.Select(e => e.Label));
            // Items[0] is Pump 1, so the first entry's Node is the very FileNode of that list
            // item.
            Assert.Same(editor.TreeListView.Items[0].Tag, pumps.Entries[0].Node);
            Select(editor.EntryListView, "Pump 1");
            // Removing takes the entry out of the group's own list and the entry list view
            // together.
            editor.RemoveEntryButton.PerformClick();
            Assert.Equal(new[] { "Pump 12" }, pumps.Entries.Select(e => e.Label));
            Assert.Equal(new[] { "Pump 12" }, Texts(editor.EntryListView));
        }
    }

    [Fact]
    public void RemoveGroupSelectsTheFirstRemaining()
    {
        var pumps = new EntryGroup { Title = "Pumps" };
        pumps.Entries.Add(new TreeEntry { Label = "Pump 1" });
        var valves = new EntryGroup { Title = "Valves" };
        var groups = new List<EntryGroup> { pumps, valves };
        using (var editor = new GroupEditorForm())
        {
            editor.SetGroups(groups, valves);
            // Removing the selected Valves selects the first remaining group, Pumps, and shows its
            // one entry.
            Ui.Click(editor, "removeGroupButton");
            Assert.Equal(new[] { pumps }, groups);
            Assert.Same(pumps, editor.groupComboBox.SelectedItem);
            Assert.Equal(new[] { "Pump 1" }, Texts(editor.EntryListView));
            // Removing the last group leaves the list, combo box and entry list empty.
            Ui.Click(editor, "removeGroupButton");
            Assert.Empty(groups);
            Assert.Empty(editor.groupComboBox.Items);
            Assert.Empty(editor.EntryListView.Items);
        }
    }

    [Fact]
    public void AddGroupAsksANameAndRefusesOneThatExists()
    {
        var pumps = new EntryGroup { Title = "Pumps" };
        var groups = new List<EntryGroup> { pumps };
        using (var editor = new GroupEditorForm())
        {
            editor.LoadTree(Tree("Pump 1", "Valve"));
            editor.SetGroups(groups, pumps);
            editor.Show();
            Select(editor.TreeListView, "Valve");
            var asked = 0;
            var refused = false;
            // Declared before it is assigned so the lambda can re-arm itself after the refusal box
            // closes.
            Action<Form> answer = null;
            answer = dialog =>
            {
                asked++;
                ((InputDialog) dialog).inputBox.Text = asked == 1 ? "Pumps" : "Valves";
                // Only the first answer, Pumps, already exists, so only then is the refusal box
                // awaited; the InputDialog handler is re-armed before the box closes so the name
                // asked again is answered.
                if (asked == 1)
                    Ui.WhenShown("MessageBoxForm", box =>
                    {
                        refused = true;
                        Ui.WhenShown("InputDialog", answer);
                        box.Close();
                    });
                // OK is pressed after the box watcher is armed, because the refusal box may open
                // during this click.
                Ui.Get<Button>(dialog, "btnOk").PerformClick();
            };
            Ui.WhenShown("InputDialog", answer);
            editor.AddGroupButton.PerformClick();
            Assert.True(refused);
            // After the refusal the second name, Valves, is appended, takes the selected Valve as
            // its entry and becomes the selection.
            Assert.Equal(new[] { "Pumps", "Valves" }, groups.Select(g => g.Title));
            Assert.Equal(new[] { "Valve" }, groups[1].Entries.Select(e => e.Label));
            Assert.Same(groups[1], editor.groupComboBox.SelectedItem);
        }
    }

    [Fact]
    public void EvaluateKeepsTheGroupsInMainFormForNextTime()
    {
        var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        var files = new[] { "Pump 1.x", "Pump 12.x", "Valve.x" }.Select(name => Path.Combine(folder, name)).ToArray();
        foreach (var file in files)
            File.WriteAllText(file, "mesh");
        using (var form = new MainForm())
        {
            form.Show();
            // The cast to object passes the array as one argument instead of letting Call's params
            // spread it.
            Ui.Call(form, "OpenModelFiles", (object) files);
            string[] listed = null;
            // Armed before the click, since the editor opens during it and the click returns only
            // once the handler closes it.
            Ui.WhenShown("GroupEditorForm", dialog =>
            {
                var editor = (GroupEditorForm) dialog;
                listed = Texts(editor.TreeListView);
                Ui.Click(editor, "pullListButton");
                editor.Close();
            });
            Ui.Click(form, "tsbEvaluate");
            // The tree list shows each opened file by its name without the extension.
            Assert.Equal(new[] { "Pump 1", "Pump 12", "Valve" }, listed);
            // The groups built in the editor stay in MainForm's m_entryGroups after it closes.
            var groups = Ui.Get<List<EntryGroup>>(form, "m_entryGroups");
            Assert.Equal(new[] { "Pump 1", "Valve" }, groups.Select(g => g.Title));
            var waitPanel = Ui.Get<WaitPanel>(form, "m_waitPanel");
            Assert.False(waitPanel.Visible);
            Assert.Same(Ui.Get<Panel>(form, "pnlMainDisp"), waitPanel.Parent);

            string[] shown = null;
            Ui.WhenShown("GroupEditorForm", dialog =>
            {
                var editor = (GroupEditorForm) dialog;
                shown = editor.groupComboBox.Items.Cast<EntryGroup>().Select(g => g.Title).Concat(Texts(editor.EntryListView)).ToArray();
                editor.Close();
            });
            Ui.Click(form, "tsbEvaluate");
            // The second Evaluate reopens the editor with the saved groups, Pump 1 selected and
            // its entries Pump 1 and Pump 12 listed.
            Assert.Equal(new[] { "Pump 1", "Valve", "Pump 1", "Pump 12" }, shown);
        }
        Directory.Delete(folder, true);
    }
}
