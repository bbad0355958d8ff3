/*
 * Sets up a true range indicator for StockChartX that takes only the bare symbol as a parameter
 * and draws one red series. Drawing calls the base implementation and then colours that series.
 */
using System.Drawing;
using STOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawTrueRange : SCXDrawIndicator
    {
        public SCXDrawTrueRange(string name):this(name, "")
        {
        }
        public SCXDrawTrueRange(string name, string symbol) : base(name)
        {
            IndicatorType = Indicator.indTrueRange;
            Series.Add(new SCXSeries(name));
            // The only parameter is the symbol itself, stored without a field suffix. Symbol's
            // getter returns it unchanged.
            AllParams.Add(new Param(Param.ParamType.IsString, symbol));
            Color = Color.Red;
        }

        [System.ComponentModel.Description("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get
            {
                return (string)AllParams[0].pValue;
            }
            set
            {
                AllParams[0].pValue = value;
            }
        }
        [System.ComponentModel.Description("Set True Range Color Parameter")]
        public Color Color
        {
            get
            {
                return BaseColor;
            }
            set
            {
                BaseColor = value;
            }
        }

        public override void DrawToStockChartX(AxSTOCKCHARTXLib.AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);

            // The colour is applied after the base call, as the OLE value of Color cast to uint.
            scx.set_SeriesColor(Series[0].Name, (uint)ColorTranslator.ToOle(this.Color));
        }
    }
}
