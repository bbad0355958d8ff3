using System;
using System.Windows.Forms;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Base of the new-order, smart-order and withdraw controls. It holds the PIN typed in the
    /// host and, when a send needs a PIN log-in first, requests it and sends again once accepted.
    /// </summary>
    public class OrderPinControl : UserControl
    {
        private string strPinNumber = "";
        private bool bolSavePIN;
        private bool LoginPin;
        // The smart orders go out without waiting for the portfolio.
        protected bool needPortfolio = true;

        /// <summary>
        /// Raised when a send waits for the PIN, so the host can focus its PIN box.
        /// </summary>
        public event EventHandler<EventArgs> OnPINCheck;

        public string txtPinInput
        {
            get { return strPinNumber; }
            set { strPinNumber = value; }
        }

        public bool BolSavePIN
        {
            get { return bolSavePIN; }
            set { bolSavePIN = value; }
        }

        protected void AttachPinEvents()
        {
            Program.DSetTALRANIA.OnLogPinAccepted += DSetTALRANIA_OnLogPinAccepted;
            Program.DSetTALRANIA.OnLogPinDenied += DSetTALRANIA_OnLogPinDenied;
        }

        protected void DetachPinEvents()
        {
            Program.DSetTALRANIA.OnLogPinAccepted -= DSetTALRANIA_OnLogPinAccepted;
            Program.DSetTALRANIA.OnLogPinDenied -= DSetTALRANIA_OnLogPinDenied;
        }

        /// <summary>
        /// False, with the reason said, while the connection or the portfolio is missing. Without
        /// a PIN log-in it raises OnPINCheck, requests the PIN and is false; the accepted reply
        /// then calls Resend.
        /// </summary>
        protected bool CanSend()
        {
            string why = Program._boolConnectionLost ? "Connection Lost, Please wait after Connection established to send order"
                : needPortfolio && !Program._CPorfolioLoaded ? "Porfolio data not loaded, Please wait..."
                : null;
            if (why != null)
            {
                Say(why);
                return false;
            }
            if (Program.PINState == Program.ePINState.eStLogin)
                return true;
            if (OnPINCheck != null)
                OnPINCheck(this, EventArgs.Empty);
            if (Program.AppFrmMain.RequestLoginPIN(strPinNumber))
                LoginPin = true;
            return false;
        }

        protected virtual void Resend()
        {
        }

        protected virtual void Say(string message)
        {
        }

        /// <summary>
        /// Only answers for the logged-in user to a request made here count, once.
        /// </summary>
        private void DSetTALRANIA_OnLogPinDenied(object sender, RTLogOnPinDeniedEventArgs e)
        {
            if (Program.DSetTALRANIA.LoginData.UserId.ToUpper() == e.Data.UserId.ToUpper() && LoginPin)
            {
                LoginPin = false;
                Say(e.Data.Reason);
            }
        }

        private void DSetTALRANIA_OnLogPinAccepted(object sender, RTLogOnPinEventArgs e)
        {
            if (Program.DSetTALRANIA.LoginData.UserId.ToUpper() == e.Data.UserId.ToUpper() && LoginPin)
            {
                LoginPin = false;
                Resend();
            }
        }
    }
}
