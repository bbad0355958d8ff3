namespace TALRANIA.Net.FormChild
{
  partial class FormChild
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // FormChild
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(292, 266);
      this.Name = "FormChild";
      this.Text = "FormChild";
      this.Load += new System.EventHandler(this.FormChild_Load);
      this.Activated += new System.EventHandler(this.FormChild_Activated);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormChild_FormClosed);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
