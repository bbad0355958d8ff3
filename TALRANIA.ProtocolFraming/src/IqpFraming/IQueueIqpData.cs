/*
 * Declares a push method and a process method for each of five IQPlus data kinds: quote, trade,
 * order, top 20 and best quote order book.
 */
namespace TALRANIA.ProtocolFraming.IqpFraming
{
    /// <summary>
    /// Contract for queueing and processing the different IQPlus data types
    /// </summary>
    public interface IQueueIqpData
    {
        void PushQueueQuote(IFramingData quoteData);
        void PushQueueTrade(IFramingData tradeData);
        void PushQueueOrder(IFramingData orderData);
        void PushQueueTop20(IFramingData top20Data);
        void PushQueueBestQuoteOrderBook(IFramingData bestQuoteOrderBook);
        /// <summary>
        /// The process methods take no arguments and return nothing, so any state they act on lives
        /// in the implementing object.
        /// </summary>
        void ProcessQueueQuote();
        void ProcessQueueTrade();
        void ProcessQueueOrder();
        void ProcessQueueTop20();
        void ProcessQueueBestQuoteOrderBook();
    }
}
