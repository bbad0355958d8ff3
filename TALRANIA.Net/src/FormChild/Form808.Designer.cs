namespace TALRANIA.Net.FormChild
{
    partial class Form808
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.rbPreOpen = new System.Windows.Forms.RadioButton();
            this.rbShortSell = new System.Windows.Forms.RadioButton();
            this.rbMargin = new System.Windows.Forms.RadioButton();
            this.quote1 = new TALRANIA.Net.CustomizedControl.Quote();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.rbAll);
            this.splitContainer1.Panel1.Controls.Add(this.rbPreOpen);
            this.splitContainer1.Panel1.Controls.Add(this.rbShortSell);
            this.splitContainer1.Panel1.Controls.Add(this.rbMargin);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.quote1);
            this.splitContainer1.Size = new System.Drawing.Size(784, 412);
            this.splitContainer1.SplitterDistance = 39;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 17;
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.ForeColor = System.Drawing.Color.Green;
            this.rbAll.Location = new System.Drawing.Point(28, 12);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(67, 17);
            this.rbAll.TabIndex = 0;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "All Stock";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // rbPreOpen
            // 
            this.rbPreOpen.AutoSize = true;
            this.rbPreOpen.ForeColor = System.Drawing.Color.Green;
            this.rbPreOpen.Location = new System.Drawing.Point(323, 12);
            this.rbPreOpen.Name = "rbPreOpen";
            this.rbPreOpen.Size = new System.Drawing.Size(84, 17);
            this.rbPreOpen.TabIndex = 3;
            this.rbPreOpen.TabStop = true;
            this.rbPreOpen.Text = "Pre Opening";
            this.rbPreOpen.UseVisualStyleBackColor = true;
            this.rbPreOpen.CheckedChanged += new System.EventHandler(this.rbPreOpen_CheckedChanged);
            // 
            // rbShortSell
            // 
            this.rbShortSell.AutoSize = true;
            this.rbShortSell.ForeColor = System.Drawing.Color.Green;
            this.rbShortSell.Location = new System.Drawing.Point(223, 12);
            this.rbShortSell.Name = "rbShortSell";
            this.rbShortSell.Size = new System.Drawing.Size(70, 17);
            this.rbShortSell.TabIndex = 2;
            this.rbShortSell.TabStop = true;
            this.rbShortSell.Text = "Short Sell";
            this.rbShortSell.UseVisualStyleBackColor = true;
            this.rbShortSell.CheckedChanged += new System.EventHandler(this.rbShortSell_CheckedChanged);
            // 
            // rbMargin
            // 
            this.rbMargin.AutoSize = true;
            this.rbMargin.ForeColor = System.Drawing.Color.Green;
            this.rbMargin.Location = new System.Drawing.Point(127, 12);
            this.rbMargin.Name = "rbMargin";
            this.rbMargin.Size = new System.Drawing.Size(77, 17);
            this.rbMargin.TabIndex = 1;
            this.rbMargin.TabStop = true;
            this.rbMargin.Text = "Marginable";
            this.rbMargin.UseVisualStyleBackColor = true;
            this.rbMargin.CheckedChanged += new System.EventHandler(this.rbMargin_CheckedChanged);
            // 
            // quote1
            // 
            this.quote1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quote1.Location = new System.Drawing.Point(0, 0);
            this.quote1.Name = "quote1";
            this.quote1.Size = new System.Drawing.Size(784, 372);
            this.quote1.TabIndex = 0;
            // 
            // Form808
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 412);
            this.Controls.Add(this.splitContainer1);
            this.Name = "Form808";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "All Regular Stocks";
            this.Load += new System.EventHandler(this.frm808_Load);
            this.Activated += new System.EventHandler(this.frm808_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm808_FormClosed);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RadioButton rbPreOpen;
        private System.Windows.Forms.RadioButton rbShortSell;
        private System.Windows.Forms.RadioButton rbMargin;
        private System.Windows.Forms.RadioButton rbAll;
        private TALRANIA.Net.CustomizedControl.Quote quote1;
    }
}
