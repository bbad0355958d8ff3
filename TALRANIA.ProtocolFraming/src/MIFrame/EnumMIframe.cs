/*
 * Lists the MI frame types. No member sets a value, so they are numbered from zero in declaration
 * order, from Connected 0 to OwnOrderBook 35.
 */
namespace TALRANIA.ProtocolFraming.MIFrame
{
    /// <summary>
    /// Specifies the MIFraming frame types
    /// </summary>
    public enum EnumMIframe : int
    {
        Connected,
        Disconnected,
        IsMIConnected,
        OrderList,
        NegDealList,
        TradeList,
        SecurityAttribute,
        StockView,
        OrderChanged,
        Message,
        AllOrderList,
        AllTradeList,
        AllNegDealList,
        /// <summary>
        /// The Subscribe members for OrderList, TradeList and NegDealList match the Unsubscribe
        /// members three places later, so SubscribeOrderList 13 pairs with UnsubscribeOrderList 16.
        /// </summary>
        SubscribeOrderList,
        SubscribeTradeList,
        SubscribeNegDealList,
        UnsubscribeOrderList,
        UnsubscribeTradeList,
        UnsubscribeNegDealList,
        SubscribeStockView,
        UnsubscribeStockView,
        CheckConnect,
        UserLogOn,
        AllSecAttribute,
        AddSecAttribute,
        DeleteSecAttribute,
        DeleteAllSecAttribute,
        OrderBook,
        SubscribeLimit,
        IncrementClientSubscribe,
        AutoConnect,
        MarketData,
        TotalTransaction,
        DetailTransaction,
        ProgramVersion,
        OwnOrderBook,
    };
}
