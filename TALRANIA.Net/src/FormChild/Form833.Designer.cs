namespace TALRANIA.Net.FormChild
{
    partial class Form833
    {
        private Janus.Windows.GridEX.GridEX gridMovement;

        private void InitializeComponent()
        {
            this.gridMovement = new Janus.Windows.GridEX.GridEX();
            ((System.ComponentModel.ISupportInitialize)(this.gridMovement)).BeginInit();
            // 
            // gridMovement
            // 
            this.gridMovement.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridMovement.GroupByBoxVisible = false;
            this.gridMovement.Name = "gridMovement";
            this.gridMovement.Size = new System.Drawing.Size(584, 180);
            this.Controls.Add(this.gridMovement);
            ((System.ComponentModel.ISupportInitialize)(this.gridMovement)).EndInit();
        }
    }
}
