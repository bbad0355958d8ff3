namespace TALRANIA.Net.FormChild
{
    partial class Form299
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grdxBotList = new TALRANIA.LayoutTools.GridEXAdv();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.bsClientB = new System.Windows.Forms.BindingSource(this.components);
            this.dsMarketInfo = new TALRANIA.Net.Data.S21DSet();
            ((System.ComponentModel.ISupportInitialize)(this.grdxBotList)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsClientB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMarketInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // grdxBotList
            // 
            this.grdxBotList.AppFontFamily = null;
            this.grdxBotList.DataSource = null;
            this.grdxBotList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdxBotList.Location = new System.Drawing.Point(0, 0);
            this.grdxBotList.Name = "grdxBotList";
            this.grdxBotList.RepositoryManager = null;
            this.grdxBotList.Size = new System.Drawing.Size(891, 298);
            this.grdxBotList.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnRefresh);
            this.splitContainer1.Panel1.Controls.Add(this.btnDelete);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grdxBotList);
            this.splitContainer1.Size = new System.Drawing.Size(891, 342);
            this.splitContainer1.SplitterDistance = 40;
            this.splitContainer1.TabIndex = 1;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(749, 9);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(62, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(817, 9);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(62, 23);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // bsClientB
            // 
            this.bsClientB.DataMember = "Client";
            this.bsClientB.DataSource = this.dsMarketInfo;
            // 
            // dsMarketInfo
            // 
            this.dsMarketInfo.DataSetName = "S21DSet";
            this.dsMarketInfo.MISequenceNumberCheck = -1;
            this.dsMarketInfo.ProgressSendStock = 490;
            this.dsMarketInfo.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.dsMarketInfo.TotalSendStock = 490;
            // 
            // Form299
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(891, 342);
            this.Controls.Add(this.splitContainer1);
            this.Name = "Form299";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Automatic Order List";
            this.Load += new System.EventHandler(this.Form299_Load);
            this.Activated += new System.EventHandler(this.Form299_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form299_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.grdxBotList)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsClientB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMarketInfo)).EndInit();
            this.ResumeLayout(false);
        }

        private TALRANIA.LayoutTools.GridEXAdv grdxBotList;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.BindingSource bsClientB;
        private TALRANIA.Net.Data.S21DSet dsMarketInfo;
    }
}
