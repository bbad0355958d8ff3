using System;
using System.Windows.Forms;
using TALRANIA.ProtocolFraming.RemoteTrading;

namespace TALRANIA.Net
{
    /// <summary>
    /// Smart-order disclaimer. When FormMain asks for it because smart orders are enabled but not
    /// yet approved (StateShowDisclaimer), the user can agree, which sends the approval to the
    /// trading server; opened from the menu it is only shown.
    /// </summary>
    public partial class FormDisclaimerSmart : Form
    {
        public FormDisclaimerSmart()
        {
            InitializeComponent();
        }

        private void FormDisclaimerSmart_Load(object sender, EventArgs e)
        {
            chkAgree.Visible = btnAgree.Visible = Program.AppFrmMain.StateShowDisclaimer;
        }

        private void chkAgree_CheckedChanged(object sender, EventArgs e)
        {
            btnAgree.Enabled = chkAgree.Checked;
        }

        private void btnAgree_Click(object sender, EventArgs e)
        {
            RTArmApproveDataRequest request = new RTArmApproveDataRequest();
            request.UserId = Program.DSetTALRANIA.LoginData.UserId;
            request.ArmApprove = "1";
            Program.RTradeComm.ClientSocket.SendDataRT(new RemoteTradingFraming().CreateFrame(request, 0));
            Program.StatusArmApprove = 1;
            // The smart order menus read the user row, so the approval opens them at once.
            TALRANIA.Net.Data.S21DSet.RTUserRow user = Program.DSetTALRANIA.RTUser.FindByUserID(request.UserId);
            if (user != null)
                user.ArmApprove = "1";
            Program.AppFrmMain.StateShowDisclaimer = false;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
