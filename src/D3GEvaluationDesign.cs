/*
 * Provides a topmost tool window for editing a FileNode's position and rotation in the render
 * engine. It also defines four ProjectItem records that hold a target and float values. The form
 * has four groups of boxes: absolute position, relative offset, absolute rotation in degrees and
 * relative rotate-by in degrees. Pressing Enter or leaving a box sends that group's values through
 * RenderEngineInterop, then renders a frame and updates the engine. Change callbacks compare the
 * live transform with the snapshot taken by CaptureBaseTransform, so Target must be set and
 * captured before editing. The records zero every field and tag themselves with an OperationKind.
 */
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

public sealed class RotationForm : Form
{
    private readonly IContainer components;
    /// <summary>
    /// Every interop call uses this object's treeHandle. Only ApplyPosition and
    /// ApplyAbsoluteRotation return early when it is null; the other methods dereference it
    /// directly.
    /// </summary>
    public FileNode Target;
    /// <summary>
    /// Together with the next five fields, this is the snapshot compared with live values to decide
    /// whether a change is reported. It is not refreshed by OK or by any edit, so every
    /// notification reports the same old values until CaptureBaseTransform runs again.
    /// </summary>
    public float BasePositionX;
    public float BasePositionY;
    public float BasePositionZ;
    public float BaseRotationX;
    public float BaseRotationY;
    public float BaseRotationZ;

    /// <summary>
    /// The old values are the Base snapshot and the new values are the engine's current ones. For
    /// rotation, both sets are the raw engine values, not the degrees shown in the boxes.
    /// </summary>
    public delegate void PositionChangedHandler(FileNode target, float oldX, float oldY, float oldZ, float newX, float newY, float newZ);

    public delegate void RotationChangedHandler(FileNode target, float oldX, float oldY, float oldZ, float newX, float newY, float newZ);

    /// <summary>
    /// Multicast delegate field that ShowTransform and ApplyPosition invoke directly. Subscribers
    /// are attached through AddPositionChanged.
    /// </summary>
    private PositionChangedHandler positionChanged;
    private RotationChangedHandler rotationChanged;

    private Label positionXLabel;
    private Label positionYLabel;
    private Label positionZLabel;
    private TextBox positionXBox;
    private TextBox positionYBox;
    private TextBox positionZBox;
    private GroupBox positionGroup;
    private GroupBox offsetGroup;
    private TextBox offsetZBox;
    private TextBox offsetYBox;
    private TextBox offsetXBox;
    private Label offsetZLabel;
    private Label offsetYLabel;
    private Label offsetXLabel;
    private GroupBox rotateByGroup;
    private TextBox rotateByZBox;
    private TextBox rotateByYBox;
    private TextBox rotateByXBox;
    private Label rotateByZLabel;
    private Label rotateByYLabel;
    private Label rotateByXLabel;
    private GroupBox rotationGroup;
    private TextBox rotationZBox;
    private TextBox rotationYBox;
    private TextBox rotationXBox;
    private Label rotationZLabel;
    private Label rotationYLabel;
    private Label rotationXLabel;
    private Button okButton;
    private Button cancelButton;
    private GroupBox infoGroup;
    private Label secondValueLabel;
    private Label firstValueLabel;
    private Label secondUnitLabel;
    private Label firstUnitLabel;
    public TextBox SecondValueBox;
    public TextBox FirstValueBox;

