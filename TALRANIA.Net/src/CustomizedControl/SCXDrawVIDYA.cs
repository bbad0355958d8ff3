/*
 * Sets up a VIDYA moving average for StockChartX over a symbol's closing prices. It has a default
 * of 14 periods, an R-squared scale of 0.65, and one red series. Each property reads or writes one
 * AllParams slot by position, and drawing calls the base implementation before colouring the
 * series.
 */
using System.Drawing;
using STOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawVIDYA : SCXDrawIndicator
    {
        public SCXDrawVIDYA(string name):this(name, "")
        {
        }
        public SCXDrawVIDYA(string name, string symbol) : base(name)
        {
            IndicatorType = Indicator.indVIDYA;
            Series.Add(new SCXSeries(name));
            // Slot order is 0 close field, 1 periods, 2 scale. Periods and R2Scale index slots 1
            // and 2 directly.
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".close"));
            AllParams.Add(new Param(Param.ParamType.IsInt, 14));
            // Written as a double so that R2Scale's (double) cast can unbox it.
            AllParams.Add(new Param(Param.ParamType.IsDouble, 0.65));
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
                // For "ABC" this stores "ABC.close". The getter passes the stored text through
                // BeforeDot rather than returning it raw.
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
        [System.ComponentModel.Description("The r-squared (coefficient of determination) scale")]
        public double R2Scale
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
        [System.ComponentModel.Description("Set VIDYA Moving Average Color Parameter")]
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


            // ToOle gives the colour as an OLE integer, which is cast to uint for set_SeriesColor.
            scx.set_SeriesColor(Series[0].Name, (uint)ColorTranslator.ToOle(this.Color));
        }
    }
}
