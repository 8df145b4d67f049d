/*
 * A plain dialog titled Details with no controls, minimize or maximize box, or icon; it only lays
 * itself out and disposes designer components.
 */
namespace MSIManager
{
  using System.Drawing;
  using System.Windows.Forms;

  public class EquationDetails : Form
  {
    private System.ComponentModel.IContainer components;

    public EquationDetails()
    {
      InitializeComponent();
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
      this.SuspendLayout();
      // 
      // EquationDetails
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(292, 266);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "EquationDetails";
      this.ShowIcon = false;
      this.Text = "Details";
      this.ResumeLayout(false);

    }
  }
}
