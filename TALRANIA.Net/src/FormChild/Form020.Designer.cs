namespace TALRANIA.Net.FormChild
{
    partial class Form020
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
            this.orderSend1 = new TALRANIA.Net.CustomizedControl.OrderSend();
            this.SuspendLayout();
            // 
            // orderSend1
            // 
            this.orderSend1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderSend1.Name = "orderSend1";
            this.orderSend1.TabIndex = 0;
            // 
            // Form020
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 384);
            this.Controls.Add(this.orderSend1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form020";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "020";
            this.Text = "Order Send";
            this.Load += new System.EventHandler(this.Form020_Load);
            this.Activated += new System.EventHandler(this.Form020_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form020_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private CustomizedControl.OrderSend orderSend1;
    }
}
