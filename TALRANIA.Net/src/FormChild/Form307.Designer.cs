namespace TALRANIA.Net.FormChild
{
    partial class Form307
    {
        new private void InitializeComponent()
        {
            this.cboType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cboType
            // 
            this.cboType.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.Items.AddRange(new object[] {
            "Volume", "Value", "Active", "Gainer", "Loser", "% Gainer", "% Loser",
            "Volume (Non Regular)", "Value (Non Regular)", "Active (Non Regular)", "Gainer (Non Regular)",
            "Loser (Non Regular)", "% Gainer (Non Regular)", "% Loser (Non Regular)",
            "Volume Broker", "Value Broker", "Active Broker"});
            this.cboType.Name = "cboType";
            this.cboType.SelectedIndex = 0;
            this.cboType.TabIndex = 0;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // Form307
            // 
            this.Controls.Add(this.cboType);
            this.Name = "Form307";
            this.Text = "Top 20";
            this.Activated += new System.EventHandler(this.Form307_Activated);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox cboType;
    }
}
