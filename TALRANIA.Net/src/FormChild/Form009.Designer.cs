namespace TALRANIA.Net.FormChild
{
    partial class Form009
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
            this.orderBuy1 = new TALRANIA.Net.CustomizedControl.OrderBuy();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblPin = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPIN
            // 
            this.txtPIN.Location = new System.Drawing.Point(522, 8);
            this.txtPIN.Name = "txtPIN";
            this.txtPIN.PasswordChar = '*';
            this.txtPIN.Size = new System.Drawing.Size(93, 22);
            this.txtPIN.TabIndex = 140;
            this.txtPIN.TextChanged += new System.EventHandler(this.txtPIN_TextChanged);
            // 
            // optSavePIN
            // 
            this.optSavePIN.AutoSize = true;
            this.optSavePIN.BackColor = System.Drawing.Color.Transparent;
            this.optSavePIN.ForeColor = System.Drawing.Color.White;
            this.optSavePIN.Location = new System.Drawing.Point(432, 10);
            this.optSavePIN.Name = "optSavePIN";
            this.optSavePIN.TabIndex = 147;
            this.optSavePIN.Text = "Save";
            this.optSavePIN.UseVisualStyleBackColor = false;
            this.optSavePIN.CheckedChanged += new System.EventHandler(this.optSavePIN_CheckedChanged);
            // 
            // orderBuy1
            // 
            this.orderBuy1.BackColor = System.Drawing.Color.Red;
            this.orderBuy1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderBuy1.Name = "orderBuy1";
            this.orderBuy1.TabIndex = 0;
            // 
            // lblPin
            // 
            this.lblPin.AutoSize = true;
            this.lblPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblPin.ForeColor = System.Drawing.Color.White;
            this.lblPin.Location = new System.Drawing.Point(483, 11);
            this.lblPin.Name = "lblPin";
            this.lblPin.Text = "PIN";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblPin);
            this.panel1.BackgroundImage = global::TALRANIA.Net.Properties.Resources.headerBuy;
            this.panel1.Controls.Add(this.optSavePIN);
            this.panel1.Controls.Add(this.txtPIN);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(618, 37);
            this.panel1.TabIndex = 144;
            // 
            // Form009
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(618, 260);
            this.Controls.Add(this.orderBuy1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form009";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "009";
            this.Text = "Order Entry Buy";
            this.Load += new System.EventHandler(this.frm009_Load);
            this.Activated += new System.EventHandler(this.frm009_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm009_FormClosed);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtPIN;
        private System.Windows.Forms.CheckBox optSavePIN;
        private CustomizedControl.OrderBuy orderBuy1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblPin;
    }
}
