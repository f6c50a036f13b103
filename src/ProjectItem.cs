/// <summary>
/// The kinds of record kept in MainForm's Undo and Redo lists.
/// </summary>
public enum OperationKind
{
    FullTransform,
    ExtendedTransform,
    AxisRotation,
    AxisOffset
}

/// <summary>
/// Base of the records kept in MainForm's Undo and Redo lists.
/// </summary>
public abstract class ProjectItem
{
    public int Index;
    public OperationKind Category;
}
