namespace TALRANIA.Net.FormChild
{
    partial class Form000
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txtStockID = new System.Windows.Forms.TextBox();
            this.pnlSplit1 = new System.Windows.Forms.SplitContainer();
            this.btnAdd = new System.Windows.Forms.Button();
            this.cboWatchList = new System.Windows.Forms.ComboBox();
            this.lblSpecialNotation = new System.Windows.Forms.Label();
            this.quote1 = new TALRANIA.Net.CustomizedControl.Quote();
            this.pnlSplit1.Panel1.SuspendLayout();
            this.pnlSplit1.Panel2.SuspendLayout();
            this.pnlSplit1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtStockID
            // 
            this.txtStockID.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtStockID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStockID.Location = new System.Drawing.Point(0, 0);
            this.txtStockID.Name = "txtStockID";
            this.txtStockID.Size = new System.Drawing.Size(290, 20);
            this.txtStockID.TabIndex = 3;
            this.txtStockID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStockID_KeyPress);
            // 
            // pnlSplit1
            // 
            this.pnlSplit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSplit1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.pnlSplit1.IsSplitterFixed = true;
            this.pnlSplit1.Location = new System.Drawing.Point(0, 0);
            this.pnlSplit1.Name = "pnlSplit1";
            this.pnlSplit1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // pnlSplit1.Panel1
            // 
            this.pnlSplit1.Panel1.Controls.Add(this.btnAdd);
            this.pnlSplit1.Panel1.Controls.Add(this.cboWatchList);
            this.pnlSplit1.Panel1.Controls.Add(this.lblSpecialNotation);
            this.pnlSplit1.Panel1.Controls.Add(this.txtStockID);
            this.pnlSplit1.Panel1MinSize = 20;
            // 
            // pnlSplit1.Panel2
            // 
            this.pnlSplit1.Panel2.Controls.Add(this.quote1);
            this.pnlSplit1.Size = new System.Drawing.Size(734, 412);
            this.pnlSplit1.SplitterDistance = 20;
            this.pnlSplit1.SplitterWidth = 1;
            this.pnlSplit1.TabIndex = 6;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(446, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // cboWatchList
            // 
            this.cboWatchList.FormattingEnabled = true;
            this.cboWatchList.Location = new System.Drawing.Point(306, 0);
            this.cboWatchList.Name = "cboWatchList";
            this.cboWatchList.Size = new System.Drawing.Size(121, 21);
            this.cboWatchList.TabIndex = 5;
            this.cboWatchList.SelectedIndexChanged += new System.EventHandler(this.cboWatchList_SelectedIndexChanged);
            // 
            // lblSpecialNotation
            // 
            this.lblSpecialNotation.AutoSize = true;
            this.lblSpecialNotation.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSpecialNotation.ForeColor = System.Drawing.Color.Red;
            this.lblSpecialNotation.Location = new System.Drawing.Point(649, 0);
            this.lblSpecialNotation.Name = "lblSpecialNotation";
            this.lblSpecialNotation.Size = new System.Drawing.Size(85, 13);
            this.lblSpecialNotation.TabIndex = 4;
            this.lblSpecialNotation.Text = "Special Notation";
            // 
            // quote1
            // 
            this.quote1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quote1.Location = new System.Drawing.Point(0, 0);
            this.quote1.Name = "quote1";
            this.quote1.Size = new System.Drawing.Size(734, 391);
            this.quote1.TabIndex = 6;
            // 
            // Form000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 412);
            this.Controls.Add(this.pnlSplit1);
            this.Name = "Form000";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Favorite Stocks";
            this.Load += new System.EventHandler(this.frm000_Load);
            this.Activated += new System.EventHandler(this.frm000_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm000_FormClosed);
            this.pnlSplit1.Panel1.ResumeLayout(false);
            this.pnlSplit1.Panel1.PerformLayout();
            this.pnlSplit1.Panel2.ResumeLayout(false);
            this.pnlSplit1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtStockID;
        private System.Windows.Forms.SplitContainer pnlSplit1;
        private System.Windows.Forms.Label lblSpecialNotation;
        private System.Windows.Forms.ComboBox cboWatchList;
        private TALRANIA.Net.CustomizedControl.Quote quote1;
        private System.Windows.Forms.Button btnAdd;
    }
}
