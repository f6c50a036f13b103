/*
 * Calls RulerControl's mouse methods directly to check how dragging scrolls its tick offset and
 * how hovering and clicking change its left and right button states.
 */
using System;
using System.Windows.Forms;
using Xunit;

public class RulerControlTests
{
    private static void Mouse(RulerControl ruler, string what, int x, int y)
    {
        Ui.Call(ruler, what, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
    }

    [Fact]
    public void DragScrollsOneTickPerEightPixelsAndClampsAtZero()
    {
        using (var ruler = new RulerControl())
        {
            ruler.Width = 400;
            // At eight pixels a tick, a width of 400 shows 50 ticks.
            Assert.Equal(50, ruler.GetVisibleTicks());
            Mouse(ruler, "OnMouseDown", 100, 10);
            // Dragging 27 pixels left scrolls 27 / 8 = 3 whole ticks.
            Mouse(ruler, "OnMouseMove", 73, 10);
            Assert.Equal(3, Ui.Get<int>(ruler, "offset"));
            // A drag that would take the offset below zero stops at 0.
            Mouse(ruler, "OnMouseMove", 200, 10);
            Assert.Equal(0, Ui.Get<int>(ruler, "offset"));
            Mouse(ruler, "OnMouseMove", 180, 10);
            // From 200 back to 180 gives 2, so the drag counts from 200, where the clamp happened,
            // not from the press at 100.
            Assert.Equal(2, Ui.Get<int>(ruler, "offset"));
            Mouse(ruler, "OnMouseUp", 180, 10);
            Mouse(ruler, "OnMouseMove", 100, 10);
            // After release, mouse moves no longer scroll.
            Assert.Equal(2, Ui.Get<int>(ruler, "offset"));
        }
    }

    /// <summary>A click on the left button as WinForms raises it: down, click, up.</summary>
    private static void ClickLeftButton(RulerControl ruler)
    {
        Mouse(ruler, "OnMouseDown", 10, 40);
        Ui.Call(ruler, "OnClick", EventArgs.Empty);
        Mouse(ruler, "OnMouseUp", 10, 40);
    }

    [Fact]
    public void LeftButtonTogglesBothButtonsAndReleaseMovesCursorHome()
    {
        using (var ruler = new RulerControl())
        {
            Mouse(ruler, "OnMouseMove", 10, 40);
            // Hovering over the left button puts it in state 1.
            Assert.Equal(1, Ui.Get<int>(ruler, "leftState"));
            ClickLeftButton(ruler);
            // A click puts both buttons in state 3.
            Assert.Equal(3, Ui.Get<int>(ruler, "leftState"));
            Assert.Equal(3, Ui.Get<int>(ruler, "rightState"));
            Mouse(ruler, "OnMouseMove", 10, 40);
            Assert.Equal(4, Ui.Get<int>(ruler, "leftState"));
            Mouse(ruler, "OnMouseMove", 100, 10);
            // Hovering again in state 3 gives 4; moving away returns it to 3.
            Assert.Equal(3, Ui.Get<int>(ruler, "leftState"));

            ruler.SetPosition(5);
            ClickLeftButton(ruler);
            // With the position at 5, a click sends it home to 0 and resets both buttons to state
            // 0.
            Assert.Equal(0, ruler.GetPosition());
            Assert.Equal(0, Ui.Get<int>(ruler, "leftState"));
            Assert.Equal(0, Ui.Get<int>(ruler, "rightState"));
        }
    }
}
