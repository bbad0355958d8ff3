/*
 * Wraps the chart control's Linear Regression Intercept as an indicator with one series, driven by
 * a close series name in slot 0 and a bar count in slot 1. The bar count defaults to 9. Symbol
 * adds ".close" when set and runs the stored name through BeforeDot when read. DrawToStockChartX
 * calls the base drawing and then applies Color to the series.
 */
using System.Drawing;
using System.ComponentModel;
using STOCKCHARTXLib;
using AxSTOCKCHARTXLib;


namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawLinearRegressionIntercept : SCXDrawIndicator
    {

        public SCXDrawLinearRegressionIntercept(string name)
            : this(name, "")
        {

        }

        public SCXDrawLinearRegressionIntercept(string name, string symbol)
            : base(name)
        {
            IndicatorType = Indicator.ctxLinearRegressionIntercept;

            Series.Add(new SCXSeries(name));

            // A symbol of "ABC" is stored as "ABC.close"; an empty symbol gives ".close".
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
            // The bar count is kept as set, with no range check.
            set { AllParams[1].pValue = value; }
        }

        [Description("Set Linear Regression Intercept Color Parameter")]
        public System.Drawing.Color Color
        {
            get { return BaseColor; }
            set { BaseColor = value; }
        }

        public override void DrawToStockChartX(AxSTOCKCHARTXLib.AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);

            // ToOle converts the colour into the OLE integer the ActiveX setter takes.
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }

    }
}
