namespace TALRANIA.Net.FormChild
{
    partial class QuoteListForm
    {
        private TALRANIA.Net.CustomizedControl.Quote quote1;

        private void InitializeComponent()
        {
            this.quote1 = new TALRANIA.Net.CustomizedControl.Quote();
            this.SuspendLayout();
            // 
            // quote1
            // 
            this.quote1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quote1.Name = "quote1";
            // 
            // QuoteListForm
            // 
            this.ClientSize = new System.Drawing.Size(784, 412);
            this.Controls.Add(this.quote1);
            this.Load += new System.EventHandler(this.QuoteListForm_Load);
            this.Activated += new System.EventHandler(this.QuoteListForm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.QuoteListForm_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
