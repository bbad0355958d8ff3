using System;
using System.Windows.Forms;
using TALRANIA.Net.Properties;

namespace TALRANIA.Net
{
    /// <summary>
    /// The window of the 'setting' start argument: edits and saves the server list that
    /// makeSureServers reads, its ports, and the SSL and UDP flags of the sockets.
    /// </summary>
    public partial class FormSetting : Form
    {
        public FormSetting()
        {
            InitializeComponent();
            txtServers.Text = Settings.Default.ServerDomains;
            txtPorts.Text = Settings.Default.ServerDomainPorts;
            chkUseSSL.Checked = Settings.Default.UseSSL;
            chkUseUdp.Checked = Settings.Default.UseUdp;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string[] servers = txtServers.Text.Split(';');
            string[] ports = txtPorts.Text.Split(';');
            int port;
            if (servers.Length != ports.Length || Array.Exists(ports, p => !int.TryParse(p, out port)))
            {
                MessageBox.Show("Give one numeric port for each server, both lists separated by ';'.");
                return;
            }
            Settings.Default.ServerDomains = txtServers.Text;
            Settings.Default.ServerDomainPorts = txtPorts.Text;
            Settings.Default.UseSSL = chkUseSSL.Checked;
            Settings.Default.UseUdp = chkUseUdp.Checked;
            Settings.Default.Save();
            Close();
        }
    }
}
