/*
 * Collects a user id and password, sends a remote-trading log-on and then a market-information
 * log-on for the same user, and waits for the shared data object to raise an accepted or denied
 * event. The form subscribes to both events when it is built and unsubscribes when it is disposed.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using TALRANIA.Net.Data;
using TALRANIA.ProtocolFraming.MIFrame;
using TALRANIA.ProtocolFraming.RemoteTrading;

namespace TALRANIA.Net
{
    /// <summary>
    /// Log-on window of the eStLogin state: sends the RT and MI log-on the way FormMain.Relogin
    /// does; the accepted reply moves Program.ProgramState to eStRun, a denied one shows its
    /// reason, and closing the window stops the program.
    /// </summary>
    public partial class FormLogOn : Form
    {
        public FormLogOn()
        {
            InitializeComponent();
            // These events belong to an object that lives for the whole program, so the Disposed
            // handler must remove them or a disposed form would keep receiving replies.
            Program.DSetTALRANIA.OnLoginData += DSetTALRANIA_OnLoginData;
            Program.DSetTALRANIA.OnLoginDenied += DSetTALRANIA_OnLoginDenied;
            Disposed += delegate
            {
                Program.DSetTALRANIA.OnLoginData -= DSetTALRANIA_OnLoginData;
                Program.DSetTALRANIA.OnLoginDenied -= DSetTALRANIA_OnLoginDenied;
            };
        }

        private void btnLogOn_Click(object sender, EventArgs e)
        {
            // Only the user id is trimmed, so a password made only of spaces passes this check.
            if (txtUserId.Text.Trim() == "" || txtPassword.Text == "")
            {
                lblStatus.Text = "Please fill in the user id and the password.";
                return;
            }
            RTLogOnData msgData = new RTLogOnData();
            msgData.UserId = txtUserId.Text.Trim();
            msgData.Password = txtPassword.Text;
            msgData.TerminalId = Program.MyIPAddress;
            msgData.TradingChannel = "1";
            msgData.Version = Application.ProductVersion;
            // LoginData is set before sending, so it is already in place when a reply arrives;
            // FormLogOnPIN later compares reply user ids against it.
            Program.DSetTALRANIA.LoginData = msgData;
            // The button stays disabled until a denied reply re-enables it.
            btnLogOn.Enabled = false;
            lblStatus.Text = "Logging on...";
            Program.RTradeComm.ClientSocket.SendDataRT(new RemoteTradingFraming().CreateFrame(msgData));

            Thread.Sleep(100);
            MIDataLogOn msgDataMI = new MIDataLogOn();
            // The MI log-on reuses the trimmed user id and terminal id from the RT message.
            msgDataMI.UserId = msgData.UserId;
            msgDataMI.TerminalId = msgData.TerminalId;
            Program.MInfoComm.ClientSocket.SendDataMI(new MIFraming().CreateFrame(msgDataMI, 0));
        }

        private void DSetTALRANIA_OnLoginData(object sender, RTLogOnEventArgs e)
        {
            Program.ProgramState = Program.eProgramState.eStRun;
        }

        private void DSetTALRANIA_OnLoginDenied(object sender, RTLogOnDeniedEventArgs e)
        {
            lblStatus.Text = e.Data.Reason;
            btnLogOn.Enabled = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormLogOn_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If an accepted reply already moved the state to eStRun, closing the window does not
            // stop the program.
            if (Program.ProgramState == Program.eProgramState.eStLogin)
            {
                Program.ProgramState = Program.eProgramState.eStStop;
            }
        }
    }
}
