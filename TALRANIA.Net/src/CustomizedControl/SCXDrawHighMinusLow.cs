/*
 * Wraps the chart control's High Minus Low as an indicator with one series and a single parameter,
 * the bare symbol. Unlike most indicators here, it has no Periods property. DrawToStockChartX runs
 * the base drawing and then colours the series.
 */
using System.Drawing;
using System.ComponentModel;
using STOCKCHARTXLib;
using AxSTOCKCHARTXLib;


namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawHighMinusLow : SCXDrawIndicator
    {

        public SCXDrawHighMinusLow(string name)
            : this(name, "")
        {

        }

        public SCXDrawHighMinusLow(string name, string symbol)
            : base(name)
        {
            IndicatorType = Indicator.ctxHighMinusLow;

            Series.Add(new SCXSeries(name));

            // Slot 0 is the only parameter; the one-argument constructor leaves it as an empty
            // string.
            AllParams.Add(new Param(Param.ParamType.IsString, symbol));

            Color = System.Drawing.Color.Red;
        }

        [System.ComponentModel.Description("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get { return (string)AllParams[0].pValue; }
            set { AllParams[0].pValue = value; }
        }
        
        [Description("Set High Minus Low Color Parameter")]
        public System.Drawing.Color Color
        {
            get { return BaseColor; }
            set { BaseColor = value; }
        }

        public override void DrawToStockChartX(AxSTOCKCHARTXLib.AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);

            // ToOle gives the integer colour form that the ActiveX setter expects.
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }

    }
}
