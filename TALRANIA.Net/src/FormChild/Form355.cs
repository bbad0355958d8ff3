using System.Globalization;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// The queue of orders at one price, found from an exchange order ID or from stock, side and
    /// price, through Intraday.WebConsole_GetOrderTrack; the totals show under the rows.
    /// </summary>
    public partial class Form355 : IntradayForm<Intraday.ListOrder>
    {
        public Form355() : base("Order Tracking", null, true, false, null)
        {
            InitializeComponent();
            cboSide.SelectedIndex = 0;
        }

        public override void RequestData()
        {
            if (txtMarketOrderID.Text == "" && cboStockID.Text == "")
            {
                MessageBox.Show("Please enter an IDX OrderID or select StockID", "Alert :", MessageBoxButtons.OK);
                return;
            }
            Intraday.OrderTrack track = Intraday.WebConsole_GetOrderTrack(txtMarketOrderID.Text, cboStockID.Text, cboSide.Text.Substring(0, 1), txtPrice.Text);
            if (track == null)
            {
                lblTotal.Text = "Request failed";
                return;
            }
            ShowResult(track.data == null ? new Intraday.ListOrder[0] : track.data.ToArray());
            lblTotal.Text = string.Format(CultureInfo.InvariantCulture, "{0} {1} @ {2:#,##0}   Orders: {3:#,##0}   Volume: {4:#,##0}   Value: {5:#,##0}",
                track.stockID, track.side, track.price, track.cumOrds, track.cumVol, track.cumVal);
        }
    }
}
