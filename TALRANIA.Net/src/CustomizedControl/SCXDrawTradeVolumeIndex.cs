/*
 * Sets up a trade volume index for StockChartX over two fields of one symbol, its close and its
 * volume. It also takes a minimum tick value of 0.25, and draws a single red series. Symbol keeps
 * both field slots in step, and drawing colours the series after the base call.
 */
using System.Drawing;
using STOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawTradeVolumeIndex : SCXDrawIndicator
    {
        public SCXDrawTradeVolumeIndex(string name):this(name, "")
        {
        }

        public SCXDrawTradeVolumeIndex(string name, string symbol) : base(name)
        {
            IndicatorType = Indicator.indTradeVolumeIndex;
            Series.Add(new SCXSeries(name));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".close"));
            // Slot 1 repeats the symbol with ".volume", so slot 2 is the tick value. MinTickValue
            // depends on that index.
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".volume"));
            // Written as a double literal because MinTickValue reads it back with a (double) cast.
            AllParams.Add(new Param(Param.ParamType.IsDouble, 0.25));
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
                // Both slots are rewritten together, so "ABC" gives "ABC.close" and "ABC.volume".
                // The getter reads only slot 0, so writing slot 1 anywhere else would let the two
                // drift apart.
                AllParams[0].pValue = value + ".close";
                AllParams[1].pValue = value + ".volume";
            }
        }
        [System.ComponentModel.Description("Set the dollar value of the move of the smallest tick")]
        public double MinTickValue
        {
            get
            {
                return (double)AllParams[2].pValue;
            }
            set
            {
                AllParams[2].pValue = value;
            }
        }

        [System.ComponentModel.Description("Set Trade Volume Index Color Parameter")]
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


            // Colour goes to Series[0], the only series added, as an OLE integer cast to uint.
            scx.set_SeriesColor(Series[0].Name, (uint)ColorTranslator.ToOle(this.Color));
        }
    }
}
