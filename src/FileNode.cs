using System;

/// <summary>
/// What a project tree node stands for. SystemName is the default, so a node whose SecondaryKind
/// is not set passes the GroupEditorForm filter.
/// </summary>
public enum ItemKind
{
    SystemName,
    Machine,
    PI_System,
    Model,
    Object
}

/// <summary>
/// The Tag of a project tree node: the engine handle of what it shows and its kinds.
/// </summary>
public sealed class FileNode
{
    public IntPtr treeHandle;
    public ItemKind PrimaryKind;
    public ItemKind SecondaryKind;
}
