/*
 * Checks MainForm and SettingsForm as first built or shown: button and label captions, empty
 * status texts, which panel takes focus on mouse events, and how the preview wheel moves the zoom
 * between MinScale and MaxScale. Event methods are called by reflection through Ui.Call, as the
 * controls' own events would call them.
 */
using System.Linq;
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
    public void MouseEnteringOrWheelingOverTheDisplayFocusesIt()
    {
        using (var form = new MainForm())
        {
            form.Show();
            var display = Ui.Get<Panel>(form, "pnlMainDisp");
            Ui.Call(Ui.Get<PictureBox>(form, "pbxPreview"), "OnMouseEnter", System.EventArgs.Empty);
            // Entering the preview picture box leaves the display unfocused; a wheel over the
            // display then focuses it.
            Assert.False(display.Focused);
            Ui.Call(display, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
            Assert.True(display.Focused);
            Ui.Call(Ui.Get<Panel>(form, "pnlPreview"), "OnMouseEnter", System.EventArgs.Empty);
            // Entering the preview panel and then the display gives focus back to the display.
            Ui.Call(display, "OnMouseEnter", System.EventArgs.Empty);
            Assert.True(display.Focused);
        }
    }

    [Fact]
    public void SettingsDialogTakesItsTextsFromLocalizedStrings()
    {
        // The settings dialog is never shown; its texts are set once it is built.
        using (var settings = new SettingsForm())
        {
            var texts = new[] { "widthLabel", "heightLabel", "qualityLabel", "formatLabel" }.Select(name => Ui.Get<Label>(settings, name).Text);
            Assert.Equal(new[] { "Width", "Height", "Quality", "Format" }, texts);
            Assert.Equal("Reset", settings.resetButton.Text);
            Assert.Equal("Cancel", Ui.Get<Button>(settings, "btnCancel").Text);
        }
    }

    [Fact]
    public void PreviewWheelZoomsByStepWithinLimits()
    {
        using (var form = new MainForm())
        {
            var panel = Ui.Get<Panel>(form, "pnlPreview");
            // Each 120 of wheel delta moves the zoom by 0.1: one notch takes it from 1 to 1.1,
            // then -240 takes it to 0.9.
            Ui.Call(panel, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
            Assert.Equal(1.1f, Ui.Get<float>(form, "m_zoom"), 4);
            Ui.Call(panel, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -240));
            Assert.Equal(0.9f, Ui.Get<float>(form, "m_zoom"), 4);
            // After 120 more notches the zoom sits exactly at MaxScale instead of passing it.
            for (var i = 0; i < 120; i++)
                Ui.Call(panel, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
            Assert.Equal(form.MaxScale, Ui.Get<float>(form, "m_zoom"));
            // A single event of 200 notches down clamps straight to MinScale.
            Ui.Call(panel, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120 * 200));
            Assert.Equal(form.MinScale, Ui.Get<float>(form, "m_zoom"));
        }
    }
}
