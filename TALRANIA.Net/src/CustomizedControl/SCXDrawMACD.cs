/*
 * Wraps the chart control's MACD as an indicator that draws a main series and a signal series. The
 * signal series is named by adding " Signal" to the indicator name. The indicator takes the bare
 * symbol, long and short cycle lengths and a signal bar count in slots 0 to 3, each exposed by a
 * property of its own. DrawToStockChartX colours both series and then sets up/down colours on the
 * main series. SetTransformIndicatorFromMACDHistogram copies the settings of a histogram indicator
 * into these same slots.
 */
using System.Drawing;
using System.ComponentModel;
using STOCKCHARTXLib;
using AxSTOCKCHARTXLib;


namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawMACD : SCXDrawIndicator
    {

        public SCXDrawMACD(string name)
            : this(name, "")
        {

        }

        public SCXDrawMACD(string name, string symbol)
            : base(name)
        {
            IndicatorType = Indicator.ctxMACD;

            // Index 0 is the MACD line and index 1 the signal line; DrawToStockChartX colours them
            // by these indexes.
            Series.Add(new SCXSeries(name));
            Series.Add(new SCXSeries(name + " Signal"));

            // The symbol is stored bare, with no suffix, and Symbol returns it unchanged.
            AllParams.Add(new Param(Param.ParamType.IsString, symbol));
            // After the symbol, the slots default to 26, 13 and 9, so a symbol of "ABC" gives the
            // parameters "ABC", 26, 13, 9.
            AllParams.Add(new Param(Param.ParamType.IsInt, 26));  // LongCycle
            AllParams.Add(new Param(Param.ParamType.IsInt, 13));  // ShortCycle
            AllParams.Add(new Param(Param.ParamType.IsInt, 9));  // Periods

            Color = System.Drawing.Color.Red;
            ColorSignal = System.Drawing.Color.Blue;
        }

        [System.ComponentModel.Description("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get { return (string)AllParams[0].pValue; }
            set { AllParams[0].pValue = value; }
        }

        [System.ComponentModel.Description("The Long Cycle Smoothing parameter")]
        public int LongCycle
        {
            get { return (int)AllParams[1].pValue; }
            set { AllParams[1].pValue = value; }
        }

        [System.ComponentModel.Description("The Short Cycle Smoothing parameter")]
        public int ShortCycle
        {
            get { return (int)AllParams[2].pValue; }
            set { AllParams[2].pValue = value; }
        }

        [System.ComponentModel.Description("The number of bars used for the MACD signal series")]
        public int Periods
        {
            get { return (int)AllParams[3].pValue; }
            set { AllParams[3].pValue = value; }
        }

        [Description("Set MACD Color Parameter")]
        public System.Drawing.Color Color
        {
            get { return BaseColor; }
            set { BaseColor = value; }
        }

        /// <summary>
        /// ColorSignal is kept in BaseColorTop and applied to the signal series at index 1.
        /// </summary>
        [Description("Set MACD Signal Color Parameter")]
        public System.Drawing.Color ColorSignal
        {
            get { return BaseColorTop; }
            set { BaseColorTop = value; }
        }

        public override void DrawToStockChartX(AxSTOCKCHARTXLib.AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);

            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
            scx.set_SeriesColor(Series[1].Name, ColorTranslator.ToOle(ColorSignal));
            // Up and down colours are set on the main series only, after its plain colour. They
            // are fixed to lime and red rather than taken from a property. ToOle returns an int,
            // which is cast to uint for this call.
            scx.SetSeriesUpDownColors(Series[0].Name, (uint)ColorTranslator.ToOle(System.Drawing.Color.Lime), (uint)ColorTranslator.ToOle(System.Drawing.Color.Red));
        }

        /// <summary>
        /// Reads the histogram's Symbol, LongCycle, ShortCycle and Periods and writes them over
        /// slots 0 to 3 as new Param objects, then copies its Color. The slots are assigned by
        /// index, not added, so all four must already exist, which the constructor ensures.
        /// ColorSignal is left as it was.
        /// </summary>
        public void SetTransformIndicatorFromMACDHistogram(SCXDrawMACDHistogram scxDrawObj)
        {
            // The symbol is copied as the histogram reports it, with no suffix added, which
            // matches how this class stores its own bare symbol.
            AllParams[0] = new Param(Param.ParamType.IsString, scxDrawObj.Symbol);
            AllParams[1] = new Param(Param.ParamType.IsInt, scxDrawObj.LongCycle);
            AllParams[2] = new Param(Param.ParamType.IsInt, scxDrawObj.ShortCycle);
            AllParams[3] = new Param(Param.ParamType.IsInt, scxDrawObj.Periods);

            Color = scxDrawObj.Color;
        }
    }
}