    public RotationForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Lock-free add: combine the handler with the current list and publish it with
    /// CompareExchange. If another thread swapped the field in the meantime, the returned delegate
    /// differs by reference from previous, and the loop retries on that newer list.
    /// </summary>
    public void AddPositionChanged(PositionChangedHandler handler)
    {
        PositionChangedHandler current = positionChanged;
        PositionChangedHandler previous;
        do
        {
            previous = current;
            var combined = (PositionChangedHandler) System.Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref positionChanged, combined, previous);
        } while ((object)current != previous);
    }

    /// <summary>
    /// Same retry loop as the add. Delegate.Remove drops the last occurrence of the handler, leaves
    /// the list unchanged if it isn't present, and yields null when the last handler goes.
    /// </summary>
    public void RemovePositionChanged(PositionChangedHandler handler)
    {
        PositionChangedHandler current = positionChanged;
        PositionChangedHandler previous;
        do
        {
            previous = current;
            var remaining = (PositionChangedHandler) System.Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref positionChanged, remaining, previous);
        } while ((object)current != previous);
    }

    /// <summary>
    /// Same compare-and-swap pattern as AddPositionChanged, applied to the rotation callback list.
    /// </summary>
    public void AddRotationChanged(RotationChangedHandler handler)
    {
        RotationChangedHandler current = rotationChanged;
        RotationChangedHandler previous;
        do
        {
            previous = current;
            var combined = (RotationChangedHandler) System.Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref rotationChanged, combined, previous);
        } while ((object)current != previous);
    }

    /// <summary>
    /// Mirrors RemovePositionChanged for the rotation callback list.
    /// </summary>
    public void RemoveRotationChanged(RotationChangedHandler handler)
    {
        RotationChangedHandler current = rotationChanged;
        RotationChangedHandler previous;
        do
        {
            previous = current;
            var remaining = (RotationChangedHandler) System.Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref rotationChanged, remaining, previous);
        } while ((object)current != previous);
    }

    /// <summary>
    /// Copies the engine's current position into the BasePosition fields and its current rotation,
    /// in radians, into the BaseRotation fields. This snapshot is what Cancel restores and what
    /// change notifications report as the old values. Call it again whenever Target changes.
    /// </summary>
    public void CaptureBaseTransform()
    {
        RenderEngineInterop.GetObjectPosition(Target.treeHandle, out BasePositionX, out BasePositionY, out BasePositionZ);
        RenderEngineInterop.GetObjectRotation(Target.treeHandle, out BaseRotationX, out BaseRotationY, out BaseRotationZ);
    }

    /// <summary>
    /// Reads the live position and rotation, writes them to the boxes using a StringTable format,
    /// and optionally notifies. The comparison uses exact float equality, so any difference in any
    /// axis raises the callback.
    /// </summary>
    public void ShowTransform(bool notify)
    {
        RenderEngineInterop.GetObjectPosition(Target.treeHandle, out var positionX, out var positionY, out var positionZ);

        positionXBox.Text = positionX.ToString(StringTable.GetString(-126061476));
        positionYBox.Text = positionY.ToString(StringTable.GetString(-126061476));
        positionZBox.Text = positionZ.ToString(StringTable.GetString(-126061476));

        if (notify)
            if (BasePositionX != positionX || BasePositionY != positionY || BasePositionZ != positionZ)
                positionChanged(Target, BasePositionX, BasePositionY, BasePositionZ, positionX, positionY, positionZ);

        RenderEngineInterop.GetObjectRotation(Target.treeHandle, out var rotationX, out var rotationY, out var rotationZ);

        // Radians to degrees, computed in double: an engine value of 1.5708 gives 1.5708 / π × 180
        // ≈ 90.0.
        rotationXBox.Text = (rotationX / System.Math.PI*180.0).ToString(StringTable.GetString(-126061476));
        rotationYBox.Text = (rotationY / System.Math.PI*180.0).ToString(StringTable.GetString(-126061476));
        rotationZBox.Text = (rotationZ / System.Math.PI*180.0).ToString(StringTable.GetString(-126061476));

        if (notify)
            if (BaseRotationX != rotationX || BaseRotationY != rotationY || BaseRotationZ != rotationZ)
                rotationChanged(Target, BaseRotationX, BaseRotationY, BaseRotationZ, rotationX, rotationY, rotationZ);
    }

    /// <summary>
    /// Sets an absolute position and refreshes the view. It neither updates the boxes nor raises
    /// positionChanged.
    /// </summary>
    public void SetPosition(float x, float y, float z)
    {
        RenderEngineInterop.SetObjectPosition(Target.treeHandle, x, y, z);
        RenderEngineInterop.RenderFrame();
        RenderEngineInterop.UpdateEngine();
    }

    /// <summary>
    /// Each of the two info boxes gets its own format string from StringTable.
    /// </summary>
    public void ShowAngleTexts(float first, float second, float third)
    {
        FirstValueBox.Text = first.ToString(StringTable.GetString(-126061501));
            SecondValueBox.Text = second.ToString(StringTable.GetString(-126061441));
    }

    
    /// <summary>
    /// Convert.ToSingle parses with the current culture, so text that isn't a number throws
    /// FormatException out of the key or focus handler. After the relative translate, the boxes are
    /// reset to a StringTable default, and ShowTransform(true) shows the new absolute position and
    /// reports the change.
    /// </summary>
    public void ApplyInputOffsets()
    {
        var offsetX = System.Convert.ToSingle(offsetXBox.Text);
        var offsetY = System.Convert.ToSingle(offsetYBox.Text);
        var offsetZ = System.Convert.ToSingle(offsetZBox.Text);

        RenderEngineInterop.TranslateObject(Target.treeHandle, offsetX, offsetY, offsetZ);

        RenderEngineInterop.RenderFrame();
        RenderEngineInterop.UpdateEngine();

        offsetXBox.Text = StringTable.GetString(-126077307);
        offsetYBox.Text = StringTable.GetString(-126077307);
        offsetZBox.Text = StringTable.GetString(-126077307);

        ShowTransform(true);
    }

    /// <summary>
    /// The captured rotation and position are restored. The form is hidden rather than closed, so
    /// the same instance can be shown again.
    /// </summary>
    private void OnCancelClick(object sender, System.EventArgs e)
    {
        RenderEngineInterop.SetObjectRotation(Target.treeHandle, BaseRotationX, BaseRotationY, BaseRotationZ);
        SetPosition(BasePositionX, BasePositionY, BasePositionZ);

        Visible = false;
    }

    /// <summary>
    /// Only hides the form. Every edit was already applied to the engine, so nothing is written
    /// here.
    /// </summary>
    private void OnOkClick(object sender, System.EventArgs e)
    {
        Visible = false;
    }

    /// <summary>
    /// Sets the absolute position straight from the box texts, re-parsing them for the comparison
    /// and the callback. Unlike the rotation and offset paths, it doesn't call ShowTransform, so
    /// the boxes keep the typed text rather than the engine's formatted values.
    /// </summary>
    private void ApplyPosition()
    {
        if (Target == null)
            return;

        RenderEngineInterop.SetObjectPosition(Target.treeHandle, System.Convert.ToSingle(positionXBox.Text), System.Convert.ToSingle(positionYBox.Text),
            System.Convert.ToSingle(positionZBox.Text));

        if (BasePositionX != System.Convert.ToSingle(positionXBox.Text) || BasePositionY != System.Convert.ToSingle(positionYBox.Text) ||
            BasePositionZ != System.Convert.ToSingle(positionZBox.Text))
                positionChanged(Target, BasePositionX, BasePositionY, BasePositionZ, System.Convert.ToSingle(positionXBox.Text), System.Convert.ToSingle(positionYBox.Text),
                    System.Convert.ToSingle(positionZBox.Text));

        RenderEngineInterop.RenderFrame();
        RenderEngineInterop.UpdateEngine();
    }

    /// <summary>
    /// Converts the typed degrees to radians before setting them: 90 × π / 180 ≈ 1.5708.
    /// ShowTransform(true) then reformats the boxes and can report both a position change and a
    /// rotation change relative to the base.
    /// </summary>
    private void ApplyAbsoluteRotation()
    {
        if (Target == null)
            return;
        float angleX = System.Convert.ToSingle(rotationXBox.Text)*(float) System.Math.PI/180f;
        float angleY = System.Convert.ToSingle(rotationYBox.Text)*(float) System.Math.PI/180f;
        float angleZ = System.Convert.ToSingle(rotationZBox.Text)*(float) System.Math.PI/180f;

        RenderEngineInterop.SetObjectRotation(Target.treeHandle, angleX, angleY, angleZ);

        RenderEngineInterop.RenderFrame();
        RenderEngineInterop.UpdateEngine();

        ShowTransform(true);
    }

    /// <summary>
    /// Because Leave also applies, pressing Enter and then tabbing away applies the group twice.
    /// For absolute position, this repeats the same set.
    /// </summary>
    private void PositionBox_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
            ApplyPosition();
    }

    private void PositionBox_Leave(object sender, System.EventArgs e)
    {
        ApplyPosition();
    }

    /// <summary>
    /// When Enter is followed by leaving the box, the second call parses the default text the first
    /// call put back, not the original offset.
    /// </summary>
    private void OffsetBox_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
            ApplyInputOffsets();
    }

    private void OffsetBox_Leave(object sender, System.EventArgs e)
    {
        ApplyInputOffsets();
    }

    /// <summary>
    /// Applies three successive rotations about X, then Y, then Z. Each uses the entered angle
    /// converted to radians, so swapping the calls can change the resulting orientation. There is
    /// no null check on Target here.
    /// </summary>
    private void ApplyRelativeRotation()
    {
        var angleX = System.Convert.ToSingle(rotateByXBox.Text)*(float) System.Math.PI/180f;
        var angleY = System.Convert.ToSingle(rotateByYBox.Text)*(float) System.Math.PI/180f;
        var angleZ = System.Convert.ToSingle(rotateByZBox.Text)*(float) System.Math.PI/180f;

        RenderEngineInterop.RotateObject(Target.treeHandle, angleX, Axis.X, 0f, 0f, 0f, true);
        RenderEngineInterop.RotateObject(Target.treeHandle, angleY, Axis.Y, 0f, 0f, 0f, true);
        RenderEngineInterop.RotateObject(Target.treeHandle, angleZ, Axis.Z, 0f, 0f, 0f, true);

        RenderEngineInterop.RenderFrame();
        RenderEngineInterop.UpdateEngine();

        rotateByXBox.Text = StringTable.GetString(-126077307);
        rotateByYBox.Text = StringTable.GetString(-126077307);
        rotateByZBox.Text = StringTable.GetString(-126077307);

        ShowTransform(true);
    }

    private void RotateByBox_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
            ApplyRelativeRotation();
    }

    private void RotateByBox_Leave(object sender, System.EventArgs e)
    {
        ApplyRelativeRotation();
    }

    private void RotationBox_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
            ApplyAbsoluteRotation();
    }

    private void RotationBox_Leave(object sender, System.EventArgs e)
    {
        ApplyAbsoluteRotation();
    }

    /// <summary>
    /// Disposes the components container only on an explicit dispose and only when it exists, then
    /// lets Form release the window.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout. Every Name and Text value comes from StringTable. Each group's three
    /// boxes share one KeyUp handler and one Leave handler. OK and Cancel also carry DialogResult
    /// values, so a modal ShowDialog closes after their Click handlers run.
    /// </summary>
    private void InitializeComponent()
    {
        positionXLabel = new Label();
        positionYLabel = new Label();
        positionZLabel = new Label();
        positionXBox = new TextBox();
        positionYBox = new TextBox();
        positionZBox = new TextBox();
        positionGroup = new GroupBox();
        offsetGroup = new GroupBox();
        offsetZBox = new TextBox();
        offsetYBox = new TextBox();
        offsetXBox = new TextBox();
        offsetZLabel = new Label();
        offsetYLabel = new Label();
        offsetXLabel = new Label();
        rotateByGroup = new GroupBox();
        rotateByZBox = new TextBox();
        rotateByYBox = new TextBox();
        rotateByXBox = new TextBox();
        rotateByZLabel = new Label();
        rotateByYLabel = new Label();
        rotateByXLabel = new Label();
        rotationGroup = new GroupBox();
        rotationZBox = new TextBox();
        rotationYBox = new TextBox();
        rotationXBox = new TextBox();
        rotationZLabel = new Label();
        rotationYLabel = new Label();
        rotationXLabel = new Label();
        okButton = new Button();
        cancelButton = new Button();
        infoGroup = new GroupBox();
        firstUnitLabel = new Label();
        secondUnitLabel = new Label();
        SecondValueBox = new TextBox();
        FirstValueBox = new TextBox();
        secondValueLabel = new Label();
        firstValueLabel = new Label();
        positionGroup.SuspendLayout();
        offsetGroup.SuspendLayout();
        rotateByGroup.SuspendLayout();
        rotationGroup.SuspendLayout();
        infoGroup.SuspendLayout();
        SuspendLayout();
        positionXLabel.AutoSize = true;
        positionXLabel.Location = new Point(9, 32);
        positionXLabel.Name = StringTable.GetString(-126075509);
        positionXLabel.Size = new Size(14, 13);
        positionXLabel.TabIndex = 0;
        positionXLabel.Text = StringTable.GetString(-126076776);
        positionYLabel.AutoSize = true;
        positionYLabel.Location = new Point(9, 57);
        positionYLabel.Name = StringTable.GetString(-126075471);
        positionYLabel.Size = new Size(14, 13);
        positionYLabel.TabIndex = 1;
        positionYLabel.Text = StringTable.GetString(-126076784);
        positionZLabel.AutoSize = true;
        positionZLabel.Location = new Point(9, 84);
        positionZLabel.Name = StringTable.GetString(-126075309);
        positionZLabel.Size = new Size(14, 13);
        positionZLabel.TabIndex = 2;
        positionZLabel.Text = StringTable.GetString(-126076792);
        positionXBox.Location = new Point(29, 28);
        positionXBox.Name = StringTable.GetString(-126061452);
        positionXBox.Size = new Size(132, 20);
        positionXBox.TabIndex = 3;
        positionXBox.Text = StringTable.GetString(-126077307);
        positionXBox.TextAlign = HorizontalAlignment.Right;
        positionXBox.KeyUp += PositionBox_KeyUp;
        positionXBox.Leave += PositionBox_Leave;
            positionYBox.Location = new Point(29, 54);
            positionYBox.Name = StringTable.GetString(-126061544);
            positionYBox.Size = new Size(132, 20);
        positionYBox.TabIndex = 4;
        positionYBox.Text = StringTable.GetString(-126077307);
            positionYBox.TextAlign = HorizontalAlignment.Right;
        positionYBox.KeyUp += PositionBox_KeyUp;
            positionYBox.Leave += PositionBox_Leave;
        positionZBox.Location = new Point(29, 80);
        positionZBox.Name = StringTable.GetString(-126061556);
        positionZBox.Size = new Size(132, 20);
        positionZBox.TabIndex = 5;
        positionZBox.Text = StringTable.GetString(-126077307);
            positionZBox.TextAlign = HorizontalAlignment.Right;
        positionZBox.KeyUp += PositionBox_KeyUp;
        positionZBox.Leave += PositionBox_Leave;
            positionGroup.Controls.Add(positionZBox);
            positionGroup.Controls.Add(positionYBox);
            positionGroup.Controls.Add(positionXBox);
            positionGroup.Controls.Add(positionZLabel);
            positionGroup.Controls.Add(positionYLabel);
            positionGroup.Controls.Add(positionXLabel);
        positionGroup.Location = new Point(10, 6);
        positionGroup.Name = StringTable.GetString(-126090501);
            positionGroup.Size = new Size(179, 121);
        positionGroup.TabIndex = 6;
        positionGroup.TabStop = false;
        positionGroup.Text = StringTable.GetString(-126061520);
        offsetGroup.Controls.Add(offsetZBox);
        offsetGroup.Controls.Add(offsetYBox);
        offsetGroup.Controls.Add(offsetXBox);
        offsetGroup.Controls.Add(offsetZLabel);
        offsetGroup.Controls.Add(offsetYLabel);
        offsetGroup.Controls.Add(offsetXLabel);
        offsetGroup.Location = new Point(195, 6);
        offsetGroup.Name = StringTable.GetString(-126061346);
        offsetGroup.Size = new Size(179, 121);
        offsetGroup.TabIndex = 7;
        offsetGroup.TabStop = false;
        offsetGroup.Text = StringTable.GetString(-126061362);
            offsetZBox.Location = new Point(29, 80);
            offsetZBox.Name = StringTable.GetString(-126061333);
        offsetZBox.Size = new Size(132, 20);
        offsetZBox.TabIndex = 5;
        offsetZBox.Text = StringTable.GetString(-126077307);
            offsetZBox.TextAlign = HorizontalAlignment.Right;
        offsetZBox.KeyUp += OffsetBox_KeyUp;
        offsetZBox.Leave += OffsetBox_Leave;
        offsetYBox.Location = new Point(29, 54);
        offsetYBox.Name = StringTable.GetString(-126061417);
        offsetYBox.Size = new Size(132, 20);
        offsetYBox.TabIndex = 4;
        offsetYBox.Text = StringTable.GetString(-126077307);
            offsetYBox.TextAlign = HorizontalAlignment.Right;
        offsetYBox.KeyUp += OffsetBox_KeyUp;
        offsetYBox.Leave += OffsetBox_Leave;
        offsetXBox.Location = new Point(29, 28);
        offsetXBox.Name = StringTable.GetString(-126061389);
        offsetXBox.Size = new Size(132, 20);
        offsetXBox.TabIndex = 3;
        offsetXBox.Text = StringTable.GetString(-126077307);
            offsetXBox.TextAlign = HorizontalAlignment.Right;
        offsetXBox.KeyUp += OffsetBox_KeyUp;
        offsetXBox.Leave += OffsetBox_Leave;
            offsetZLabel.AutoSize = true;
            offsetZLabel.Location = new Point(9, 84);
            offsetZLabel.Name = StringTable.GetString(-126075267);
            offsetZLabel.Size = new Size(14, 13);
        offsetZLabel.TabIndex = 2;
        offsetZLabel.Text = StringTable.GetString(-126076792);
            offsetYLabel.AutoSize = true;
            offsetYLabel.Location = new Point(9, 57);
            offsetYLabel.Name = StringTable.GetString(-126061217);
            offsetYLabel.Size = new Size(14, 13);
        offsetYLabel.TabIndex = 1;
        offsetYLabel.Text = StringTable.GetString(-126076784);
            offsetXLabel.AutoSize = true;
            offsetXLabel.Location = new Point(9, 32);
            offsetXLabel.Name = StringTable.GetString(-126061238);
            offsetXLabel.Size = new Size(14, 13);
        offsetXLabel.TabIndex = 0;
        offsetXLabel.Text = StringTable.GetString(-126076776);
        rotateByGroup.Controls.Add(rotateByZBox);
        rotateByGroup.Controls.Add(rotateByYBox);
        rotateByGroup.Controls.Add(rotateByXBox);
        rotateByGroup.Controls.Add(rotateByZLabel);
        rotateByGroup.Controls.Add(rotateByYLabel);
        rotateByGroup.Controls.Add(rotateByXLabel);
        rotateByGroup.Location = new Point(195, 133);
        rotateByGroup.Name = StringTable.GetString(-126061243);
            rotateByGroup.Size = new Size(179, 121);
        rotateByGroup.TabIndex = 9;
        rotateByGroup.TabStop = false;
        rotateByGroup.Text = StringTable.GetString(-126061195);
        rotateByZBox.Location = new Point(29, 80);
        rotateByZBox.Name = StringTable.GetString(-126061284);
        rotateByZBox.Size = new Size(132, 20);
        rotateByZBox.TabIndex = 5;
        rotateByZBox.Text = StringTable.GetString(-126077307);
            rotateByZBox.TextAlign = HorizontalAlignment.Right;
        rotateByZBox.KeyUp += RotateByBox_KeyUp;
        rotateByZBox.Leave += RotateByBox_Leave;
            rotateByYBox.Location = new Point(29, 54);
            rotateByYBox.Name = StringTable.GetString(-126061254);
            rotateByYBox.Size = new Size(132, 20);
        rotateByYBox.TabIndex = 4;
        rotateByYBox.Text = StringTable.GetString(-126077307);
            rotateByYBox.TextAlign = HorizontalAlignment.Right;
        rotateByYBox.KeyUp += RotateByBox_KeyUp;
            rotateByYBox.Leave += RotateByBox_Leave;
        rotateByXBox.Location = new Point(29, 28);
        rotateByXBox.Name = StringTable.GetString(-126061280);
        rotateByXBox.Size = new Size(132, 20);
        rotateByXBox.TabIndex = 3;
        rotateByXBox.Text = StringTable.GetString(-126077307);
            rotateByXBox.TextAlign = HorizontalAlignment.Right;
        rotateByXBox.KeyUp += RotateByBox_KeyUp;
        rotateByXBox.Leave += RotateByBox_Leave;
            rotateByZLabel.AutoSize = true;
            rotateByZLabel.Location = new Point(9, 84);
            rotateByZLabel.Name = StringTable.GetString(-126061106);
            rotateByZLabel.Size = new Size(14, 13);
        rotateByZLabel.TabIndex = 2;
        rotateByZLabel.Text = StringTable.GetString(-126076792);
            rotateByYLabel.AutoSize = true;
            rotateByYLabel.Location = new Point(9, 57);
            rotateByYLabel.Name = StringTable.GetString(-126061063);
            rotateByYLabel.Size = new Size(14, 13);
        rotateByYLabel.TabIndex = 1;
        rotateByYLabel.Text = StringTable.GetString(-126076784);
            rotateByXLabel.AutoSize = true;
            rotateByXLabel.Location = new Point(9, 32);
            rotateByXLabel.Name = StringTable.GetString(-126061068);
            rotateByXLabel.Size = new Size(14, 13);
        rotateByXLabel.TabIndex = 0;
        rotateByXLabel.Text = StringTable.GetString(-126076776);
        rotationGroup.Controls.Add(rotationZBox);
        rotationGroup.Controls.Add(rotationYBox);
        rotationGroup.Controls.Add(rotationXBox);
        rotationGroup.Controls.Add(rotationZLabel);
        rotationGroup.Controls.Add(rotationYLabel);
        rotationGroup.Controls.Add(rotationXLabel);
        rotationGroup.Location = new Point(10, 133);
        rotationGroup.Name = StringTable.GetString(-126061081);
            rotationGroup.Size = new Size(179, 121);
        rotationGroup.TabIndex = 8;
        rotationGroup.TabStop = false;
        rotationGroup.Text = StringTable.GetString(-126061161);
        rotationZBox.Location = new Point(29, 80);
        rotationZBox.Name = StringTable.GetString(-126061123);
        rotationZBox.Size = new Size(132, 20);
        rotationZBox.TabIndex = 5;
        rotationZBox.Text = StringTable.GetString(-126077307);
            rotationZBox.TextAlign = HorizontalAlignment.Right;
        rotationZBox.KeyUp += RotationBox_KeyUp;
        rotationZBox.Leave += RotationBox_Leave;
        rotationYBox.Location = new Point(29, 54);
        rotationYBox.Name = StringTable.GetString(-126061149);
        rotationYBox.Size = new Size(132, 20);
        rotationYBox.TabIndex = 4;
        rotationYBox.Text = StringTable.GetString(-126077307);
        rotationYBox.TextAlign = HorizontalAlignment.Right;
        rotationYBox.KeyUp += RotationBox_KeyUp;
            rotationYBox.Leave += RotationBox_Leave;
        rotationXBox.Location = new Point(29, 28);
        rotationXBox.Name = StringTable.GetString(-126060975);
        rotationXBox.Size = new Size(132, 20);
        rotationXBox.TabIndex = 3;
        rotationXBox.Text = StringTable.GetString(-126077307);
            rotationXBox.TextAlign = HorizontalAlignment.Right;
        rotationXBox.KeyUp += RotationBox_KeyUp;
        rotationXBox.Leave += RotationBox_Leave;
            rotationZLabel.AutoSize = true;
            rotationZLabel.Location = new Point(9, 84);
            rotationZLabel.Name = StringTable.GetString(-126060985);
            rotationZLabel.Size = new Size(14, 13);
        rotationZLabel.TabIndex = 2;
        rotationZLabel.Text = StringTable.GetString(-126076792);
            rotationYLabel.AutoSize = true;
            rotationYLabel.Location = new Point(9, 57);
            rotationYLabel.Name = StringTable.GetString(-126060943);
            rotationYLabel.Size = new Size(14, 13);
        rotationYLabel.TabIndex = 1;
        rotationYLabel.Text = StringTable.GetString(-126076784);
            rotationXLabel.AutoSize = true;
            rotationXLabel.Location = new Point(9, 32);
            rotationXLabel.Name = StringTable.GetString(-126089830);
            rotationXLabel.Size = new Size(14, 13);
        rotationXLabel.TabIndex = 0;
        rotationXLabel.Text = StringTable.GetString(-126076776);
            okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(381, 13);
        okButton.Name = StringTable.GetString(-126075348);
        okButton.Size = new Size(75, 23);
        okButton.TabIndex = 10;
        okButton.Text = StringTable.GetString(-126058691);
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += OnOkClick;
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(381, 43);
        cancelButton.Name = StringTable.GetString(-126058749);
        cancelButton.Size = new Size(75, 23);
        cancelButton.TabIndex = 11;
        cancelButton.Text = StringTable.GetString(-126058735);
        cancelButton.UseVisualStyleBackColor = true;
        cancelButton.Click += OnCancelClick;
        infoGroup.Controls.Add(firstUnitLabel);
        infoGroup.Controls.Add(secondUnitLabel);
        infoGroup.Controls.Add(SecondValueBox);
        infoGroup.Controls.Add(FirstValueBox);
        infoGroup.Controls.Add(secondValueLabel);
        infoGroup.Controls.Add(firstValueLabel);
        infoGroup.Location = new Point(10, 260);
        infoGroup.Name = StringTable.GetString(-126060957);
        infoGroup.Size = new Size(364, 74);
        infoGroup.TabIndex = 12;
        infoGroup.TabStop = false;
        infoGroup.Text = StringTable.GetString(-126061037);
        firstUnitLabel.AutoSize = true;
        firstUnitLabel.Location = new Point(125, 20);
        firstUnitLabel.Name = StringTable.GetString(-126061049);
        firstUnitLabel.Size = new Size(21, 13);
        firstUnitLabel.TabIndex = 5;
        firstUnitLabel.Text = StringTable.GetString(-126061007);
        secondUnitLabel.AutoSize = true;
        secondUnitLabel.Location = new Point(298, 20);
        secondUnitLabel.Name = StringTable.GetString(-126061016);
        secondUnitLabel.Size = new Size(32, 13);
        secondUnitLabel.TabIndex = 4;
        secondUnitLabel.Text = StringTable.GetString(-126060838);
            SecondValueBox.Location = new Point(255, 19);
            SecondValueBox.Name = StringTable.GetString(-126060842);
            SecondValueBox.Size = new Size(36, 20);
        SecondValueBox.TabIndex = 3;
            SecondValueBox.Text = StringTable.GetString(-126090347);
            FirstValueBox.Location = new Point(76, 20);
            FirstValueBox.Name = StringTable.GetString(-126060806);
            FirstValueBox.Size = new Size(43, 20);
        FirstValueBox.TabIndex = 2;
            FirstValueBox.Text = StringTable.GetString(-126090347);
            FirstValueBox.TextAlign = HorizontalAlignment.Right;
        secondValueLabel.AutoSize = true;
        secondValueLabel.Location = new Point(197, 19);
        secondValueLabel.Name = StringTable.GetString(-126060829);
        secondValueLabel.Size = new Size(51, 13);
        secondValueLabel.TabIndex = 1;
        secondValueLabel.Text = StringTable.GetString(-126060899);
        firstValueLabel.AutoSize = true;
        firstValueLabel.Location = new Point(12, 20);
        firstValueLabel.Name = StringTable.GetString(-126060915);
        firstValueLabel.Size = new Size(57, 13);
        firstValueLabel.TabIndex = 0;
        firstValueLabel.Text = StringTable.GetString(-126060865);
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = SystemColors.ControlDark;
        ClientSize = new Size(479, 346);
            Controls.Add(infoGroup);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
        Controls.Add(rotateByGroup);
        Controls.Add(rotationGroup);
        Controls.Add(offsetGroup);
            Controls.Add(positionGroup);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = StringTable.GetString(-126060883);
            Text = StringTable.GetString(-126060714);
        TopMost = true;
        positionGroup.ResumeLayout(false);
        positionGroup.PerformLayout();
        offsetGroup.ResumeLayout(false);
        offsetGroup.PerformLayout();
        rotateByGroup.ResumeLayout(false);
        rotateByGroup.PerformLayout();
        rotationGroup.ResumeLayout(false);
        rotationGroup.PerformLayout();
        infoGroup.ResumeLayout(false);
        infoGroup.PerformLayout();
        ResumeLayout(false);
    }
}

