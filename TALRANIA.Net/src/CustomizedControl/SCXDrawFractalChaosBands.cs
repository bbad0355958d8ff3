/*
 * Wraps the chart control's Fractal Chaos Bands as an indicator that draws two series. They are
 * the indicator's own name and that name with " High" added. The indicator takes the bare symbol
 * and a bar count, which is 10 by default. Color and ColorHigh are kept in the base fields
 * BaseColor and BaseColorTop. After the base drawing, DrawToStockChartX applies them to series 0
 * and 1 in that order.
 */
using System.Drawing;
using System.ComponentModel;
using STOCKCHARTXLib;
using AxSTOCKCHARTXLib;


namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawFractalChaosBands : SCXDrawIndicator
    {

        public SCXDrawFractalChaosBands(string name)
            : this(name, "")
        {

        }

        public SCXDrawFractalChaosBands(string name, string symbol)
            : base(name)
        {
            IndicatorType = Indicator.ctxFractalChaosBands;

            // Series index 0 takes Color and index 1 takes ColorHigh. For a name of "FCB" the
            // series are "FCB" and "FCB High".
            Series.Add(new SCXSeries(name));
            Series.Add(new SCXSeries(name + " High"));

            AllParams.Add(new Param(Param.ParamType.IsString, symbol));
            AllParams.Add(new Param(Param.ParamType.IsInt, 10));         // Periods

            Color = System.Drawing.Color.Red;
            ColorHigh = System.Drawing.Color.Blue;
        }

        [System.ComponentModel.Description("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get { return (string)AllParams[0].pValue; }
            set { AllParams[0].pValue = value; }
        }

        [System.ComponentModel.Description("The number of bars to use for calculating the indicator")]
        public int Periods
        {
            get { return (int)AllParams[1].pValue; }
            set { AllParams[1].pValue = value; }
        }

        [Description("Set Fractal Chaos Bands Color Parameter")]
        public System.Drawing.Color Color
        {
            get { return BaseColor; }
            set { BaseColor = value; }
        }

        /// <summary>
        /// Stored in BaseColorTop, which DrawToStockChartX applies to the " High" series at index
        /// 1.
        /// </summary>
        [Description("Set Fractal Chaos Bands Color Top Parameter")]
        public System.Drawing.Color ColorHigh
        {
            get { return BaseColorTop; }
            set { BaseColorTop = value; }
        }

        public override void DrawToStockChartX(AxSTOCKCHARTXLib.AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);

            // Both colours are set after the base call, each by the series name held in the Series
            // list.
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
            scx.set_SeriesColor(Series[1].Name, ColorTranslator.ToOle(ColorHigh));
        }

    }
}
