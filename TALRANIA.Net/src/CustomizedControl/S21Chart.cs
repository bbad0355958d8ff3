/*
 * Chart-side data for a stock chart built on the STOCKCHARTXLib indicator types.
 * StockChartXDataRequest carries a stock code and a date range as event data. S21ChartData keeps
 * one stock's bars sorted by timestamp and hands out the bar for a stamp, creating it when absent.
 * S21IndicatorProperties maps an indicator type and series name to a base name, or to the names of
 * the series that belong together, by looking for words such as Top, Bottom, DI+ or Signal in the
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Newtonsoft.Json;
using STOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Event data asking for one stock's bars between two dates; the constructor only stores the
    /// values and does not check that DateStart precedes DateEnd.
    /// </summary>
    public class StockChartXDataRequest : EventArgs
    {
        public StockChartXDataRequest(string code, DateTime datStart, DateTime datEnd)
        {
            this.StockCode = code;
            this.DateStart = datStart;
            this.DateEnd = datEnd;
        }
        public string StockCode { get; set; }
        public DateTime DateStart { get; set; }
        public DateTime DateEnd { get; set; }
    }

    /// <summary>
    /// One stock's series. Get finds existing bars only while Bars is sorted by Stamp; Get keeps
    /// that order, but assigning Bars or adding to it directly does not.
    /// </summary>
    public class S21ChartData
    {
        public String StockId { get; set; }
        public List<Bar> Bars { get; set; }
        public double PrevClose { get; set; }
        public Color Color = Color.Red;

        /// <summary>
        /// Search key reused by Get; each call overwrites its Stamp, so this one instance is state
        /// shared by all calls on the object.
        /// </summary>
        Bar comp = new Bar();

        public double MaxValue;
        public double MinValue;

        public S21ChartData()
        {
            Bars = new List<Bar>();
        }

        /// <summary>
        /// Find-or-create by timestamp. BinarySearch compares through Bar.CompareTo, so only Stamp
        /// matters, and a hit returns the stored bar, so changes to it go straight into the series.
        /// On a miss a bar with zero values is appended and the whole list re-sorted, placing it
        /// for later searches. If Bars holds duplicate stamps, any one of them may be returned.
        /// </summary>
        public Bar Get(DateTime stamp)
        {
            comp.Stamp = stamp;
            int idx = Bars.BinarySearch(comp);
            if (idx >= 0)
                return Bars[idx];
            Bar bar = new Bar();
            bar.Stamp = stamp;
            Bars.Add(bar);
            Bars.Sort();
            return bar;
        }

        /// <summary>
        /// Mutable bar whose ordering, and so its position and lookup in Bars, depends on Stamp
        /// alone.
        /// </summary>
        public class Bar : IComparable<Bar>
        {
            public System.DateTime Stamp { get; set; }
            public double Open { get; set; }
            public double High { get; set; }
            public double Low { get; set; }
            public double Close { get; set; }
            public double Volume { get; set; }
            public double Value { get; set; }
            public double Frequency { get; set; }
            /// <summary>
            /// Compares Stamp only; a null other throws NullReferenceException.
            /// </summary>
            public int CompareTo(Bar other)
            {
                return this.Stamp.CompareTo(other.Stamp);
            }
        }

        /// <summary>
        /// Linear scan, so Bars need not be sorted; an empty list gives DateTime.MinValue.
        /// </summary>
        public DateTime GetMaxStamp()
        {
            DateTime maxStamp = DateTime.MinValue;
            for (int i = 0; i < Bars.Count; i++)
            {
                if (maxStamp < Bars[i].Stamp)
                    maxStamp = Bars[i].Stamp;
            }
            return maxStamp;
        }
    }
    
    /// <summary>
    /// S21IndicatorProperties
    /// </summary>
    public static class S21IndicatorProperties
    {
        /// <summary>
        /// Returns the base name for a multi-series indicator. In the first six cases, a name
        /// holding the series word anywhere (case-insensitive, after trimming) loses its last
        /// space-separated word, whether or not that word is the suffix; otherwise the name comes
        /// back as given. Example: siMACDSignal with "MACD 1 Signal" gives "MACD 1". indName must
        /// not be null, since Trim is called on it.
        /// </summary>
        public static String GetIndicatorProperties(STOCKCHARTXLib.Indicator indId, String indName)
        {
            string newName = indName.Trim().ToUpper();
            string[] tmpArray = indName.Split(' ');
            string props = "";

            switch (indId)
            {
                // A one-word name such as "Down" has nothing left once its last word is removed
                // and comes back empty.
                case STOCKCHARTXLib.Indicator.siBollingerBandsMovingDown:
                    if (newName.Contains("DOWN"))
                        props = string.Join(" ", tmpArray, 0, tmpArray.Length - 1);
                    else
                        props = indName;
                    break;
                // Either word triggers the strip here, as in GetIndicatorKeys.
                case STOCKCHARTXLib.Indicator.siPriceChannelsBottom:
                    if (newName.Contains("TOP") || newName.Contains("BOTTOM"))
                        props = string.Join(" ", tmpArray, 0, tmpArray.Length - 1);
                    else
                        props = indName;
                    break;
                // Both words are required, so "MACD 9" is returned whole.
                case STOCKCHARTXLib.Indicator.siMACDSignal:
                    if (newName.Contains("MACD") && newName.Contains("SIGNAL"))
                        props = string.Join(" ", tmpArray, 0, tmpArray.Length - 1);
                    else
                        props = indName;
                    break;
                // "ADX 14 DI+" and "ADX 14 DI-" both become "ADX 14".
                case STOCKCHARTXLib.Indicator.siDI:
                    if (newName.Contains("DI+") || newName.Contains("DI-"))
                        props = string.Join(" ", tmpArray, 0, tmpArray.Length - 1);
                    else
                        props = indName;
                    break;
                // "HIGH" matches inside longer words too, and the last word is removed whichever
                // word matched.
                case STOCKCHARTXLib.Indicator.siHHV:
                    if (newName.Contains("HIGH"))
                        props = string.Join(" ", tmpArray, 0, tmpArray.Length - 1);
                    else
                        props = indName;
                    break;
                // Same Top/Bottom test as siPriceChannelsBottom.
                case STOCKCHARTXLib.Indicator.siHHVBars:
                    if (newName.Contains("TOP") || newName.Contains("BOTTOM"))
                        props = string.Join(" ", tmpArray, 0, tmpArray.Length - 1);
                    else
                        props = indName;
                    break;

                // These types return the name unchanged, whatever words it contains.
                case Indicator.siHORIZONTALLINE:
                    props = indName;
                    break;
                case Indicator.siAroonUpDown:
                    props = indName;
                    break;
                case Indicator.siBollingerBands:
                    props = indName;
                    break;
                case Indicator.siCMO:
                    props = indName;
                    break;
                case Indicator.siColored:
                    props = indName;
                    break;
                case Indicator.siColoredMedium:
                    props = indName;
                    break;
                case Indicator.siConstantChannels:
                    props = indName;
                    break;
                case Indicator.siDMI:
                    props = indName;
                    break;
                case Indicator.siEnvelopes:
                    props = indName;
                    break;
                case Indicator.siFastStochasticSlow:
                    props = indName;
                    break;
                case Indicator.siFDI:
                    props = indName;
                    break;
                case Indicator.siFibonacciFan:
                    props = indName;
                    break;
                case Indicator.siFractalChaosBands:
                    props = indName;
                    break;
                case Indicator.siHighLowBands2:
                    props = indName;
                    break;
                case Indicator.siIchimoku:
                    props = indName;
                    break;
                case Indicator.siKeltner:
                    props = indName;
                    break;
                case Indicator.siMACD:
                    props = indName;
                    break;
                case Indicator.siMassIndex:
                    props = indName;
                    break;
                case Indicator.siMomentum:
                    props = indName;
                    break;
                case Indicator.siMomentumIndicator:
                    props = indName;
                    break;
                case Indicator.siMovingAverage:
                    props = indName;
                    break;
                case Indicator.siMovingAverageAlt:
                    props = indName;
                    break;
                case Indicator.siMovingAverageAlt1:
                    props = indName;
                    break;
                case Indicator.siMovingAverageAlt2:
                    props = indName;
                    break;
                case Indicator.siParabolicSAR:
                    props = indName;
                    break;
                case Indicator.siPeriodMoney:
                    props = indName;
                    break;
                case Indicator.siPriceMomentum:
                    props = indName;
                    break;
                case Indicator.siRSI:
                    props = indName;
                    break;
                case Indicator.siSimpleMovingAverage:
                    props = indName;
                    break;
                case Indicator.siSlowStochasticSlow:
                    props = indName;
                    break;
                case Indicator.siSwingWizard:
                    props = indName;
                    break;
                case Indicator.siWildersSmoothing:
                    props = indName;
                    break;
                case Indicator.siWilliamsAD:
                    props = indName;
                    break;
                case Indicator.siWilliamsPctR:
                    props = indName;
                    break;
                case Indicator.siZigZag:
                    props = indName;
                    break;
                case Indicator.siBB2:
                    props = indName;
                    break;
                case Indicator.siLRA:
                    props = indName;
                    break;
                case Indicator.siMFI:
                    props = indName;
                    break;
                case Indicator.siBB3:
                    props = indName;
                    break;
                case Indicator.siDEMA:
                    props = indName;
                    break;
                case Indicator.siTMA:
                    props = indName;
                    break;
                case Indicator.siWMA:
                    props = indName;
                    break;
                case Indicator.siOBV:
                    props = indName;
                    break;
                case Indicator.siPV:
                    props = indName;
                    break;
                case Indicator.siNVI:
                    props = indName;
                    break;
                case Indicator.siPVI:
                    props = indName;
                    break;
                case Indicator.siShaffe:
                    props = indName;
                    break;
                case Indicator.siROC:
                    props = indName;
                    break;
                case Indicator.siStochasticsMomentum:
                    props = indName;
                    break;
                case Indicator.siStochastics:
                    props = indName;
                    break;
                case Indicator.siSlowStochastics:
                    props = indName;
                    break;
                case Indicator.siSwings:
                    props = indName;
                    break;
                case Indicator.siADX:
                    props = indName;
                    break;
                // Unlisted types, including siFibonacciFanTop, siKeltnerBottom and the two %K
                // stochastic types that GetIndicatorKeys handles, give an empty string.
                default:
                    props = "";
                    break;
            }
            return props;
        }
        /// <summary>
        /// Lists every series name that belongs with indName, always starting with indName itself.
        /// If the name contains a series word, the base name and any sibling are added; otherwise
        /// each sibling suffix is appended to the name. Example for siPriceChannelsBottom: "PC 20
        /// Top" gives PC 20 Top, PC 20, PC 20 Bottom, and "PC 20" gives PC 20, PC 20 Bottom, PC 20
        /// Top. An unlisted type returns only indName.
        /// </summary>
        public static String[] GetIndicatorKeys(STOCKCHARTXLib.Indicator indId, String indName)
        {
            string newName = indName.Trim().ToUpper();
            string[] tmpArray = indName.Split(' ');
            List<String> lst = new List<String>();
            lst.Add(indName);
            switch (indId)
            {
                // Two-member pair: the name with Down and without it, so either form passed in
                // yields both.
                case STOCKCHARTXLib.Indicator.siBollingerBandsMovingDown:
                    if (newName.Contains("DOWN"))
                        lst.Add(string.Join(" ", tmpArray, 0, tmpArray.Length - 1));
                    else
                        lst.Add(indName + " Down");
                    break;
                // TOP is tested first, so a name holding both words is treated as the Top series.
                case STOCKCHARTXLib.Indicator.siPriceChannelsBottom:
                    if (newName.Contains("TOP"))
                    {
                        lst.Add(string.Join(" ", tmpArray, 0, tmpArray.Length - 1));
                        lst.Add(string.Join(" ", tmpArray, 0, tmpArray.Length - 1) + " Bottom");
                    }
                    else if (newName.Contains("BOTTOM"))
                    {
                        lst.Add(string.Join(" ", tmpArray, 0, tmpArray.Length - 1));
                        lst.Add(string.Join(" ", tmpArray, 0, tmpArray.Length - 1) + " Top");
                    }
                    else
                    {
                        lst.Add(indName + " Bottom");
                        lst.Add(indName + " Top");
                    }
                    break;
                // Same three-way pattern with DI+ and DI-; a plain name yields both signed names,
                // DI- first.
                case STOCKCHARTXLib.Indicator.siDI:
                    if (newName.Contains("DI+"))
                    {
                        lst.Add(string.Join(" ", tmpArray, 0, tmpArray.Length - 1));
                        lst.Add(string.Join(" ", tmpArray, 0, tmpArray.Length - 1) + " DI-");
                    }
                    else if (newName.Contains("DI-"))
                    {
                        lst.Add(string.Join(" ", tmpArray, 0, tmpArray.Length - 1));
                        lst.Add(string.Join(" ", tmpArray, 0, tmpArray.Length - 1) + " DI+");
                    }
                    else
                    {
                        lst.Add(indName + " DI-");
                        lst.Add(indName + " DI+");
                    }
                    break;
                // The appended HIGH passes the case-insensitive test, so passing the returned name
                // back in gives the base name again.
                case STOCKCHARTXLib.Indicator.siHHV:
                    if (newName.Contains("HIGH"))
                    {
                        lst.Add(string.Join(" ", tmpArray, 0, tmpArray.Length - 1));
                    }
                    else
                    {
                        lst.Add(indName + " HIGH");
                    }
                    break;
                case STOCKCHARTXLib.Indicator.siHHVBars:
                    if (newName.Contains("TOP"))
                    {
                        lst.Add(string.Join(" ", tmpArray, 0, tmpArray.Length - 1));
                        lst.Add(string.Join(" ", tmpArray, 0, tmpArray.Length - 1) + " Bottom");
                    }
                    else if (newName.Contains("BOTTOM"))
                    {
                        lst.Add(string.Join(" ", tmpArray, 0, tmpArray.Length - 1));
                        lst.Add(string.Join(" ", tmpArray, 0, tmpArray.Length - 1) + " Top");
                    }
                    else
                    {
                        lst.Add(indName + " Bottom");
                        lst.Add(indName + " Top");
                    }
                    break;
                // Needs both MACD and SIGNAL, as in GetIndicatorProperties; "MACD 9" gains "
                // Signal".
                case STOCKCHARTXLib.Indicator.siMACDSignal:
                    if (newName.Contains("MACD") && newName.Contains("SIGNAL"))
                    {
                        lst.Add(string.Join(" ", tmpArray, 0, tmpArray.Length - 1));
                    }
                    else
                    {
                        lst.Add(indName + " Signal");
                    }
                    break;

                // Like siHHV, pairs the name with its TOP form.
                case STOCKCHARTXLib.Indicator.siFibonacciFanTop:
                    if (newName.Contains("TOP"))
                    {
                        lst.Add(string.Join(" ", tmpArray, 0, tmpArray.Length - 1));
                    }
                    else
                    {
                        lst.Add(indName + " TOP");
                    }
                    break;
                // Pairs the name with its Bottom form.
                case STOCKCHARTXLib.Indicator.siKeltnerBottom:
                    if (newName.Contains("BOTTOM"))
                    {
                        lst.Add(string.Join(" ", tmpArray, 0, tmpArray.Length - 1));
                    }
                    else
                    {
                        lst.Add(indName + " Bottom");
                    }
                    break;
                // Upper-casing leaves %K as it is, so the test works on any case; "Stoch 14" gives
                // Stoch 14 and Stoch 14 %K.
                case STOCKCHARTXLib.Indicator.siFastStochasticK:
                    if (newName.Contains("%K"))
                    {
                        lst.Add(string.Join(" ", tmpArray, 0, tmpArray.Length - 1));
                    }
                    else
                    {
                        lst.Add(indName + " %K");
                    }
                    break;
                // Same rule as the fast %K case.
                case STOCKCHARTXLib.Indicator.siSlowStochasticK:
                    if (newName.Contains("%K"))
                    {
                        lst.Add(string.Join(" ", tmpArray, 0, tmpArray.Length - 1));
                    }
                    else
                    {
                        lst.Add(indName + " %K");
                    }
                    break;
            }
            return lst.ToArray();
        }
    }
}
