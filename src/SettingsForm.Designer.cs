using System;

    public sealed class SettingsForm : System.Windows.Forms.Form {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label widthLabel;
    private System.Windows.Forms.Label heightLabel;
    private System.Windows.Forms.Label qualityLabel;
    private System.Windows.Forms.Label formatLabel;
    private System.Windows.Forms.Button btnCancel;
    public System.Windows.Forms.TextBox widthBox;
    public System.Windows.Forms.TextBox heightBox;
    public System.Windows.Forms.TextBox qualityBox;
    public System.Windows.Forms.TextBox formatBox;
    internal System.Windows.Forms.Button resetButton;
    public SettingsForm() {
    InitializeComponent();
    }
    private void InitializeComponent() {
    widthLabel = new System.Windows.Forms.Label();
    heightLabel = new System.Windows.Forms.Label();
    qualityLabel = new System.Windows.Forms.Label();
    formatLabel = new System.Windows.Forms.Label();
    widthBox = new System.Windows.Forms.TextBox();
    heightBox = new System.Windows.Forms.TextBox();
    qualityBox = new System.Windows.Forms.TextBox();
    formatBox = new System.Windows.Forms.TextBox();
    resetButton = new System.Windows.Forms.Button();
    btnCancel = new System.Windows.Forms.Button();
    SuspendLayout();
    System.Windows.Forms.Label[] labels = { widthLabel, heightLabel, qualityLabel, formatLabel };
    System.Windows.Forms.TextBox[] boxes = { widthBox, heightBox, qualityBox, formatBox };
    for (System.Int32 row = 0; row < labels.Length; row++) {
    labels[row].AutoSize = true;
    labels[row].Location = new System.Drawing.Point(12, 15 + row * 28);
    boxes[row].Location = new System.Drawing.Point(100, 12 + row * 28);
    boxes[row].Size = new System.Drawing.Size(150, 20);
    boxes[row].TabIndex = row;
    Controls.Add(labels[row]);
    Controls.Add(boxes[row]);
    }
    widthLabel.Name = "widthLabel";
    widthLabel.Text = LocalizedStrings.WidthLabelText();
    heightLabel.Name = "heightLabel";
    heightLabel.Text = LocalizedStrings.HeightLabelText();
    qualityLabel.Name = "qualityLabel";
    qualityLabel.Text = LocalizedStrings.QualityLabelText();
    formatLabel.Name = "formatLabel";
    formatLabel.Text = LocalizedStrings.FormatLabelText();
    widthBox.Name = "widthBox";
    heightBox.Name = "heightBox";
    qualityBox.Name = "qualityBox";
    formatBox.Name = "formatBox";
    resetButton.Location = new System.Drawing.Point(94, 126);
    resetButton.Name = "resetButton";
    resetButton.Size = new System.Drawing.Size(75, 23);
    resetButton.TabIndex = 4;
    resetButton.Text = LocalizedStrings.ResetText();
    resetButton.UseVisualStyleBackColor = true;
    btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    btnCancel.Location = new System.Drawing.Point(175, 126);
    btnCancel.Name = "btnCancel";
    btnCancel.Size = new System.Drawing.Size(75, 23);
    btnCancel.TabIndex = 5;
    btnCancel.Text = LocalizedStrings.CancelText();
    btnCancel.UseVisualStyleBackColor = true;
    CancelButton = btnCancel;
    ClientSize = new System.Drawing.Size(264, 161);
    Controls.Add(resetButton);
    Controls.Add(btnCancel);
    FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    MaximizeBox = false;
    MinimizeBox = false;
    Name = "SettingsForm";
    ShowInTaskbar = false;
    StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    Text = "Settings";
    ResumeLayout(false);
    PerformLayout();
    }
    protected override void Dispose(System.Boolean disposing) {
    if (disposing && components != null) {
    components.Dispose();
    }
    base.Dispose(disposing);
    }
}
