/*
 * Plain data holders for market summaries, quotes, price-movement rows and security descriptions,
 * made up of properties only.
 */
using System;

namespace TALRANIA.Net.Data
{
    /// <summary>
    /// Data classes read by Controller/PriceMovement.cs and Controller/FilterData.cs.
    /// </summary>
    public class Summary
    {
        public string CommodityCode { get; set; }
        public string CommodityName { get; set; }
        public string Board { get; set; }
        public double OpenPrice { get; set; }
        public double HighPrice { get; set; }
        public double LowPrice { get; set; }
    }

    public class Quote
    {
        public string CommodityCode { get; set; }
        public string Board { get; set; }
        public double Last { get; set; }
    }

    public class PriceMovementHighlow
    {
        /// <summary>
        /// Every value, prices included, is kept as text and set here; the private setters leave
        /// this constructor as the only writer.
        /// </summary>
        public PriceMovementHighlow(string code, string board, string name, string open, string high, string low, string last, string change)
        {
            Code = code;
            Board = board;
            Name = name;
            Open = open;
            High = high;
            Low = low;
            Last = last;
            Change = change;
        }

        public string Code { get; private set; }
        public string Board { get; private set; }
        public string Name { get; private set; }
        public string Open { get; private set; }
        public string High { get; private set; }
        public string Low { get; private set; }
        public string Last { get; private set; }
        public string Change { get; private set; }
    }

    /// <summary>
    /// The enum has no members, so a Security's Type stays 0 unless a cast value is assigned.
    /// </summary>
    public enum Type
    {
    }

    public class Security
    {
        public Type Type { get; set; }
        public string Code { get; set; }
        public string Board { get; set; }
        public string Name { get; set; }
        public string Currency { get; set; }
        public string Decimals { get; set; }
        public string Note { get; set; }
        /// <summary>
        /// Stays at DateTime.MinValue when never set.
        /// </summary>
        public DateTime Maturity { get; set; }
        public string Description { get; set; }
    }
}
