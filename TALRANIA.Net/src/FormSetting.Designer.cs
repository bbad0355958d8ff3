namespace TALRANIA.Net
{
    partial class FormSetting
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

        private void InitializeComponent()
        {
            this.lblServers = new System.Windows.Forms.Label();
            this.txtServers = new System.Windows.Forms.TextBox();
            this.lblPorts = new System.Windows.Forms.Label();
            this.txtPorts = new System.Windows.Forms.TextBox();
            this.chkUseSSL = new System.Windows.Forms.CheckBox();
            this.chkUseUdp = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblServers
            // 
            this.lblServers.Location = new System.Drawing.Point(12, 15);
            this.lblServers.Name = "lblServers";
            this.lblServers.Size = new System.Drawing.Size(70, 20);
            this.lblServers.Text = "Servers";
            // 
            // txtServers
            // 
            this.txtServers.Location = new System.Drawing.Point(88, 12);
            this.txtServers.Name = "txtServers";
            this.txtServers.Size = new System.Drawing.Size(240, 20);
            // 
            // lblPorts
            // 
            this.lblPorts.Location = new System.Drawing.Point(12, 44);
            this.lblPorts.Name = "lblPorts";
            this.lblPorts.Size = new System.Drawing.Size(70, 20);
            this.lblPorts.Text = "Ports";
            // 
            // txtPorts
            // 
            this.txtPorts.Location = new System.Drawing.Point(88, 41);
            this.txtPorts.Name = "txtPorts";
            this.txtPorts.Size = new System.Drawing.Size(240, 20);
            // 
            // chkUseSSL
            // 
            this.chkUseSSL.Location = new System.Drawing.Point(88, 70);
            this.chkUseSSL.Name = "chkUseSSL";
            this.chkUseSSL.Size = new System.Drawing.Size(80, 20);
            this.chkUseSSL.Text = "Use SSL";
            // 
            // chkUseUdp
            // 
            this.chkUseUdp.Location = new System.Drawing.Point(174, 70);
            this.chkUseUdp.Name = "chkUseUdp";
            this.chkUseUdp.Size = new System.Drawing.Size(80, 20);
            this.chkUseUdp.Text = "Use UDP";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(253, 98);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FormSetting
            // 
            this.AcceptButton = this.btnSave;
            this.ClientSize = new System.Drawing.Size(340, 132);
            this.Controls.Add(this.lblServers);
            this.Controls.Add(this.txtServers);
            this.Controls.Add(this.lblPorts);
            this.Controls.Add(this.txtPorts);
            this.Controls.Add(this.chkUseSSL);
            this.Controls.Add(this.chkUseUdp);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setting";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblServers;
        internal System.Windows.Forms.TextBox txtServers;
        private System.Windows.Forms.Label lblPorts;
        internal System.Windows.Forms.TextBox txtPorts;
        internal System.Windows.Forms.CheckBox chkUseSSL;
        internal System.Windows.Forms.CheckBox chkUseUdp;
        internal System.Windows.Forms.Button btnSave;
    }
}
