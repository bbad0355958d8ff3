/*
 * Reuses Form001's dialog for the PIN. The constructor relabels it, and the Send override swaps
 * the request, so btnOK_Click still checks for an empty or mismatched entry first.
 */
using TALRANIA.ProtocolFraming.RemoteTrading;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Change of the trading PIN: Form001's window sending the old and new PIN instead.
    /// </summary>
    public class Form002 : Form001
    {
        public Form002()
        {
            Name = "Form002";
            Text = "Change PIN";
            lblOld.Text = "Old PIN";
            // Form001's mismatch message starts with this label, so it reads "New PIN and its
            // confirmation must be the same and not empty".
            lblNew.Text = "New PIN";
            lblConfirm.Text = "Confirm PIN";
            txtOld.MaxLength = txtNew.MaxLength = txtConfirm.MaxLength = 6;
        }

        protected override void Send()
        {
            RTChangePINDataRequest request = new RTChangePINDataRequest();
            request.UserId = Program.DSetTALRANIA.LoginData.UserId;
            request.OldPIN = txtOld.Text;
            request.NewPIN = txtNew.Text;
            // The flag is set before the frame goes out, so the server's reply finds it already
            // set.
            Program.isChangePIN = true;
            Program.RTradeComm.ClientSocket.SendDataRT(new RemoteTradingFraming().CreateFrame(request, 0));
        }
    }
}
