/*
 * Sets up a Prime Number Bands indicator for the chart control with one red series and a single
 * parameter, the symbol as given with no column suffix.
 */
using System.ComponentModel;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using System.Drawing;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawPrimeNumberBands : SCXDrawIndicator
    {
         public SCXDrawPrimeNumberBands(string name) : this(name, "") { }
        public SCXDrawPrimeNumberBands(string name, string symbol) : base(name)
        {
            this.IndicatorType = Indicator.sccIndPNBands;
            Series.Add(new SCXSeries(name));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol));
            BaseColor = Color.Red;
        }
        [DescriptionAttribute("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get { return (string)AllParams[0].pValue; }
            // The symbol is stored and returned unchanged, unlike the close-based indicators that
            // append ".close". An empty symbol from the one-argument constructor stays empty until
            // set.
            set { AllParams[0].pValue = value; }
        }
        [DescriptionAttribute("Set Prime Number Bands Color Parameter")]
        public Color Color { get { return BaseColor; } set { BaseColor = value; } }
         public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }
    }
}
