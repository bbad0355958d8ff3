/*
 * Hosts an All_Brokers control that fills a window titled All Brokers. On load it asks the control
 * to sort by "Code", and on activation it records the form as Program.LastActiveForm.
 */
namespace TALRANIA.Net.FormChild
{
    using System;
    using System.Windows.Forms;

    public class Form805 : Form
    {
        private System.ComponentModel.IContainer components = null;
        TALRANIA.Net.CustomizedControl.All_Brokers all_Brokers1;
        public Form805()
        {
            InitializeComponent();
        }

        private void Form805_Load(object sender, System.EventArgs e)
        {
            // The sort runs once, when the form first loads.
            all_Brokers1.Sort("Code");
        }

        private void Form805_Activated(object sender, System.EventArgs e)
        {
            Program.LastActiveForm = this;
        }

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
            this.all_Brokers1 = new TALRANIA.Net.CustomizedControl.All_Brokers();
            this.SuspendLayout();
            // 
            // all_Brokers1
            // 
            this.all_Brokers1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.all_Brokers1.Location = new System.Drawing.Point(2, 22);
            this.all_Brokers1.Name = "all_Brokers1";
            this.all_Brokers1.Size = new System.Drawing.Size(796, 476);
            this.all_Brokers1.TabIndex = 13;
            // 
            // Form805
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add((System.Windows.Forms.Control)(this.all_Brokers1));
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "Form805";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "All Brokers";
            this.Load += new System.EventHandler(this.Form805_Load);
            this.Activated += new System.EventHandler(this.Form805_Activated);
            this.Controls.SetChildIndex((System.Windows.Forms.Control)(this.all_Brokers1), 0);
            this.ResumeLayout(false);

        }
    }
}
