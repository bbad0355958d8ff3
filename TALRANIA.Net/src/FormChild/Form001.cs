using System;
using System.Windows.Forms;
using TALRANIA.ProtocolFraming.RemoteTrading;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Change of the log-on password: sends the old and new password to the trading server.
    /// </summary>
    public partial class Form001 : Form
    {
        public Form001()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtNew.Text == "" || txtNew.Text != txtConfirm.Text)
            {
                MessageBox.Show(lblNew.Text + " and its confirmation must be the same and not empty");
                return;
            }
            Send();
            Close();
        }

        /// <summary>
        /// The server's answer comes back as a message, which FormMain shows only while the flag
        /// of the change is set.
        /// </summary>
        protected virtual void Send()
        {
            RTChangePasswordDataRequest request = new RTChangePasswordDataRequest();
            request.UserId = Program.DSetTALRANIA.LoginData.UserId;
            request.OldPassword = txtOld.Text;
            request.NewPassword = txtNew.Text;
            Program.isChangePass = true;
            Program.RTradeComm.ClientSocket.SendDataRT(new RemoteTradingFraming().CreateFrame(request, 0));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
