namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Smart order window for the portfolio (PortfolioArms): Form025's smart sell of the stocks
    /// the client holds, under its own number.
    /// </summary>
    public class Form024 : Form025
    {
        public Form024()
        {
            Name = "Form024";
            Text = "Smart Order Portfolio";
        }
    }
}
