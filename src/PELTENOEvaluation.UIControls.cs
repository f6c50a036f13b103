/*
 * Shows a bordered panel with a fixed "Refreshing Tags..." caption, an initially empty status
 * label that callers can set through StatusLabel, and a continuously animating marquee progress
 * bar.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class WaitPanel : UserControl
{
    private System.ComponentModel.IContainer components;
    internal Label StatusLabel;
    internal ProgressBar LoadingBar;
    private Label Label2;

    public WaitPanel()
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
        ComponentResourceManager manager = new ComponentResourceManager(typeof(WaitPanel));
        this.StatusLabel = new Label();
        this.LoadingBar = new ProgressBar();
        this.Label2 = new Label();
        base.SuspendLayout();
        this.StatusLabel.AutoSize = true;
        this.StatusLabel.BackColor = Color.Transparent;
        this.StatusLabel.Location = new Point(137, 23);
        this.StatusLabel.Name = "Label1";
        this.StatusLabel.Size = new Size(0, 13);
        this.StatusLabel.TabIndex = 5;
        this.LoadingBar.Location = new Point(6, 59);
        this.LoadingBar.MarqueeAnimationSpeed = 500;
        this.LoadingBar.Maximum = 31;
        this.LoadingBar.Name = "ProgressBar1";
        this.LoadingBar.Size = new Size(342, 23);
        this.LoadingBar.Step = 1;
        this.LoadingBar.Style = ProgressBarStyle.Marquee;
        this.LoadingBar.TabIndex = 4;
        this.Label2.AutoSize = true;
        this.Label2.BackColor = Color.Transparent;
        this.Label2.Location = new Point(25, 23);
        this.Label2.Name = "Label2";
        this.Label2.Size = new Size(112, 13);
        this.Label2.TabIndex = 3;
        this.Label2.Text = "Refreshing Tags...";
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = SystemColors.ControlDark;
        this.BackgroundImage = (Image) manager.GetObject("$this.BackgroundImage");
        this.BackgroundImageLayout = ImageLayout.Stretch;
        this.BorderStyle = BorderStyle.FixedSingle;
        base.Controls.Add(this.StatusLabel);
        base.Controls.Add(this.LoadingBar);
        base.Controls.Add(this.Label2);
        base.Name = "SpinningRefresher";
        base.Size = new Size(354, 131);
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
