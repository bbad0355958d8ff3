namespace TALRANIA.Net.CustomizedControl
{
    partial class OrderSellArms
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.cboClientID = new System.Windows.Forms.ComboBox();
            this.cboStockIDS = new System.Windows.Forms.ComboBox();
            this.cboRuleField = new System.Windows.Forms.ComboBox();
            this.cboRuleOperator = new System.Windows.Forms.ComboBox();
            this.txtRuleValue = new System.Windows.Forms.TextBox();
            this.cboPrice = new System.Windows.Forms.ComboBox();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.txtLot = new System.Windows.Forms.TextBox();
            this.nudExpireDays = new System.Windows.Forms.NumericUpDown();
            this.btnSend = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudExpireDays)).BeginInit();
            this.SuspendLayout();
            // 
            // cboClientID
            // 
            this.cboClientID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClientID.Location = new System.Drawing.Point(12, 10);
            this.cboClientID.Name = "cboClientID";
            this.cboClientID.Size = new System.Drawing.Size(120, 21);
            this.cboClientID.TabIndex = 0;
            // 
            // cboStockIDS
            // 
            this.cboStockIDS.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStockIDS.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.cboStockIDS.Location = new System.Drawing.Point(138, 10);
            this.cboStockIDS.Name = "cboStockIDS";
            this.cboStockIDS.Size = new System.Drawing.Size(100, 21);
            this.cboStockIDS.TabIndex = 1;
            // 
            // cboRuleField
            // 
            this.cboRuleField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRuleField.Items.AddRange(new object[] { "Last Trade Price", "Best Bid", "Best Offer" });
            this.cboRuleField.Location = new System.Drawing.Point(12, 40);
            this.cboRuleField.Name = "cboRuleField";
            this.cboRuleField.SelectedIndex = 0;
            this.cboRuleField.Size = new System.Drawing.Size(120, 21);
            this.cboRuleField.TabIndex = 2;
            // 
            // cboRuleOperator
            // 
            this.cboRuleOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRuleOperator.Items.AddRange(new object[] { ">", "<" });
            this.cboRuleOperator.Location = new System.Drawing.Point(138, 40);
            this.cboRuleOperator.Name = "cboRuleOperator";
            this.cboRuleOperator.SelectedIndex = 0;
            this.cboRuleOperator.Size = new System.Drawing.Size(40, 21);
            this.cboRuleOperator.TabIndex = 3;
            // 
            // txtRuleValue
            // 
            this.txtRuleValue.Location = new System.Drawing.Point(184, 40);
            this.txtRuleValue.Name = "txtRuleValue";
            this.txtRuleValue.Size = new System.Drawing.Size(80, 20);
            this.txtRuleValue.TabIndex = 4;
            this.txtRuleValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // cboPrice
            // 
            this.cboPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrice.Items.AddRange(new object[] { "Fixed Price", "Best Offer", "1 Step Up", "2 Step Up", "3 Step Up", "4 Step Up", "5 Step Up",
                "Best Bid", "1 Step Below", "2 Step Below", "3 Step Below", "4 Step Below", "5 Step Below" });
            this.cboPrice.Location = new System.Drawing.Point(12, 70);
            this.cboPrice.Name = "cboPrice";
            this.cboPrice.SelectedIndex = 0;
            this.cboPrice.Size = new System.Drawing.Size(120, 21);
            this.cboPrice.TabIndex = 5;
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(138, 70);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(100, 20);
            this.txtPrice.TabIndex = 6;
            this.txtPrice.Text = "0";
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txtLot
            // 
            this.txtLot.Location = new System.Drawing.Point(12, 100);
            this.txtLot.Name = "txtLot";
            this.txtLot.Size = new System.Drawing.Size(120, 20);
            this.txtLot.TabIndex = 7;
            this.txtLot.Text = "0";
            this.txtLot.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // nudExpireDays
            // 
            this.nudExpireDays.Location = new System.Drawing.Point(138, 100);
            this.nudExpireDays.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudExpireDays.Name = "nudExpireDays";
            this.nudExpireDays.Size = new System.Drawing.Size(50, 20);
            this.nudExpireDays.TabIndex = 8;
            this.nudExpireDays.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(12, 130);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(120, 28);
            this.btnSend.TabIndex = 9;
            this.btnSend.Text = "SELL";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.BtnAddOrderRGSellClick);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = System.Drawing.Color.Yellow;
            this.lblStatus.Location = new System.Drawing.Point(12, 166);
            this.lblStatus.Name = "lblStatus";
            // 
            // OrderSellArms
            // 
            this.Controls.Add(this.cboClientID);
            this.Controls.Add(this.cboStockIDS);
            this.Controls.Add(this.cboRuleField);
            this.Controls.Add(this.cboRuleOperator);
            this.Controls.Add(this.txtRuleValue);
            this.Controls.Add(this.cboPrice);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.txtLot);
            this.Controls.Add(this.nudExpireDays);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.lblStatus);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "OrderSellArms";
            this.Size = new System.Drawing.Size(374, 190);
            this.Load += new System.EventHandler(this.OrderSellArms_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudExpireDays)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.ComboBox cboClientID;
        public System.Windows.Forms.ComboBox cboStockIDS;
        private System.Windows.Forms.ComboBox cboRuleField;
        private System.Windows.Forms.ComboBox cboRuleOperator;
        private System.Windows.Forms.TextBox txtRuleValue;
        private System.Windows.Forms.ComboBox cboPrice;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.TextBox txtLot;
        private System.Windows.Forms.NumericUpDown nudExpireDays;
        protected System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Label lblStatus;
    }
}
