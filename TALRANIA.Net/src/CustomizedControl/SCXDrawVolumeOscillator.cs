/*
 * Configures a volume oscillator indicator for the StockChartX control by filling the base class's
 * positional parameter list and its color. The constructor adds four parameters in a fixed order:
 * the symbol with a ".volume" suffix, the short and long smoothing periods (9 and 21), and the
 * points-or-percent scale. Each property reads or writes its slot by index. Drawing defers to the
 * base class and then colors the single series.
 */
using System.ComponentModel;
using System.Drawing;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawVolumeOscillator : SCXDrawIndicator
    {
        /// <summary>
        /// With an empty symbol, the source is stored as just ".volume" until Symbol is set.
        /// </summary>
        public SCXDrawVolumeOscillator(string name) : this(name, "") { }
        public SCXDrawVolumeOscillator(string name,string symbol) : base(name)
        {
            this.IndicatorType = Indicator.siVolOSC;
            this.Series.Add(new SCXSeries(name));
            // The order of these Add calls fixes the indexes the properties use, so inserting a
            // parameter shifts every later one.
            this.AllParams.Add(
                new Param(Param.ParamType.IsString, symbol + ".volume")
                );
            this.AllParams.Add(
                new Param(Param.ParamType.IsInt, 9)
                );
            this.AllParams.Add(
                new Param(Param.ParamType.IsInt, 21)
                );
            this.AllParams.Add(
                new Param(Param.ParamType.IsInt, PointsPercent.Points)
                );
            this.Color = Color.Red;
        }

        [Description("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            // The setter appends the suffix, and the getter passes the stored text through
            // BeforeDot, so callers set and read the bare symbol.
            set { this.AllParams[0].pValue = value + ".volume"; }
            get { return BeforeDot((string)this.AllParams[0].pValue); }
        }

        [Description("The short term smoothing parameter")]
        public int ShortTerm
        {
            set { this.AllParams[1].pValue = value; }
            get { return (int)this.AllParams[1].pValue; }
        }
        [Description("The long term smoothing parameter")]
        public int LongTerm
        {
            set { this.AllParams[2].pValue = value; }
            get { return (int)this.AllParams[2].pValue; }
        }

        [Description("Determines the indicator output scale in points or percent")]
        public PointsPercent PointsOrPercent
        {
            // The enum is stored as its int value, and the getter casts it back.
            set { this.AllParams[3].pValue = (int)value; }
            get { return (PointsPercent)this.AllParams[3].pValue; }
        }

        [Description("Set Volume Oscillator Color Parameter")]
        public Color Color
        {
            set { this.BaseColor = value; }
            get { return this.BaseColor; }
        }

        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            // This runs after the base draw so the color is applied last, converted to an OLE
            // color value.
            scx.set_SeriesColor(Series[0].Name, System.Drawing.ColorTranslator.ToOle(this.Color));
        }

    }
}
