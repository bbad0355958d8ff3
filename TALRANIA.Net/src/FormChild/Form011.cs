namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Amend Buy: Form012 on the buy side.
    /// </summary>
    public class Form011 : Form012
    {
        public Form011()
            : base(new CustomizedControl.OrderAmmendBuy(), 11, "Order Amend Buy")
        {
        }
    }
}
