/*
 * Wraps the chart control's Comparative Relative Strength as an indicator with one series. Its
 * inputs are two series names built from one symbol. The constructor stores symbol+".close" and
 * symbol+".volume" in slots 0 and 1. The Symbol setter rewrites both together, so they keep naming
 * the same symbol. DrawToStockChartX calls the base drawing and then colours the series.
 */
using System.Drawing;
using System.ComponentModel;
using STOCKCHARTXLib;
using AxSTOCKCHARTXLib;


namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawComparativeRelativeStrength : SCXDrawIndicator
    {

        public SCXDrawComparativeRelativeStrength(string name)
            : this(name, "")
        {

        }

        public SCXDrawComparativeRelativeStrength(string name, string symbol)
            : base(name)
        {
            IndicatorType = Indicator.ctxComparativeRelativeStrength;

            Series.Add(new SCXSeries(name));

            // With the one-argument constructor the symbol is empty, so the slots start as
            // ".close" and ".volume".
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".close"));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".volume"));

            Color = System.Drawing.Color.Red;
        }

        [System.ComponentModel.Description("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            // Only slot 0 is read back, and it goes through BeforeDot rather than being returned
            // with its ".close" suffix.
            get { return SCXDrawIndicator.BeforeDot((string)AllParams[0].pValue); }
            // Setting "ABC" stores "ABC.close" in slot 0 and "ABC.volume" in slot 1.
            set {
                AllParams[0].pValue = value + ".close";
                AllParams[1].pValue = value + ".volume";
            }
        }

        [Description("Set Comparative Relative Strength Color")]
        public System.Drawing.Color Color
        {
            get { return BaseColor; }
            set { BaseColor = value; }
        }

        public override void DrawToStockChartX(AxSTOCKCHARTXLib.AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);

            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }

    }
}
