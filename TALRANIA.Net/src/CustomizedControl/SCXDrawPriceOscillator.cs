/*
 * Sets up a Price Oscillator indicator for the chart control with one red series. The parameter
 * list holds, in order, the close source, a long cycle of 22, a short cycle of 14 and the moving
 * average type. Each property maps to one slot by index.
 */
using System.ComponentModel;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using System.Drawing;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawPriceOscillator : SCXDrawIndicator
    {
        public SCXDrawPriceOscillator(string name) : this(name, "") { }
        public SCXDrawPriceOscillator(string name, string symbol)
            : base(name)
        {
            this.IndicatorType = Indicator.sccIndPriceOscillator;
            Series.Add(new SCXSeries(name));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".close"));
            AllParams.Add(new Param(Param.ParamType.IsInt, 22));
            // The defaults keep the long cycle above the short one (22 over 14), but the setters
            // do not enforce that order.
            AllParams.Add(new Param(Param.ParamType.IsInt, 14));
            AllParams.Add(new Param(Param.ParamType.IsInt, MAType.Simple));
            BaseColor = Color.Red;
        }
        [DescriptionAttribute("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get { return SCXDrawIndicator.BeforeDot((string)AllParams[0].pValue); }
            set { AllParams[0].pValue = value + ".close"; }
        }
        [DescriptionAttribute("Set The Long Cycle Smoothing Parameter")]
        public int LongCycle
        {
            get { return (int)AllParams[1].pValue; }
            set { AllParams[1].pValue = value; }
        }
        [DescriptionAttribute("Set The Short Cycle Smoothing Parameter")]
        public int ShortCycle
        {
            get { return (int)AllParams[2].pValue; }
            set { AllParams[2].pValue = value; }
        }
        [DescriptionAttribute("The moving average type used for smoothing the indicator")]
        public MAType TypeOfMA
        {
            get { return (MAType)AllParams[3].pValue; }
            // The enum is stored as an int to match the IsInt slot. The getter casts it back, so
            // reading TypeOfMA after setting it returns the same enum value.
            set { AllParams[3].pValue = (int)value; }
        }
        [DescriptionAttribute("Set Price Oscillator Color Parameter")]
        public Color Color { get { return BaseColor; } set { BaseColor = value; } }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }
    }
}
