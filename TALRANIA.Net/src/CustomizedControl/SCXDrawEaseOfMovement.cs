/*
 * Wraps the chart control's Ease of Movement as an indicator with one series and four positional
 * parameters: the bare symbol, the symbol's volume series name, a bar count and a moving-average
 * type. Periods reads slot 2 and TypeOfMA reads slot 3. These are later slots than in the
 * indicators that take a single symbol slot. The Symbol setter keeps slots 0 and 1 in step, and
 * DrawToStockChartX colours the series after the base drawing.
 */
using System.Drawing;
using System.ComponentModel;
using STOCKCHARTXLib;
using AxSTOCKCHARTXLib;


namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawEaseOfMovement : SCXDrawIndicator
    {

        public SCXDrawEaseOfMovement(string name)
            : this(name, "")
        {

        }

        public SCXDrawEaseOfMovement(string name, string symbol)
            : base(name)
        {
            IndicatorType = Indicator.ctxEaseOfMovement;

            Series.Add(new SCXSeries(name));

            AllParams.Add(new Param(Param.ParamType.IsString, symbol));            // High, Low series symbols
            // Slot 0 keeps the bare symbol while this slot gets ".volume" appended, so "ABC"
            // yields "ABC" and "ABC.volume".
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".volume")); // Volume series symbol
            // The default here is 8 bars, not the 14 used by several other indicators here.
            AllParams.Add(new Param(Param.ParamType.IsInt, 8));          // Number of bars ( Opt )
            AllParams.Add(new Param(Param.ParamType.IsInt, MAType.Simple));

            Color = System.Drawing.Color.Red;
        }

        [System.ComponentModel.Description("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            // The getter returns slot 0 as stored, since it has no suffix to strip.
            get { return (string)AllParams[0].pValue; }
            // Both slots are rewritten, so the volume name follows the current symbol.
            set { 
                AllParams[0].pValue = value;
                AllParams[1].pValue = value + ".volume";
            }
        }

        [System.ComponentModel.Description("The number of bars for calculating the indicator")]
        public int Periods
        {
            get { return (int)AllParams[2].pValue; }
            set { AllParams[2].pValue = value; }
        }

        [System.ComponentModel.Description("The moving average type used for smoothing the indicator")]
        public MAType TypeOfMA
        {
            get { return (MAType)AllParams[3].pValue; }
            // The enum is stored as its int value and cast back to MAType by the getter.
            set { AllParams[3].pValue = (int)value; }
        }

        [Description("Set Ease Of Movement Color Parameter")]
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
