/*
 * Declares an empty base class with no state or behavior.
 */
namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RemoteTradingCommonFraming
    {
        public RemoteTradingCommonFraming()
        {
        }
    }
}
