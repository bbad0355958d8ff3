/*
 * Sets up an ultimate oscillator for StockChartX with one output series and four positional
 * parameters: the bare symbol and three cycle lengths of 7, 14 and 28. Cycle1, Cycle2 and Cycle3
 * each read or write one AllParams slot by index and unbox it as int on every read, so only ints
 * may be stored there. DrawToStockChartX calls the base implementation first and then sets the
 * series colour.
 */
using System.Drawing;
using STOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawUltimateOscillator : SCXDrawIndicator
    {
        public SCXDrawUltimateOscillator(string name):this(name, "")
        {
        }
        public SCXDrawUltimateOscillator(string name, string symbol) : base(name)
        {
            IndicatorType = Indicator.indUltimateOscillator;
            Series.Add(new SCXSeries(name));
            // The symbol is stored without a field suffix, unlike the indicators built on
            // ".close".
            AllParams.Add(new Param(Param.ParamType.IsString, symbol));
            // Slots 1, 2 and 3 hold the cycles in this order and back Cycle1, Cycle2 and Cycle3.
            // The defaults 7, 14 and 28 each double the one before.
            AllParams.Add(new Param(Param.ParamType.IsInt, 7));
            AllParams.Add(new Param(Param.ParamType.IsInt, 14));
            AllParams.Add(new Param(Param.ParamType.IsInt, 28));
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
        [System.ComponentModel.Description("The first cycle for the multi-step indicator calculations")]
        public int Cycle1
        {
            get
            {
                return (int)AllParams[1].pValue;
            }
            set
            {
                // Writes the value as given. The setters do not enforce an order between the three
                // cycles.
                AllParams[1].pValue = value;
            }
        }

        [System.ComponentModel.Description("The second cycle for the multi-step indicator calculations")]
        public int Cycle2
        {
            get
            {
                return (int)AllParams[2].pValue;
            }
            set
            {
                AllParams[2].pValue = value;
            }
        }
        [System.ComponentModel.Description("The third cycle for the multi-step indicator calculations")]
        public int Cycle3
        {
            get
            {
                return (int)AllParams[3].pValue;
            }
            set
            {
                AllParams[3].pValue = value;
            }
        }
        [System.ComponentModel.Description("Set Ultimate Oscillator Color Parameter")]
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


            // The only series is coloured with the OLE value of Color cast to uint.
            scx.set_SeriesColor(Series[0].Name, (uint)ColorTranslator.ToOle(this.Color));
        }
    }
}
