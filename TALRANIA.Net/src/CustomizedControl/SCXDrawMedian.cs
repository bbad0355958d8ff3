/*
 * Sets up a Median Price indicator for the chart control with one series, one parameter slot
 * holding the bare symbol, and a red line color applied after the base drawing.
 */
using System.ComponentModel;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using System.Drawing;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawMedian : SCXDrawIndicator
    {
        public SCXDrawMedian(string name) : this(name, "") { }
        public SCXDrawMedian(string name, string symbol) : base(name)
        {
            this.IndicatorType = Indicator.sccIndMedian;
            Series.Add(new SCXSeries(name));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol));
            BaseColor = Color.Red;
        }
        [DescriptionAttribute("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get { return (string)AllParams[0].pValue; }
            // Unlike the close-based indicators, this stores the symbol as given with no suffix,
            // so the getter returns it unchanged.
            set { AllParams[0].pValue = value; }
        }
        [DescriptionAttribute("Set Median Price Color Parameter")]
        public Color Color { get { return BaseColor; } set { BaseColor = value; } }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }
    }
}
