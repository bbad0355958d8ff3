/*
 * Child form that sets type 2 and a file name read from application settings, then defers to the
 * shared top-20 loader, and records itself as the last active form on each activation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
    public class Form312 : BaseFormTop20
    {
        private System.ComponentModel.IContainer components = null;

        public Form312()
        {
            this.InitializeComponent();
            this.Name = "Form312";
        }

        protected override void loadFormTop20()
        {
            // Both fields are assigned before the base loader is called, so they already hold this
            // form's values when it runs.
            lastType = 2;
            gxlFileName = Properties.Settings.Default.Form312Top20ValRG_Stock;
            base.loadFormTop20();
        }

        private void Form312_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        #region Free
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Declared with new, so the constructor's call runs this version rather than the base
        /// class's.
        /// </summary>
        new private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // Form312
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.ClientSize = new System.Drawing.Size(734, 443);
            this.Name = "Form312";
            this.Activated += new System.EventHandler(this.Form312_Activated);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }

}
