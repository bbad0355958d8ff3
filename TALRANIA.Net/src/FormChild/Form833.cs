/*
 * Shows the per-board market summary rows through the base grid. It then builds matching Summary
 * and Quote lists from the held quotes that have a positive open and last price, and binds what
 * PriceMovement.getCondition returns to gridMovement.
 */
using System.Collections.Generic;
using System.Data;
using TALRANIA.Net.Controller;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Today's frequency, volume and value per board, and under it the stocks whose last price has
    /// fallen more than 2% below their open (Controller/PriceMovement over the quotes held).
    /// </summary>
    public partial class Form833 : IntradayForm<Intraday.MarketSummary>
    {
        public Form833() : base("Market Summary", "MarketSummary", false, false, null)
        {
            InitializeComponent();
        }

        protected override void ShowResult(Intraday.MarketSummary[] rows)
        {
            base.ShowResult(rows);
            List<Summary> summary = new List<Summary>();
            List<TALRANIA.Net.Data.Quote> quotes = new List<TALRANIA.Net.Data.Quote>();
            // The filter also drops rows where either column is null, so the double casts of
            // OpenPrice and LastTradedPrice below never meet DBNull.
            foreach (DataRow r in Program.DSetTALRANIA.Quote.Select("OpenPrice > 0 AND LastTradedPrice > 0"))
            {
                // High and low prices go through Price, which gives 0 when the column is null.
                summary.Add(new Summary { CommodityCode = (string)r["Code"], CommodityName = r["Name"].ToString(), Board = "RG", OpenPrice = (double)r["OpenPrice"], HighPrice = Price(r, "HighTradedPrice"), LowPrice = Price(r, "LowTradePrice") });
                quotes.Add(new TALRANIA.Net.Data.Quote { CommodityCode = (string)r["Code"], Board = "RG", Last = (double)r["LastTradedPrice"] });
            }
            gridMovement.DataSource = new PriceMovement().getCondition(summary, quotes);
        }

        private static double Price(DataRow r, string column)
        {
            return r.IsNull(column) ? 0 : (double)r[column];
        }
    }
}
