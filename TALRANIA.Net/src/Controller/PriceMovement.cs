/*
 * Finds commodities whose latest quote has fallen more than two percent below the session open and
 * builds display rows for them, with at most one row per summary entry.
 */
using System.Collections.Generic;
using System.Linq;
using TALRANIA.Net.Data;
using System.Windows.Forms;

namespace TALRANIA.Net.Controller
{
    public class PriceMovement
    {
        public List<PriceMovementHighlow> getCondition(List<Summary> summary, List<Quote> quote)
        {
            List<PriceMovementHighlow> lstData = new List<PriceMovementHighlow>();
            foreach (Summary data in summary)
            {
                // For example, an open of 100 gives a threshold of 98, so a last of 97.5
                // qualifies; only the first matching quote on the same board is used.
                Quote isCurrentQuote = quote.FirstOrDefault(q => q.CommodityCode == data.CommodityCode && q.Last < (data.OpenPrice * 0.98) && data.Board == q.Board );
                if (isCurrentQuote != null)
                {
                    lstData.Add(new PriceMovementHighlow(data.CommodityCode, data.Board, data.CommodityName, data.OpenPrice.ToString(), data.HighPrice.ToString(), data.LowPrice.ToString(), isCurrentQuote.Last.ToString(), (((isCurrentQuote.Last - data.OpenPrice) / data.OpenPrice) * 100).ToString("0.#0")));
                }
            }

            return lstData;
        }
    }
}
