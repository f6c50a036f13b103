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
    protected override void Dispose(System.Boolean disposing) {
    if (disposing && components != null) {
    components.Dispose();
    }
    base.Dispose(disposing);
    }
}
