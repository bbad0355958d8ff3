namespace TALRANIA.Net.CustomizedControl
{
    partial class OrderWithdrawMini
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.txtOrderID = new System.Windows.Forms.TextBox();
            this.lblOrder = new System.Windows.Forms.Label();
            this.btnWithdraw = new System.Windows.Forms.Button();
            this.lblOrderID = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtOrderID
            // 
            this.txtOrderID.Location = new System.Drawing.Point(62, 6);
            this.txtOrderID.Name = "txtOrderID";
            this.txtOrderID.Size = new System.Drawing.Size(107, 20);
            this.txtOrderID.TabIndex = 0;
            this.txtOrderID.Leave += new System.EventHandler(this.txtOrderID_Leave);
            // 
            // lblOrder
            // 
            this.lblOrder.AutoSize = true;
            this.lblOrder.ForeColor = System.Drawing.Color.White;
            this.lblOrder.Location = new System.Drawing.Point(3, 36);
            this.lblOrder.Name = "lblOrder";
            // 
            // btnWithdraw
            // 
            this.btnWithdraw.ForeColor = System.Drawing.Color.White;
            this.btnWithdraw.Location = new System.Drawing.Point(62, 66);
            this.btnWithdraw.Name = "btnWithdraw";
            this.btnWithdraw.Size = new System.Drawing.Size(107, 28);
            this.btnWithdraw.TabIndex = 1;
            this.btnWithdraw.Text = "WITHDRAW";
            this.btnWithdraw.UseVisualStyleBackColor = true;
            this.btnWithdraw.Click += new System.EventHandler(this.btnWithdraw_Click);
            // 
            // lblOrderID
            // 
            this.lblOrderID.AutoSize = true;
            this.lblOrderID.ForeColor = System.Drawing.Color.White;
            this.lblOrderID.Location = new System.Drawing.Point(3, 9);
            this.lblOrderID.Name = "lblOrderID";
            this.lblOrderID.Text = "Order ID";
            // 
            // OrderWithdrawMini
            // 
            this.Controls.Add(this.txtOrderID);
            this.Controls.Add(this.lblOrder);
            this.Controls.Add(this.btnWithdraw);
            this.Controls.Add(this.lblOrderID);
            this.Name = "OrderWithdrawMini";
            this.Size = new System.Drawing.Size(374, 211);
            this.Load += new System.EventHandler(this.OrderWithdrawMini_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtOrderID;
        private System.Windows.Forms.Label lblOrder;
        public System.Windows.Forms.Button btnWithdraw;
        private System.Windows.Forms.Label lblOrderID;
    }
}
