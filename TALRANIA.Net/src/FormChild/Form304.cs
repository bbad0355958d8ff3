namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Every trade today in which one broker bought or sold.
    /// </summary>
    public class Form304 : IntradayForm<Intraday.TradeData>
    {
        public Form304() : base("Broker Transaction Detail", "TradeList", false, true, TALRANIA.Net.Properties.Settings.Default.TradeListIntraday_FileSetting)
        {
        }
    }
}
