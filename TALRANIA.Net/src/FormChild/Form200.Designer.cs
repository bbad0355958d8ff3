namespace TALRANIA.Net.FormChild
{
    partial class Form200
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
            this.components = new System.ComponentModel.Container();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.bsOrder = new System.Windows.Forms.BindingSource(this.components);
            this.btnRefresh = new System.Windows.Forms.Button();
            this.splitOrderList = new System.Windows.Forms.SplitContainer();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnWithdraw = new System.Windows.Forms.Button();
            this.btnAmend = new System.Windows.Forms.Button();
            this.txtMarketOrderID = new System.Windows.Forms.TextBox();
            this.txtOrderID = new System.Windows.Forms.TextBox();
            this.cboOrderStatus = new System.Windows.Forms.ComboBox();
            this.cboBuySell = new System.Windows.Forms.ComboBox();
            this.cboStockID = new System.Windows.Forms.ComboBox();
            this.Stock = new System.Windows.Forms.BindingSource(this.components);
            this.chkFilter = new System.Windows.Forms.CheckBox();
            this.grdxOrder = new TALRANIA.LayoutTools.GridEXAdv();
            this.pnlSummary = new System.Windows.Forms.Panel();
            this.txtOutVol = new System.Windows.Forms.Label();
            this.txtDoneVol = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.Label();
            this.txtVolume = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblOutVol = new System.Windows.Forms.Label();
            this.lblDoneVol = new System.Windows.Forms.Label();
            this.lblVolume = new System.Windows.Forms.Label();
            this.lblVolTooltips = new System.Windows.Forms.ErrorProvider(this.components);
            TALRANIA.Net.Data.S21DSet s21DSet = new TALRANIA.Net.Data.S21DSet();
            ((System.ComponentModel.ISupportInitialize)(s21DSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrder)).BeginInit();
            this.splitOrderList.Panel1.SuspendLayout();
            this.splitOrderList.Panel2.SuspendLayout();
            this.splitOrderList.SuspendLayout();
            this.pnlFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Stock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdxOrder)).BeginInit();
            this.pnlSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblVolTooltips)).BeginInit();
            this.SuspendLayout();
            // 
            // s21DSet
            // 
            s21DSet.DataSetName = "S21DSet";
            s21DSet.MISequenceNumberCheck = -1;
            s21DSet.ProgressSendStock = 490;
            s21DSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            s21DSet.TotalSendStock = 490;
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(8, 5);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(15, 14);
            this.chkAll.TabIndex = 20;
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            this.chkAll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkAll_KeyDown);
            // 
            // bsOrder
            // 
            this.bsOrder.DataMember = "Order";
            this.bsOrder.DataSource = s21DSet;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(621, 5);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(68, 31);
            this.btnRefresh.TabIndex = 22;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefresh.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            // 
            // splitOrderList
            // 
            this.splitOrderList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitOrderList.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitOrderList.IsSplitterFixed = true;
            this.splitOrderList.Location = new System.Drawing.Point(0, 0);
            this.splitOrderList.Name = "splitOrderList";
            this.splitOrderList.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitOrderList.Panel1
            // 
            this.splitOrderList.Panel1.BackgroundImage = TALRANIA.Net.Properties.Resources.toolstripback;
            this.splitOrderList.Panel1.Controls.Add(this.pnlFilter);
            // 
            // splitOrderList.Panel2
            // 
            this.splitOrderList.Panel2.Controls.Add(this.chkAll);
            this.splitOrderList.Panel2.Controls.Add(this.grdxOrder);
            this.splitOrderList.Panel2.Controls.Add(this.pnlSummary);
            this.splitOrderList.Size = new System.Drawing.Size(692, 366);
            this.splitOrderList.SplitterDistance = 42;
            this.splitOrderList.SplitterWidth = 2;
            this.splitOrderList.TabIndex = 24;
            // 
            // pnlFilter
            // 
            this.pnlFilter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            this.pnlFilter.Controls.Add(this.btnPrint);
            this.pnlFilter.Controls.Add(this.btnRefresh);
            this.pnlFilter.Controls.Add(this.btnWithdraw);
            this.pnlFilter.Controls.Add(this.btnAmend);
            this.pnlFilter.Controls.Add(this.txtMarketOrderID);
            this.pnlFilter.Controls.Add(this.txtOrderID);
            this.pnlFilter.Controls.Add(this.cboOrderStatus);
            this.pnlFilter.Controls.Add(this.cboBuySell);
            this.pnlFilter.Controls.Add(this.cboStockID);
            this.pnlFilter.Controls.Add(this.chkFilter);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(692, 42);
            this.pnlFilter.TabIndex = 27;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new System.Drawing.Point(477, 5);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(62, 31);
            this.btnPrint.TabIndex = 35;
            this.btnPrint.Text = "&Print All";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnWithdraw
            // 
            this.btnWithdraw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWithdraw.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnWithdraw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWithdraw.Location = new System.Drawing.Point(547, 5);
            this.btnWithdraw.Name = "btnWithdraw";
            this.btnWithdraw.Size = new System.Drawing.Size(68, 31);
            this.btnWithdraw.TabIndex = 35;
            this.btnWithdraw.Text = "&Withdraw";
            this.btnWithdraw.UseVisualStyleBackColor = false;
            this.btnWithdraw.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            this.btnWithdraw.Click += new System.EventHandler(this.btnWithdraw_Click);
            this.btnWithdraw.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            // 
            // btnAmend
            // 
            this.btnAmend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAmend.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAmend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAmend.Location = new System.Drawing.Point(414, 5);
            this.btnAmend.Name = "btnAmend";
            this.btnAmend.Size = new System.Drawing.Size(57, 31);
            this.btnAmend.TabIndex = 34;
            this.btnAmend.Text = "&Amend";
            this.btnAmend.UseVisualStyleBackColor = false;
            this.btnAmend.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            this.btnAmend.Click += new System.EventHandler(this.btnAmend_Click);
            this.btnAmend.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            // 
            // txtMarketOrderID
            // 
            this.txtMarketOrderID.ForeColor = System.Drawing.Color.Gray;
            this.txtMarketOrderID.Location = new System.Drawing.Point(308, 10);
            this.txtMarketOrderID.Name = "txtMarketOrderID";
            this.txtMarketOrderID.Size = new System.Drawing.Size(93, 20);
            this.txtMarketOrderID.TabIndex = 33;
            this.txtMarketOrderID.TextChanged += new System.EventHandler(this.txtOrderID_TextChanged);
            this.txtMarketOrderID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOrderID_KeyDown);
            this.txtMarketOrderID.Leave += new System.EventHandler(this.txtOrderID_Leave);
            this.txtMarketOrderID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMarketOrderID_KeyPress);
            this.txtMarketOrderID.Enter += new System.EventHandler(this.txtMarketOrderID_Enter);
            // 
            // txtOrderID
            // 
            this.txtOrderID.ForeColor = System.Drawing.Color.Gray;
            this.txtOrderID.Location = new System.Drawing.Point(249, 10);
            this.txtOrderID.Name = "txtOrderID";
            this.txtOrderID.Size = new System.Drawing.Size(53, 20);
            this.txtOrderID.TabIndex = 32;
            this.txtOrderID.TextChanged += new System.EventHandler(this.txtOrderID_TextChanged);
            this.txtOrderID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOrderID_KeyDown);
            this.txtOrderID.Leave += new System.EventHandler(this.txtOrderID_Leave);
            this.txtOrderID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderID_KeyPress);
            this.txtOrderID.Enter += new System.EventHandler(this.txtOrderID_Enter);
            // 
            // cboOrderStatus
            // 
            this.cboOrderStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboOrderStatus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboOrderStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOrderStatus.ForeColor = System.Drawing.Color.Gray;
            this.cboOrderStatus.FormattingEnabled = true;
            this.cboOrderStatus.Items.AddRange(new object[] {
            "Status",
            "ALL",
            "Wait to Send",
            "Open Order",
            "Partial Match",
            "Match",
            "Wait to Withdraw",
            "Withdraw Order",
            "Wait to Amend",
            "Amended Order",
            "Rejected Order"});
            this.cboOrderStatus.Location = new System.Drawing.Point(177, 10);
            this.cboOrderStatus.Name = "cboOrderStatus";
            this.cboOrderStatus.Size = new System.Drawing.Size(66, 21);
            this.cboOrderStatus.TabIndex = 28;
            this.cboOrderStatus.SelectedIndexChanged += new System.EventHandler(this.cboStockID_SelectedIndexChanged);
            this.cboOrderStatus.Leave += new System.EventHandler(this.cboStockID_Leave);
            this.cboOrderStatus.Enter += new System.EventHandler(this.cboOrderStatus_Enter);
            this.cboOrderStatus.DropDownClosed += new System.EventHandler(this.cboOrderStatus_DropDownClosed);
            this.cboOrderStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboStockID_KeyDown);
            this.cboOrderStatus.DropDown += new System.EventHandler(this.cboOrderStatus_DropDown);
            // 
            // cboBuySell
            // 
            this.cboBuySell.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBuySell.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBuySell.ForeColor = System.Drawing.Color.Gray;
            this.cboBuySell.FormattingEnabled = true;
            this.cboBuySell.Items.AddRange(new object[] {
            "Buy / Sell",
            "ALL",
            "Buy",
            "Sell"});
            this.cboBuySell.Location = new System.Drawing.Point(102, 10);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.Size = new System.Drawing.Size(69, 21);
            this.cboBuySell.TabIndex = 25;
            this.cboBuySell.SelectedIndexChanged += new System.EventHandler(this.cboStockID_SelectedIndexChanged);
            this.cboBuySell.Leave += new System.EventHandler(this.cboStockID_Leave);
            this.cboBuySell.Enter += new System.EventHandler(this.cboBuySell_Enter);
            this.cboBuySell.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboStockID_KeyDown);
            // 
            // cboStockID
            // 
            this.cboStockID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStockID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStockID.DataSource = this.Stock;
            this.cboStockID.DisplayMember = "StockID";
            this.cboStockID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStockID.ForeColor = System.Drawing.Color.Gray;
            this.cboStockID.FormattingEnabled = true;
            this.cboStockID.Location = new System.Drawing.Point(6, 10);
            this.cboStockID.Name = "cboStockID";
            this.cboStockID.Size = new System.Drawing.Size(90, 21);
            this.cboStockID.TabIndex = 24;
            this.cboStockID.SelectedIndexChanged += new System.EventHandler(this.cboStockID_SelectedIndexChanged);
            this.cboStockID.Leave += new System.EventHandler(this.cboStockID_Leave);
            this.cboStockID.Enter += new System.EventHandler(this.cboStockID_Enter);
            this.cboStockID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboStockID_KeyPress);
            this.cboStockID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboStockID_KeyDown);
            // 
            // Stock
            // 
            this.Stock.DataMember = "Stock";
            this.Stock.DataSource = s21DSet;
            // 
            // chkFilter
            // 
            this.chkFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkFilter.AutoSize = true;
            this.chkFilter.BackColor = System.Drawing.Color.Transparent;
            this.chkFilter.Checked = true;
            this.chkFilter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFilter.ForeColor = System.Drawing.Color.White;
            this.chkFilter.Location = new System.Drawing.Point(366, 19);
            this.chkFilter.Name = "chkFilter";
            this.chkFilter.Size = new System.Drawing.Size(48, 17);
            this.chkFilter.TabIndex = 28;
            this.chkFilter.Text = "Filter";
            this.chkFilter.UseVisualStyleBackColor = false;
            this.chkFilter.Visible = false;
            this.chkFilter.CheckedChanged += new System.EventHandler(this.chkFilter_CheckedChanged);
            // 
            // grdxOrder
            // 
            this.grdxOrder.AppFontFamily = null;
            this.grdxOrder.BackColor = System.Drawing.Color.Black;
            this.grdxOrder.DataSource = this.bsOrder;
            this.grdxOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdxOrder.Location = new System.Drawing.Point(0, 0);
            this.grdxOrder.Name = "grdxOrder";
            this.grdxOrder.RepositoryManager = null;
            this.grdxOrder.Size = new System.Drawing.Size(692, 285);
            this.grdxOrder.TabIndex = 18;
            this.grdxOrder.DoubleClick += new System.EventHandler(this.grdxOrder_DoubleClick);
            // 
            // pnlSummary
            // 
            this.pnlSummary.Controls.Add(this.txtOutVol);
            this.pnlSummary.Controls.Add(this.txtDoneVol);
            this.pnlSummary.Controls.Add(this.txtAmount);
            this.pnlSummary.Controls.Add(this.txtVolume);
            this.pnlSummary.Controls.Add(this.label3);
            this.pnlSummary.Controls.Add(this.lblOutVol);
            this.pnlSummary.Controls.Add(this.lblDoneVol);
            this.pnlSummary.Controls.Add(this.lblVolume);
            this.pnlSummary.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSummary.Location = new System.Drawing.Point(0, 285);
            this.pnlSummary.Name = "pnlSummary";
            this.pnlSummary.Size = new System.Drawing.Size(692, 37);
            this.pnlSummary.TabIndex = 26;
            // 
            // txtOutVol
            // 
            this.txtOutVol.ForeColor = System.Drawing.Color.White;
            this.txtOutVol.Location = new System.Drawing.Point(540, 12);
            this.txtOutVol.Name = "txtOutVol";
            this.txtOutVol.Size = new System.Drawing.Size(52, 13);
            this.txtOutVol.TabIndex = 7;
            this.txtOutVol.Text = "0";
            this.txtOutVol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtOutVol.Visible = false;
            // 
            // txtDoneVol
            // 
            this.txtDoneVol.ForeColor = System.Drawing.Color.White;
            this.txtDoneVol.Location = new System.Drawing.Point(378, 12);
            this.txtDoneVol.Name = "txtDoneVol";
            this.txtDoneVol.Size = new System.Drawing.Size(69, 13);
            this.txtDoneVol.TabIndex = 6;
            this.txtDoneVol.Text = "0";
            this.txtDoneVol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtDoneVol.Visible = false;
            // 
            // txtAmount
            // 
            this.txtAmount.ForeColor = System.Drawing.Color.White;
            this.txtAmount.Location = new System.Drawing.Point(60, 45);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(113, 13);
            this.txtAmount.TabIndex = 5;
            this.txtAmount.Text = "0";
            this.txtAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtAmount.Visible = false;
            // 
            // txtVolume
            // 
            this.txtVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVolume.ForeColor = System.Drawing.Color.White;
            this.txtVolume.Location = new System.Drawing.Point(86, 12);
            this.txtVolume.Name = "txtVolume";
            this.txtVolume.Size = new System.Drawing.Size(113, 13);
            this.txtVolume.TabIndex = 4;
            this.txtVolume.Text = "0";
            this.txtVolume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Lime;
            this.label3.Location = new System.Drawing.Point(6, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Amount";
            this.label3.Visible = false;
            // 
            // lblOutVol
            // 
            this.lblOutVol.AutoSize = true;
            this.lblOutVol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutVol.ForeColor = System.Drawing.Color.Lime;
            this.lblOutVol.Location = new System.Drawing.Point(453, 12);
            this.lblOutVol.Name = "lblOutVol";
            this.lblOutVol.Size = new System.Drawing.Size(97, 13);
            this.lblOutVol.TabIndex = 2;
            this.lblOutVol.Text = "Outstanding Vol";
            this.lblOutVol.Visible = false;
            // 
            // lblDoneVol
            // 
            this.lblDoneVol.AutoSize = true;
            this.lblDoneVol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDoneVol.ForeColor = System.Drawing.Color.Lime;
            this.lblDoneVol.Location = new System.Drawing.Point(313, 12);
            this.lblDoneVol.Name = "lblDoneVol";
            this.lblDoneVol.Size = new System.Drawing.Size(59, 13);
            this.lblDoneVol.TabIndex = 1;
            this.lblDoneVol.Text = "Done Vol";
            this.lblDoneVol.Visible = false;
            // 
            // lblVolume
            // 
            this.lblVolume.AutoSize = true;
            this.lblVolTooltips.SetError(this.lblVolume, "Tips: All calculation will automatically re-calculate when use filter.\\n Net Sell will appear if Sell > Net Buy.\\n Net Buy will appear if Buy - Sell >= 0");
            this.lblVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVolume.ForeColor = System.Drawing.Color.Lime;
            this.lblVolume.Location = new System.Drawing.Point(6, 12);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Size = new System.Drawing.Size(52, 13);
            this.lblVolume.TabIndex = 0;
            this.lblVolume.Text = "Net Buy";
            // 
            // lblVolTooltips
            // 
            this.lblVolTooltips.BlinkRate = 500;
            this.lblVolTooltips.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.lblVolTooltips.ContainerControl = this;
            // 
            // Form200
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(692, 366);
            this.Controls.Add(this.splitOrderList);
            this.MinimumSize = new System.Drawing.Size(700, 39);
            this.Name = "Form200";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Order List";
            this.Load += new System.EventHandler(this.frm200_Load);
            this.Activated += new System.EventHandler(this.Form200_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form200_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(s21DSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrder)).EndInit();
            this.splitOrderList.Panel1.ResumeLayout(false);
            this.splitOrderList.Panel2.ResumeLayout(false);
            this.splitOrderList.Panel2.PerformLayout();
            this.splitOrderList.ResumeLayout(false);
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Stock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdxOrder)).EndInit();
            this.pnlSummary.ResumeLayout(false);
            this.pnlSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblVolTooltips)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.BindingSource bsOrder;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.SplitContainer splitOrderList;
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.ComboBox cboBuySell;
        private System.Windows.Forms.ComboBox cboStockID;
        private System.Windows.Forms.ComboBox cboOrderStatus;
        private System.Windows.Forms.CheckBox chkFilter;
        private System.Windows.Forms.BindingSource Stock;
        private System.Windows.Forms.TextBox txtMarketOrderID;
        private System.Windows.Forms.TextBox txtOrderID;
        private System.Windows.Forms.Button btnWithdraw;
        private System.Windows.Forms.Button btnAmend;
        private System.Windows.Forms.Panel pnlSummary;
        private TALRANIA.LayoutTools.GridEXAdv grdxOrder;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblOutVol;
        private System.Windows.Forms.Label lblDoneVol;
        private System.Windows.Forms.Label lblVolume;
        private System.Windows.Forms.Label txtOutVol;
        private System.Windows.Forms.Label txtDoneVol;
        private System.Windows.Forms.Label txtAmount;
        private System.Windows.Forms.Label txtVolume;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ErrorProvider lblVolTooltips;
    }
}
