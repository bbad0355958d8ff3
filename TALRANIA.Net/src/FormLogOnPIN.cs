using System;
using System.Windows.Forms;
using TALRANIA.Net.Data;

namespace TALRANIA.Net
{
    /// <summary>
    /// PIN log-on. OK sends the PIN through FormMain.RequestLoginPIN. The accepted reply for this
    /// user closes the form (FormMain.LogPinSucess moves the PIN state to log-in); a denied reply
    /// shows its reason and leaves the state as it was.
    /// </summary>
    public partial class FormLogOnPIN : Form
    {
        public FormLogOnPIN()
        {
            InitializeComponent();
        }

        private void FormLogOnPIN_Load(object sender, EventArgs e)
        {
            Program.DSetTALRANIA.OnLogPinAccepted += DSetTALRANIA_OnLogPinAccepted;
            Program.DSetTALRANIA.OnLogPinDenied += DSetTALRANIA_OnLogPinDenied;
        }

        private void FormLogOnPIN_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.DSetTALRANIA.OnLogPinAccepted -= DSetTALRANIA_OnLogPinAccepted;
            Program.DSetTALRANIA.OnLogPinDenied -= DSetTALRANIA_OnLogPinDenied;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            lblStatus.Text = "";
            Program.AppFrmMain.RequestLoginPIN(txtPIN.Text);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DSetTALRANIA_OnLogPinAccepted(object sender, RTLogOnPinEventArgs e)
        {
            if (Program.DSetTALRANIA.LoginData.UserId.ToUpper() != e.Data.UserId.ToUpper())
                return;
            Program.IsPINLogonCheck(true);
            Close();
        }

        private void DSetTALRANIA_OnLogPinDenied(object sender, RTLogOnPinDeniedEventArgs e)
        {
            if (Program.DSetTALRANIA.LoginData.UserId.ToUpper() != e.Data.UserId.ToUpper())
                return;
            txtPIN.Clear();
            lblStatus.Text = e.Data.Reason;
        }
    }
}
