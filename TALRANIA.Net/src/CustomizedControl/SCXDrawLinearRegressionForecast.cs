/*
 * Wraps the chart control's Linear Regression Forecast as an indicator with one series. It is fed
 * by a close series name and a bar count, which is 9 by default. The Symbol setter turns "ABC"
 * into "ABC.close" for slot 0, and the getter hands that stored value to BeforeDot. Periods uses
 * slot 1. DrawToStockChartX runs the base drawing and then colours the series.
 */
using System.Drawing;
using System.ComponentModel;
using STOCKCHARTXLib;
using AxSTOCKCHARTXLib;


namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawLinearRegressionForecast : SCXDrawIndicator
    {

        public SCXDrawLinearRegressionForecast(string name)
            : this(name, "")
        {

        }

        public SCXDrawLinearRegressionForecast(string name, string symbol)
            : base(name)
        {
            IndicatorType = Indicator.ctxLinearRegressionForecast;

            Series.Add(new SCXSeries(name));

            // The one-argument constructor passes an empty symbol, so this slot starts as
            // ".close".
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".close"));  // Close series symbols
            AllParams.Add(new Param(Param.ParamType.IsInt, 9));          // Number of bars ( Opt )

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
            // Any int is stored; there is no range check.
            set { AllParams[1].pValue = value; }
        }

        [Description("Set Linear Regression Forecast Color Parameter")]
        public System.Drawing.Color Color
        {
            get { return BaseColor; }
            set { BaseColor = value; }
        }
        
        public override void DrawToStockChartX(AxSTOCKCHARTXLib.AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);

            // The colour is set after the base call, on the series named by Series[0].
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }

    }
}
