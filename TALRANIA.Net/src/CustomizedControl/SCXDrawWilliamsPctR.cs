/*
 * Configures a Williams %R indicator for the StockChartX control. The constructor adds the bare
 * symbol and a 14-bar period as positional parameters, which Symbol and Periods access by index.
 * Drawing calls the base class before coloring the single series.
 */
using System.ComponentModel;
using System.Drawing;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawWilliamsPctR : SCXDrawIndicator
    {
        public SCXDrawWilliamsPctR(string name) : this(name, "") { }
        public SCXDrawWilliamsPctR(string name,string symbol) : base(name)
        {
            this.IndicatorType = Indicator.siWilliamsPctR;
            this.Series.Add(new SCXSeries(name));
            // The symbol is kept without a field suffix, so Symbol reads and writes it unchanged.
            this.AllParams.Add(
                new Param(Param.ParamType.IsString, symbol)
                );
            this.AllParams.Add(
                new Param(Param.ParamType.IsInt, 14)
                );
            this.Color = Color.Red;
        }

        [Description("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            set { this.AllParams[0].pValue = value; }
            get { return (string)this.AllParams[0].pValue; }
        }

        [Description("The number of bars to use for calculatin the indicator")]
        public int Periods
        {
            set { this.AllParams[1].pValue = value; }
            get { return (int)this.AllParams[1].pValue; }
        }

        [Description("Set Williams Pct R Color Parameter")]
        public Color Color
        {
            set { this.BaseColor = value; }
            get { return this.BaseColor; }
        }

        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            // The color goes on after the base draw, converted to OLE form.
            scx.set_SeriesColor(Series[0].Name, System.Drawing.ColorTranslator.ToOle(this.Color));
        }
    }
}
