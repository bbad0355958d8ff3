namespace TALRANIA.Net.FormChild
{
    partial class Form101
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.ComboBox cboClientID;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnPrint;
        private Janus.Windows.GridEX.GridEX grdCash;
        private Janus.Windows.GridEX.GridEX grdStock;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblClient = new System.Windows.Forms.Label();
            this.cboClientID = new System.Windows.Forms.ComboBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.grdCash = new Janus.Windows.GridEX.GridEX();
            this.grdStock = new Janus.Windows.GridEX.GridEX();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdStock)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblClient);
            this.panel1.Controls.Add(this.cboClientID);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 34);
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(6, 10);
            this.lblClient.Name = "lblClient";
            this.lblClient.Text = "Client";
            // 
            // cboClientID
            // 
            this.cboClientID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClientID.Location = new System.Drawing.Point(50, 6);
            this.cboClientID.Name = "cboClientID";
            this.cboClientID.Size = new System.Drawing.Size(100, 21);
            this.cboClientID.TabIndex = 0;
            this.cboClientID.SelectedIndexChanged += new System.EventHandler(this.cboClientID_SelectedIndexChanged);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(156, 5);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(62, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(224, 5);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(62, 23);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // grdCash
            // 
            this.grdCash.Dock = System.Windows.Forms.DockStyle.Top;
            this.grdCash.GroupByBoxVisible = false;
            this.grdCash.Name = "grdCash";
            this.grdCash.Size = new System.Drawing.Size(684, 60);
            this.grdCash.TabIndex = 3;
            // 
            // grdStock
            // 
            this.grdStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdStock.GroupByBoxVisible = false;
            this.grdStock.Name = "grdStock";
            this.grdStock.TabIndex = 4;
            this.grdStock.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            // 
            // Form101
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 361);
            this.Controls.Add(this.grdStock);
            this.Controls.Add(this.grdCash);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form101";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Portfolio";
            this.Load += new System.EventHandler(this.Form101_Load);
            this.Activated += new System.EventHandler(this.Form101_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form101_FormClosed);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdStock)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
