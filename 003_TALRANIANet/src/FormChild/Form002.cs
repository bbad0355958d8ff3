using System;
using System.Windows.Forms;
using TALRANIA.ProtocolFraming.RemoteTrading;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Change of the trading PIN: sends the old and new PIN to the trading server.
    /// </summary>
    public partial class Form002 : Form
    {
        public Form002()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtNew.Text == "" || txtNew.Text != txtConfirm.Text)
            {
                MessageBox.Show("The new PIN and its confirmation must be the same and not empty");
                return;
            }
            RTChangePINDataRequest request = new RTChangePINDataRequest();
            request.UserId = Program.DSetTALRANIA.LoginData.UserId;
            request.OldPIN = txtOld.Text;
            request.NewPIN = txtNew.Text;
            // The server's answer comes back as a message, which FormMain shows only while this
            // flag is set.
            Program.isChangePIN = true;
            Program.RTradeComm.ClientSocket.SendDataRT(new RemoteTradingFraming().CreateFrame(request, 0));
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
