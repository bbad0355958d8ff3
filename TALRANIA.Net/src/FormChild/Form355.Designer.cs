namespace TALRANIA.Net.FormChild
{
    partial class Form355
    {
        private System.Windows.Forms.TextBox txtMarketOrderID;
        private System.Windows.Forms.ComboBox cboSide;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblOrderID;

        private void InitializeComponent()
        {
            this.txtMarketOrderID = new System.Windows.Forms.TextBox();
            this.cboSide = new System.Windows.Forms.ComboBox();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblOrderID = new System.Windows.Forms.Label();
            // 
            // cboSide
            // 
            this.cboSide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSide.Items.AddRange(new object[] { "Buy", "Sell" });
            this.cboSide.Location = new System.Drawing.Point(176, 6);
            this.cboSide.Name = "cboSide";
            this.cboSide.Size = new System.Drawing.Size(60, 21);
            this.cboSide.TabIndex = 2;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(244, 10);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Text = "Price";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(282, 6);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(70, 20);
            this.txtPrice.TabIndex = 3;
            // 
            // lblOrderID
            // 
            this.lblOrderID.AutoSize = true;
            this.lblOrderID.Location = new System.Drawing.Point(356, 10);
            this.lblOrderID.Name = "lblOrderID";
            this.lblOrderID.Text = "or IDX OrderID";
            // 
            // txtMarketOrderID
            // 
            this.txtMarketOrderID.Location = new System.Drawing.Point(444, 6);
            this.txtMarketOrderID.Name = "txtMarketOrderID";
            this.txtMarketOrderID.Size = new System.Drawing.Size(72, 20);
            this.txtMarketOrderID.TabIndex = 4;
            // 
            // lblTotal
            // 
            this.lblTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(584, 20);
            this.panel1.Controls.Add(this.cboSide);
            this.panel1.Controls.Add(this.lblPrice);
            this.panel1.Controls.Add(this.txtPrice);
            this.panel1.Controls.Add(this.lblOrderID);
            this.panel1.Controls.Add(this.txtMarketOrderID);
            this.Controls.Add(this.lblTotal);
        }
    }
}
