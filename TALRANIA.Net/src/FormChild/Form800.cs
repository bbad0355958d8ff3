/*
 * Shows a fixed-size window titled Browser that holds one WebBrowser control filling the client
 * area, with script error dialogs suppressed, and records itself as Program.LastActiveForm
 * whenever it is activated.
 */
namespace TALRANIA.Net.FormChild
{
    using System.Windows.Forms;

    public class Form800 : Form
    {
        private System.ComponentModel.IContainer components = null;
        private WebBrowser webBrowser1;

        public Form800()
        {
            InitializeComponent();
        }

        private void Form800_Load(object sender, System.EventArgs e)
        {
        }
        private void Form800_Activated(object sender, System.EventArgs e)
        {
            // Each activation overwrites the shared field, so it holds whichever form of this kind
            // was focused most recently.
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
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Size = new System.Drawing.Size(792, 512);
            this.webBrowser1.TabIndex = 0;
            // 
            // Form800
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 512);
            this.Controls.Add((System.Windows.Forms.Control)(this.webBrowser1));
            this.MaximizeBox = false;
            this.Name = "Form800";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Browser";
            this.Load += new System.EventHandler(this.Form800_Load);
            this.Activated += new System.EventHandler(this.Form800_Activated);
            this.ResumeLayout(false);

        }
    }
}
