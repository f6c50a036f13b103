/*
 * Each test gets a fresh MainForm showing a 40 by 20 PNG written to a temporary file, in the state
 * the Preview button leaves once its file dialog returns; Dispose disposes the form and deletes
 * the file. The tests cover wheel zoom of the picture box, Cancel clearing both images, and the
 * information dialog a double-click opens.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class PreviewTests : IDisposable
{
    private readonly string image = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
    private readonly MainForm form = new MainForm();
    private readonly PictureBox picture;

    public PreviewTests()
    {
        using (var bitmap = new Bitmap(40, 20))
            bitmap.Save(image, ImageFormat.Png);
        form.Show();
        picture = Ui.Get<PictureBox>(form, "pbxPreview");
        // What the Preview button does once its file dialog returns this image.
        Ui.Call(form, "OpenPreview", image);
    }

    public void Dispose()
    {
        form.Dispose();
        File.Delete(image);
    }

    private void Wheel(int delta)
    {
        Ui.Call(Ui.Get<Panel>(form, "pnlPreview"), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, delta));
    }

    [Fact]
    public void PreviewShowsImageThatWheelZoomsAndCancelClears()
    {
        Assert.Equal(new Size(40, 20), picture.Image.Size);
        Assert.Equal(new Size(40, 20), picture.Size);
        Ui.Call(picture, "OnMouseEnter", EventArgs.Empty);
        Assert.True(Ui.Get<Panel>(form, "pnlPreview").Focused);
        Wheel(120 * 5);
        // Five notches take the zoom from 1 to 1.5, so 40 by 20 becomes 60 by 30.
        Assert.Equal(new Size(60, 30), picture.Size);
        Wheel(-120 * 100);
        // Far past the minimum the size stops at 4 by 2, a tenth of the image each way.
        Assert.Equal(new Size(4, 2), picture.Size);

        Ui.Get<Button>(form, "btnCancelPreview").PerformClick();
        Assert.Null(picture.Image);
        // Cancel clears the form's Oimage field as well as the picture box.
        Assert.Null(Ui.Get<Image>(form, "Oimage"));
    }

    [Fact]
    public void DoubleClickShowsTheImageInformation()
    {
        string[] texts = null;
        Image thumbnail = null;
        var thumbnailSize = Size.Empty;
        Ui.WhenShown("ImageInfoForm", dialog =>
        {
            var info = (ImageInfoForm) dialog;
            texts = new[] { info.titleLabel.Text, info.sizeLabel.Text, info.dateLabel.Text, info.pathLabel.Text, info.pathBox.Text };
            thumbnail = Ui.Get<PictureBox>(info, "pbxImage").Image;
            thumbnailSize = thumbnail.Size;
            Ui.Get<Button>(info, "btnOk").PerformClick();
        });
        Ui.Call(picture, "OnDoubleClick", EventArgs.Empty);

        // The dialog shows the file name, "40 x 20", the last write time in the default format,
        // the folder and the full path.
        Assert.Equal(new[] { Path.GetFileName(image), "40 x 20", File.GetLastWriteTime(image).ToString(), Path.GetDirectoryName(image), image }, texts);
        Assert.Equal(new Size(40, 20), thumbnailSize);
        // Reading Width throws once the dialog has closed, so the thumbnail was disposed with it.
        Assert.Throws<ArgumentException>(() => thumbnail.Width);
    }
}
