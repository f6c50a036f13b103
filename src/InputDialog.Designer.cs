using System;

    public sealed class InputDialog : System.Windows.Forms.Form {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label lblPrompt;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Button btnCancel;
    internal System.Windows.Forms.TextBox inputBox;
    public InputDialog() {
    InitializeComponent();
    }
    private void InitializeComponent() {
    lblPrompt = new System.Windows.Forms.Label();
    inputBox = new System.Windows.Forms.TextBox();
    btnOk = new System.Windows.Forms.Button();
    btnCancel = new System.Windows.Forms.Button();
    SuspendLayout();
    lblPrompt.AutoSize = true;
    lblPrompt.Location = new System.Drawing.Point(12, 12);
    lblPrompt.Name = "lblPrompt";
    lblPrompt.Text = "Name:";
    inputBox.Location = new System.Drawing.Point(12, 32);
    inputBox.Name = "inputBox";
    inputBox.Size = new System.Drawing.Size(276, 20);
    inputBox.TabIndex = 0;
    btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
    btnOk.Location = new System.Drawing.Point(132, 64);
    btnOk.Name = "btnOk";
    btnOk.Size = new System.Drawing.Size(75, 23);
    btnOk.TabIndex = 1;
    btnOk.Text = LocalizedStrings.OkText();
    btnOk.UseVisualStyleBackColor = true;
    btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    btnCancel.Location = new System.Drawing.Point(213, 64);
    btnCancel.Name = "btnCancel";
    btnCancel.Size = new System.Drawing.Size(75, 23);
    btnCancel.TabIndex = 2;
    btnCancel.Text = LocalizedStrings.CancelText();
    btnCancel.UseVisualStyleBackColor = true;
    AcceptButton = btnOk;
    CancelButton = btnCancel;
    ClientSize = new System.Drawing.Size(300, 99);
    Controls.Add(lblPrompt);
    Controls.Add(inputBox);
    Controls.Add(btnOk);
    Controls.Add(btnCancel);
    FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    MaximizeBox = false;
    MinimizeBox = false;
    Name = "InputDialog";
    ShowInTaskbar = false;
    StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    Text = "Functional Area";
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
