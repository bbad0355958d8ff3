/*
 * Sets up a Negative Volume Index indicator for the chart control. It is fed by the close and
 * volume columns of one symbol and drawn as a single red series.
 */
using System;
using System.ComponentModel;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using System.Drawing;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawNegativeVolumeIndex : SCXDrawIndicator
    {
        public SCXDrawNegativeVolumeIndex(string name) : this(name, "") { }
        public SCXDrawNegativeVolumeIndex(string name, string symbol)
            : base(name)
        {
            this.IndicatorType = Indicator.sccIndNvi;
            Series.Add(new SCXSeries(name));
            // One-argument construction leaves the symbol empty, which gives ".close" and
            // ".volume" until Symbol is set.
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".close"));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".volume"));
            BaseColor = Color.Red;
        }
        [DescriptionAttribute("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get { return SCXDrawIndicator.BeforeDot((string)AllParams[0].pValue); }
            set
            {
                // Both slots are rebuilt from the same value, so setting "ABC" stores "ABC.close"
                // and "ABC.volume". The getter reads only slot 0.
                AllParams[0].pValue = value + ".close";
                AllParams[1].pValue = value + ".volume";
            }
        }
        [DescriptionAttribute("Set Negative Volume Index Color Parameter")]
        public Color Color { get { return BaseColor; } set { BaseColor = value; } }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }
    }
}
