/*
 * Wraps the chart control's High/Low Bands as an indicator that draws three series: the indicator
 * name, and that name with " Top" and " Bottom" added. It takes the bare symbol and a bar count of
 * 14. Color, ColorTop and ColorBottom live in the base fields BaseColor, BaseColorTop and
 * BaseColorBottom. After the base drawing, DrawToStockChartX applies them to series 0, 1 and 2.
 */
using System.Drawing;
using System.ComponentModel;
using STOCKCHARTXLib;
using AxSTOCKCHARTXLib;


namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawHighLowBands : SCXDrawIndicator
    {

        public SCXDrawHighLowBands(string name)
            : this(name, "")
        {

        }

        public SCXDrawHighLowBands(string name, string symbol)
            : base(name)
        {
            IndicatorType = Indicator.ctxHighLowBands;

            // DrawToStockChartX depends on the order of these Adds: index 1 must be the " Top"
            // series and index 2 the " Bottom" one. For a name of "HLB" the series are "HLB", "HLB
            // Top" and "HLB Bottom".
            Series.Add(new SCXSeries(name));
            Series.Add(new SCXSeries(name + " Top"));
            Series.Add(new SCXSeries(name + " Bottom"));

            AllParams.Add(new Param(Param.ParamType.IsString, symbol));
            AllParams.Add(new Param(Param.ParamType.IsInt, 14));         // Periods

            Color = System.Drawing.Color.Green;
            ColorTop = System.Drawing.Color.Blue;
            ColorBottom = System.Drawing.Color.Red;
        }

        [System.ComponentModel.Description("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            // The symbol is returned exactly as stored, with no suffix handling.
            get { return (string)AllParams[0].pValue; }
            set { AllParams[0].pValue = value; }
        }

        [System.ComponentModel.Description("The number of bars to use for calculating the indicator")]
        public int Periods
        {
            get { return (int)AllParams[1].pValue; }
            // No range check is made on the bar count.
            set { AllParams[1].pValue = value; }
        }

        [Description("Set High/Low Bands Color Parameter ")]
        public System.Drawing.Color Color
        {
            get { return BaseColor; }
            set { BaseColor = value; }
        }

        [Description("Set High/Low Bands Color Top Parameter")]
        public System.Drawing.Color ColorTop
        {
            get { return BaseColorTop; }
            set { BaseColorTop = value; }
        }

        [Description("Set High/Low Bands Color Bottom Parameter")]
        public System.Drawing.Color ColorBottom
        {
            get { return BaseColorBottom; }
            set { BaseColorBottom = value; }
        }

        public override void DrawToStockChartX(AxSTOCKCHARTXLib.AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);

            // Colours go out in series order. Changing the series list in the constructor means
            // changing these indexes too.
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
            scx.set_SeriesColor(Series[1].Name, ColorTranslator.ToOle(ColorTop));
            scx.set_SeriesColor(Series[2].Name, ColorTranslator.ToOle(ColorBottom));
        }

    }
}
