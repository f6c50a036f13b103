/*
 * A Windows Forms control that draws a horizontal ruler and two image buttons below it. The ruler
 * has a tick every 8 pixels, a labelled long tick every tenth value, green marks for the first
 * markCount values and a translucent blue cursor box at the current position. Dragging outside the
 * buttons scrolls the labels by whole ticks. The mouse handlers move each button through states 0
 * to 4, and Click calls the press or release delegates. Every repaint goes through Redraw, which
 * runs HandlePaint on an off-screen bitmap and copies the result onto the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class RulerControl : UserControl {
    private IContainer components;

    private ImageList buttonImages;

    private ImageList symbolImages;

    /// <summary>
    /// Number of values, counted from 0, that get a green mark; setting it through SetMarkCount
    /// repaints.
    /// </summary>
    private int markCount;

    /// <summary>
    /// Ruler value under the cursor box; the box's right edge lines up with the tick for this
    /// value.
    /// </summary>
    private int position;

    public int zoom;

    /// <summary>
    /// Scroll amount in whole ticks, derived from scrollPixels; tick labels show index + offset.
    /// </summary>
    private int offset;

    /// <summary>
    /// Last pointer position. Only MouseDown sets mouseY, and mouseX is also updated while
    /// dragging; HandleClick tests these instead of the click's own coordinates.
    /// </summary>
    private int mouseX;

    private int mouseY;

    /// <summary>
    /// Accumulated leftward drag distance in pixels, kept at zero or above; offset is this divided
    /// by 8.
    /// </summary>
    private int scrollPixels;

    private bool dragging;

    /// <summary>
    /// Left button state, which also picks the sprite row: 0 idle, 1 hovered, 2 held down, 3
    /// latched after a press click, 4 latched and hovered.
    /// </summary>
    private int leftState;

    /// <summary>
    /// Right button state, using the same 0 to 4 scheme as leftState.
    /// </summary>
    private int rightState;

    private LeftPressHandler leftPress;

    private RightPressHandler rightPress;

    private LeftReleaseHandler leftRelease;

    private RightReleaseHandler rightRelease;

    /// <summary>
    /// Recomputed as Width/8 on every paint, so a value set from outside lasts only until the next
    /// repaint.
    /// </summary>
    private int visibleTicks;

    public RulerControl() {
      InitializeComponent();
      SetVisibleTicks(Width/8);
      SetMarkCount(0);
      zoom = 0;
      offset = 0;
      mouseX = 0;
      mouseY = 0;
      dragging = false;
      scrollPixels = 0;
      position = 0;
      leftState = 0;
      rightState = 0;
      // Each delegate field starts with one subscriber here, so HandleClick can invoke the fields
      // as soon as the control exists.
      AddLeftPressHandler(OnLeftPress);
      AddRightPressHandler(OnRightPress);
      AddLeftReleaseHandler(OnLeftRelease);
      AddRightReleaseHandler(OnRightRelease);
    }

    /// <summary>
    /// Both image lists are created with components as their container, so disposing components
    /// also releases them.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Loads two image strips from the resources. Column 0 of buttonImages is the left button
    /// sprite and column 32 is the right, with one 32-pixel row per state. It also wires every
    /// mouse, paint and resize handler.
    /// </summary>
    private void InitializeComponent() {
      components = new Container();
      var resources = new System.ComponentModel.ComponentResourceManager(typeof (RulerControl));
      buttonImages = new ImageList(components);
      symbolImages = new ImageList(components);
      SuspendLayout();
      buttonImages.ImageStream = (ImageListStreamer) resources.GetObject("cantidad32x32");
      buttonImages.TransparentColor = Color.White;
      buttonImages.Images.SetKeyName(0, "nivel1");
      symbolImages.ImageStream = (ImageListStreamer) resources.GetObject("simbolos");
      symbolImages.TransparentColor = Color.Transparent;
      symbolImages.Images.SetKeyName(0, "8C");
      symbolImages.Images.SetKeyName(1, "8S");
      symbolImages.Images.SetKeyName(2, "9C");
      symbolImages.Images.SetKeyName(3, "9S");
      symbolImages.Images.SetKeyName(4, "10C");
      symbolImages.Images.SetKeyName(5, "10S");
      AutoScaleDimensions = new SizeF(6f, 13f);
      AutoScaleMode = AutoScaleMode.Font;
      AutoValidate = AutoValidate.EnablePreventFocusChange;
      BackgroundImageLayout = ImageLayout.None;
      BorderStyle = BorderStyle.FixedSingle;
      DoubleBuffered = true;
      MinimumSize = new Size(2, 60);
      Name = "cNche";
      Size = new Size(220, 58);
      Click += HandleClick;
      Paint += HandlePaint;
      MouseDown += HandleMouseDown;
      MouseLeave += HandleMouseLeave;
      MouseMove += HandleMouseMove;
      MouseUp += HandleMouseUp;
      Resize += HandleResize;
      ResumeLayout(false);
    }

    public int GetVisibleTicks() {
      return visibleTicks;
    }

    public void SetVisibleTicks(int value) {
      visibleTicks = value;
    }

    public int GetMarkCount() {
      return markCount;
    }

    /// <summary>
    /// Repaints the whole client area so marks added or removed show at once.
    /// </summary>
    public void SetMarkCount(int value) {
      markCount = value;
      Redraw(this, new Rectangle(0, 0, ClientSize.Width, ClientSize.Height));
    }

    public int GetPosition() {
      return position;
    }

    /// <summary>
    /// Repaints right away so the cursor box moves without waiting for a Paint message.
    /// </summary>
    public void SetPosition(int value) {
      position = value;
      Redraw(this, new Rectangle(0, 0, ClientSize.Width, 23));
    }

    /// <summary>
    /// Paints in layers: background, frame, ticks and labels, marks, cursor box, then the two
    /// buttons. Ticks sit at x = 8*index + 10, and values shift only through offset.
    /// </summary>
    private void HandlePaint(object sender, PaintEventArgs paintEventArgs) {
      var backgroundBrush = new SolidBrush(Color.Azure);
      paintEventArgs.Graphics.FillRectangle(backgroundBrush, paintEventArgs.ClipRectangle);
      backgroundBrush.Dispose();
      var framePen = new Pen(Color.Aquamarine, 2f);
      var tickPen = new Pen(Color.Black, 1f);
      paintEventArgs.Graphics.DrawRectangle(framePen, ClientRectangle);
      SetVisibleTicks(Width/8);
      var tickSpacing = 8;
      var tickNumber = 0;
      var font = new Font("Microsoft Sans Serif", 8f);
      var textBrush = new SolidBrush(Color.Black);
      // Draws visibleTicks + 1 ticks. A 220-pixel-wide control gives 27 + 1 = 28 ticks, indices 0
      // to 27.
      for (var index = 0; index < GetVisibleTicks() + 1; ++index) {
        // A long tick gets a label when its value is a multiple of 10. With offset 5, index 5
        // shows "10" with its line at x = 50 and its text starting at x = 40.
        if ((tickNumber + offset)%10 == 0) {
          paintEventArgs.Graphics.DrawLine(tickPen, new Point(tickSpacing*index + 2 + tickSpacing, 2),
            new Point(tickSpacing*index + 2 + tickSpacing, 17));
          paintEventArgs.Graphics.DrawString(Convert.ToString(tickNumber + offset), font, textBrush,
            new Point(tickSpacing*index, 17));
        }
        else
          paintEventArgs.Graphics.DrawLine(tickPen, new Point(tickSpacing*index + 2 + tickSpacing, 2),
            new Point(tickSpacing*index + 2 + tickSpacing, 12));
        ++tickNumber;
      }
      font.Dispose();
      textBrush.Dispose();
      tickPen.Dispose();
      if (markCount > 0) {
        var markPen = new Pen(Color.GreenYellow, 7f);
        for (var index = 0; index < markCount; ++index) {
          // Equivalent to index >= offset - 1. With offset 3, mark 2 is drawn at x = 8*(2-3) + 10
          // = 2, and mark 1 is skipped because 19 is not greater than 24.
          if (index*tickSpacing + 3 + tickSpacing > offset*tickSpacing)
            paintEventArgs.Graphics.DrawLine(markPen, new Point(tickSpacing*index + 2 + tickSpacing - offset*tickSpacing, 2),
              new Point(tickSpacing*index + 2 + tickSpacing - offset*tickSpacing, 20));
        }
        markPen.Dispose();
      }
      framePen.Color = Color.Blue;
      // The box spans x = 8*(position - offset) + 2 to + 10, so it sits just left of the tick for
      // position.
      paintEventArgs.Graphics.DrawRectangle(framePen, new Rectangle(position*tickSpacing + 2 - offset*tickSpacing, 2, 8, 20));
      framePen.Dispose();
      var color = Color.FromArgb(50, Color.Blue);
      var cursorBrush = new SolidBrush(color);
      paintEventArgs.Graphics.FillRectangle(cursorBrush, new Rectangle(position*tickSpacing + 2 - offset*tickSpacing, 2, 8, 20));
      cursorBrush.Dispose();
      Image smallimage;
      // With no button images the paint stops here and both buttons are left undrawn.
      if (buttonImages.Images.Count > 0) {
        smallimage = buttonImages.Images[0];
      }
      else {
        return;
      }
      // Each state n selects the sprite at source y = 32*n; left uses column 0 drawn at (2, 30).
      if (leftState == 0)
        paintEventArgs.Graphics.DrawImage(smallimage, 2, 30, new Rectangle(0, 0, 32, 32), GraphicsUnit.Pixel);
      else if (leftState == 1)
        paintEventArgs.Graphics.DrawImage(smallimage, 2, 30, new Rectangle(0, 32, 32, 32), GraphicsUnit.Pixel);
      else if (leftState == 2)
        paintEventArgs.Graphics.DrawImage(smallimage, 2, 30, new Rectangle(0, 64, 32, 32), GraphicsUnit.Pixel);
      else if (leftState == 3)
        paintEventArgs.Graphics.DrawImage(smallimage, 2, 30, new Rectangle(0, 96, 32, 32), GraphicsUnit.Pixel);
      else if (leftState == 4)
        paintEventArgs.Graphics.DrawImage(smallimage, 2, 30, new Rectangle(0, 128, 32, 32), GraphicsUnit.Pixel);
      // Right button uses sprite column 32 drawn at (34, 30); a state outside 0 to 4 draws
      // nothing.
      if (rightState == 0) {
        paintEventArgs.Graphics.DrawImage(smallimage, 34, 30, new Rectangle(32, 0, 32, 32), GraphicsUnit.Pixel);
      }
      else {
        if (rightState == 1) {
          paintEventArgs.Graphics.DrawImage(smallimage, 34, 30, new Rectangle(32, 32, 32, 32), GraphicsUnit.Pixel);
          return;
        }
        if (rightState == 2) {
          paintEventArgs.Graphics.DrawImage(smallimage, 34, 30, new Rectangle(32, 64, 32, 32), GraphicsUnit.Pixel);
          return;
        }
        if (rightState == 3) {
          paintEventArgs.Graphics.DrawImage(smallimage, 34, 30, new Rectangle(32, 96, 32, 32), GraphicsUnit.Pixel);
          return;
        }
        if (rightState != 4)
          return;
        paintEventArgs.Graphics.DrawImage(smallimage, 34, 30, new Rectangle(32, 128, 32, 32), GraphicsUnit.Pixel);
      }
    }

    /// <summary>
    /// Renders the full client area into a bitmap, then copies it to the screen in one call. This
    /// lets state changes show at once from inside mouse handlers.
    /// </summary>
    private void Redraw(object sender, Rectangle rectangle) {
      var bitmap = new Bitmap(ClientSize.Width, ClientSize.Height);
      var graphics = Graphics.FromImage(bitmap);
      HandlePaint(sender, new PaintEventArgs(graphics, ClientRectangle));
      var screenGraphics = CreateGraphics();
      screenGraphics.DrawImage(bitmap, ClientRectangle);
      screenGraphics.Dispose();
      graphics.Dispose();
      bitmap.Dispose();
    }

    private void HandleResize(object sender, EventArgs eventArgs) {
      Redraw(sender, ClientRectangle);
    }

    private void HandleMouseDown(object sender, MouseEventArgs mouseEventArgs) {
      mouseX = mouseEventArgs.X;
      mouseY = mouseEventArgs.Y;
      // The left button takes the press only from idle or hovered. The right button needs the left
      // button idle. Any other press, including one on a button that can't take it, starts a drag.
      if (mouseX > 2 && mouseX < 34 && mouseY > 30 && (mouseY < 62 && leftState < 2)) {
        leftState = 2;
        Redraw(sender, new Rectangle(2, 30, 32, 32));
      }
      else if (mouseX > 34 && mouseX < 66 && (mouseY > 30 && mouseY < 62) && (leftState == 0 && rightState < 2)) {
        rightState = 2;
        Redraw(sender, new Rectangle(34, 30, 32, 32));
      }
      else {
        Cursor = Cursors.Hand;
        dragging = true;
      }
    }

    private void HandleMouseMove(object sender, MouseEventArgs mouseEventArgs) {
      if (dragging) {
        // Moving left grows scrollPixels. Pressing at x = 100 and moving to 75 gives 25 and offset
        // 3; moving back to 110 gives -10, which is clamped to 0.
        scrollPixels += mouseX - mouseEventArgs.X;
        mouseX = mouseEventArgs.X;
        if (scrollPixels >= 0)
          offset = scrollPixels/8;
        else {
          scrollPixels = 0;
          offset = 0;
        }
        Redraw(sender, new Rectangle(0, 0, ClientSize.Width, 29));
      }
      // Hover tracking: idle becomes hovered and latched becomes latched-hovered. Leaving the
      // button area drops an unlatched state back to 0 and a latched state back to 3.
      if (mouseEventArgs.X > 2 && mouseEventArgs.X < 34 && (mouseEventArgs.Y > 30 && mouseEventArgs.Y < 62)) {
        if (leftState == 0) {
          leftState = 1;
          Redraw(sender, new Rectangle(2, 30, 32, 32));
        }
        else if (leftState == 3) {
          leftState = 4;
          Redraw(sender, new Rectangle(2, 30, 32, 32));
        }
      }
      else if (leftState != 0 && leftState < 3) {
        leftState = 0;
        Redraw(sender, new Rectangle(2, 30, 32, 32));
      }
      else if (leftState > 2) {
        leftState = 3;
        Redraw(sender, new Rectangle(2, 30, 32, 32));
      }
      if (mouseEventArgs.X > 34 && mouseEventArgs.X < 66 && (mouseEventArgs.Y > 30 && mouseEventArgs.Y < 62)) {
        if (rightState == 0) {
          rightState = 1;
          Redraw(sender, new Rectangle(34, 66, 32, 32));
        }
        else {
          if (rightState != 3)
            return;
          rightState = 4;
          Redraw(sender, new Rectangle(34, 30, 32, 32));
        }
      }
      else if (rightState != 0 && rightState < 3) {
        rightState = 0;
        Redraw(sender, new Rectangle(34, 66, 32, 32));
      }
      else {
        if (rightState <= 2)
          return;
        rightState = 3;
        Redraw(sender, new Rectangle(34, 30, 32, 32));
      }
    }

    /// <summary>
    /// Clears the drag and any unlatched state; latched states 3 and 4 survive the release.
    /// </summary>
    private void HandleMouseUp(object sender, MouseEventArgs mouseEventArgs) {
      Cursor = Cursors.Arrow;
      dragging = false;
      if (leftState < 3)
        leftState = 0;
      if (rightState < 3)
        rightState = 0;
    }

    /// <summary>
    /// Keeps latches but drops hover, so state 4 becomes 3, then repaints everything.
    /// </summary>
    private void HandleMouseLeave(object sender, EventArgs eventArgs) {
      if (leftState < 3)
        leftState = 0;
      else
        leftState = 3;
      if (rightState < 3)
        rightState = 0;
      else
        rightState = 3;
      Redraw(sender, ClientRectangle);
    }

    /// <summary>
    /// Lets the owner clear both buttons from outside, for example after handling a press.
    /// </summary>
    public void ResetStates() {
      leftState = 0;
      rightState = 0;
      Redraw(this, ClientRectangle);
    }

    private void OnLeftPress(object sender, EventArgs eventArgs) {
    }

    private void OnRightPress(object sender, EventArgs eventArgs) {
    }

    /// <summary>
    /// Moves the cursor back to 0, which repaints at once, and clears both button states.
    /// </summary>
    private void OnLeftRelease(object sender, EventArgs eventArgs) {
      SetPosition(0);
      leftState = 0;
      rightState = 0;
    }

    private void OnRightRelease(object sender, EventArgs eventArgs) {}

    /// <summary>
    /// Retries the compare-exchange until no other thread has changed the field between the read
    /// and the swap, so concurrent subscriptions are not lost. The other Add and Remove methods use
    /// the same loop.
    /// </summary>
    public void AddLeftPressHandler(LeftPressHandler handler) {
      LeftPressHandler current = leftPress;
      LeftPressHandler previous;
      do {
        previous = current;
        var combined = (LeftPressHandler) Delegate.Combine(previous, handler);
        current = System.Threading.Interlocked.CompareExchange(ref leftPress, combined, previous);
      } while (current != previous);
    }

    public void RemoveLeftPressHandler(LeftPressHandler handler) {
      LeftPressHandler current = leftPress;
      LeftPressHandler previous;
      do {
        previous = current;
        var combined = (LeftPressHandler) Delegate.Remove(previous, handler);
        current = System.Threading.Interlocked.CompareExchange(ref leftPress, combined, previous);
      } while (current != previous);
    }

    public void AddRightPressHandler(RightPressHandler handler) {
      RightPressHandler current = rightPress;
      RightPressHandler previous;
      do {
        previous = current;
        var combined = (RightPressHandler) Delegate.Combine(previous, handler);
        current = System.Threading.Interlocked.CompareExchange(ref rightPress, combined, previous);
      } while (current != previous);
    }

    public void RemoveRightPressHandler(RightPressHandler handler) {
      RightPressHandler current = rightPress;
      RightPressHandler previous;
      do {
        previous = current;
        var combined = (RightPressHandler) Delegate.Remove(previous, handler);
        current = System.Threading.Interlocked.CompareExchange(ref rightPress, combined, previous);
      } while (current != previous);
    }

    public void AddLeftReleaseHandler(LeftReleaseHandler handler) {
      LeftReleaseHandler current = leftRelease;
      LeftReleaseHandler previous;
      do {
        previous = current;
        var combined = (LeftReleaseHandler) Delegate.Combine(previous, handler);
        current = System.Threading.Interlocked.CompareExchange(ref leftRelease, combined, previous);
      } while (current != previous);
    }

    public void RemoveLeftReleaseHandler(LeftReleaseHandler handler) {
      LeftReleaseHandler current = leftRelease;
      LeftReleaseHandler previous;
      do {
        previous = current;
        var combined = (LeftReleaseHandler) Delegate.Remove(previous, handler);
        current = System.Threading.Interlocked.CompareExchange(ref leftRelease, combined, previous);
      } while (current != previous);
    }

    public void AddRightReleaseHandler(RightReleaseHandler handler) {
      var current = rightRelease;
      RightReleaseHandler previous;
      do {
        previous = current;
        var combined = (RightReleaseHandler) Delegate.Combine(previous, handler);
        current = System.Threading.Interlocked.CompareExchange(ref rightRelease, combined, previous);
      } while (current != previous);
    }

    public void RemoveRightReleaseHandler(RightReleaseHandler handler) {
      var current = rightRelease;
      RightReleaseHandler previous;
      do {
        previous = current;
        var combined = (RightReleaseHandler) Delegate.Remove(previous, handler);
        current = System.Threading.Interlocked.CompareExchange(ref rightRelease, combined, previous);
      } while (current != previous);
    }

    /// <summary>
    /// Uses the coordinates saved at MouseDown. A click on the left button toggles the latch on
    /// both buttons: latched calls leftRelease and clears both, otherwise it calls leftPress and
    /// latches both to 3.
    /// </summary>
    private void HandleClick(object sender, EventArgs eventArgs) {
      if (mouseX > 2 && mouseX < 34 && (mouseY > 30 && mouseY < 62)) {
        if (leftState >= 3) {
          leftRelease(sender, eventArgs);
          leftState = 0;
          rightState = 0;
        }
        else {
          leftPress(sender, eventArgs);
          leftState = 3;
          rightState = 3;
        }
        Redraw(sender, new Rectangle(0, 0, ClientSize.Width, 29));
      }
      if (mouseX <= 34 || mouseX >= 66 || (mouseY <= 30 || mouseY >= 62))
        return;
      // A latched right button calls rightRelease and clears both states; an unlatched one calls
      // rightPress and leaves the states as they are.
      if (rightState >= 3) {
        rightRelease(sender, eventArgs);
        leftState = 0;
        rightState = 0;
        Redraw(sender, new Rectangle(0, 0, ClientSize.Width, 29));
      }
      else
        rightPress(sender, eventArgs);
    }

    /// <summary>
    /// All four delegate types share the EventHandler signature; each has its own field and its own
    /// Add and Remove pair.
    /// </summary>
    public delegate void LeftPressHandler(object sender, EventArgs e);

    public delegate void RightPressHandler(object sender, EventArgs e);

    public delegate void LeftReleaseHandler(object sender, EventArgs e);

    public delegate void RightReleaseHandler(object sender, EventArgs e);
  }
