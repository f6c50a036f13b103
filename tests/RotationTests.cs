/*
 * Each test opens A.x and B.x in a fresh MainForm, drives the rotation dialog of the selected tree
 * node by typing into its position, offset, rotation and rotateBy boxes and pressing Enter, then
 * reads position and rotation back from the engine by handle. The dialog is kept in
 * MainForm.RotationDialog and reused for a later selection. Each applied change adds a record to
 * MainForm's Undo list; tsbUndo and tsbRedo move records between Undo and Redo, and at most
 * MaxClips records are kept.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class RotationTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private readonly MainForm form = new MainForm();
    private readonly TreeView tree;

    public RotationTests()
    {
        Directory.CreateDirectory(folder);
        var files = new[] { "A.x", "B.x" }.Select(name => Path.Combine(folder, name)).ToArray();
        foreach (var file in files)
            File.WriteAllText(file, "mesh");
        form.Show();
        Ui.Call(form, "OpenModelFiles", (object) files);
        tree = Ui.Get<TreeView>(form, "trvProject");
    }

    public void Dispose()
    {
        form.Dispose();
        Directory.Delete(folder, true);
    }

    private RotationForm OpenDialog(int node)
    {
        // A node must be selected first; without one tsbRotate opens no dialog.
        tree.SelectedNode = tree.Nodes[node];
        Ui.Click(form, "tsbRotate");
        return form.RotationDialog;
    }

    /// <summary>Types the values into the three boxes and presses Enter in the first.</summary>
    private static void Type(RotationForm dialog, string boxes, params string[] values)
    {
        // Box names are the prefix, then X, Y or Z, then Box, such as positionYBox.
        for (var i = 0; i < 3; i++)
            Ui.Get<TextBox>(dialog, boxes + "XYZ"[i] + "Box").Text = values[i];
        // Enter goes only to the X box, yet all three values are expected to apply.
        Ui.Call(Ui.Get<TextBox>(dialog, boxes + "XBox"), "OnKeyUp", new KeyEventArgs(Keys.Return));
    }

    private static float[] Position(FileNode node)
    {
        // Reads the engine's own values by handle, not the dialog's boxes.
        RenderEngineInterop.GetObjectPosition(node.treeHandle, out var x, out var y, out var z);
        return new[] { x, y, z };
    }

    private static float[] Rotation(FileNode node)
    {
        RenderEngineInterop.GetObjectRotation(node.treeHandle, out var x, out var y, out var z);
        return new[] { x, y, z };
    }

    private static string[] Boxes(RotationForm dialog, string boxes)
    {
        return "XYZ".Select(axis => Ui.Get<TextBox>(dialog, boxes + axis + "Box").Text).ToArray();
    }

    [Fact]
    public void RotateWithoutSelectionOpensNothingAndAsksForOne()
    {
        Ui.Click(form, "tsbRotate");
        Assert.Null(form.RotationDialog);
        Assert.NotEqual("", Ui.Get<ToolStripStatusLabel>(form, "tsslHint").Text);
    }

    [Fact]
    public void TypedPositionMovesObjectAndIsRecorded()
    {
        var dialog = OpenDialog(0);
        Assert.True(dialog.Visible);
        Assert.Same(form, dialog.Owner);
        Type(dialog, "position", "1", "2.5", "-3");
        var target = (FileNode) tree.Nodes[0].Tag;
        Assert.Equal(new[] { 1f, 2.5f, -3f }, Position(target));
        // The single record holds the position before the change, so PositionX is 0, not the typed
        // 1.
        var record = Assert.IsType<FullTransformOperation>(Assert.Single(form.Undo));
        Assert.Same(target, record.Target);
        Assert.Equal(0f, record.PositionX);
        Assert.Equal(1, form.ClipCount);
    }

    [Fact]
    public void OffsetsMoveObjectAndResetTheirBoxes()
    {
        var dialog = OpenDialog(0);
        Type(dialog, "offset", "1", "1", "1");
        // Offsets add to the position: (1, 1, 1) plus (2, 0, -1) gives (3, 1, 0); the offset boxes
        // go back to 0 and the position boxes show the result.
        Type(dialog, "offset", "2", "0", "-1");
        Assert.Equal(new[] { 3f, 1f, 0f }, Position((FileNode) tree.Nodes[0].Tag));
        Assert.Equal(new[] { "0", "0", "0" }, Boxes(dialog, "offset"));
        Assert.Equal(new[] { "3", "1", "0" }, Boxes(dialog, "position"));
    }

    [Fact]
    public void RotateByTurnsFurtherEachTimeAndAbsoluteRotationSetsRadians()
    {
        var dialog = OpenDialog(1);
        var target = (FileNode) tree.Nodes[1].Tag;
        Type(dialog, "rotateBy", "90", "0", "45");
        // rotateBy takes degrees and adds up: 90 plus 90 on X is 180 degrees, stored as pi
        // radians, while 45 on Z stays pi/4.
        Type(dialog, "rotateBy", "90", "0", "0");
        Assert.Equal(Math.PI, Rotation(target)[0], 5);
        Assert.Equal(Math.PI / 4, Rotation(target)[2], 5);
        Assert.Equal(new[] { "0", "0", "0" }, Boxes(dialog, "rotateBy"));
        Assert.Equal(180, double.Parse(Boxes(dialog, "rotation")[0]), 4);

        // Absolute rotation replaces the angles: 30 and -90 degrees become pi/6 and -pi/2.
        Type(dialog, "rotation", "30", "-90", "0");
        Assert.Equal(Math.PI / 6, Rotation(target)[0], 5);
        Assert.Equal(-Math.PI / 2, Rotation(target)[1], 5);
        Assert.Equal(-90, double.Parse(Boxes(dialog, "rotation")[1]), 4);
    }

    [Fact]
    public void CancelRestoresCapturedPositionAndRotationAndHides()
    {
        var dialog = OpenDialog(0);
        Type(dialog, "position", "4", "5", "6");
        Type(dialog, "rotation", "90", "0", "30");
        // Cancel restores the zero position and rotation captured when the dialog opened, undoing
        // both applied changes.
        Ui.Get<Button>(dialog, "cancelButton").PerformClick();
        Assert.Equal(new[] { 0f, 0f, 0f }, Position((FileNode) tree.Nodes[0].Tag));
        Assert.Equal(new[] { 0f, 0f, 0f }, Rotation((FileNode) tree.Nodes[0].Tag));
        Assert.False(dialog.Visible);
        // Opening for node B returns the same dialog object, now targeting B's FileNode.
        Assert.Same(dialog, OpenDialog(1));
        Assert.Same(tree.Nodes[1].Tag, dialog.Target);
    }

    [Fact]
    public void UndoAndRedoMoveObjectAndRefreshDialog()
    {
        var dialog = OpenDialog(0);
        var target = (FileNode) tree.Nodes[0].Tag;
        Type(dialog, "position", "1", "2", "3");
        // Undo moves the object back, refreshes the open dialog's position boxes and moves the
        // record to Redo.
        Ui.Click(form, "tsbUndo");
        Assert.Equal(new[] { 0f, 0f, 0f }, Position(target));
        Assert.Equal(new[] { "0", "0", "0" }, Boxes(dialog, "position"));
        Assert.Empty(form.Undo);
        Assert.Single(form.Redo);
        Ui.Click(form, "tsbRedo");
        Assert.Equal(new[] { 1f, 2f, 3f }, Position(target));
        Assert.Equal(new[] { "1", "2", "3" }, Boxes(dialog, "position"));
        Assert.Single(form.Undo);
        Assert.Empty(form.Redo);
        // Redo with an empty Redo list leaves the object where it is.
        Ui.Click(form, "tsbRedo");
        Assert.Equal(new[] { 1f, 2f, 3f }, Position(target));
    }

    [Fact]
    public void UndoKeepsMaxClipsRecordsDroppingTheOldest()
    {
        form.MaxClips = 3;
        for (var step = 1; step <= 5; step++)
        {
            var dialog = OpenDialog(0);
            Type(dialog, "position", step.ToString(), "0", "0");
        }
        // Each step records the position before it, X values 0 to 4; with MaxClips 3 the oldest
        // two are dropped, leaving 2, 3 and 4.
        Assert.Equal(new[] { 2f, 3f, 4f }, form.Undo.Cast<FullTransformOperation>().Select(r => r.PositionX));
        Assert.Equal(3, form.ClipCount);
    }
}
