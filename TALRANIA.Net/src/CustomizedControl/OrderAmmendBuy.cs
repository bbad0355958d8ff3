namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// The buy amend of the Amend Buy window (Form011).
    /// </summary>
    public class OrderAmmendBuy : OrderAmmendBuyMini
    {
    }
}
