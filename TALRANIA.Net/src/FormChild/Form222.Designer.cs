namespace TALRANIA.Net.FormChild
{
    partial class Form222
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
            this.grdxOrder = new Janus.Windows.GridEX.GridEX();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdxOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // grdxOrder
            // 
            this.grdxOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdxOrder.GroupByBoxVisible = false;
            this.grdxOrder.Name = "grdxOrder";
            this.grdxOrder.TabIndex = 0;
            this.grdxOrder.DoubleClick += new System.EventHandler(this.btnOK_Click);
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(600, 28);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&Select";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // Form222
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.grdxOrder);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form222";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find Order";
            this.Load += new System.EventHandler(this.Form222_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form222_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.grdxOrder)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Janus.Windows.GridEX.GridEX grdxOrder;
        private System.Windows.Forms.Button btnOK;
    }
}
