/*
 * Wraps the chart control's Directional Movement System as an indicator that draws three series:
 * the main line plus DI+ and DI- lines. Those two lines are named by adding a suffix to the
 * indicator name. The parameters are the bare symbol and a bar count. The three colour properties
 * sit on the base fields BaseColor, BaseColorTop and BaseColorBottom. After the base drawing,
 * DrawToStockChartX matches each colour to its series by list position.
 */
using System.Drawing;
using System.ComponentModel;
using STOCKCHARTXLib;
using AxSTOCKCHARTXLib;


namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawDirectionalMovementSystem : SCXDrawIndicator
    {

        public SCXDrawDirectionalMovementSystem(string name)
            : this(name, "")
        {

        }

        public SCXDrawDirectionalMovementSystem(string name, string symbol)
            : base(name)
        {
            IndicatorType = Indicator.ctxDirectionalMovementSystem;

            // The series order is fixed: index 0 is the main line, 1 is DI+ and 2 is DI-, and
            // DrawToStockChartX relies on these indexes. For a name of "DMS" the series are "DMS",
            // "DMS DI+" and "DMS DI-".
            Series.Add(new SCXSeries(name));
            Series.Add(new SCXSeries(name + " DI+"));
            Series.Add(new SCXSeries(name + " DI-"));

            AllParams.Add(new Param(Param.ParamType.IsString, symbol));  // High, Low, Close series symbols
            AllParams.Add(new Param(Param.ParamType.IsInt, 14));         // Number of bars ( Opt )

            Color = System.Drawing.Color.Green;
            ColorPlus = System.Drawing.Color.Blue;
            ColorMinus = System.Drawing.Color.Maroon;
        }

        [System.ComponentModel.Description("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            // The symbol is kept and returned as given, with no suffix added or stripped.
            get { return (string)AllParams[0].pValue; }
            set { AllParams[0].pValue = value; }
        }

        [System.ComponentModel.Description("The number of bars to use for calculating the indicator")]
        public int Periods
        {
            get { return (int)AllParams[1].pValue; }
            set { AllParams[1].pValue = value; }
        }

        [Description("Set Directional Movement System Color Parameter")]
        public System.Drawing.Color Color
        {
            get { return BaseColor; }
            set { BaseColor = value; }
        }

        /// <summary>
        /// ColorPlus is stored in BaseColorTop, the field the other indicators here use for their
        /// top or high series.
        /// </summary>
        [Description("Set Directional Movement System Color Plus Parameter")]
        public System.Drawing.Color ColorPlus
        {
            get { return BaseColorTop; }
            set { BaseColorTop = value; }
        }

        /// <summary>
        /// ColorMinus is stored in BaseColorBottom and is applied to the DI- series at index 2.
        /// </summary>
        [Description("Set Directional Movement System Color Minus Parameter")]
        public System.Drawing.Color ColorMinus
        {
            get { return BaseColorBottom; }
            set { BaseColorBottom = value; }
        }

        public override void DrawToStockChartX(AxSTOCKCHARTXLib.AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);

            // Each of the three series gets its own colour in turn. Adding or reordering series in
            // the constructor means changing these indexes too.
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
            scx.set_SeriesColor(Series[1].Name, ColorTranslator.ToOle(ColorPlus));
            scx.set_SeriesColor(Series[2].Name, ColorTranslator.ToOle(ColorMinus));
        }

    }
}
