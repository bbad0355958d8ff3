namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// The sell amend of the Amend Sell window (Form012).
    /// </summary>
    public class OrderAmmendSell : OrderAmmendSellMini
    {
    }
}
