namespace TALRANIA.Net.FormChild
{
    partial class Form012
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
            this.txtPIN = new System.Windows.Forms.TextBox();
            this.optSavePIN = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblPin = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPIN
            // 
            this.txtPIN.Location = new System.Drawing.Point(42, 6);
            this.txtPIN.Name = "txtPIN";
            this.txtPIN.PasswordChar = '*';
            this.txtPIN.Size = new System.Drawing.Size(93, 20);
            this.txtPIN.TabIndex = 1;
            this.txtPIN.TextChanged += new System.EventHandler(this.txtPIN_TextChanged);
            // 
            // optSavePIN
            // 
            this.optSavePIN.AutoSize = true;
            this.optSavePIN.ForeColor = System.Drawing.Color.White;
            this.optSavePIN.Location = new System.Drawing.Point(144, 8);
            this.optSavePIN.Name = "optSavePIN";
            this.optSavePIN.TabIndex = 2;
            this.optSavePIN.Text = "Save PIN";
            this.optSavePIN.CheckedChanged += new System.EventHandler(this.optSavePIN_CheckedChanged);
            // 
            // lblPin
            // 
            this.lblPin.AutoSize = true;
            this.lblPin.ForeColor = System.Drawing.Color.White;
            this.lblPin.Location = new System.Drawing.Point(3, 9);
            this.lblPin.Name = "lblPin";
            this.lblPin.Text = "PIN";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblPin);
            this.panel1.Controls.Add(this.optSavePIN);
            this.panel1.Controls.Add(this.txtPIN);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(374, 32);
            this.panel1.TabIndex = 1;
            // 
            // orderAmmend1
            // 
            this.orderAmmend1.BackColor = System.Drawing.Color.Black;
            this.orderAmmend1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderAmmend1.Name = "orderAmmend1";
            this.orderAmmend1.TabIndex = 0;
            // 
            // Form012
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(374, 236);
            this.Controls.Add(this.orderAmmend1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Form012_Load);
            this.Activated += new System.EventHandler(this.Form012_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form012_FormClosed);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtPIN;
        private System.Windows.Forms.CheckBox optSavePIN;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblPin;
        private CustomizedControl.OrderAmmendSellMini orderAmmend1;
    }
}
