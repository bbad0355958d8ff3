namespace TALRANIA.Net.FormChild
{
    partial class Form814
    {
        private System.ComponentModel.IContainer components = null;
        private Janus.Windows.GridEX.GridEX grdClient;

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
            this.grdClient = new Janus.Windows.GridEX.GridEX();
            ((System.ComponentModel.ISupportInitialize)(this.grdClient)).BeginInit();
            this.SuspendLayout();
            // 
            // grdClient
            // 
            this.grdClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdClient.GroupByBoxVisible = false;
            this.grdClient.Name = "grdClient";
            // 
            // Form814
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 261);
            this.Controls.Add(this.grdClient);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form814";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Account Info";
            this.Load += new System.EventHandler(this.Form814_Load);
            this.Activated += new System.EventHandler(this.Form814_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.grdClient)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
