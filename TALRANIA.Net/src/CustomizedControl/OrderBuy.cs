namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// The buy entry of the Order Entry Buy window, with its own client box.
    /// </summary>
    public class OrderBuy : OrderBuyMini
    {
        public void DestroyEvents()
        {
            ClosedOrderBuyEventHandler();
        }
    }
}
