/*
 * Lets the user build named groups of entries picked from a flattened copy of a tree, and edit
 * those groups in place. LoadTree fills the left-hand list from a TreeView. SetGroups hands in the
 * caller's group list and the current group, which the toolbar handlers then add to, remove from,
 * or rebuild wholesale by name stem. Groups starts as null, so SetGroups must run before any group
 * or entry button is pressed. Every change is made directly on the list passed to SetGroups and on
 * its EntryGroup objects, so the caller sees the edits after the OK button closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class GroupEditorForm : Form
{
    private System.ComponentModel.IContainer components;
    private ToolStrip groupStrip;
    internal ToolStripButton AddGroupButton;
    private ToolStripButton removeGroupButton;
    private ToolStripSeparator sep2;
    private SplitContainer splitContainer;
    private ToolStrip selectedStrip;
    internal ListView TreeListView;
    internal ListView EntryListView;
    internal ToolStripButton AddEntryButton;
    internal ToolStripButton RemoveEntryButton;
    private ImageList iconsList;
    private ColumnHeader columnHeader1;
    internal ToolStripComboBox groupComboBox;
    private Panel Panel1;
    private Button Button1;
    private ColumnHeader columnHeader3;
    private ToolStripButton pullListButton;
    /// <summary>
    /// Holds the same list object passed to SetGroups, not a copy, and the combo box items are the
    /// same EntryGroup instances as its elements.
    /// </summary>
    public List<EntryGroup> Groups;
    public List<FileNode> Nodes;

    /// <summary>
    /// Initializes a new instance of the <see cref="GroupEditorForm"/> class.
    /// </summary>
    public GroupEditorForm()
    {
        this.InitializeComponent();
        this.Groups = null;
        this.Nodes = null;
        // Sorted makes the combo box order its items by their display text, so combo index 0 need
        // not be Groups[0].
        this.groupComboBox.Sorted = true;
    }

    /// <summary>
    /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
        // The container owns the icon image list that was created with it, so disposing the
        // container also releases those images.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: a top strip with the group controls; a split pane with the available list
    /// on the left and, on the right, the selected entries plus a vertical add/remove strip; and a
    /// bottom panel holding the OK button, which returns DialogResult.OK and is the accept button.
    /// The split container is added to Controls before the strip and the panel, so docking gives it
    /// only the space they leave. Both lists share one image list, so an entry's stored icon index
    /// shows the same icon on either side.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager manager = new ComponentResourceManager(typeof(GroupEditorForm));
        this.groupStrip = new ToolStrip();
        this.AddGroupButton = new ToolStripButton();
        this.sep2 = new ToolStripSeparator();
        this.groupComboBox = new ToolStripComboBox();
        this.removeGroupButton = new ToolStripButton();
        this.pullListButton = new ToolStripButton();
        this.splitContainer = new SplitContainer();
        this.TreeListView = new ListView();
        this.columnHeader1 = new ColumnHeader();
        this.iconsList = new ImageList(this.components);
        this.EntryListView = new ListView();
        this.columnHeader3 = new ColumnHeader();
        this.selectedStrip = new ToolStrip();
        this.AddEntryButton = new ToolStripButton();
        this.RemoveEntryButton = new ToolStripButton();
        this.Panel1 = new Panel();
        this.Button1 = new Button();
        this.groupStrip.SuspendLayout();
        ((ISupportInitialize) this.splitContainer).BeginInit();
        this.splitContainer.Panel1.SuspendLayout();
        this.splitContainer.Panel2.SuspendLayout();
        this.splitContainer.SuspendLayout();
        this.selectedStrip.SuspendLayout();
        this.Panel1.SuspendLayout();
        this.SuspendLayout();
        this.groupStrip.BackgroundImage = (Image) ResourceText.GetStripBackground();
        this.groupStrip.Items.AddRange(new ToolStripItem[] { this.AddGroupButton, this.sep2, this.groupComboBox, this.removeGroupButton, this.pullListButton });
        this.groupStrip.Location = new Point(0, 0);
        this.groupStrip.Name = "tyStrip";
        this.groupStrip.Size = new Size(367, 25);
        this.groupStrip.TabIndex = 0;
        this.groupStrip.Text = "tyStrip";
        this.AddGroupButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.AddGroupButton.Image = (Image) manager.GetObject("showCheckedItems.Image");
        this.AddGroupButton.ImageTransparentColor = Color.Magenta;
        this.AddGroupButton.Name = "showCheckedItems";
        this.AddGroupButton.Size = new Size(23, 22);
        this.AddGroupButton.Text = "toolStripButton1";
        this.AddGroupButton.ToolTipText = "Show Checked Items";
        this.AddGroupButton.Click += new EventHandler(this.AddFunctionalArea);
        this.sep2.Name = "sep2";
        this.sep2.Size = new Size(6, 25);
        this.groupComboBox.Name = "tsComboBox";
        this.groupComboBox.Size = new Size(121, 25);
        this.groupComboBox.SelectedIndexChanged += new EventHandler(this.RePopulateSelectedFields);
        this.removeGroupButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.removeGroupButton.Image = (Image) manager.GetObject("refreshList.Image");
        this.removeGroupButton.ImageTransparentColor = Color.Magenta;
        this.removeGroupButton.Name = "refreshList";
        this.removeGroupButton.Size = new Size(23, 22);
        this.removeGroupButton.Text = "toolStripButton1";
        this.removeGroupButton.ToolTipText = "Refresh List";
        this.removeGroupButton.Click += new EventHandler(this.removeFunctionalArea);
        this.pullListButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.pullListButton.Image = (Image) manager.GetObject("topButton.Image");
        this.pullListButton.ImageTransparentColor = Color.Magenta;
        this.pullListButton.Name = "toolStripButton1";
        this.pullListButton.Size = new Size(23, 22);
        this.pullListButton.Text = "toolStripButton1";
        this.pullListButton.ToolTipText = "Pull Available List";
        this.pullListButton.Click += new EventHandler(this.pullListButton_Click);
        this.splitContainer.Dock = DockStyle.Fill;
        this.splitContainer.Location = new Point(0, 25);
        this.splitContainer.Name = "splitContainer";
        this.splitContainer.Panel1.Controls.Add(this.TreeListView);
        this.splitContainer.Panel2.Controls.Add(this.EntryListView);
        this.splitContainer.Panel2.Controls.Add(this.selectedStrip);
        this.splitContainer.Size = new Size(367, 517);
        this.splitContainer.SplitterDistance = 167;
        this.splitContainer.TabIndex = 1;
        this.TreeListView.Columns.AddRange(new ColumnHeader[] { this.columnHeader1 });
        this.TreeListView.Dock = DockStyle.Fill;
        this.TreeListView.Location = new Point(0, 0);
        this.TreeListView.Name = "availableFields";
        this.TreeListView.ShowGroups = false;
        this.TreeListView.Size = new Size(167, 517);
        this.TreeListView.SmallImageList = this.iconsList;
        this.TreeListView.Sorting = SortOrder.Ascending;
        this.TreeListView.TabIndex = 0;
        this.TreeListView.UseCompatibleStateImageBehavior = false;
        this.TreeListView.View = View.Details;
        this.columnHeader1.Text = "Available Fields";
        this.columnHeader1.Width = 120;
        this.iconsList.ImageStream = (ImageListStreamer) manager.GetObject("iconsList.ImageStream");
        this.iconsList.TransparentColor = Color.Fuchsia;
        this.iconsList.Images.SetKeyName(0, "fileclosed.png");
        this.iconsList.Images.SetKeyName(1, "grp.png");
        this.iconsList.Images.SetKeyName(2, "l2a.png");
        this.iconsList.Images.SetKeyName(3, "l2d.png");
        this.iconsList.Images.SetKeyName(4, "l2sd.png");
        this.iconsList.Images.SetKeyName(5, "l2s.png");
        this.iconsList.Images.SetKeyName(6, "");
        this.iconsList.Images.SetKeyName(7, "");
        this.iconsList.Images.SetKeyName(8, "");
        this.EntryListView.Columns.AddRange(new ColumnHeader[] { this.columnHeader3 });
        this.EntryListView.Dock = DockStyle.Fill;
        this.EntryListView.Location = new Point(24, 0);
        this.EntryListView.Name = "selectedFields";
        this.EntryListView.ShowGroups = false;
        this.EntryListView.Size = new Size(172, 517);
        this.EntryListView.SmallImageList = this.iconsList;
        this.EntryListView.TabIndex = 1;
        this.EntryListView.UseCompatibleStateImageBehavior = false;
        this.EntryListView.View = View.Details;
        this.columnHeader3.Text = "Selection Fields";
        this.columnHeader3.Width = 160;
        this.selectedStrip.AllowMerge = false;
        this.selectedStrip.CanOverflow = false;
        this.selectedStrip.Dock = DockStyle.Left;
        this.selectedStrip.GripStyle = ToolStripGripStyle.Hidden;
        this.selectedStrip.Items.AddRange(new ToolStripItem[] { this.AddEntryButton, this.RemoveEntryButton });
        this.selectedStrip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
        this.selectedStrip.Location = new Point(0, 0);
        this.selectedStrip.Name = "selectedStrip";
        this.selectedStrip.Size = new Size(24, 517);
        this.selectedStrip.TabIndex = 0;
        this.selectedStrip.Text = "selectedStrip";
        this.AddEntryButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.AddEntryButton.Image = (Image) manager.GetObject("addButton.Image");
        this.AddEntryButton.ImageTransparentColor = Color.Magenta;
        this.AddEntryButton.Name = "addButton";
        this.AddEntryButton.Size = new Size(21, 20);
        this.AddEntryButton.Text = "toolStripButton2";
        this.AddEntryButton.ToolTipText = "Add >";
        this.AddEntryButton.Click += new EventHandler(this.addButton_Click);
        this.RemoveEntryButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.RemoveEntryButton.Image = (Image) manager.GetObject("removeButton.Image");
        this.RemoveEntryButton.ImageTransparentColor = Color.Magenta;
        this.RemoveEntryButton.Name = "removeButton";
        this.RemoveEntryButton.Size = new Size(21, 20);
        this.RemoveEntryButton.Text = "toolStripButton1";
        this.RemoveEntryButton.ToolTipText = "< Remove";
        this.RemoveEntryButton.Click += new EventHandler(this.removeButton_Click);
        this.Panel1.Controls.Add(this.Button1);
        this.Panel1.Dock = DockStyle.Bottom;
        this.Panel1.Location = new Point(0, 542);
        this.Panel1.Name = "Panel1";
        this.Panel1.Size = new Size(367, 35);
        this.Panel1.TabIndex = 2;
        this.Button1.DialogResult = DialogResult.OK;
        this.Button1.Location = new Point(289, 6);
        this.Button1.Name = "Button1";
        this.Button1.Size = new Size(75, 23);
        this.Button1.TabIndex = 0;
        this.Button1.Text = "O&K";
        this.Button1.UseVisualStyleBackColor = true;
        base.AcceptButton = this.Button1;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(367, 577);
        base.ControlBox = false;
        base.Controls.Add(this.splitContainer);
        base.Controls.Add(this.groupStrip);
        base.Controls.Add(this.Panel1);
        base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
        base.Icon = (Icon) manager.GetObject("$this.Icon");
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        this.Name = "SelectFields";
        base.ShowInTaskbar = false;
        base.SizeGripStyle = SizeGripStyle.Hide;
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = "New Evaluation";
        base.TopMost = true;
        this.groupStrip.ResumeLayout(false);
        this.groupStrip.PerformLayout();
        this.splitContainer.Panel1.ResumeLayout(false);
        this.splitContainer.Panel2.ResumeLayout(false);
        this.splitContainer.Panel2.PerformLayout();
        ((ISupportInitialize) this.splitContainer).EndInit();
        this.splitContainer.ResumeLayout(false);
        this.selectedStrip.ResumeLayout(false);
        this.selectedStrip.PerformLayout();
        this.Panel1.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Adds the node and then each descendant depth first, copying text, icon index and Tag.
    /// Because the list sorts ascending, the rows end up in alphabetical order rather than tree
    /// order.
    /// </summary>
    private void RecurseFunctionalAreas(TreeNode node)
    {
        ListViewItem item = this.TreeListView.Items.Add(node.Text, node.ImageIndex);
        item.Tag = node.Tag;
        for (int i = 0; i < node.Nodes.Count; i++)
        {
            this.RecurseFunctionalAreas(node.Nodes[i]);
        }
    }

    /// <summary>
    /// A null tree leaves the list unchanged. Only top-level nodes whose Tag is a FileNode go
    /// through the kind filter. Each node that passes brings its whole subtree with it, children
    /// included without filtering, and a skipped root drops its subtree as well.
    /// </summary>
    public void LoadTree(TreeView functionalAreaTree)
    {
        if (functionalAreaTree == null)
        {
            return;
        }
        // Clearing first makes a repeated load replace the list instead of appending to it.
        this.TreeListView.Items.Clear();
        for (int i = 0; i < functionalAreaTree.Nodes.Count; i++)
        {
            FileNode tag = null;
            if (functionalAreaTree.Nodes[i].Tag is FileNode)
            {
                tag = (FileNode) functionalAreaTree.Nodes[i].Tag;
            }
            if (((tag != null) && (tag.PrimaryKind != ItemKind.SystemName)) && ((tag.SecondaryKind != ItemKind.Machine) && (tag.SecondaryKind != ItemKind.PI_System)))
            {
                this.RecurseFunctionalAreas(functionalAreaTree.Nodes[i]);
            }
        }
        this.TreeListView.Refresh();
    }

    /// <summary>
    /// An empty list only stores the reference and leaves the combo box and entry list untouched.
    /// Otherwise currentFunctionalArea must be non-null, because its Entries are read.
    /// </summary>
    public void SetGroups(List<EntryGroup> funcAreaList, EntryGroup currentFunctionalArea)
    {
        this.Groups = funcAreaList;
        if (this.Groups.Count != 0)
        {
            for (int i = 0; i < this.Groups.Count; i++)
            {
                this.groupComboBox.Items.Add(this.Groups[i]);
            }
            // Selecting an item raises SelectedIndexChanged, which fills the entry list; the Clear
            // below keeps those rows from appearing twice.
            this.groupComboBox.SelectedItem = currentFunctionalArea;
            this.EntryListView.Items.Clear();
            for (int j = 0; j < currentFunctionalArea.Entries.Count; j++)
            {
                ListViewItem item = new ListViewItem {
                    ImageIndex = currentFunctionalArea.Entries[j].Depth,
                    Name = currentFunctionalArea.Entries[j].Label,
                    Tag = currentFunctionalArea.Entries[j],
                    Text = currentFunctionalArea.Entries[j].Label
                };
                this.EntryListView.Items.Add(item);
            }
        }
    }

    /// <summary>
    /// Titles are compared with ordinal, case-sensitive equality, so "Pumps" and "pumps" count as
    /// different areas.
    /// </summary>
    private bool DoesFunctionalAreaExist(string fa)
    {
        for (int i = 0; i < this.Groups.Count; i++)
        {
            if (this.Groups[i].Title == fa)
            {
                return true;
            }
        }
        return false;
    }

    private void AddFunctionalArea(object sender, EventArgs e)
    {
        InputDialog dialog = new InputDialog();
        // A duplicate title shows a warning and reopens the prompt by calling this handler again;
        // each nested call disposes its own dialog when it returns.
        if (dialog.ShowDialog(this) == DialogResult.OK)
        {
            if (this.DoesFunctionalAreaExist(dialog.inputBox.Text))
            {
                MessageBox.Show("Functional Area already exists.", "Functional Area", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.AddFunctionalArea(sender, e);
            }
            else
            {
                this.EntryListView.Items.Clear();
                EntryGroup group = new EntryGroup {
                    Title = dialog.inputBox.Text
                };
                this.Groups.Add(group);
                // Selecting the new, empty group fires the repopulate handler, which leaves the
                // entry list empty. The call that follows then copies the current left-hand
                // selection into the new group.
                int index = this.groupComboBox.Items.Add(group);
                this.groupComboBox.SelectedItem = this.groupComboBox.Items[index];
                this.addButton_Click(sender, e);
            }
        }
        dialog.Dispose();
    }

    /// <summary>
    /// Each selected available row becomes a new TreeEntry whose Depth holds the row's icon index.
    /// That entry is added both to the right-hand list and to the selected group's Entries, with no
    /// check for rows already present, so adding the same row twice yields two entries.
    /// </summary>
    private void addButton_Click(object sender, EventArgs e)
    {
        if (this.Groups.Count == 0)
        {
            MessageBox.Show("The current Functional Area does not exist. Please create it by using the \"Add Functional Area\" button.", "Pull List", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else
        {
            for (int i = 0; i < this.TreeListView.SelectedItems.Count; i++)
            {
                ListViewItem item = new ListViewItem();
                TreeEntry field = new TreeEntry {
                    Node = this.TreeListView.SelectedItems[i].Tag as FileNode,
                    Label = this.TreeListView.SelectedItems[i].Text,
                    Depth = this.TreeListView.SelectedItems[i].ImageIndex
                };
                item.ImageIndex = this.TreeListView.SelectedItems[i].ImageIndex;
                item.Name = this.TreeListView.SelectedItems[i].Name;
                item.Tag = field;
                item.Text = this.TreeListView.SelectedItems[i].Text;
                this.EntryListView.Items.Add(item);
                (this.groupComboBox.SelectedItem as EntryGroup).Entries.Add(field);
            }
        }
    }

    /// <summary>
    /// Rebuilds the right-hand list from the selected group's Entries, using each entry's Depth as
    /// the icon index and its Label as both name and text. The entry itself is stored as the Tag so
    /// that removal can find it again.
    /// </summary>
    private void RePopulateSelectedFields(object sender, EventArgs e)
    {
        EntryGroup selectedItem = this.groupComboBox.SelectedItem as EntryGroup;
        this.EntryListView.Items.Clear();
        // Mono raises SelectedIndexChanged with no selection when the selected group is removed or
        // the combo is cleared; the list then stays empty.
        if (selectedItem == null)
        {
            return;
        }
        for (int i = 0; i < selectedItem.Entries.Count; i++)
        {
            ListViewItem item = new ListViewItem {
                ImageIndex = selectedItem.Entries[i].Depth,
                Name = selectedItem.Entries[i].Label,
                Tag = selectedItem.Entries[i],
                Text = selectedItem.Entries[i].Label
            };
            this.EntryListView.Items.Add(item);
        }
    }

    private void removeButton_Click(object sender, EventArgs e)
    {
        if (this.Groups.Count == 0)
        {
            return;
        }
        // The index is reset to 0 after each pass because removing a row from Items also drops it
        // from SelectedItems; the loop ends when no selected rows remain.
        for (int i = 0; i < this.EntryListView.SelectedItems.Count; i = 0)
        {
            (this.groupComboBox.SelectedItem as EntryGroup).Entries.Remove(this.EntryListView.SelectedItems[i].Tag as TreeEntry);
            this.EntryListView.Items.Remove(this.EntryListView.SelectedItems[i]);
        }
    }

    /// <summary>
    /// Removes the selected group from the combo box and from Groups, then clears the right-hand
    /// list. If groups remain, index 0 in sorted order is selected, which refills the list through
    /// the repopulate handler.
    /// </summary>
    private void removeFunctionalArea(object sender, EventArgs e)
    {
        if (this.groupComboBox.Items.Count == 0)
        {
            return;
        }
        EntryGroup selectedGroup = this.groupComboBox.SelectedItem as EntryGroup;
        this.groupComboBox.Items.Remove(this.groupComboBox.SelectedItem);
        this.EntryListView.Items.Clear();
        this.Groups.Remove(selectedGroup);
        if (this.groupComboBox.Items.Count > 0)
        {
            this.groupComboBox.SelectedIndex = 0;
        }
    }

    private void showChecked_Click(object sender, EventArgs e)
    {
        if (this.TreeListView.SelectedItems.Count != 0)
        {
            for (int i = 0; i < this.TreeListView.SelectedItems.Count; i++)
            {
                FileNode node = this.TreeListView.SelectedItems[i].Tag as FileNode;
                if (node.PrimaryKind == ItemKind.Model)
                {
                    RenderEngineInterop.SetModelState(node.treeHandle, ActionMode.Visible, (this.groupComboBox.SelectedItem as EntryGroup).IsExpanded);
                }
                else if (node.PrimaryKind == ItemKind.Object)
                {
                    RenderEngineInterop.SetObjectState(node.treeHandle, ActionTarget.Visible, (this.groupComboBox.SelectedItem as EntryGroup).IsExpanded);
                }
            }
            RenderEngineInterop.RenderFrame();
            RenderEngineInterop.UpdateEngine();
        }
    }

    /// <summary>
    /// Regroups the whole available list. With no groups it runs at once; otherwise it asks first
    /// and proceeds unless the answer is No. Existing groups are discarded, and each available row,
    /// in list order, starts a new expanded group unless an earlier group has already claimed it.
    /// </summary>
    private void pullListButton_Click(object sender, EventArgs e)
    {
        if (this.TreeListView.Items.Count != 0)
        {
            if ((this.Groups.Count == 0) || (MessageBox.Show("This action will clear the current available list. Are you sure you want to do this?", "Pull List", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No))
            {
                this.Groups.Clear();
                this.groupComboBox.Items.Clear();
                List<TreeEntry> fieldList = new List<TreeEntry>();
                for (int i = 0; i < this.TreeListView.Items.Count; i++)
                {
                    TreeEntry item = new TreeEntry();
                    item.Node = this.TreeListView.Items[i].Tag as FileNode;
                    item.Label = this.TreeListView.Items[i].Text;
                    item.Depth = this.TreeListView.Items[i].ImageIndex;
                    fieldList.Add(item);
                }
                for (int j = 0; j < fieldList.Count; j++)
                {
                    EntryGroup group = new EntryGroup {
                        Title = fieldList[j].Label,
                        IsExpanded = true
                    };
                    this.Groups.Add(group);
                    group.Entries.Add(fieldList[j]);
                    // Trailing digits and spaces are stripped, so "Pump 12" yields the stem
                    // "Pump".
                    char[] trimChars = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', ' ' };
                    string stem = group.Title.TrimEnd(trimChars);
                    // A later row joins this group when its own stem begins with the group's stem:
                    // that stem is shortened one character at a time down to the group stem's
                    // length and matches only when the two are equal. For rows "Pump 1", "Pump 2",
                    // "Pumphouse 3", "Valve" in that order, "Pump 2" matches at once and
                    // "Pumphouse" shortens to "Pump" and joins. "Valve" falls to "Valv", fails and
                    // stops below length 4, so it starts its own group. A title made only of
                    // digits and spaces gives an empty stem, which every later row matches.
                    for (int k = j + 1; k < fieldList.Count; k++)
                    {
                        string otherStem = fieldList[k].Label.TrimEnd(trimChars);
                        while (otherStem.Length >= stem.Length)
                        {
                            if (stem.StartsWith(otherStem, StringComparison.InvariantCulture))
                            {
                                TreeEntry item = fieldList[k];
                                fieldList.RemoveAt(k);
                                group.Entries.Add(item);
                                // Stepping k back compensates for RemoveAt shifting the next row
                                // into slot k, so no row is skipped.
                                k--;
                                break;
                            }
                            otherStem = otherStem.Substring(0, otherStem.Length - 1);
                        }
                    }
                }
                // Shows every new group in the combo box and selects the first one built, filling
                // the right-hand list with its entries.
                if (this.Groups.Count != 0)
                {
                    for (int m = 0; m < this.Groups.Count; m++)
                    {
                        this.groupComboBox.Items.Add(this.Groups[m]);
                    }
                    this.groupComboBox.SelectedItem = this.Groups[0];
                    this.EntryListView.Items.Clear();
                    for (int n = 0; n < this.Groups[0].Entries.Count; n++)
                    {
                        ListViewItem listItem = new ListViewItem {
                            ImageIndex = this.Groups[0].Entries[n].Depth,
                            Name = this.Groups[0].Entries[n].Label,
                            Tag = this.Groups[0].Entries[n],
                            Text = this.Groups[0].Entries[n].Label
                        };
                        this.EntryListView.Items.Add(listItem);
                    }
                }
            }
        }
    }
}
