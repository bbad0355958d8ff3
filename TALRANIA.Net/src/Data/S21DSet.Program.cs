/*
 * Sends a remote-trading connection check carrying the logged-in user id and terminal id.
 */
namespace TALRANIA.Net.Data
{
    public partial class S21DSet
    {
        public void SendRTCheckConnectData()
        {
            Program.RTradeComm.RequestCheckConnectStatus(LoginData.UserId, LoginData.TerminalId);
        }
    }
}
