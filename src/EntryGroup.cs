using System.Collections.Generic;

/// <summary>
/// One tree item in an evaluation group: its node, the text shown and the image index.
/// </summary>
public sealed class TreeEntry
{
    public FileNode Node;
    public string Label;
    public int Depth;
}

/// <summary>
/// An evaluation group of tree items. The group combo box shows it by its Title.
/// </summary>
public sealed class EntryGroup
{
    public string Title;
    public List<TreeEntry> Entries = new List<TreeEntry>();
    public bool IsExpanded;

    public override string ToString()
    {
        return Title;
    }
}
