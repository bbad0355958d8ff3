/*
 * Sets up a Rainbow Oscillator indicator for the chart control with one red series. The parameter
 * list holds the close source, a smoothing level count of 9 and the moving average type. Each
 * property reads its slot by index.
 */
using System.ComponentModel;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using System.Drawing;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawRainbowOscillator : SCXDrawIndicator
    {
        public SCXDrawRainbowOscillator(string name) : this(name, "") { }
        public SCXDrawRainbowOscillator(string name, string symbol)
            : base(name)
        {
            this.IndicatorType = Indicator.sccIndRainbowOsc;
            Series.Add(new SCXSeries(name));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".close"));
            AllParams.Add(new Param(Param.ParamType.IsInt, 9));
            // MAType.Simple is passed as the value of an IsInt slot. The TypeOfMA setter later
            // stores the enum as an int, and the getter casts it back to MAType.
            AllParams.Add(new Param(Param.ParamType.IsInt, MAType.Simple));
            BaseColor = Color.Red;
        }
        [DescriptionAttribute("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get { return SCXDrawIndicator.BeforeDot((string)AllParams[0].pValue); }
            set { AllParams[0].pValue = value + ".close"; }
        }
        [DescriptionAttribute("The level of smoothing periods to use in this calculation")]
        public int Levels
        {
            get { return (int)AllParams[1].pValue; }
            // There is no range check, so any int, including zero or a negative value, is stored
            // and passed on.
            set { AllParams[1].pValue = value; }
        }
        [DescriptionAttribute("The moving average type used for smoothing the indicator")]
        public MAType TypeOfMA
        {
            get { return (MAType)AllParams[2].pValue; }
            set { AllParams[2].pValue = (int)value; }
        }
        [DescriptionAttribute("Set Rainbow Oscillator Color Parameter")]
        public Color Color { get { return BaseColor; } set { BaseColor = value; } }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }
    }
}
