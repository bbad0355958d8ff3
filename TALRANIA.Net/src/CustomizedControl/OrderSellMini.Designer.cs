namespace TALRANIA.Net.CustomizedControl
{
    partial class OrderSellMini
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
            this.cboClientIDS = new System.Windows.Forms.ComboBox();
            this.cboStockIDS = new System.Windows.Forms.ComboBox();
            this.cboBoardID = new System.Windows.Forms.ComboBox();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.txtLot = new System.Windows.Forms.TextBox();
            this.optDayOrder = new System.Windows.Forms.RadioButton();
            this.optSession = new System.Windows.Forms.RadioButton();
            this.optGTC = new System.Windows.Forms.RadioButton();
            this.btnSend = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblClient = new System.Windows.Forms.Label();
            this.lblStock = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblLot = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cboClientIDS
            // 
            this.cboClientIDS.Location = new System.Drawing.Point(62, 6);
            this.cboClientIDS.Name = "cboClientIDS";
            this.cboClientIDS.Size = new System.Drawing.Size(107, 21);
            this.cboClientIDS.TabIndex = 0;
            // 
            // cboStockIDS
            // 
            this.cboStockIDS.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStockIDS.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.cboStockIDS.Location = new System.Drawing.Point(62, 36);
            this.cboStockIDS.Name = "cboStockIDS";
            this.cboStockIDS.Size = new System.Drawing.Size(107, 21);
            this.cboStockIDS.TabIndex = 1;
            this.cboStockIDS.Leave += new System.EventHandler(this.cboStockIDS_Leave);
            // 
            // cboBoardID
            // 
            this.cboBoardID.Items.AddRange(new object[] { "RG", "TN" });
            this.cboBoardID.Location = new System.Drawing.Point(175, 36);
            this.cboBoardID.Name = "cboBoardID";
            this.cboBoardID.Size = new System.Drawing.Size(50, 21);
            this.cboBoardID.TabIndex = 2;
            this.cboBoardID.Text = "RG";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(62, 66);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(107, 20);
            this.txtPrice.TabIndex = 3;
            this.txtPrice.Text = "0";
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
            // 
            // txtLot
            // 
            this.txtLot.Location = new System.Drawing.Point(62, 96);
            this.txtLot.Name = "txtLot";
            this.txtLot.Size = new System.Drawing.Size(107, 20);
            this.txtLot.TabIndex = 4;
            this.txtLot.Text = "0";
            this.txtLot.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
            // 
            // optDayOrder
            // 
            this.optDayOrder.Size = new System.Drawing.Size(48, 20);
            this.optDayOrder.Checked = true;
            this.optDayOrder.Location = new System.Drawing.Point(62, 126);
            this.optDayOrder.Name = "optDayOrder";
            this.optDayOrder.TabIndex = 5;
            this.optDayOrder.TabStop = true;
            this.optDayOrder.Text = "Day";
            // 
            // optSession
            // 
            this.optSession.Size = new System.Drawing.Size(66, 20);
            this.optSession.Location = new System.Drawing.Point(112, 126);
            this.optSession.Name = "optSession";
            this.optSession.TabIndex = 6;
            this.optSession.Text = "Session";
            // 
            // optGTC
            // 
            this.optGTC.Size = new System.Drawing.Size(50, 20);
            this.optGTC.Location = new System.Drawing.Point(180, 126);
            this.optGTC.Name = "optGTC";
            this.optGTC.TabIndex = 7;
            this.optGTC.Text = "GTC";
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(62, 152);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(107, 28);
            this.btnSend.TabIndex = 8;
            this.btnSend.Text = "SELL";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.BtnAddOrderRGSellClick);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = System.Drawing.Color.Yellow;
            this.lblStatus.Location = new System.Drawing.Point(3, 186);
            this.lblStatus.Name = "lblStatus";
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(3, 10);
            this.lblClient.Name = "lblClient";
            this.lblClient.Text = "Client";
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.Location = new System.Drawing.Point(3, 40);
            this.lblStock.Name = "lblStock";
            this.lblStock.Text = "Stock";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(3, 69);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Text = "Price";
            // 
            // lblLot
            // 
            this.lblLot.AutoSize = true;
            this.lblLot.Location = new System.Drawing.Point(3, 99);
            this.lblLot.Name = "lblLot";
            this.lblLot.Text = "Lot";
            // 
            // OrderSellMini
            // 
            this.Controls.Add(this.cboClientIDS);
            this.Controls.Add(this.cboStockIDS);
            this.Controls.Add(this.cboBoardID);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.txtLot);
            this.Controls.Add(this.optDayOrder);
            this.Controls.Add(this.optSession);
            this.Controls.Add(this.optGTC);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblClient);
            this.Controls.Add(this.lblStock);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.lblLot);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "OrderSellMini";
            this.Size = new System.Drawing.Size(374, 204);
            this.Load += new System.EventHandler(this.OrderSellMini_Load);
            this.VisibleChanged += new System.EventHandler(this.OrderSellMini_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cboClientIDS;
        public System.Windows.Forms.ComboBox cboStockIDS;
        public System.Windows.Forms.ComboBox cboBoardID;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.TextBox txtLot;
        private System.Windows.Forms.RadioButton optDayOrder;
        private System.Windows.Forms.RadioButton optSession;
        private System.Windows.Forms.RadioButton optGTC;
        protected System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblLot;
    }
}
