/*
 * Handles the main form's portfolio, cash-withdraw and research actions. RequestPotentialRatio
 * checks the client ID and connection, then frames a potential-ratio request and sends it on the
 * remote trading socket. Menu handlers route through MenuItemClick and check the PIN login state.
 * The research item opens a report address built from the stored login, the current epoch seconds
 * and a URL-safe Base64 token of both.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Net.Sockets;
using TALRANIA.Net.Communication;
using TALRANIA.Net.Data;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.StringTicker;
using System.Diagnostics;
using System.Data.SqlTypes;
using TALRANIA.SecureMultiSocket;
using System.Text;
using TALRANIA.Net.NonExecutableUpdate;

namespace TALRANIA.Net
{
    public partial class FormMain : Form
    {
         public void RequestPotentialRatio(string ClientID, string WithdrawCash)
         {      
            if (string.IsNullOrEmpty(ClientID))
            {
                MessageBox.Show("ClientID cannot be Empty");
                return;
            }
            // Connection state is read from AllComm, while the frame below is sent on RTradeComm's
            // socket.
            if (!Program.AllComm.Connected)
            {
                MessageBox.Show("You are disconnected from the server");
                return;
            }

            TALRANIA.ProtocolFraming.RemoteTrading.RTPotentialRatioRequest request = new TALRANIA.ProtocolFraming.RemoteTrading.RTPotentialRatioRequest();
            request.ClientID = ClientID;
            request.Withdraw = WithdrawCash;
            request.Liquidity = "0";  //Normal

            RemoteTradingFraming framing = new RemoteTradingFraming();
            Program.RTradeComm.ClientSocket.SendDataRT(framing.CreateFrame(request, 0));
         }
         private void tsButton_Portfolio_Click(object sender, EventArgs e)
         {
             MenuItemClick(sender, e);

             // The portfolio view opens first, and the PIN login prompt follows only when PIN
             // login is not done; cash withdraw instead refuses outright.
             if(Program.PINState != Program.ePINState.eStLogin)
             {
                mnuitemLogin_Click(sender, e);
             }
         }
         private void mnuitem_CashWithdraw_Click(object sender, EventArgs e)
         {
             if (Program.PINState != Program.ePINState.eStLogin)
             {
                 MessageBox.Show("Please login PIN to show Withdraw Cash");
                 return;
             }
        
             MenuItemClick(sender, e);
         }
        
        private void mnuItem_Research_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(GetUrl());
        }

        private string GetUrl()
        {
         string time = ConvertToTimestamp().ToString();
         string userID = Program.DSetTALRANIA.LoginData.UserId;
         string passWD = Program.DSetTALRANIA.LoginData.Password;
         // The token joins user ID, timestamp, a literal 0 and password with colons before
         // encoding.
         string hashCode = UrlSafeBase64Encode(userID + ":" + time + ":0:" + passWD);
         return "https://webreport.itrade.example/TradePorto/loginolt.aspx?uid=" + userID + "&ep=" + time + "&dg=" + hashCode;
        }

        private string UrlSafeBase64Encode(string plainText)
        {
            // Padding is trimmed after swapping '+' and '/', so "a" encodes to "YQ==" and is
            // returned as "YQ".
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(plainText)).Replace('+', '-').Replace('/', '_').TrimEnd('=');
        }

        private long ConvertToTimestamp()
       {
           // Subtracts the epoch from local time with no UTC conversion, so a local clock at
           // 1970-01-01 00:01:00 yields 60.
           return (long)(DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds;
       }
      
        #region All Control
        
        #region Dispose Dispose Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is released here before the base form
            // cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion
    }      
    
}//End of NameSpace
