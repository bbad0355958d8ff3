namespace TALRANIA.Net.CustomizedControl
{
    partial class S21Chart
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip tsChart;
        private System.Windows.Forms.ToolStripComboBox cboStock;
        private System.Windows.Forms.ToolStripComboBox cboPeriod;
        private System.Windows.Forms.ToolStripButton btnRequest;
        private System.Windows.Forms.ToolStripComboBox cboCompression;
        private System.Windows.Forms.ToolStripComboBox cboPriceStyle;
        private System.Windows.Forms.ToolStripDropDownButton ddIndicator;
        private System.Windows.Forms.ToolStripDropDownButton ddDelete;
        private System.Windows.Forms.ToolStripButton btnVolume;
        private System.Windows.Forms.ToolStripButton btnCompare;
        private System.Windows.Forms.ToolStripButton btnBuy;
        private System.Windows.Forms.ToolStripButton btnSell;
        private AxSTOCKCHARTXLib.AxStockChartX stockChartX1;
        private ChartComparison chartComparison1;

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
            this.tsChart = new System.Windows.Forms.ToolStrip();
            this.cboStock = new System.Windows.Forms.ToolStripComboBox();
            this.cboPeriod = new System.Windows.Forms.ToolStripComboBox();
            this.btnRequest = new System.Windows.Forms.ToolStripButton();
            this.cboCompression = new System.Windows.Forms.ToolStripComboBox();
            this.cboPriceStyle = new System.Windows.Forms.ToolStripComboBox();
            this.ddIndicator = new System.Windows.Forms.ToolStripDropDownButton();
            this.ddDelete = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnVolume = new System.Windows.Forms.ToolStripButton();
            this.btnCompare = new System.Windows.Forms.ToolStripButton();
            this.btnBuy = new System.Windows.Forms.ToolStripButton();
            this.btnSell = new System.Windows.Forms.ToolStripButton();
            this.stockChartX1 = new AxSTOCKCHARTXLib.AxStockChartX();
            this.chartComparison1 = new TALRANIA.Net.CustomizedControl.ChartComparison();
            this.tsChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsChart
            // 
            this.tsChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cboStock, this.cboPeriod, this.btnRequest, this.cboCompression, this.cboPriceStyle, this.ddIndicator,
            this.ddDelete, this.btnVolume, this.btnCompare, this.btnBuy, this.btnSell});
            this.tsChart.Location = new System.Drawing.Point(0, 0);
            this.tsChart.Name = "tsChart";
            this.tsChart.Size = new System.Drawing.Size(892, 25);
            this.tsChart.TabIndex = 0;
            // 
            // cboStock
            // 
            this.cboStock.Name = "cboStock";
            this.cboStock.Size = new System.Drawing.Size(90, 25);
            // 
            // cboPeriod
            // 
            this.cboPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriod.Items.AddRange(new object[] { "3 Months", "6 Months", "1 Year", "3 Years", "5 Years" });
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(80, 25);
            // 
            // btnRequest
            // 
            this.btnRequest.Name = "btnRequest";
            this.btnRequest.Text = "Show";
            this.btnRequest.Click += new System.EventHandler(this.btnRequest_Click);
            // 
            // cboCompression
            // 
            this.cboCompression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompression.Items.AddRange(new object[] { "Daily", "Weekly", "Monthly", "Quarterly", "Yearly" });
            this.cboCompression.Name = "cboCompression";
            this.cboCompression.Size = new System.Drawing.Size(80, 25);
            this.cboCompression.SelectedIndexChanged += new System.EventHandler(this.cboCompression_SelectedIndexChanged);
            // 
            // cboPriceStyle
            // 
            this.cboPriceStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPriceStyle.Name = "cboPriceStyle";
            this.cboPriceStyle.Size = new System.Drawing.Size(100, 25);
            this.cboPriceStyle.SelectedIndexChanged += new System.EventHandler(this.cboPriceStyle_SelectedIndexChanged);
            // 
            // ddIndicator
            // 
            this.ddIndicator.Name = "ddIndicator";
            this.ddIndicator.Text = "Indicators";
            // 
            // ddDelete
            // 
            this.ddDelete.Name = "ddDelete";
            this.ddDelete.Text = "Delete";
            this.ddDelete.DropDownOpening += new System.EventHandler(this.ddDelete_DropDownOpening);
            // 
            // btnVolume
            // 
            this.btnVolume.Checked = true;
            this.btnVolume.CheckOnClick = true;
            this.btnVolume.Name = "btnVolume";
            this.btnVolume.Text = "Volume";
            this.btnVolume.Click += new System.EventHandler(this.btnVolume_Click);
            // 
            // btnCompare
            // 
            this.btnCompare.CheckOnClick = true;
            this.btnCompare.Name = "btnCompare";
            this.btnCompare.Text = "Compare";
            this.btnCompare.CheckedChanged += new System.EventHandler(this.btnCompare_CheckedChanged);
            // 
            // btnBuy
            // 
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Text = "Buy";
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnSell
            // 
            this.btnSell.Name = "btnSell";
            this.btnSell.Text = "Sell";
            this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
            // 
            // stockChartX1
            // 
            this.stockChartX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stockChartX1.Location = new System.Drawing.Point(0, 25);
            this.stockChartX1.Name = "stockChartX1";
            this.stockChartX1.Size = new System.Drawing.Size(892, 448);
            this.stockChartX1.TabIndex = 1;
            // 
            // chartComparison1
            // 
            this.chartComparison1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartComparison1.Location = new System.Drawing.Point(0, 25);
            this.chartComparison1.Name = "chartComparison1";
            this.chartComparison1.Size = new System.Drawing.Size(892, 448);
            this.chartComparison1.TabIndex = 2;
            this.chartComparison1.Visible = false;
            // 
            // S21Chart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.stockChartX1);
            this.Controls.Add(this.chartComparison1);
            this.Controls.Add(this.tsChart);
            this.Name = "S21Chart";
            this.Size = new System.Drawing.Size(892, 473);
            this.tsChart.ResumeLayout(false);
            this.tsChart.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
