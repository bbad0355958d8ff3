using System;
using System.Windows.Forms;

namespace TALRANIA.Net
{
    /// <summary>
    /// Modeless "connecting" window shown while Program.Main waits for the market connection;
    /// Cancel sets Canceled, which Main polls to give up and leave.
    /// </summary>
    public partial class FormSplash : Form
    {
        public bool Canceled = false;

        public FormSplash()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Canceled = true;
        }
    }
}
