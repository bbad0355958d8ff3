namespace TALRANIA.Net.CustomizedControl
{
    partial class CompositeTicker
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
            this.valueTicker1 = new TALRANIA.StringTicker.ValueTicker();
            this.SuspendLayout();
            // 
            // valueTicker1
            // 
            this.valueTicker1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valueTicker1.Location = new System.Drawing.Point(0, 0);
            this.valueTicker1.Name = "valueTicker1";
            this.valueTicker1.Running = false;
            this.valueTicker1.Size = new System.Drawing.Size(835, 25);
            this.valueTicker1.TabIndex = 10;
            // 
            // CompositeTicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.valueTicker1);
            this.Name = "CompositeTicker";
            this.Size = new System.Drawing.Size(835, 25);
            this.Load += new System.EventHandler(this.CompositeTicker_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private StringTicker.ValueTicker valueTicker1;
    }
}
