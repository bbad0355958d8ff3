/*
 * Wraps the chart control's Historical Volatility as an indicator with one series and four
 * positional parameters: the close series name, a bar count, a historical bar count and a
 * volatility factor. Periods, BarHistory and StdDeviation read slots 1, 2 and 3, so the
 * constructor's Add order must match them. The Symbol setter appends ".close" and the getter
 * passes the stored value through BeforeDot. DrawToStockChartX colours the series after the base
 * drawing.
 */
using System.Drawing;
using System.ComponentModel;
using STOCKCHARTXLib;
using AxSTOCKCHARTXLib;


namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawHistoricalVolatility : SCXDrawIndicator
    {

        public SCXDrawHistoricalVolatility(string name)
            : this(name, "")
        {

        }

        public SCXDrawHistoricalVolatility(string name, string symbol)
            : base(name)
        {
            IndicatorType = Indicator.ctxHistoricalVolatility;

            Series.Add(new SCXSeries(name));

            // With the defaults, a symbol of "ABC" gives the parameters "ABC.close", 30, 365 and
            // 2.
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".close"));    // Close series symbol
            AllParams.Add(new Param(Param.ParamType.IsInt, 30));                      // Number of bars ( default: 30 )
            AllParams.Add(new Param(Param.ParamType.IsInt, 365));                     // Number of bars in the historical calculation ( default: 365 )
            AllParams.Add(new Param(Param.ParamType.IsInt, 2));                       // Volatility factor, a statistic used as a measure of the dispersion or variation in a distribution. ( default: 2 )

            Color = System.Drawing.Color.Red;
        }

        [System.ComponentModel.Description("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get { return SCXDrawIndicator.BeforeDot((string)AllParams[0].pValue); }
            // Setting "ABC" stores "ABC.close"; the suffix is added on every set.
            set { AllParams[0].pValue = value + ".close"; }
        }

        [System.ComponentModel.Description("The number of bars to use for calculating the indicator")]
        public int Periods
        {
            get { return (int)AllParams[1].pValue; }
            set { AllParams[1].pValue = value; }
        }

        [System.ComponentModel.Description("The number of bars to use in the historical calculation (e.g. 365)")]
        public int BarHistory
        {
            get { return (int)AllParams[2].pValue; }
            // The value is stored with no check against Periods and no range check.
            set { AllParams[2].pValue = value; }
        }
        
        /// <summary>
        /// The property name differs from the slot comment: this property reads and writes slot 3,
        /// the volatility factor, which defaults to 2.
        /// </summary>
        [System.ComponentModel.Description("A statistic used as a measure of the dispersion or variation in a distribution")]
        public int StdDeviation
        {
            get { return (int)AllParams[3].pValue; }
            set { AllParams[3].pValue = value; }
        }
        
        [Description("Set Historical Volatility Color Parameter")]
        public System.Drawing.Color Color
        {
            get { return BaseColor; }
            set { BaseColor = value; }
        }

        public override void DrawToStockChartX(AxSTOCKCHARTXLib.AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);

            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }

    }
}
