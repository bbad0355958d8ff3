namespace TALRANIA.Net.FormChild
{
    partial class IntradayForm<T>
    {
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblStock;
        protected System.Windows.Forms.ComboBox cboStockID;
        private System.Windows.Forms.Label lblBroker;
        protected System.Windows.Forms.ComboBox cboBrokerID;
        private System.Windows.Forms.Button btnRequest;
        protected Janus.Windows.GridEX.GridEX theGrid;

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
            this.lblStock = new System.Windows.Forms.Label();
            this.cboStockID = new System.Windows.Forms.ComboBox();
            this.lblBroker = new System.Windows.Forms.Label();
            this.cboBrokerID = new System.Windows.Forms.ComboBox();
            this.btnRequest = new System.Windows.Forms.Button();
            this.theGrid = new Janus.Windows.GridEX.GridEX();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.theGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblStock);
            this.panel1.Controls.Add(this.cboStockID);
            this.panel1.Controls.Add(this.lblBroker);
            this.panel1.Controls.Add(this.cboBrokerID);
            this.panel1.Controls.Add(this.btnRequest);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 34);
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.Location = new System.Drawing.Point(6, 10);
            this.lblStock.Name = "lblStock";
            this.lblStock.Text = "StockID";
            // 
            // cboStockID
            // 
            this.cboStockID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStockID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStockID.Location = new System.Drawing.Point(56, 6);
            this.cboStockID.Name = "cboStockID";
            this.cboStockID.Size = new System.Drawing.Size(88, 21);
            this.cboStockID.TabIndex = 0;
            this.cboStockID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbo_KeyDown);
            // 
            // lblBroker
            // 
            this.lblBroker.AutoSize = true;
            this.lblBroker.Location = new System.Drawing.Point(150, 10);
            this.lblBroker.Name = "lblBroker";
            this.lblBroker.Text = "Broker";
            // 
            // cboBrokerID
            // 
            this.cboBrokerID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBrokerID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBrokerID.Location = new System.Drawing.Point(194, 6);
            this.cboBrokerID.Name = "cboBrokerID";
            this.cboBrokerID.Size = new System.Drawing.Size(76, 21);
            this.cboBrokerID.TabIndex = 1;
            this.cboBrokerID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbo_KeyDown);
            // 
            // btnRequest
            // 
            this.btnRequest.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnRequest.Location = new System.Drawing.Point(519, 5);
            this.btnRequest.Name = "btnRequest";
            this.btnRequest.Size = new System.Drawing.Size(62, 23);
            this.btnRequest.TabIndex = 5;
            this.btnRequest.Text = "View";
            this.btnRequest.Click += new System.EventHandler(this.btnRequest_Click);
            // 
            // theGrid
            // 
            this.theGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theGrid.GroupByBoxVisible = false;
            this.theGrid.Name = "theGrid";
            this.theGrid.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.theGrid.TotalRowPosition = Janus.Windows.GridEX.TotalRowPosition.BottomFixed;
            // 
            // IntradayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.theGrid);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.IntradayForm_Load);
            this.Activated += new System.EventHandler(this.IntradayForm_Activated);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.theGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
