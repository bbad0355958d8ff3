/*
 * Shows one All_Brokers control filling an 800x500 window titled as the top 20 active brokers. On
 * load it asks the control to sort by "Freq", and each activation records this form as
 * Program.LastActiveForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TALRANIA.Net.CustomizedControl;

namespace TALRANIA.Net.FormChild
{
    public class Form327 : Form
    {
        private IContainer components;
        private All_Brokers all_Brokers1;

        public Form327()
        {
            InitializeComponent();
        }

        private void Form327_Load(object sender, EventArgs e)
        {
            // The window is titled as the most active brokers, but the sort key passed to the
            // control is "Freq". The sort runs once, on Load.
            all_Brokers1.Sort("Freq");
        }

        private void Form327_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            all_Brokers1 = new All_Brokers();
            SuspendLayout();

            all_Brokers1.Dock = DockStyle.Fill;
            all_Brokers1.Location = new Point(2, 21);
            all_Brokers1.Name = "all_Brokers1";
            all_Brokers1.Size = new Size(796, 477);
            all_Brokers1.TabIndex = 13;

            AutoScaleDimensions = new SizeF(6F, 13F);
            ClientSize = new Size(800, 500);
            Controls.Add(all_Brokers1);
            MinimumSize = new Size(100, 93);
            Name = "Form327";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Top 20 Active Broker";
            Load += new EventHandler(Form327_Load);
            Activated += new EventHandler(Form327_Activated);
            Controls.SetChildIndex(all_Brokers1, 0);
            ResumeLayout(false);
        }

    }
}
