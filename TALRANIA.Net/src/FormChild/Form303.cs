namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Every broker's net buy and sell in one stock today.
    /// </summary>
    public class Form303 : IntradayForm<Intraday.TradeSummary>
    {
        public Form303() : base("Net Buy Sell Stock", "TradeSummaryByStock", true, false, TALRANIA.Net.Properties.Settings.Default.NetBuySellIntraday_FileSetting)
        {
        }
    }
}
