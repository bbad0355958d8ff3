namespace TALRANIA.Net.CustomizedControl
{
    partial class Quote
    {

        private System.ComponentModel.IContainer components = null;

        private TALRANIA.LayoutTools.GridEXAdv gridEXAdv1;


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
            this.gridEXAdv1 = new TALRANIA.LayoutTools.GridEXAdv();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXAdv1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridEXAdv1
            // 
            this.gridEXAdv1.AppFontFamily = null;
            this.gridEXAdv1.DataSource = null;
            this.gridEXAdv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEXAdv1.Location = new System.Drawing.Point(0, 0);
            this.gridEXAdv1.Name = "gridEXAdv1";
            this.gridEXAdv1.RepositoryManager = null;
            this.gridEXAdv1.Size = new System.Drawing.Size(150, 150);
            this.gridEXAdv1.TabIndex = 0;
            // 
            // Quote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gridEXAdv1);
            this.Name = "Quote";
            this.Load += new System.EventHandler(this.Quote_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridEXAdv1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
