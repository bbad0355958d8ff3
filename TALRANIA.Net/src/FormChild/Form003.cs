using System;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Forgot PIN: the broker's web page for it, in a browser.
    /// </summary>
    public partial class Form003 : Form
    {
        public Form003()
        {
            InitializeComponent();
        }

        private void Form003_Load(object sender, EventArgs e)
        {
            webBrowser1.Navigate(Program.CALDANOWebUrlLink.GetUrlByKeyID(Program.CALDANOWebUrlLink.forgot_pin));
        }
    }
}
