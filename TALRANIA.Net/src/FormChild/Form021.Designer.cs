namespace TALRANIA.Net.FormChild
{
    partial class Form021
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
            this.orderWithdraw1 = new TALRANIA.Net.CustomizedControl.OrderWithdraw();
            this.SuspendLayout();
            // 
            // orderWithdraw1
            // 
            this.orderWithdraw1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.orderWithdraw1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderWithdraw1.Location = new System.Drawing.Point(0, 0);
            this.orderWithdraw1.Name = "orderWithdraw1";
            this.orderWithdraw1.Size = new System.Drawing.Size(792, 384);
            this.orderWithdraw1.TabIndex = 0;
            // 
            // Form021
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 384);
            this.Controls.Add(this.orderWithdraw1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form021";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "021";
            this.Text = "Order Withdraw";
            this.Load += new System.EventHandler(this.Form021_Load);
            this.Activated += new System.EventHandler(this.Form021_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form021_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private CustomizedControl.OrderWithdraw orderWithdraw1;
    }
}
