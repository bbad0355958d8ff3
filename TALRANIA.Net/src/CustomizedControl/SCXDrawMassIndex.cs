/*
 * Sets up a Mass Index indicator for the chart control. It has a single series, a two-slot
 * parameter list of symbol and period count (default 14), and a red line color applied after the
 * base drawing.
 */
using System;
using System.ComponentModel;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using System.Drawing;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawMassIndex : SCXDrawIndicator
    {
        public SCXDrawMassIndex(string name) : this(name, "") { }
        public SCXDrawMassIndex(string name, string symbol) : base(name)
        {
            this.IndicatorType = Indicator.sccIndMassIndex;
            Series.Add(new SCXSeries(name));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol));
            AllParams.Add(new Param(Param.ParamType.IsInt, 14));
            BaseColor = Color.Red;
        }
        [DescriptionAttribute("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get { return (string)AllParams[0].pValue; }
            set { AllParams[0].pValue = value; }
        }
        [DescriptionAttribute("The number of bars to use for calculating the indicator")]
        public int Periods
        {
            // This unboxes slot 1 as int, so if anything stored a non-int there the cast throws
            // InvalidCastException.
            get { return (int)AllParams[1].pValue; }
            set { AllParams[1].pValue = value; }
        }
        [DescriptionAttribute("Set Mass Index Color Parameter")]
        public Color Color { get { return BaseColor; } set { BaseColor = value; } }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            // The color is applied after the base call, so it is the last setting this override
            // makes on the series.
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }
    }
}
