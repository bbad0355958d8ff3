/*
 * Configures a Williams accumulation/distribution indicator for the StockChartX control. It keeps
 * one parameter, the bare symbol, and a color that is applied to its single series after the base
 * class draws.
 */
using System.ComponentModel;
using System.Drawing;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawWilliamsAccumulationDistribution : SCXDrawIndicator
    {
        public SCXDrawWilliamsAccumulationDistribution(string name) : this(name, "") { }
        public SCXDrawWilliamsAccumulationDistribution(string name, string symbol) : base(name)
        {
            this.IndicatorType = Indicator.siWilliamsAD;
            this.Series.Add(new SCXSeries(name));
            // No period parameter exists here, so the symbol is the only positional slot, and it
            // is stored without a suffix.
            this.AllParams.Add(
                new Param(Param.ParamType.IsString, symbol)
                );
            this.Color = Color.Red;
        }

        [Description("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            set { this.AllParams[0].pValue = value; }
            get { return (string)this.AllParams[0].pValue; }
        }

        [Description("Set Williams Accumulation Distribution Color Parameter")]
        public Color Color
        {
            set { this.BaseColor = value; }
            get { return this.BaseColor; }
        }

        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            // The color is applied last, after base drawing, as an OLE color.
            scx.set_SeriesColor(Series[0].Name, System.Drawing.ColorTranslator.ToOle(this.Color));
        }
    }
}
