/*
 * Hosts a single RulerControl in a small, always-on-top tool window titled "Calculation Progress",
 * without a control box, and adds no behaviour beyond this setup.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class HeaderForm : Form
{
    private System.ComponentModel.IContainer components;
    private RulerControl ruler;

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

    private void InitializeComponent()
    {
        this.ruler = new RulerControl();
        base.SuspendLayout();
        this.ruler.AutoValidate = AutoValidate.EnablePreventFocusChange;
        this.ruler.BackColor = SystemColors.ButtonHighlight;
        this.ruler.BackgroundImageLayout = ImageLayout.None;
        this.ruler.BorderStyle = BorderStyle.FixedSingle;
        this.ruler.SetPosition(0);
        this.ruler.SetMarkCount(0);
        this.ruler.Location = new Point(3, 2);
        this.ruler.SetVisibleTicks(80);
        this.ruler.MinimumSize = new Size(2, 60);
        this.ruler.Name = "ticklishText1";
        this.ruler.Size = new Size(642, 60);
        this.ruler.TabIndex = 0;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = SystemColors.ControlDark;
        this.BackgroundImageLayout = ImageLayout.None;
        this.ClientSize = new Size(666, 64);
        base.ControlBox = false;
        base.Controls.Add(this.ruler);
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
