namespace TALRANIA.Net.FormChild
{
  partial class BaseFormTop20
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
      this.grdxTop20 = new TALRANIA.LayoutTools.GridEXAdv();
      ((System.ComponentModel.ISupportInitialize)(this.grdxTop20)).BeginInit();
      this.SuspendLayout();
      // 
      // grdxTop20
      // 
      this.grdxTop20.AppFontFamily = null;
      this.grdxTop20.DataSource = null;
      this.grdxTop20.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grdxTop20.Location = new System.Drawing.Point(0, 0);
      this.grdxTop20.Name = "grdxTop20";
      this.grdxTop20.RepositoryManager = null;
      this.grdxTop20.Size = new System.Drawing.Size(734, 443);
      this.grdxTop20.TabIndex = 2;
      // 
      // BaseFormTop20
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(734, 443);
      this.Controls.Add(this.grdxTop20);
      this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "BaseFormTop20";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Top 20 Volume Broker";
      this.Load += new System.EventHandler(this.BaseFormTop20_Load);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BaseFormTop20_FormClosed);
      ((System.ComponentModel.ISupportInitialize)(this.grdxTop20)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private TALRANIA.LayoutTools.GridEXAdv grdxTop20;
  }
}
