/*
 * Sets up a vertical horizontal filter for StockChartX over a symbol's closing prices, with a
 * default of 14 periods and one red output series. Its properties are positional views over
 * AllParams, and drawing calls the base implementation before colouring the series.
 */
using System.Drawing;
using STOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawVerticalHorizontalFilter : SCXDrawIndicator
    {
        public SCXDrawVerticalHorizontalFilter(string name):this(name, "")
        {
        }
        public SCXDrawVerticalHorizontalFilter(string name, string symbol) : base(name)
        {
            IndicatorType = Indicator.indVerticalHorizontalFilter;
            Series.Add(new SCXSeries(name));
            // Slot 0 carries the symbol plus ".close" and slot 1 the period count. Symbol and
            // Periods index them in that order.
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".close"));
            AllParams.Add(new Param(Param.ParamType.IsInt, 14));
            Color = Color.Red;
        }
        [System.ComponentModel.Description("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get
            {
                return BeforeDot((string)AllParams[0].pValue);
            }
            set
            {
                // Rewrites slot 0 as the new symbol plus ".close". The getter passes the stored
                // text through BeforeDot instead of returning it as stored.
                AllParams[0].pValue = value + ".close";
            }
        }
        [System.ComponentModel.Description("The number of bars to use for calculating the indicator")]
        public int Periods
        {
            get
            {
                return (int)AllParams[1].pValue;
            }
            set
            {
                AllParams[1].pValue = value;
            }
        }
        [System.ComponentModel.Description("Set Vertical Horizontal Filter Color Parameter")]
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


            // Series[0] is the only series added, and it gets the OLE integer form of Color cast
            // to uint.
            scx.set_SeriesColor(Series[0].Name, (uint)ColorTranslator.ToOle(this.Color));
        }
    }
}
