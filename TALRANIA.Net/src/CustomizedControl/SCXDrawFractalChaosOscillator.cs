/*
 * Wraps the chart control's Fractal Chaos Oscillator as an indicator with one series. It is fed by
 * the bare symbol in slot 0 and a bar count in slot 1, which defaults to 10. Symbol and Periods
 * read and write those slots by index. DrawToStockChartX calls the base drawing and then colours
 * the single series.
 */
using System.Drawing;
using System.ComponentModel;
using STOCKCHARTXLib;
using AxSTOCKCHARTXLib;


namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawFractalChaosOscillator : SCXDrawIndicator
    {

        public SCXDrawFractalChaosOscillator(string name)
            : this(name, "")
        {

        }

        public SCXDrawFractalChaosOscillator(string name, string symbol)
            : base(name)
        {
            IndicatorType = Indicator.ctxFractalChaosOscillator;

            Series.Add(new SCXSeries(name));
     
            // The symbol is stored as passed, with no series suffix; the one-argument constructor
            // stores an empty string.
            AllParams.Add(new Param(Param.ParamType.IsString, symbol));
            AllParams.Add(new Param(Param.ParamType.IsInt, 10));         // Periods

            Color = System.Drawing.Color.Red;
        }

        [System.ComponentModel.Description("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get { return (string)AllParams[0].pValue; }
            set { AllParams[0].pValue = value; }
        }

        [System.ComponentModel.Description("The number of bars to use for calculating the indicator")]
        public int Periods
        {
            get { return (int)AllParams[1].pValue; }
            // Any int is accepted and stored without a range check.
            set { AllParams[1].pValue = value; }
        }

        [Description("Set Fractal Chaos Oscillator Color Parameter")]
        public System.Drawing.Color Color
        {
            get { return BaseColor; }
            set { BaseColor = value; }
        }

        public override void DrawToStockChartX(AxSTOCKCHARTXLib.AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);

            // ToOle converts the colour to the OLE form taken by the ActiveX colour setter.
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }

    }
}
