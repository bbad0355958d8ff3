/*
 * Keeps a sell order to stocks the chosen client holds with a positive balance. Choosing a client
 * refills the stock list from that client's Client_Stock rows, and the order check runs the same
 * query for the one stock before comparing shares.
 */
using System;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// OrderSellArms for stocks the chosen client holds: the stock list is the client's
    /// portfolio, and the lots may not exceed the balance held.
    /// </summary>
    public class OrderSellPortfolio : OrderSellArms
    {
        public OrderSellPortfolio()
        {
            botName = "SmartSell@Portfolio";
            cboClientID.SelectedIndexChanged += new EventHandler(cboClientID_SelectedIndexChanged);
        }

        protected override void FillStocks()
        {
            cboStockIDS.Items.Clear();
            foreach (S21DSet.Client_StockRow row in Holdings(cboClientID.Text, null))
                cboStockIDS.Items.Add(row.StockID);
        }

        protected override string CheckOrder(string clientId, string stockId, double lot)
        {
            S21DSet.Client_StockRow[] held = Holdings(clientId, stockId);
            if (held.Length == 0)
                return stockId + " is not in the portfolio";
            // Lots become shares before the comparison: 5 lots at a lot size of 100 give 500
            // shares, which is refused against a balance of 400.
            return lot * Program.GetStockLotSize(stockId) > held[0].Balance ? "Lot exceeds the balance held" : null;
        }

        private static S21DSet.Client_StockRow[] Holdings(string clientId, string stockId)
        {
            // Apostrophes are doubled so each id stays inside its filter literal; a null stockId
            // drops the stock condition.
            return (S21DSet.Client_StockRow[])Program.DSetTALRANIA.Client_Stock.Select("ClientID = '" + clientId.Replace("'", "''") + "' and Balance > 0"
                + (stockId == null ? "" : " and StockID = '" + stockId.Replace("'", "''") + "'"));
        }

        private void cboClientID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!DesignMode)
                FillStocks();
        }
    }
}
