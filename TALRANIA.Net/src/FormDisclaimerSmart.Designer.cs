namespace TALRANIA.Net
{
    partial class FormDisclaimerSmart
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
            this.pnlPages = new System.Windows.Forms.Panel();
            this.picPage2 = new System.Windows.Forms.PictureBox();
            this.picPage1 = new System.Windows.Forms.PictureBox();
            this.chkAgree = new System.Windows.Forms.CheckBox();
            this.btnAgree = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPage1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlPages
            // 
            this.pnlPages.AutoScroll = true;
            this.pnlPages.Controls.Add(this.picPage2);
            this.pnlPages.Controls.Add(this.picPage1);
            this.pnlPages.Location = new System.Drawing.Point(0, 0);
            this.pnlPages.Name = "pnlPages";
            this.pnlPages.Size = new System.Drawing.Size(520, 400);
            // 
            // picPage2
            // 
            this.picPage2.Dock = System.Windows.Forms.DockStyle.Top;
            this.picPage2.Image = global::TALRANIA.Net.Properties.Resources.SmartOrderDisclaimer_2;
            this.picPage2.Name = "picPage2";
            this.picPage2.Size = new System.Drawing.Size(500, 350);
            this.picPage2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            // 
            // picPage1
            // 
            this.picPage1.Dock = System.Windows.Forms.DockStyle.Top;
            this.picPage1.Image = global::TALRANIA.Net.Properties.Resources.SmartOrderDisclaimer_1;
            this.picPage1.Name = "picPage1";
            this.picPage1.Size = new System.Drawing.Size(500, 350);
            this.picPage1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            // 
            // chkAgree
            // 
            this.chkAgree.AutoSize = true;
            this.chkAgree.Location = new System.Drawing.Point(12, 412);
            this.chkAgree.Name = "chkAgree";
            this.chkAgree.TabIndex = 0;
            this.chkAgree.Text = "I have read and agree to the terms above";
            this.chkAgree.CheckedChanged += new System.EventHandler(this.chkAgree_CheckedChanged);
            // 
            // btnAgree
            // 
            this.btnAgree.Enabled = false;
            this.btnAgree.Location = new System.Drawing.Point(352, 408);
            this.btnAgree.Name = "btnAgree";
            this.btnAgree.Size = new System.Drawing.Size(75, 23);
            this.btnAgree.TabIndex = 1;
            this.btnAgree.Text = "Agree";
            this.btnAgree.Click += new System.EventHandler(this.btnAgree_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(433, 408);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormDisclaimerSmart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(520, 443);
            this.Controls.Add(this.pnlPages);
            this.Controls.Add(this.chkAgree);
            this.Controls.Add(this.btnAgree);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDisclaimerSmart";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Smart Order Disclaimer";
            this.Load += new System.EventHandler(this.FormDisclaimerSmart_Load);
            this.pnlPages.ResumeLayout(false);
            this.pnlPages.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPage1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlPages;
        private System.Windows.Forms.PictureBox picPage2;
        private System.Windows.Forms.PictureBox picPage1;
        private System.Windows.Forms.CheckBox chkAgree;
        private System.Windows.Forms.Button btnAgree;
        private System.Windows.Forms.Button btnClose;
    }
}
