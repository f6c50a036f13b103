using System;

/// <summary>
/// A resource class for the images of the forms, read from ResourceText.resx.
/// </summary>
internal sealed class ResourceText {

    private static System.Resources.ResourceManager m_ResMgr;

    internal static System.Resources.ResourceManager ResourceManager() {
    if (object.ReferenceEquals(m_ResMgr, null)) {
    m_ResMgr = new System.Resources.ResourceManager("ResourceText", typeof(ResourceText).Assembly);
    }
    return m_ResMgr;
    }
    /// <summary>
    /// The background of GroupEditorForm's tool strip, as high as the strip.
    /// </summary>
    internal static System.Object GetStripBackground() {
    return ResourceManager().GetObject("StripBackground");
    }
}
