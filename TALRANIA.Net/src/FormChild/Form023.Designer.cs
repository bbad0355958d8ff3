namespace TALRANIA.Net.FormChild
{
    partial class Form023
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSell = new System.Windows.Forms.Label();
            this.lblPin = new System.Windows.Forms.Label();
            this.txtPIN = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.optSavePIN = new System.Windows.Forms.CheckBox();
            this.orderSellArms1 = new TALRANIA.Net.CustomizedControl.OrderSellArms();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSell
            // 
            this.lblSell.AutoSize = true;
            this.lblSell.BackColor = System.Drawing.Color.Transparent;
            this.lblSell.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSell.ForeColor = System.Drawing.Color.White;
            this.lblSell.Location = new System.Drawing.Point(3, 4);
            this.lblSell.Name = "lblSell";
            this.lblSell.Size = new System.Drawing.Size(75, 29);
            this.lblSell.TabIndex = 2;
            this.lblSell.Text = "SELL";
            // 
            // lblPin
            // 
            this.lblPin.AutoSize = true;
            this.lblPin.BackColor = System.Drawing.Color.Transparent;
            this.lblPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPin.ForeColor = System.Drawing.Color.White;
            this.lblPin.Location = new System.Drawing.Point(483, 11);
            this.lblPin.Name = "lblPin";
            this.lblPin.Size = new System.Drawing.Size(33, 16);
            this.lblPin.TabIndex = 141;
            this.lblPin.Text = "PIN";
            // 
            // txtPIN
            // 
            this.txtPIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPIN.Location = new System.Drawing.Point(522, 8);
            this.txtPIN.Name = "txtPIN";
            this.txtPIN.PasswordChar = '*';
            this.txtPIN.Size = new System.Drawing.Size(93, 22);
            this.txtPIN.TabIndex = 140;
            this.txtPIN.TextChanged += new System.EventHandler(this.txtPIN_TextChanged);
            this.txtPIN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPIN_KeyDown);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::TALRANIA.Net.Properties.Resources.headerSell;
            this.panel1.Controls.Add(this.optSavePIN);
            this.panel1.Controls.Add(this.lblSell);
            this.panel1.Controls.Add(this.txtPIN);
            this.panel1.Controls.Add(this.lblPin);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(618, 37);
            this.panel1.TabIndex = 144;
            // 
            // optSavePIN
            // 
            this.optSavePIN.AutoSize = true;
            this.optSavePIN.BackColor = System.Drawing.Color.Transparent;
            this.optSavePIN.ForeColor = System.Drawing.Color.White;
            this.optSavePIN.Location = new System.Drawing.Point(432, 10);
            this.optSavePIN.Name = "optSavePIN";
            this.optSavePIN.Size = new System.Drawing.Size(51, 17);
            this.optSavePIN.TabIndex = 147;
            this.optSavePIN.Text = "Save";
            this.optSavePIN.UseVisualStyleBackColor = false;
            this.optSavePIN.CheckedChanged += new System.EventHandler(this.optSavePIN_CheckedChanged);
            // 
            // orderSellArms1
            // 
            this.orderSellArms1.BackColor = System.Drawing.Color.ForestGreen;
            this.orderSellArms1.BolSavePIN = false;
            this.orderSellArms1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderSellArms1.Location = new System.Drawing.Point(0, 37);
            this.orderSellArms1.Name = "orderSellArms1";
            this.orderSellArms1.Price = "0";
            this.orderSellArms1.Size = new System.Drawing.Size(618, 436);
            this.orderSellArms1.StockId = "";
            this.orderSellArms1.TabIndex = 145;
            this.orderSellArms1.txtPinInput = "";
            // 
            // Form023
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(618, 473);
            this.Controls.Add(this.orderSellArms1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form023";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "010";
            this.Text = "Smart Order Entry Sell";
            this.Load += new System.EventHandler(this.Form023_Load);
            this.Activated += new System.EventHandler(this.Form023_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form023_FormClosed);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Label lblSell;
        private System.Windows.Forms.Label lblPin;
        private System.Windows.Forms.TextBox txtPIN;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox optSavePIN;
        private CustomizedControl.OrderSellArms orderSellArms1;
    }
}