/// <summary>
/// Project record for one object's absolute position and rotation. The constructor zeroes every
/// value, sets Index to 0 and tags Category as FullTransform.
/// </summary>
public sealed class FullTransformOperation : ProjectItem
{
    public FileNode Target;
    public float PositionX;
    public float PositionY;
    public float PositionZ;
    public float RotationX;
    public float RotationY;
    public float RotationZ;

    public FullTransformOperation()
    {
        Target = null;
        PositionX = 0f;
        PositionY = 0f;
        PositionZ = 0f;
        RotationX = 0f;
        RotationY = 0f;
        RotationZ = 0f;
        Index = 0;
        Category = OperationKind.FullTransform;
    }
}

/// <summary>
/// Same six transform values as FullTransformOperation plus Value1 and Value2. All start at zero,
/// with Category set to ExtendedTransform.
/// </summary>
public sealed class ExtendedTransformOperation : ProjectItem
{
    public FileNode Target;
    public float PositionX;
    public float PositionY;
    public float PositionZ;
    public float RotationX;
    public float RotationY;
    public float RotationZ;
    public float Value1;

    public float Value2;

    public ExtendedTransformOperation()
    {
        Target = null;
        PositionX = 0f;
        PositionY = 0f;
        PositionZ = 0f;
        RotationX = 0f;
        RotationY = 0f;
        RotationZ = 0f;
        Value1 = 0f;
        Value2 = 0f;
        Index = 0;
        Category = OperationKind.ExtendedTransform;
    }
}

/// <summary>
/// Holds a target with Angle, Offset and Scale, all zeroed. Index starts at 0 and Category is
/// AxisRotation.
/// </summary>
public sealed class AxisRotationOperation : ProjectItem
{
    public FileNode Target;
    public float Angle;
    public float Offset;
    public float Scale;

    public AxisRotationOperation()
    {
        Target = null;
        Angle = 0f;
        Offset = 0f;
        Scale = 0f;
        Index = 0;
        Category = OperationKind.AxisRotation;
    }
}

/// <summary>
/// Holds a target with Offset, Spacing and Factor, all zeroed. Index starts at 0 and Category is
/// AxisOffset.
/// </summary>
public sealed class AxisOffsetOperation : ProjectItem
{
    public FileNode Target;
    public float Offset;
    public float Spacing;
    public float Factor;

    public AxisOffsetOperation()
    {
        Target = null;
        Offset = 0f;
        Spacing = 0f;
        Factor = 0f;
        Index = 0;
        Category = OperationKind.AxisOffset;
    }
}
