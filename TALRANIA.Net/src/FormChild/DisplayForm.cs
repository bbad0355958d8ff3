namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Form numbers of the order windows Form000 opens: quick order, buy and sell.
    /// </summary>
    public enum DisplayForm
    {
        OrderBuySell = 8,
        OrderBuy = 9,
        OrderSell = 10
    }
}
