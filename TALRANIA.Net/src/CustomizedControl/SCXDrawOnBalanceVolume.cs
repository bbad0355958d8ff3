/*
 * Sets up an On Balance Volume indicator for the chart control with one red series. It has two
 * source slots, the symbol's close and volume columns, which the Symbol setter keeps in step.
 */
using System.ComponentModel;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using System.Drawing;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawOnBalanceVolume : SCXDrawIndicator
    {
        public SCXDrawOnBalanceVolume(string name) : this(name, "") { }
        public SCXDrawOnBalanceVolume(string name, string symbol)
            : base(name)
        {
            this.IndicatorType = Indicator.sccIndObv;
            Series.Add(new SCXSeries(name));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".close"));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".volume"));
            BaseColor = Color.Red;
        }
        [DescriptionAttribute("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            // Only slot 0 is consulted when reading, so slot 1 is expected to follow it. Writing
            // slot 1 directly instead of through Symbol would let the two diverge.
            get { return SCXDrawIndicator.BeforeDot((string)AllParams[0].pValue); }
            set
            {
                AllParams[0].pValue = value + ".close";
                AllParams[1].pValue = value + ".volume";
            }
        }
        [DescriptionAttribute("Set On Balance Volume Color Parameter")]
        public Color Color { get { return BaseColor; } set { BaseColor = value; } }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            // The color is applied after the base call, which is the order every indicator here
            // uses.
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }
    }
}
