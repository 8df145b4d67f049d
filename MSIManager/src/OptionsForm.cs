/*
 * Small Options dialog with OK and Cancel buttons. Cancel is the CancelButton and carries
 * DialogResult.Cancel, so a click or Esc closes the dialog. Enter triggers OK, which is the
 * AcceptButton.
 */
namespace MSIManager
{
  using System.Windows.Forms;

  public class OptionsForm : Form
  {
    private System.ComponentModel.IContainer components;
    private Button _OKBtn;

    public OptionsForm()
    {
      InitializeComponent();
    }

    private void OKBtn_Click(object sender, System.EventArgs e)
    {
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this._OKBtn = new System.Windows.Forms.Button();
      System.Windows.Forms.Button _CancelBtn = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // _CancelBtn
      // 
      _CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      _CancelBtn.Location = new System.Drawing.Point(210, 90);
      _CancelBtn.Name = "_CancelBtn";
      _CancelBtn.Size = new System.Drawing.Size(75, 23);
      _CancelBtn.TabIndex = 2;
      _CancelBtn.Text = "Cancel";
      _CancelBtn.UseVisualStyleBackColor = true;
      // 
      // _OKBtn
      // 
      this._OKBtn.Location = new System.Drawing.Point(130, 90);
      this._OKBtn.Name = "_OKBtn";
      this._OKBtn.Size = new System.Drawing.Size(75, 23);
      this._OKBtn.TabIndex = 1;
      this._OKBtn.Text = "OK";
      this._OKBtn.UseVisualStyleBackColor = true;
      this._OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
      // 
      // OptionsForm
      // 
      this.AcceptButton = this._OKBtn;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = _CancelBtn;
      this.ClientSize = new System.Drawing.Size(303, 123);
      this.ControlBox = false;
      this.Controls.Add(_CancelBtn);
      this.Controls.Add(this._OKBtn);
      this.Name = "OptionsForm";
      this.Text = "Options";
      this.ResumeLayout(false);
    }
  }
}
