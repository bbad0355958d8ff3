/*
 * Shows one client's cash and stock rows from the shared dataset. On load it restores saved grid
 * layouts, binds both grids to the dataset tables, subscribes to the all-client event, fills the
 * client combo and asks the server for clients, cash and stock. Each arrival of client data
 * refills the combo. Choosing a client filters both grids to that ClientID.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// One client's cash position and stock holdings. Refresh asks the server again for the user's
    /// clients, their cash and their stock; the grids show the rows of the client picked.
    /// </summary>
    public partial class Form101 : Form
    {
        public Form101()
        {
            InitializeComponent();
        }

        private void Form101_Load(object sender, EventArgs e)
        {
            LoadLayout(grdCash, Properties.Settings.Default.ClientPosition_FileSetting);
            LoadLayout(grdStock, Properties.Settings.Default.ClientStock_FileSetting);
            grdCash.DataSource = Program.DSetTALRANIA.Client_Cash;
            grdStock.DataSource = Program.DSetTALRANIA.Client_Stock;
            // The subscription is made before RequestData so that the reply refills the combo.
            // FormClosed removes it, because otherwise the dataset would keep referencing and
            // calling this closed form.
            Program.DSetTALRANIA.OnAllClientLastData += DSet_OnAllClientLastData;
            FillClients();
            RequestData();
        }

        private static void LoadLayout(GridEX grid, string file)
        {
            // A missing layout file is skipped, and the grid keeps its designer layout.
            if (File.Exists(Program.LayoutsPath + file))
            {
                using (FileStream fs = new FileStream(Program.LayoutsPath + file, FileMode.Open))
                {
                    grid.LoadLayoutFile(fs);
                }
            }
        }

        private void Form101_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        private void Form101_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.DSetTALRANIA.OnAllClientLastData -= DSet_OnAllClientLastData;
        }

        private void DSet_OnAllClientLastData(object sender, EventArgs e)
        {
            FillClients();
        }

        private void FillClients()
        {
            // The typed client is kept across the refill. If it ends empty and clients exist, the
            // first one (lowest ClientID) is selected, which raises SelectedIndexChanged and
            // filters the grids.
            string current = cboClientID.Text;
            cboClientID.Items.Clear();
            // An empty filter selects every row, sorted by ClientID.
            foreach (S21DSet.ClientRow r in Program.DSetTALRANIA.Client.Select("", "ClientID ASC"))
            {
                cboClientID.Items.Add(r.ClientID);
            }
            cboClientID.Text = current;
            if (cboClientID.Text == "" && cboClientID.Items.Count > 0)
            {
                cboClientID.SelectedIndex = 0;
            }
        }

        private void RequestData()
        {
            string user = Program.DSetTALRANIA.LoginData.UserId;
            Program.RTradeComm.RequestAllClient(user);
            Program.RTradeComm.RequestClientCash(user);
            Program.RTradeComm.RequestClientStock(user);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RequestData();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            new Print().printPortfolio(cboClientID.Text);
        }

        private void cboClientID_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (GridEX grid in new GridEX[] { grdCash, grdStock })
            {
                // The same condition goes on both grids, so cash and stock always show the same
                // client.
                grid.RootTable.ApplyFilter(new GridEXFilterCondition(grid.RootTable.Columns["ClientID"], ConditionOperator.Equal, cboClientID.Text));
            }
        }
    }
}
