namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// One broker's trades today in one stock.
    /// </summary>
    public class Form305 : IntradayForm<Intraday.TradeData>
    {
        public Form305() : base("Broker Transaction by Stock", "TradeList", true, true, TALRANIA.Net.Properties.Settings.Default.TradeListIntraday_FileSetting)
        {
        }
    }
}
