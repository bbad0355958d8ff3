/*
 * Wraps the chart control's Linear Regression R-Squared as an indicator with one series. Its
 * inputs are a close series name in slot 0 and a bar count in slot 1, which defaults to 9. Symbol
 * writes the name with ".close" appended and reads it back through BeforeDot. DrawToStockChartX
 * calls the base drawing first, then colours the single series.
 */
using System.Drawing;
using System.ComponentModel;
using STOCKCHARTXLib;
using AxSTOCKCHARTXLib;


namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawLinearRegressionRSquared : SCXDrawIndicator
    {

        public SCXDrawLinearRegressionRSquared(string name)
            : this(name, "")
        {

        }

        public SCXDrawLinearRegressionRSquared(string name, string symbol)
            : base(name)
        {
            IndicatorType = Indicator.ctxLinearRegressionRSquared;

            Series.Add(new SCXSeries(name));

            // An empty symbol from the one-argument constructor leaves this slot as ".close";
            // "ABC" would give "ABC.close".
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
            // No bounds are checked; the int is stored as given.
            set { AllParams[1].pValue = value; }
        }

        [Description("Set Linear Regression R-Squared Color Parameter")]
        public System.Drawing.Color Color
        {
            get { return BaseColor; }
            set { BaseColor = value; }
        }
        
        public override void DrawToStockChartX(AxSTOCKCHARTXLib.AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);

            // The colour goes to the series by the name held in Series[0].
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }

    }
}
