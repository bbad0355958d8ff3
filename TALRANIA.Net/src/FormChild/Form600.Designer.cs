namespace TALRANIA.Net.FormChild
{
    partial class Form600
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
            this.cboStock = new System.Windows.Forms.ComboBox();
            this.orderBook1 = new TALRANIA.Net.CustomizedControl.OrderBook();
            this.SuspendLayout();
            // 
            // cboStock
            // 
            this.cboStock.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStock.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStock.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboStock.Name = "cboStock";
            this.cboStock.TabIndex = 0;
            this.cboStock.SelectedIndexChanged += new System.EventHandler(this.cboStock_SelectedIndexChanged);
            this.cboStock.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboStock_KeyDown);
            // 
            // orderBook1
            // 
            this.orderBook1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderBook1.Name = "orderBook1";
            this.orderBook1.TabIndex = 1;
            // 
            // Form600
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(300, 280);
            this.Controls.Add(this.orderBook1);
            this.Controls.Add(this.cboStock);
            this.Name = "Form600";
            this.ShowIcon = false;
            this.Text = "Order Book";
            this.Load += new System.EventHandler(this.Form600_Load);
            this.Activated += new System.EventHandler(this.Form600_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form600_FormClosed);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox cboStock;
        private TALRANIA.Net.CustomizedControl.OrderBook orderBook1;
    }
}
