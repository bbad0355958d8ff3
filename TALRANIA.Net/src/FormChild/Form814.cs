using System;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// The client accounts the user may trade for, with their category, nationality, office and
    /// the staff in charge, as the server sent them at log-on.
    /// </summary>
    public partial class Form814 : Form
    {
        public Form814()
        {
            InitializeComponent();
        }

        private void Form814_Load(object sender, EventArgs e)
        {
            grdClient.DataSource = Program.DSetTALRANIA.Client;
        }

        private void Form814_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }
    }
}
