using System;
using System.Windows.Forms;

namespace TALRANIA.Net
{
    /// <summary>
    /// About box: the product name and the version of this build.
    /// </summary>
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            lblVersion.Text = Application.ProductName + " " + Application.ProductVersion;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
