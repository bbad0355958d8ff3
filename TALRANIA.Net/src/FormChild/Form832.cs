namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// The market's open orders of one stock, side and price (0 = every price), in queue order, as
    /// Form306 asks for them.
    /// </summary>
    public partial class Form832 : IntradayForm<Intraday.MarketOrder>
    {
        public Form832() : base("Order Detail", "OrderListByPage", true, false, null)
        {
            InitializeComponent();
            cboSide.SelectedIndex = 0;
        }

        protected override string Payload()
        {
            double price;
            double.TryParse(txtPrice.Text, out price);
            return "{\"stockId\": \"" + cboStockID.Text + "\",\"board\": \"RG\",\"orderVerb\": \"" + cboSide.Text.Substring(0, 1)
                + "\",\"offset\": \"0\",\"limit\": \"200\",\"price\": \"" + price.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\"}";
        }
    }
}
