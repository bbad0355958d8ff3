namespace TALRANIA.Net.FormChild
{
    partial class Form832
    {
        private System.Windows.Forms.ComboBox cboSide;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label lblPrice;

        private void InitializeComponent()
        {
            this.cboSide = new System.Windows.Forms.ComboBox();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblPrice = new System.Windows.Forms.Label();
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
            this.txtPrice.Text = "0";
            this.panel1.Controls.Add(this.cboSide);
            this.panel1.Controls.Add(this.lblPrice);
            this.panel1.Controls.Add(this.txtPrice);
        }
    }
}
