/*
 * Pairs StockChartX indicator and price-style ids with display names and orders them by name.
 * ChartIndicatorSeries classifies each indicator once, in its constructor, by matching the display
 * name against two fixed string switches: one decides whether it overlays the price panel, the
 * other whether it is in the common list. The id plays no part in either decision. Both classes
 * implement IComparable on Name, so sorting a list of them gives alphabetical order.
 */
using System;
using STOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Pairs a StockChartX indicator id with its display name. It works out from the name, once,
    /// whether the indicator overlays price data and whether it is in the common set.
    /// </summary>
    class ChartIndicatorSeries : IComparable<ChartIndicatorSeries>
    {
        public ChartIndicatorSeries(Indicator id, string name)
        {
            this.ID = id;
            this.Name = name;
            // IsPriceData is the inverse of needing a new panel: overlays such as moving averages
            // and bands share the price panel.
            this.IsPriceData = !isNewTechnicalPanel(name);
            // Both flags are computed only here. Name has a public setter, so renaming an instance
            // later leaves IsPriceData and IsCommonIndicator describing the old name.
            this.IsCommonIndicator = isCommonIndicator(name);
        }
        /// <summary>
        /// Setting any of these properties after construction changes nothing else. In particular,
        /// setting IsPriceData directly overrides the name-based classification.
        /// </summary>
        public Indicator ID { get; set; }
        public string Name { get; set; }
        public bool IsPriceData { get; set; }
        public bool IsCommonIndicator { get; set; }
        
        /// <summary>
        /// Returns false for indicators drawn over the prices and true for those that need their
        /// own panel. Names must match exactly, including case and spacing.
        /// </summary>
        private bool isNewTechnicalPanel(string TechnicalIndicator)
        {
            // The match is exact and case-sensitive. For example, "Bollinger Bands" returns false,
            // so IsPriceData is true. "bollinger bands" matches no case and falls through to true,
            // so it would be drawn in its own panel.
            switch (TechnicalIndicator)
            {
                case "Simple Moving Average":
                    return false;
                case "Exponential Moving Average":
                    return false;
                case "Time Series Moving Average":
                    return false;
                case "Triangular Moving Average":
                    return false;
                case "Variable Moving Average":
                    return false;
                case "VIDYA Moving Average":
                    return false;
                case "Welles Wilder Smoothing":
                    return false;
                case "Weighted Moving Average":
                    return false;
                case "Williams %R":
                    return true;
                case "Williams Accumulation Distribution":
                    return true;
                case "Volume Oscillator":
                    return true;
                case "Vertical Horizontal Filter":
                    return true;
                case "Ultimate Oscillator":
                    return true;
                case "True Range":
                    return true;
                case "TRIX":
                    return true;
                case "Rainbow Oscillator":
                    return true;
                case "Parabolic SAR":
                    return false;
                case "Momentum Oscillator":
                    return true;
                case "MACD":
                    return true;
                case "Ease Of Movement":
                    return true;
                case "Directional Movement System":
                    return true;
                case "Detrended Price Oscillator":
                    return true;
                case "Chande Momentum Oscillator":
                    return true;
                case "Chaikin Volatility":
                    return true;
                case "Aroon":
                    return true;
                case "Aroon Oscillator":
                    return true;
                // The four linear regression entries split. Forecast and Intercept return false
                // and overlay the prices, while R-Squared and Slope return true and get their own
                // panel.
                case "Linear Regression R-Squared":
                    return true;
                case "Linear Regression Forecast":
                    return false;
                case "Linear Regression Slope":
                    return true;
                case "Linear Regression Intercept":
                    return false;
                case "Price Volume Trend":
                    return true;
                case "Performance Index":
                    return true;
                case "Commodity Channel Index":
                    return true;
                case "Chaikin Money Flow":
                    return true;
                case "Weighted Close":
                    return false;
                case "Volume ROC":
                    return true;
                case "Typical Price":
                    return false;
                case "Standard Deviation":
                    return true;
                case "Price ROC":
                    return true;
                case "Median Price":
                    return false;
                case "High Minus Low":
                    return true;
                case "Bollinger Bands":
                    return false;
                case "Fractal Chaos Bands":
                    return false;
                case "High/Low Bands":
                    return false;
                case "Moving Average Envelope":
                    return false;
                case "Swing Index":
                    return true;
                case "Accumulative Swing Index":
                    return true;
                case "Comparative RSI":
                    return true;
                case "Mass Index":
                    return true;
                case "Money Flow Index":
                    return true;
                case "Negative Volume Index":
                    return true;
                case "On Balance Volume":
                    return true;
                case "Positive Volume Index":
                    return true;
                case "Relative Strength Index":
                    return true;
                case "Trade Volume Index":
                    return true;
                case "Stochastic Oscillator":
                    return true;
                case "Stochastic Momentum Index":
                    return true;
                case "Fractal Chaos Oscillator":
                    return true;
                case "Prime Number Oscillator":
                    return true;
                case "Prime Number Bands":
                    return false;
                case "Historical Volatility":
                    return true;
                // "MACD Histogram" is a separate name from "MACD", and both get their own panel.
                // Each display name has to be listed on its own.
                case "MACD Histogram":
                    return true;
            }
            // Any name not listed gets its own panel. A new overlay indicator therefore has to be
            // added here with false.
            return true;
        }
        /// <summary>
        /// The short list offered as common indicators. Any name not listed is not common.
        /// </summary>
        private bool isCommonIndicator(string TechnicalIndicator)
        {
            // The common set mixes overlays and panel indicators. For example, "Bollinger Bands"
            // ends with IsCommonIndicator true and IsPriceData true, while "MACD" ends with
            // IsCommonIndicator true and IsPriceData false.
            switch (TechnicalIndicator)
            {
                case "Simple Moving Average":
                    return true;
                case "Williams %R":
                    return true;
                case "Parabolic SAR":
                    return true;
                case "Momentum Oscillator":
                    return true;
                case "MACD":
                    return true;
                case "Directional Movement System":
                    return true;
                case "Commodity Channel Index":
                    return true;
                case "Chaikin Money Flow":
                    return true;
                case "Bollinger Bands":
                    return true;
                case "Money Flow Index":
                    return true;
                case "Moving Average Envelope":
                    return true;
                case "Relative Strength Index":
                    return true;
                case "Stochastic Oscillator":
                    return true;
                case "MACD Histogram":
                    return true;
            }
            // As in isNewTechnicalPanel, the match is case-sensitive, so a name with different
            // casing or spacing is not common.
            return false;
        }

        /// <summary>
        /// Orders by display name using culture-sensitive string comparison.
        /// </summary>
        public int CompareTo(ChartIndicatorSeries data)
        {
            // A null Name on this instance throws NullReferenceException. A null Name on data
            // sorts this instance after it, because string.CompareTo(null) returns a positive
            // value. Equal names return 0.
            return this.Name.CompareTo(data.Name);
        }
    }

    /// <summary>
    /// Pairs a StockChartX price style id with its display name, ordered by name.
    /// </summary>
    class ChartPriceStyle : IComparable<ChartPriceStyle>
    {
        /// <summary>
        /// Unlike ChartIndicatorSeries, nothing is derived from the name. The id and name are only
        /// stored.
        /// </summary>
        public ChartPriceStyle(PriceStyle id, string name)
        {
            this.ID = id;
            this.Name = name;
        }
        public PriceStyle ID { get; set; }
        public string Name { get; set; }
        public int CompareTo(ChartPriceStyle data)
        {
            // This uses the same name ordering as ChartIndicatorSeries. Two styles with the same
            // name compare as 0, and List.Sort does not keep their original order.
            return this.Name.CompareTo(data.Name);
        }
    }
}
