namespace TALRANIA.Net.FormChild
{
    partial class Form204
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

        private System.Windows.Forms.SplitContainer splitBar;
        private System.Windows.Forms.CheckBox chkFilter;
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.TextBox txtMarketOrderID;
        private System.Windows.Forms.ComboBox cboBuySell;
        private System.Windows.Forms.ComboBox cboStockID;
        private System.Windows.Forms.TextBox txtOrderID;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitBar = new System.Windows.Forms.SplitContainer();
            this.grdxRTTrade = new TALRANIA.LayoutTools.GridEXAdv();
            this.pnlSummary = new System.Windows.Forms.Panel();
            this.txtAmount = new System.Windows.Forms.Label();
            this.txtVolume = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblVolume = new System.Windows.Forms.Label();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.btnRefreh = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.chkFilter = new System.Windows.Forms.CheckBox();
            this.txtOrderID = new System.Windows.Forms.TextBox();
            this.txtMarketOrderID = new System.Windows.Forms.TextBox();
            this.cboBuySell = new System.Windows.Forms.ComboBox();
            this.cboStockID = new System.Windows.Forms.ComboBox();
            this.lblVolumeTips = new System.Windows.Forms.ErrorProvider(this.components);
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.splitBar.Panel1.SuspendLayout();
            this.splitBar.Panel2.SuspendLayout();
            this.splitBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdxRTTrade)).BeginInit();
            this.pnlSummary.SuspendLayout();
            this.pnlFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblVolumeTips)).BeginInit();
            this.SuspendLayout();
            // 
            // splitBar
            // 
            this.splitBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitBar.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitBar.Location = new System.Drawing.Point(0, 0);
            this.splitBar.Name = "splitBar";
            this.splitBar.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitBar.Panel1
            // 
            this.splitBar.Panel1.BackgroundImage = global::TALRANIA.Net.Properties.Resources.toolstripback;
            this.splitBar.Panel1.Controls.Add(this.pnlFilter);
            // 
            // splitBar.Panel2
            // 
            this.splitBar.Panel2.Controls.Add(this.grdxRTTrade);
            this.splitBar.Panel2.Controls.Add(this.pnlSummary);
            this.splitBar.Size = new System.Drawing.Size(584, 362);
            this.splitBar.SplitterDistance = 45;
            this.splitBar.SplitterWidth = 2;
            this.splitBar.TabIndex = 9;
            // 
            // grdxRTTrade
            // 
            this.grdxRTTrade.AppFontFamily = null;
            this.grdxRTTrade.DataSource = null;
            this.grdxRTTrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdxRTTrade.Location = new System.Drawing.Point(0, 0);
            this.grdxRTTrade.Name = "grdxRTTrade";
            this.grdxRTTrade.RepositoryManager = null;
            this.grdxRTTrade.Size = new System.Drawing.Size(584, 280);
            this.grdxRTTrade.TabIndex = 28;
            this.grdxRTTrade.Tag = "008";
            this.grdxRTTrade.DoubleClick += new System.EventHandler(this.grdxRTTrade_DoubleClick);
            // 
            // pnlSummary
            // 
            this.pnlSummary.Controls.Add(this.txtAmount);
            this.pnlSummary.Controls.Add(this.txtVolume);
            this.pnlSummary.Controls.Add(this.label3);
            this.pnlSummary.Controls.Add(this.lblVolume);
            this.pnlSummary.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSummary.Location = new System.Drawing.Point(0, 280);
            this.pnlSummary.Name = "pnlSummary";
            this.pnlSummary.Size = new System.Drawing.Size(584, 35);
            this.pnlSummary.TabIndex = 27;
            // 
            // txtAmount
            // 
            this.txtAmount.ForeColor = System.Drawing.Color.White;
            this.txtAmount.Location = new System.Drawing.Point(397, 12);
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
            this.txtVolume.Location = new System.Drawing.Point(75, 13);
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
            this.label3.Location = new System.Drawing.Point(343, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Amount";
            this.label3.Visible = false;
            // 
            // lblVolume
            // 
            this.lblVolume.AutoSize = true;
            this.lblVolumeTips.SetError(this.lblVolume, "Tips: All calculation will automatically re-calculate when use filter. Net Sell w" +
        "ill appear if Sell > Net Buy. Net Buy will appear if Buy - Sell >= 0");
            this.lblVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVolume.ForeColor = System.Drawing.Color.Lime;
            this.lblVolume.Location = new System.Drawing.Point(6, 12);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Size = new System.Drawing.Size(52, 13);
            this.lblVolume.TabIndex = 0;
            this.lblVolume.Text = "Net Buy";
            // 
            // pnlFilter
            // 
            this.pnlFilter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            this.pnlFilter.Controls.Add(this.txtPrice);
            this.pnlFilter.Controls.Add(this.btnRefreh);
            this.pnlFilter.Controls.Add(this.btnPrint);
            this.pnlFilter.Controls.Add(this.chkFilter);
            this.pnlFilter.Controls.Add(this.txtOrderID);
            this.pnlFilter.Controls.Add(this.txtMarketOrderID);
            this.pnlFilter.Controls.Add(this.cboBuySell);
            this.pnlFilter.Controls.Add(this.cboStockID);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(584, 45);
            this.pnlFilter.TabIndex = 29;
            // 
            // btnRefreh
            // 
            this.btnRefreh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreh.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRefreh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefreh.Location = new System.Drawing.Point(435, 6);
            this.btnRefreh.Name = "btnRefreh";
            this.btnRefreh.Size = new System.Drawing.Size(70, 31);
            this.btnRefreh.TabIndex = 37;
            this.btnRefreh.Text = "Refresh";
            this.btnRefreh.UseVisualStyleBackColor = false;
            this.btnRefreh.Click += new System.EventHandler(this.btnRefreh_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new System.Drawing.Point(511, 6);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(70, 31);
            this.btnPrint.TabIndex = 36;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // chkFilter
            // 
            this.chkFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkFilter.AutoSize = true;
            this.chkFilter.BackColor = System.Drawing.Color.Transparent;
            this.chkFilter.Checked = true;
            this.chkFilter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFilter.ForeColor = System.Drawing.Color.White;
            this.chkFilter.Location = new System.Drawing.Point(524, 12);
            this.chkFilter.Name = "chkFilter";
            this.chkFilter.Size = new System.Drawing.Size(48, 17);
            this.chkFilter.TabIndex = 30;
            this.chkFilter.Text = "Filter";
            this.chkFilter.UseVisualStyleBackColor = false;
            this.chkFilter.Visible = false;
            this.chkFilter.CheckedChanged += new System.EventHandler(this.chkFilter_CheckedChanged);
            // 
            // txtOrderID
            // 
            this.txtOrderID.Location = new System.Drawing.Point(177, 12);
            this.txtOrderID.Name = "txtOrderID";
            this.txtOrderID.Size = new System.Drawing.Size(84, 20);
            this.txtOrderID.TabIndex = 35;
            this.txtOrderID.TextChanged += new System.EventHandler(this.txtOrderID_TextChanged);
            this.txtOrderID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOrderID_KeyDown);
            this.txtOrderID.Leave += new System.EventHandler(this.txtOrderID_Leave);
            this.txtOrderID.Enter += new System.EventHandler(this.txtOrderID_Enter);

            this.txtMarketOrderID.Location = new System.Drawing.Point(266, 12);
            this.txtMarketOrderID.Name = "txtMarketOrderID";
            this.txtMarketOrderID.Size = new System.Drawing.Size(93, 20);
            this.txtMarketOrderID.TabIndex = 33;
            this.txtMarketOrderID.TextChanged += new System.EventHandler(this.txtMarketOrderID_TextChanged);
            this.txtMarketOrderID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMarketOrderID_KeyDown);
            this.txtMarketOrderID.Leave += new System.EventHandler(this.txtOrderID_Leave);
            this.txtMarketOrderID.Enter += new System.EventHandler(this.txtMarketOrderID_Enter);
            // 
            // cboBuySell
            // 
            this.cboBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBuySell.FormattingEnabled = true;
            this.cboBuySell.Items.AddRange(new object[] {
            "Buy / Sell",
            "ALL",
            "Buy",
            "Sell"});
            this.cboBuySell.Location = new System.Drawing.Point(102, 12);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.Size = new System.Drawing.Size(69, 21);
            this.cboBuySell.TabIndex = 25;
            this.cboBuySell.SelectedIndexChanged += new System.EventHandler(this.cboStockID_SelectedIndexChanged);
            this.cboBuySell.Leave += new System.EventHandler(this.cboBuySell_Leave);
            this.cboBuySell.Enter += new System.EventHandler(this.cboStockID_Enter);
            this.cboBuySell.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboStockID_KeyDown);
            // 
            // cboStockID
            // 
            this.cboStockID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStockID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStockID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStockID.FormattingEnabled = true;
            this.cboStockID.Location = new System.Drawing.Point(6, 12);
            this.cboStockID.Name = "cboStockID";
            this.cboStockID.Size = new System.Drawing.Size(90, 21);
            this.cboStockID.TabIndex = 24;
            this.cboStockID.SelectedIndexChanged += new System.EventHandler(this.cboStockID_SelectedIndexChanged);
            this.cboStockID.Leave += new System.EventHandler(this.cboStockID_Leave);
            this.cboStockID.Enter += new System.EventHandler(this.cboStockID_Enter);
            this.cboStockID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboStockID_KeyDown);
            // 
            // lblVolumeTips
            // 
            this.lblVolumeTips.BlinkRate = 500;
            this.lblVolumeTips.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.lblVolumeTips.ContainerControl = this;
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(365, 12);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(49, 20);
            this.txtPrice.TabIndex = 38;
            // 
            // Form204
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.splitBar);
            this.MinimumSize = new System.Drawing.Size(545, 39);
            this.Name = "Form204";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Trade List";
            this.Load += new System.EventHandler(this.Form204_Load);
            this.Activated += new System.EventHandler(this.Form204_Activated);
            this.splitBar.Panel1.ResumeLayout(false);
            this.splitBar.Panel2.ResumeLayout(false);
            this.splitBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdxRTTrade)).EndInit();
            this.pnlSummary.ResumeLayout(false);
            this.pnlSummary.PerformLayout();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblVolumeTips)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private TALRANIA.LayoutTools.GridEXAdv grdxRTTrade;
        private System.Windows.Forms.Panel pnlSummary;
        private System.Windows.Forms.Label txtAmount;
        private System.Windows.Forms.Label txtVolume;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblVolume;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ErrorProvider lblVolumeTips;
        private System.Windows.Forms.Button btnRefreh;
        private System.Windows.Forms.TextBox txtPrice;
    }
}
