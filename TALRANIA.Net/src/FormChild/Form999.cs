using System;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// A message from the server; FormMain puts the text in lblMessage.
    /// </summary>
    public partial class Form999 : Form
    {
        public Form999()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
