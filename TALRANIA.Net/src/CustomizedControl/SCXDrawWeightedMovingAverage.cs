/*
 * Configures a weighted moving average over a symbol's close field for the StockChartX control.
 * The constructor fills two positional parameters, the symbol with a ".close" suffix and a 14-bar
 * period, which Symbol and Periods access by index. Drawing applies the stored color to the one
 * series after the base class runs.
 */
using System.ComponentModel;
using System.Drawing;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawWeightedMovingAverage : SCXDrawIndicator
    {
        public SCXDrawWeightedMovingAverage(string name) : this(name, "") { }
        public SCXDrawWeightedMovingAverage(string name, string symbol) : base(name)
        {
            this.IndicatorType = Indicator.siWMA;
            this.Series.Add(new SCXSeries(name));
            this.AllParams.Add(
                new Param(Param.ParamType.IsString, symbol + ".close")
                );
            this.AllParams.Add(
                new Param(Param.ParamType.IsInt, 14)
                );
            this.Color = Color.Red;
        }

        [Description("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            // The setter appends ".close", and the getter passes the stored text through BeforeDot
            // so callers see the bare symbol.
            set { this.AllParams[0].pValue = value + ".close"; }
            get { return BeforeDot((string)this.AllParams[0].pValue); }
        }

        [Description("The number of bars to use for calculating the indicator")]
        public int Periods
        {
            set { this.AllParams[1].pValue = value; }
            get { return (int)this.AllParams[1].pValue; }
        }

        [Description("Set Weighted Moving Average Color Parameter")]
        public Color Color
        {
            set { this.BaseColor = value; }
            get { return this.BaseColor; }
        }

        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            // This runs after the base draw so this color is applied last.
            scx.set_SeriesColor(Series[0].Name, System.Drawing.ColorTranslator.ToOle(this.Color));
        }

    }
}
