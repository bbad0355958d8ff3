/*
 * Sets up a Performance Index indicator for the chart control with one red series and a single
 * parameter, the symbol's close column.
 */
using System;
using System.ComponentModel;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using System.Drawing;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawPerformanceIndex : SCXDrawIndicator
    {
        public SCXDrawPerformanceIndex(string name) : this(name, "") { }
        public SCXDrawPerformanceIndex(string name, string symbol)
            : base(name)
        {
            this.IndicatorType = Indicator.sccIndPerformance;
            Series.Add(new SCXSeries(name));
            // The one-argument constructor passes an empty symbol, so this slot starts as
            // ".close".
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".close"));
            BaseColor = Color.Red;
        }
        [DescriptionAttribute("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get { return SCXDrawIndicator.BeforeDot((string)AllParams[0].pValue); }
            // This appends ".close" on every write, so the value passed in should be the bare
            // symbol. Passing "ABC.close" would store "ABC.close.close".
            set { AllParams[0].pValue = value + ".close"; }
        }
        [DescriptionAttribute("Set Performance Index Color Parameter")]
        public Color Color { get { return BaseColor; } set { BaseColor = value; } }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }
    }
}
