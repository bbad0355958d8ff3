/*
 * Sets up a Parabolic SAR indicator for the chart control with one red series. It has three
 * parameters: the bare symbol, a minimum acceleration factor of 0.02 and a maximum of 0.2.
 */
using System.ComponentModel;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using System.Drawing;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawParabolicSAR : SCXDrawIndicator
    {
        public SCXDrawParabolicSAR(string name) : this(name, "") { }
        public SCXDrawParabolicSAR(string name, string symbol) : base(name)
        {
            this.IndicatorType = Indicator.sccIndParabolicSAR;
            Series.Add(new SCXSeries(name));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol));
            // Both factors are stored as doubles, and the properties unbox with (double). An int
            // placed in these slots by other means would throw on read.
            AllParams.Add(new Param(Param.ParamType.IsDouble, 0.02));
            AllParams.Add(new Param(Param.ParamType.IsDouble, 0.2));
            BaseColor = Color.Red;
        }
        [DescriptionAttribute("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get { return (string)AllParams[0].pValue; }
            set { AllParams[0].pValue = value; }
        }
        [DescriptionAttribute("Set Minimum Acceleration Factor Parameter")]
        public double MinAF
        {
            get { return (double)AllParams[1].pValue; }
            set { AllParams[1].pValue = value; }
        }
        [DescriptionAttribute("Set Maximum Acceleration Factor Parameter")]
        public double MaxAF
        {
            // Nothing here checks that MaxAF stays at or above MinAF; the pair is passed on
            // exactly as set.
            get { return (double)AllParams[2].pValue; }
            set { AllParams[2].pValue = value; }
        }
        [DescriptionAttribute("Set Parabolic SAR Color Parameter")]
        public Color Color { get { return BaseColor; } set { BaseColor = value; } }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }
    }
}
