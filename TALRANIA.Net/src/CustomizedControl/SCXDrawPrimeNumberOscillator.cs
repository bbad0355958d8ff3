/*
 * Sets up a Prime Number Oscillator indicator for the chart control. It reads the symbol's close
 * column and draws one red series.
 */
using System.ComponentModel;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using System.Drawing;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawPrimeNumberOscillator : SCXDrawIndicator
    {
        public SCXDrawPrimeNumberOscillator(string name) : this(name, "") { }
        public SCXDrawPrimeNumberOscillator(string name, string symbol)
            : base(name)
        {
            this.IndicatorType = Indicator.sccIndPNOscillator;
            Series.Add(new SCXSeries(name));
            // The source is stored with the ".close" suffix, so the one-argument constructor gives
            // just ".close".
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".close"));
            BaseColor = Color.Red;
        }
        [DescriptionAttribute("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get { return SCXDrawIndicator.BeforeDot((string)AllParams[0].pValue); }
            // The setter adds the suffix, so pass the bare symbol: "ABC" becomes "ABC.close". The
            // getter passes that through BeforeDot.
            set { AllParams[0].pValue = value + ".close"; }
        }
        [DescriptionAttribute("Set Prime Number Oscillator Color Parameter")]
        public Color Color { get { return BaseColor; } set { BaseColor = value; } }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }
    }
}
