/*
 * Shows a quote grid with one row for each sector in Program.ListSector. It applies the
 * IndexView.gxl layout when that file exists and starts the quote subscription once the list is
 * filled. It calls DestroyEvents on close and records itself as the last active form whenever
 * activated.
 */
using System;
using System.IO;
using System.Windows.Forms;

using TALRANIA.Net.Data;

namespace TALRANIA.Net.FormChild
{
    public partial class Form801 : FormChild
    {
        public Form801()
        {
            InitializeComponent();
        }

        private void frm801_Load(object sender, EventArgs e)
        {
            string FileName = Program.LayoutsPath + "IndexView.gxl";

            // When the layout file is missing, QuoteLayout is simply left unset.
            if (File.Exists(FileName))
            {
                quote1.QuoteLayout = FileName;
            }

            foreach (string Sector in Program.ListSector)
            {
                quote1.ListData.Add(Sector);
            }
            quote1.subscribe_data_quote();
        }

        private void frm801_FormClosed(object sender, FormClosedEventArgs e)
        {
            quote1.DestroyEvents();
        }

        private void frm801_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }
    }
}
