using System;

    internal sealed class ImageInfoForm : System.Windows.Forms.Form {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    private System.Windows.Forms.PictureBox pbxImage;
    private System.Windows.Forms.Button btnOk;
    internal System.Windows.Forms.Label titleLabel;
    internal System.Windows.Forms.Label sizeLabel;
    internal System.Windows.Forms.Label dateLabel;
    internal System.Windows.Forms.Label pathLabel;
    internal System.Windows.Forms.TextBox pathBox;
    /// <summary>
    /// Shows the given thumbnail; the caller owns it and disposes it after the dialog closes.
    /// </summary>
    internal ImageInfoForm(System.Drawing.Image thumbnail) {
    InitializeComponent();
    pbxImage.Image = thumbnail;
    }
    private void InitializeComponent() {
    tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
    pbxImage = new System.Windows.Forms.PictureBox();
    titleLabel = new System.Windows.Forms.Label();
    sizeLabel = new System.Windows.Forms.Label();
    dateLabel = new System.Windows.Forms.Label();
    pathLabel = new System.Windows.Forms.Label();
    pathBox = new System.Windows.Forms.TextBox();
    btnOk = new System.Windows.Forms.Button();
    tableLayoutPanel.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize) pbxImage).BeginInit();
    SuspendLayout();
    tableLayoutPanel.ColumnCount = 1;
    tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
    tableLayoutPanel.Controls.Add(pbxImage, 0, 0);
    tableLayoutPanel.Controls.Add(titleLabel, 0, 1);
    tableLayoutPanel.Controls.Add(sizeLabel, 0, 2);
    tableLayoutPanel.Controls.Add(dateLabel, 0, 3);
    tableLayoutPanel.Controls.Add(pathLabel, 0, 4);
    tableLayoutPanel.Controls.Add(pathBox, 0, 5);
    tableLayoutPanel.Controls.Add(btnOk, 0, 6);
    tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
    tableLayoutPanel.Name = "tableLayoutPanel";
    tableLayoutPanel.Padding = new System.Windows.Forms.Padding(6);
    tableLayoutPanel.RowCount = 7;
    tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 136f));
    for (System.Int32 row = 1; row < 7; row++) {
    tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
    }
    pbxImage.Dock = System.Windows.Forms.DockStyle.Fill;
    pbxImage.Name = "pbxImage";
    pbxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
    pbxImage.TabStop = false;
    titleLabel.AutoSize = true;
    titleLabel.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
    titleLabel.Name = "titleLabel";
    sizeLabel.AutoSize = true;
    sizeLabel.Name = "sizeLabel";
    dateLabel.AutoSize = true;
    dateLabel.Name = "dateLabel";
    pathLabel.AutoSize = true;
    pathLabel.Name = "pathLabel";
    pathBox.Dock = System.Windows.Forms.DockStyle.Fill;
    pathBox.Name = "pathBox";
    pathBox.ReadOnly = true;
    btnOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
    btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
    btnOk.Name = "btnOk";
    btnOk.Size = new System.Drawing.Size(75, 23);
    btnOk.Text = LocalizedStrings.OkText();
    btnOk.UseVisualStyleBackColor = true;
    AcceptButton = btnOk;
    CancelButton = btnOk;
    ClientSize = new System.Drawing.Size(340, 300);
    Controls.Add(tableLayoutPanel);
    FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    MaximizeBox = false;
    MinimizeBox = false;
    Name = "ImageInfoForm";
    ShowInTaskbar = false;
    StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    Text = "Image Information";
    tableLayoutPanel.ResumeLayout(false);
    tableLayoutPanel.PerformLayout();
    ((System.ComponentModel.ISupportInitialize) pbxImage).EndInit();
    ResumeLayout(false);
    }
    protected override void Dispose(System.Boolean disposing) {
    if (disposing && components != null) {
    components.Dispose();
    }
    base.Dispose(disposing);
    }
}
