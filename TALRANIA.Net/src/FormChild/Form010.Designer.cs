namespace TALRANIA.Net.FormChild
{
    partial class Form010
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
            this.orderSell1 = new TALRANIA.Net.CustomizedControl.OrderSell();
            this.panel1 = new System.Windows.Forms.Panel();
            this.optSavePIN = new System.Windows.Forms.CheckBox();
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
            // orderSell1
            // 
            this.orderSell1.BackColor = System.Drawing.Color.ForestGreen;
            this.orderSell1.BolSavePIN = false;
            this.orderSell1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderSell1.Location = new System.Drawing.Point(0, 37);
            this.orderSell1.Name = "orderSell1";
            this.orderSell1.Price = "0";
            this.orderSell1.Size = new System.Drawing.Size(618, 457);
            this.orderSell1.StockId = "";
            this.orderSell1.TabIndex = 0;
            this.orderSell1.txtPinInput = "";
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
            // Form010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(618, 494);
            this.Controls.Add(this.orderSell1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form010";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "010";
            this.Text = "Order Entry Sell";
            this.Load += new System.EventHandler(this.frm010_Load);
            this.Activated += new System.EventHandler(this.frm010_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm010_FormClosed);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
