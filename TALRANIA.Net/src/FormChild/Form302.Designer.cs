using TALRANIA.Net.CustomizedControl;
namespace TALRANIA.Net.FormChild
{
    partial class Form302
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox comboBoxStock;
        private System.Windows.Forms.ComboBox cboStockName;
        private System.Windows.Forms.CheckBox cb_Composite;
        private System.Windows.Forms.Timer tmrProcess;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblLastIndex;
        private System.Windows.Forms.Label lblLowIndex;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblOpenIndex;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblHighIndex;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblPrevIndex;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblChange;
        private System.Windows.Forms.Label lblChangePercent;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblTotalLot;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblTotalVal;
        private System.Windows.Forms.Label lblFVal;
        private System.Windows.Forms.Panel panel4;
        private TALRANIA.Net.CustomizedControl.StockChartX.IntradayChart chart1;
        private System.Windows.Forms.Label LblDVal;
        private System.Windows.Forms.Label label9;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cb_Composite = new System.Windows.Forms.CheckBox();
            this.comboBoxStock = new System.Windows.Forms.ComboBox();
            this.cboStockName = new System.Windows.Forms.ComboBox();
            this.tmrProcess = new System.Windows.Forms.Timer(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.LblDVal = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblLastIndex = new System.Windows.Forms.Label();
            this.lblFVal = new System.Windows.Forms.Label();
            this.lblPrevIndex = new System.Windows.Forms.Label();
            this.lblOpenIndex = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblTotalVal = new System.Windows.Forms.Label();
            this.lblLowIndex = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTotalLot = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblHighIndex = new System.Windows.Forms.Label();
            this.lblChangePercent = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblChange = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chart1 = new TALRANIA.Net.CustomizedControl.StockChartX.IntradayChart();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cb_Composite);
            this.panel1.Controls.Add(this.comboBoxStock);
            this.panel1.Controls.Add(this.cboStockName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(512, 31);
            this.panel1.TabIndex = 2;
            // 
            // cb_Composite
            // 
            this.cb_Composite.AutoSize = true;
            this.cb_Composite.ForeColor = System.Drawing.Color.White;
            this.cb_Composite.Location = new System.Drawing.Point(160, 6);
            this.cb_Composite.Name = "cb_Composite";
            this.cb_Composite.Size = new System.Drawing.Size(147, 17);
            this.cb_Composite.TabIndex = 5;
            this.cb_Composite.Text = "IHSG (Composite Indices)";
            this.cb_Composite.UseVisualStyleBackColor = true;
            this.cb_Composite.CheckedChanged += new System.EventHandler(this.cb_Composite_CheckedChanged);
            // 
            // comboBoxStock
            // 
            this.comboBoxStock.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxStock.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxStock.FormattingEnabled = true;
            this.comboBoxStock.Location = new System.Drawing.Point(3, 3);
            this.comboBoxStock.Name = "comboBoxStock";
            this.comboBoxStock.Size = new System.Drawing.Size(121, 21);
            this.comboBoxStock.TabIndex = 0;
            this.comboBoxStock.SelectedIndexChanged += new System.EventHandler(this.comboBoxStock_SelectedIndexChanged);
            // 
            // cboStockName
            // 
            this.cboStockName.FormattingEnabled = true;
            this.cboStockName.Location = new System.Drawing.Point(3, 3);
            this.cboStockName.Name = "cboStockName";
            this.cboStockName.Size = new System.Drawing.Size(139, 21);
            this.cboStockName.TabIndex = 4;
            this.cboStockName.DropDownClosed += new System.EventHandler(this.cboStockName_DropDownClosed);
            this.cboStockName.DropDown += new System.EventHandler(this.cboStockName_DropDown);
            // 
            // tmrProcess
            // 
            this.tmrProcess.Tick += new System.EventHandler(this.tmrProcess_Tick);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 283);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(512, 85);
            this.panel2.TabIndex = 11;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.LblDVal);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.lblLastIndex);
            this.panel4.Controls.Add(this.lblFVal);
            this.panel4.Controls.Add(this.lblPrevIndex);
            this.panel4.Controls.Add(this.lblOpenIndex);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.lblTotalVal);
            this.panel4.Controls.Add(this.lblLowIndex);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.lblTotalLot);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.lblHighIndex);
            this.panel4.Controls.Add(this.lblChangePercent);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.lblChange);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Location = new System.Drawing.Point(1, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(512, 79);
            this.panel4.TabIndex = 13;
            // 
            // LblDVal
            // 
            this.LblDVal.AutoSize = true;
            this.LblDVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.LblDVal.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.LblDVal.Location = new System.Drawing.Point(388, 55);
            this.LblDVal.Name = "LblDVal";
            this.LblDVal.Size = new System.Drawing.Size(13, 13);
            this.LblDVal.TabIndex = 17;
            this.LblDVal.Text = "0";
            this.LblDVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LblDVal.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(353, 55);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "NetD";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label9.Visible = false;
            // 
            // lblLastIndex
            // 
            this.lblLastIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.25F);
            this.lblLastIndex.ForeColor = System.Drawing.Color.Orange;
            this.lblLastIndex.Location = new System.Drawing.Point(3, 5);
            this.lblLastIndex.Name = "lblLastIndex";
            this.lblLastIndex.Size = new System.Drawing.Size(113, 40);
            this.lblLastIndex.TabIndex = 0;
            this.lblLastIndex.Text = "0.000";
            this.lblLastIndex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFVal
            // 
            this.lblFVal.AutoSize = true;
            this.lblFVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblFVal.ForeColor = System.Drawing.Color.Orange;
            this.lblFVal.Location = new System.Drawing.Point(243, 55);
            this.lblFVal.Name = "lblFVal";
            this.lblFVal.Size = new System.Drawing.Size(13, 13);
            this.lblFVal.TabIndex = 16;
            this.lblFVal.Text = "0";
            this.lblFVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPrevIndex
            // 
            this.lblPrevIndex.AutoSize = true;
            this.lblPrevIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.lblPrevIndex.ForeColor = System.Drawing.Color.Orange;
            this.lblPrevIndex.Location = new System.Drawing.Point(243, 5);
            this.lblPrevIndex.Name = "lblPrevIndex";
            this.lblPrevIndex.Size = new System.Drawing.Size(16, 17);
            this.lblPrevIndex.TabIndex = 4;
            this.lblPrevIndex.Text = "0";
            // 
            // lblOpenIndex
            // 
            this.lblOpenIndex.AutoSize = true;
            this.lblOpenIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.lblOpenIndex.ForeColor = System.Drawing.Color.Orange;
            this.lblOpenIndex.Location = new System.Drawing.Point(243, 28);
            this.lblOpenIndex.Name = "lblOpenIndex";
            this.lblOpenIndex.Size = new System.Drawing.Size(16, 17);
            this.lblOpenIndex.TabIndex = 8;
            this.lblOpenIndex.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(204, 55);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "NetFN";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalVal
            // 
            this.lblTotalVal.AutoSize = true;
            this.lblTotalVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblTotalVal.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblTotalVal.Location = new System.Drawing.Point(42, 55);
            this.lblTotalVal.Name = "lblTotalVal";
            this.lblTotalVal.Size = new System.Drawing.Size(13, 13);
            this.lblTotalVal.TabIndex = 11;
            this.lblTotalVal.Text = "0";
            this.lblTotalVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLowIndex
            // 
            this.lblLowIndex.AutoSize = true;
            this.lblLowIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.lblLowIndex.ForeColor = System.Drawing.Color.Orange;
            this.lblLowIndex.Location = new System.Drawing.Point(387, 28);
            this.lblLowIndex.Name = "lblLowIndex";
            this.lblLowIndex.Size = new System.Drawing.Size(16, 17);
            this.lblLowIndex.TabIndex = 10;
            this.lblLowIndex.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(208, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 17);
            this.label3.TabIndex = 7;
            this.label3.Text = "Op :";
            // 
            // lblTotalLot
            // 
            this.lblTotalLot.AutoSize = true;
            this.lblTotalLot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblTotalLot.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblTotalLot.Location = new System.Drawing.Point(133, 55);
            this.lblTotalLot.Name = "lblTotalLot";
            this.lblTotalLot.Size = new System.Drawing.Size(13, 13);
            this.lblTotalLot.TabIndex = 14;
            this.lblTotalLot.Text = "0";
            this.lblTotalLot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(206, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 17);
            this.label1.TabIndex = 3;
            this.label1.Text = "Prv :";
            // 
            // lblHighIndex
            // 
            this.lblHighIndex.AutoSize = true;
            this.lblHighIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.lblHighIndex.ForeColor = System.Drawing.Color.Orange;
            this.lblHighIndex.Location = new System.Drawing.Point(387, 5);
            this.lblHighIndex.Name = "lblHighIndex";
            this.lblHighIndex.Size = new System.Drawing.Size(16, 17);
            this.lblHighIndex.TabIndex = 6;
            this.lblHighIndex.Text = "0";
            // 
            // lblChangePercent
            // 
            this.lblChangePercent.AutoSize = true;
            this.lblChangePercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.lblChangePercent.ForeColor = System.Drawing.Color.Orange;
            this.lblChangePercent.Location = new System.Drawing.Point(122, 28);
            this.lblChangePercent.Name = "lblChangePercent";
            this.lblChangePercent.Size = new System.Drawing.Size(68, 17);
            this.lblChangePercent.TabIndex = 2;
            this.lblChangePercent.Text = "+0.000 %";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(357, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 17);
            this.label4.TabIndex = 9;
            this.label4.Text = "Lo :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(7, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "TVal";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblChange
            // 
            this.lblChange.AutoSize = true;
            this.lblChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.lblChange.ForeColor = System.Drawing.Color.Orange;
            this.lblChange.Location = new System.Drawing.Point(122, 5);
            this.lblChange.Name = "lblChange";
            this.lblChange.Size = new System.Drawing.Size(52, 17);
            this.lblChange.TabIndex = 1;
            this.lblChange.Text = "+0.000";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(98, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "TLot";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(360, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 17);
            this.label2.TabIndex = 5;
            this.label2.Text = "Hi :";
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.Color.Black;
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.Location = new System.Drawing.Point(0, 31);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(512, 252);
            this.chart1.TabIndex = 12;
            // 
            // Form302
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 368);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "Form302";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "One Day Chart";
            this.Load += new System.EventHandler(this.Form302_Load);
            this.Activated += new System.EventHandler(this.Form302_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form302_FormClosed);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
