using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
    public class Form311 : BaseFormTop20
    {
        private System.ComponentModel.IContainer components = null;

        public Form311()
        {
            this.InitializeComponent();
            this.Name = "Form311";
        }

        protected override void loadFormTop20()
        {
            // Both fields are set before the base call so the shared loader sees this window's
            // type 1 and its own saved layout file.
            lastType = 1;
            gxlFileName = Properties.Settings.Default.Form311Top20VolRG_Stock;
            base.loadFormTop20();
        }

        private void Form311_Load(object sender, EventArgs e)
        {
        }

        private void Form311_Activated(object sender, EventArgs e)
        {
            // Each activation makes this window the program's most recently active one.
            Program.LastActiveForm = this;
        }

        #region Free
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it exists and disposing is true. Base cleanup then
            // always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        new private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // Form311
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.ClientSize = new System.Drawing.Size(734, 443);
            this.Name = "Form311";
            this.Load += new System.EventHandler(this.Form311_Load);
            this.Activated += new System.EventHandler(this.Form311_Activated);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }

}
