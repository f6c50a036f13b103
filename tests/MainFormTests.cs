using System.Windows.Forms;
using Xunit;

public class MainFormTests
{
    [Fact]
    public void StartShowsLocalizedCaptionsAndEmptyStatus()
    {
        using (var form = new MainForm())
        {
            form.Show();
            Assert.True(form.Visible);
            Assert.Equal("Preview", Ui.Get<Button>(form, "btnPreview").Text);
            Assert.Equal("Cancel", Ui.Get<Button>(form, "btnCancelPreview").Text);
            foreach (var name in new[] { "tsslGridDataInfo", "tsslMoreInfo", "tsslPointZValue" })
                Assert.Equal("", Ui.Get<ToolStripStatusLabel>(form, name).Text);
            Assert.Equal("", Ui.Get<Label>(form, "lblOriPointXYZ").Text);
            form.Close();
        }
    }

    [Fact]
    public void PreviewWheelZoomsByStepWithinLimits()
    {
        using (var form = new MainForm())
        {
            var panel = Ui.Get<Panel>(form, "pnlPreview");
            Ui.Call(panel, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
            Assert.Equal(1.1f, Ui.Get<float>(form, "m_zoom"), 4);
            Ui.Call(panel, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -240));
            Assert.Equal(0.9f, Ui.Get<float>(form, "m_zoom"), 4);
            for (var i = 0; i < 120; i++)
                Ui.Call(panel, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
            Assert.Equal(form.MaxScale, Ui.Get<float>(form, "m_zoom"));
            Ui.Call(panel, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120 * 200));
            Assert.Equal(form.MinScale, Ui.Get<float>(form, "m_zoom"));
        }
    }
}
