/*
 * Sets up a Price Volume Trend indicator for the chart control. It uses the close and volume
 * columns of one symbol and draws one red series.
 */
using System.ComponentModel;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using System.Drawing;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawPriceVolumeTrend : SCXDrawIndicator
    {
        public SCXDrawPriceVolumeTrend(string name) : this(name, "") { }
        public SCXDrawPriceVolumeTrend(string name, string symbol)
            : base(name)
        {
            this.IndicatorType = Indicator.sccIndPriceVolumeTrend;
            Series.Add(new SCXSeries(name));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".close"));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".volume"));
            BaseColor = Color.Red;
        }
        [DescriptionAttribute("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            // Only the close slot is read. The volume slot is expected to follow it because only
            // this setter writes both.
            get { return SCXDrawIndicator.BeforeDot((string)AllParams[0].pValue); }
            set
            {
                // Both source strings are rebuilt together, so they always name the same symbol.
                // For example, "ABC" yields "ABC.close" and "ABC.volume".
                AllParams[0].pValue = value + ".close";
                AllParams[1].pValue = value + ".volume";
            }
        }
        [DescriptionAttribute("Set Price Volume Trend Color Parameter")]
        public Color Color { get { return BaseColor; } set { BaseColor = value; } }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }
    }
}
