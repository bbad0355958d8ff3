/*
 * Sets up a Positive Volume Index indicator for the chart control. It reads the close and volume
 * columns of one symbol and draws one red series.
 */
using System;
using System.ComponentModel;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using System.Drawing;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawPositiveVolumeIndex : SCXDrawIndicator
    {
        public SCXDrawPositiveVolumeIndex(string name) : this(name, "") { }
        public SCXDrawPositiveVolumeIndex(string name, string symbol)
            : base(name)
        {
            this.IndicatorType = Indicator.sccIndPVI;
            Series.Add(new SCXSeries(name));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".close"));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".volume"));
            BaseColor = Color.Red;
        }
        [DescriptionAttribute("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            // This reads from the close slot only, passing the value through BeforeDot instead of
            // returning it raw.
            get { return SCXDrawIndicator.BeforeDot((string)AllParams[0].pValue); }
            set
            {
                // Both slots are written from one value, so close and volume always refer to the
                // same symbol. For example, "ABC" gives "ABC.close" and "ABC.volume".
                AllParams[0].pValue = value + ".close";
                AllParams[1].pValue = value + ".volume";
            }
        }
        [DescriptionAttribute("Set Positive Volume Index Color Parameter")]
        public Color Color { get { return BaseColor; } set { BaseColor = value; } }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }
    }
}
