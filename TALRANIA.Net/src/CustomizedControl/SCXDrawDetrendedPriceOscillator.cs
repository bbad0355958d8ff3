/*
 * Wraps the chart control's Detrended Price Oscillator as an indicator with one series and three
 * positional parameters: the close series name, the bar count and the moving-average type. Symbol,
 * Periods and TypeOfMA each map to a fixed slot index. The Add order in the constructor is what
 * ties each property to its slot. DrawToStockChartX runs the base drawing first and then sets the
 * series colour.
 */
using System.Drawing;
using System.ComponentModel;
using STOCKCHARTXLib;
using AxSTOCKCHARTXLib;


namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawDetrendedPriceOscillator : SCXDrawIndicator
    {

        public SCXDrawDetrendedPriceOscillator(string name)
            : this(name, "")
        {

        }

        public SCXDrawDetrendedPriceOscillator(string name, string symbol)
            : base(name)
        {
            IndicatorType = Indicator.ctxDetrendedPriceOscillator;

            Series.Add(new SCXSeries(name));

            // The stored value is the symbol with ".close" appended, so "ABC" becomes "ABC.close".
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".close"));    // Close series symbol
            AllParams.Add(new Param(Param.ParamType.IsInt, 14));                      // Number of bars ( Opt )
            // TypeOfMA reads this third slot. Its setter writes the int value of the chosen MAType
            // here, and its getter casts the slot back to MAType.
            AllParams.Add(new Param(Param.ParamType.IsInt, MAType.Simple));

            Color = System.Drawing.Color.Red;
        }

        [System.ComponentModel.Description("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            // The getter does not return the stored "ABC.close" as is; it passes it through
            // BeforeDot.
            get { return SCXDrawIndicator.BeforeDot((string)AllParams[0].pValue); }
            set { AllParams[0].pValue = value + ".close"; }
        }

        [System.ComponentModel.Description("The number of bars to use for calculating the indicator")]
        public int Periods
        {
            get { return (int)AllParams[1].pValue; }
            // No range check is made; whatever int is set is kept in slot 1.
            set { AllParams[1].pValue = value; }
        }

        [System.ComponentModel.Description("The moving average type used for smoothing the indicator")]
        public MAType TypeOfMA
        {
            get { return (MAType)AllParams[2].pValue; }
            set { AllParams[2].pValue = (int)value; }
        }

        [Description("Set Detrended Price Oscillator Color Parameter")]
        public System.Drawing.Color Color
        {
            get { return BaseColor; }
            set { BaseColor = value; }
        }

        public override void DrawToStockChartX(AxSTOCKCHARTXLib.AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);

            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }

    }
}
