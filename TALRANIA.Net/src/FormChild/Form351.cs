namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// One stock's traded buy and sell volume at each price today.
    /// </summary>
    public class Form351 : IntradayForm<Intraday.TotalTradeAtPrice>
    {
        public Form351() : base("Volume by Price", "TotalTradeAtPrice", true, false, TALRANIA.Net.Properties.Settings.Default.TotalVolumeByPrice_FileSetting)
        {
        }
    }
}
