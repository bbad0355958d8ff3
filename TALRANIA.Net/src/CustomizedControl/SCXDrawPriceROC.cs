/*
 * Sets up a Price Rate of Change indicator for the chart control with one red series, the symbol's
 * close column as source and a 12-bar period.
 */
using System.ComponentModel;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using System.Drawing;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawPriceROC : SCXDrawIndicator
    {
        public SCXDrawPriceROC(string name) : this(name, "") { }
        public SCXDrawPriceROC(string name, string symbol)
            : base(name)
        {
            this.IndicatorType = Indicator.sccIndROC;
            Series.Add(new SCXSeries(name));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".close"));
            // 12 is only the default, and nothing checks that a later value is positive.
            AllParams.Add(new Param(Param.ParamType.IsInt, 12));
            BaseColor = Color.Red;
        }
        [DescriptionAttribute("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get { return SCXDrawIndicator.BeforeDot((string)AllParams[0].pValue); }
            // The suffix is appended on each write, so pass the bare symbol. The getter runs the
            // stored text through BeforeDot.
            set { AllParams[0].pValue = value + ".close"; }
        }
        [DescriptionAttribute("The number of bars to use for calculating the indicator")]
        public int Periods
        {
            // Slot 1 is an IsInt parameter, so the cast expects a boxed int.
            get { return (int)AllParams[1].pValue; }
            set { AllParams[1].pValue = value; }
        }
        [DescriptionAttribute("Set Price ROC Color Parameter")]
        public Color Color { get { return BaseColor; } set { BaseColor = value; } }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }
    }
}
