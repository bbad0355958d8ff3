namespace TALRANIA.Net.FormChild
{
    partial class Form801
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
            this.quote1 = new TALRANIA.Net.CustomizedControl.Quote();
            this.SuspendLayout();
            // 
            // quote1
            // 
            this.quote1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quote1.Location = new System.Drawing.Point(0, 0);
            this.quote1.Name = "quote1";
            this.quote1.Size = new System.Drawing.Size(544, 511);
            this.quote1.TabIndex = 0;
            // 
            // Form801
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 511);
            this.Controls.Add(this.quote1);
            this.Name = "Form801";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IDX Index View";
            this.Load += new System.EventHandler(this.frm801_Load);
            this.Activated += new System.EventHandler(this.frm801_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm801_FormClosed);
            this.ResumeLayout(false);
        }

        private TALRANIA.Net.CustomizedControl.Quote quote1;
    }
}
