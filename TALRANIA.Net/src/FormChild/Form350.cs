namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Every trade today in one stock.
    /// </summary>
    public class Form350 : IntradayForm<Intraday.TradeData>
    {
        public Form350() : base("Trade List", "TradeList", true, false, TALRANIA.Net.Properties.Settings.Default.TradeListIntraday_FileSetting)
        {
        }
    }
}
