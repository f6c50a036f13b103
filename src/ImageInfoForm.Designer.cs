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
    protected override void Dispose(System.Boolean disposing) {
    if (disposing && components != null) {
    components.Dispose();
    }
    base.Dispose(disposing);
    }
}
