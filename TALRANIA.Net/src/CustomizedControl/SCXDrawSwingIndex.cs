/*
 * Sets up a swing index for StockChartX with one red output series and two positional parameters:
 * the bare symbol in slot 0 and a limit move value of 12.0 in slot 1. The properties are typed
 * views over those AllParams slots, and drawing colours the series after the base call.
 */
using System.Drawing;
using STOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawSwingIndex : SCXDrawIndicator
    {
        public SCXDrawSwingIndex(string name):this(name, "")
        {
        }
        public SCXDrawSwingIndex(string name, string symbol) : base(name)
        {
            IndicatorType = Indicator.indSwingIndex;
            Series.Add(new SCXSeries(name));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol));
            // Written as 12.0 so the stored object is a double. LimitMoveValue reads it back with
            // a (double) cast, and that unbox would fail on a boxed int.
            AllParams.Add(new Param(Param.ParamType.IsDouble, 12.0));
            Color = Color.Red;
        }
        [System.ComponentModel.Description("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get
            {
                return (string)AllParams[0].pValue;
            }
            set
            {
                // Stored as given, with no field suffix, unlike the close-based indicators.
                AllParams[0].pValue = value;
            }
        }
        [System.ComponentModel.Description("Set the point value of a limit move (futeres only)")]
        public double LimitMoveValue
        {
            get
            {
                return (double)AllParams[1].pValue;
            }
            set
            {
                AllParams[1].pValue = value;
            }
        }
        [System.ComponentModel.Description("Set Swing Index Color Parameter")]
        public Color Color
        {
            get
            {
                return BaseColor;
            }
            set
            {
                BaseColor = value;
            }
        }

        public override void DrawToStockChartX(AxSTOCKCHARTXLib.AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);


            // ToOle returns the OLE colour as an int, which is cast to uint for set_SeriesColor.
            scx.set_SeriesColor(Series[0].Name, (uint)ColorTranslator.ToOle(this.Color));
        }
    }
}
