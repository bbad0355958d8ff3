namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// The sell entry of the Order Entry Sell window, with its own client box.
    /// </summary>
    public class OrderSell : OrderSellMini
    {
        public void DestroyEvents()
        {
            ClosedOrderSellEventHandler();
        }
    }
}
