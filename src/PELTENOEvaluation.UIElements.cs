using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public sealed class HeaderForm : Form
{
    private System.ComponentModel.IContainer components;
    private RulerControl ticklishText1;

    public HeaderForm()
    {
        this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The ruler starts at position 0 with no marks and 80 visible ticks; its height is 60.
    /// </summary>
    private void InitializeComponent()
    {
        this.ticklishText1 = new RulerControl();
        base.SuspendLayout();
        this.ticklishText1.AutoValidate = AutoValidate.EnablePreventFocusChange;
        this.ticklishText1.BackColor = SystemColors.ButtonHighlight;
        this.ticklishText1.BackgroundImageLayout = ImageLayout.None;
        this.ticklishText1.BorderStyle = BorderStyle.FixedSingle;
        this.ticklishText1.SetPosition(0);
        this.ticklishText1.SetMarkCount(0);
        this.ticklishText1.Location = new Point(3, 2);
        this.ticklishText1.SetVisibleTicks(80);
        this.ticklishText1.MinimumSize = new Size(2, 60);
        this.ticklishText1.Name = "ticklishText1";
        this.ticklishText1.Size = new Size(0x282, 0x3c);
        this.ticklishText1.TabIndex = 0;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = SystemColors.ControlDark;
        this.BackgroundImageLayout = ImageLayout.None;
        this.ClientSize = new Size(0x29a, 0x40);
        base.ControlBox = false;
        base.Controls.Add(this.ticklishText1);
        base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        this.Name = "LoadProgress";
        base.ShowIcon = false;
        base.ShowInTaskbar = false;
        base.SizeGripStyle = SizeGripStyle.Hide;
        this.Text = "Calculation Progress";
        base.TopMost = true;
        base.ResumeLayout(false);
    }
}
