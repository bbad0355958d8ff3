/*
 * Configures a weighted close indicator for the StockChartX control. It holds one parameter, the
 * bare symbol, plus a color that is applied to its single series after the base class draws it.
 */
using System.ComponentModel;
using System.Drawing;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawWeightedClose : SCXDrawIndicator
    {
        public SCXDrawWeightedClose(string name) : this(name, "") { }
        public SCXDrawWeightedClose(string name,string symbol) : base(name)
        {
            this.IndicatorType = Indicator.siWeightedClose;
            this.Series.Add(new SCXSeries(name));
            // Unlike the close- and volume-based indicators, the symbol is stored without a field
            // suffix, so Symbol reads and writes it unchanged.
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

        [Description("Set Weighted Close Color Parameter")]
        public Color Color
        {
            set { this.BaseColor = value; }
            get { return this.BaseColor; }
        }

        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            // The color is set after the base draw, converted to an OLE color value.
            scx.set_SeriesColor(Series[0].Name, System.Drawing.ColorTranslator.ToOle(this.Color));
        }
    }
}
