/*
 * Keeps a thumbnail bitmap with its abort delegate. Disposing the holder disposes the bitmap.
 */
using System;

    internal sealed class ThumbnailHolder : System.IDisposable {
    public System.Drawing.Bitmap Thumbnail;
    public System.Drawing.Image.GetThumbnailImageAbort AbortCallback;
    public void Dispose() {
    Thumbnail.Dispose();
    }
}
