/*
 * Wraps the chart control's Exponential Moving Average as an indicator with one series, computed
 * from a close series name and a bar count. The Symbol setter appends ".close" on the way in. The
 * getter passes the stored name through BeforeDot on the way out. DrawToStockChartX runs the base
 * drawing, then colours the series with Color.
 */
using System.Drawing;
using System.ComponentModel;
using STOCKCHARTXLib;
using AxSTOCKCHARTXLib;


namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawExponentialMovingAverage : SCXDrawIndicator
    {

        public SCXDrawExponentialMovingAverage(string name)
            : this(name, "")
        {

        }

        public SCXDrawExponentialMovingAverage(string name, string symbol)
            : base(name)
        {
            IndicatorType = Indicator.ctxExponentialMovingAverage;

            Series.Add(new SCXSeries(name));

            // The one-argument constructor gives an empty symbol, so this slot starts as ".close";
            // "ABC" would give "ABC.close".
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".close"));  // Close series symbol
            AllParams.Add(new Param(Param.ParamType.IsInt, 14));         // Number of bars ( Opt )

            Color = System.Drawing.Color.Red;
        }

        [System.ComponentModel.Description("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get { return SCXDrawIndicator.BeforeDot((string)AllParams[0].pValue); }
            set { AllParams[0].pValue = value + ".close"; }
        }

        [System.ComponentModel.Description("The number of bars to use for calculating the indicator")]
        public int Periods
        {
            get { return (int)AllParams[1].pValue; }
            // The bar count is stored without any range check.
            set { AllParams[1].pValue = value; }
        }

        [Description("Set Exponetial Moving Average Color Parameter")]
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
