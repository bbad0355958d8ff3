namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// One broker's net buy and sell in every stock today (Form300's request, net layout).
    /// </summary>
    public class Form352 : IntradayForm<Intraday.TradeSummary>
    {
        public Form352() : base("Net Buy Sell", "TradeSummaryByStock", false, true, TALRANIA.Net.Properties.Settings.Default.NetBuySellIntraday_FileSetting)
        {
        }
    }
}
