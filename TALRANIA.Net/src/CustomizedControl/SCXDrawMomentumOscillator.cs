/*
 * Sets up a Momentum indicator for the chart control with one series, a close-price source and a
 * 14-bar period, drawn in blue.
 */
using System.ComponentModel;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using System.Drawing;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawMomentumOscillator : SCXDrawIndicator
    {
        public SCXDrawMomentumOscillator(string name) : this(name, "") { }
        public SCXDrawMomentumOscillator(string name, string symbol) : base(name)
        {
            this.IndicatorType = Indicator.sccIndMomentum;
            Series.Add(new SCXSeries(name));
            // The source is stored as the symbol plus ".close". With the one-argument constructor
            // the symbol is empty, so the slot holds just ".close".
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".close"));
            AllParams.Add(new Param(Param.ParamType.IsInt, 14));
            BaseColor = Color.Blue;
        }
        [DescriptionAttribute("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            // The stored string carries the suffix that the setter adds, and the getter hands it
            // to BeforeDot rather than returning it raw. For example, setting "ABC" stores
            // "ABC.close".
            get { return SCXDrawIndicator.BeforeDot((string)AllParams[0].pValue); }
            set { AllParams[0].pValue = value + ".close"; }
        }
        [DescriptionAttribute("The number of bars to use for calculating the indicator")]
        public int Periods
        {
            get { return (int)AllParams[1].pValue; }
            set { AllParams[1].pValue = value; }
        }
        [DescriptionAttribute("Set Momentum Oscillator Color Parameter")]
        public Color Color { get { return BaseColor; } set { BaseColor = value; } }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }
    }
}
