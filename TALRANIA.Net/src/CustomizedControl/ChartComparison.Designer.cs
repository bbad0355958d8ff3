namespace TALRANIA.Net.CustomizedControl
{
    partial class ChartComparison
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctmMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.stockChart1 = new AxSTOCKCHARTXLib.AxStockChartX();
            ((System.ComponentModel.ISupportInitialize)(this.stockChart1)).BeginInit();
            this.SuspendLayout();
            // 
            // ctmMenu
            // 
            this.ctmMenu.Name = "ctmMenu";
            this.ctmMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // stockChart1
            // 
            this.stockChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stockChart1.Enabled = true;
            this.stockChart1.Location = new System.Drawing.Point(0, 0);
            this.stockChart1.Name = "stockChart1";
            this.stockChart1.Size = new System.Drawing.Size(562, 320);
            this.stockChart1.TabIndex = 1;
            // 
            // ChartComparison
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.stockChart1);
            this.Name = "ChartComparison";
            this.Size = new System.Drawing.Size(562, 320);
            ((System.ComponentModel.ISupportInitialize)(this.stockChart1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ContextMenuStrip ctmMenu;
        private AxSTOCKCHARTXLib.AxStockChartX stockChart1;
    }
}
