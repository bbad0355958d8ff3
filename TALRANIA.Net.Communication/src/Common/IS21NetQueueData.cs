using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.IqpFraming;

namespace TALRANIA.Net.Common
{
    /// <summary>
    /// The queue the communication classes hand their parsed frames to: the IQP queues plus the
    /// RT, MI and RTBO commands and the market session text.
    /// </summary>
    public interface IS21NetQueueData : IQueueIqpData
    {
        void PushCommand(IFramingData data);
        void SetMarketSession(string session);
    }
}
