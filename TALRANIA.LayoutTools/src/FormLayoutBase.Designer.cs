namespace TALRANIA.LayoutTools
{
    partial class FormLayoutBase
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormLayoutBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "FormLayoutBase";
            this.Text = "frmLayoutBase";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLayoutBase_FormClosing);
            this.Load += new System.EventHandler(this.FormLayoutBase_Load);
            this.ResumeLayout(false);
        }
    }
}
