/*
 * Wraps the chart control's Commodity Channel Index as a drawable indicator with one output
 * series. The constructor sets the indicator type, adds the series and fills two parameter slots
 * in order: the symbol first, then the bar count. Symbol and Periods read and write those slots by
 * position. DrawToStockChartX runs the base drawing before colouring the series.
 */
using System.Drawing;
using System.ComponentModel;
using STOCKCHARTXLib;
using AxSTOCKCHARTXLib;


namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawCommodityChannelIndex : SCXDrawIndicator
    {

        /// <summary>
        /// Chains to the two-argument constructor with an empty symbol, so slot 0 starts as "".
        /// </summary>
        public SCXDrawCommodityChannelIndex(string name)
            : this(name, "")
        {

        }

        public SCXDrawCommodityChannelIndex(string name, string symbol)
            : base(name)
        {
            IndicatorType = Indicator.ctxCommodityChannelIndex;

            Series.Add(new SCXSeries(name));

            AllParams.Add(new Param(Param.ParamType.IsString, symbol));  // High, Low, Close series symbols
            // Periods reads index 1, so this Add must stay second.
            AllParams.Add(new Param(Param.ParamType.IsInt, 14));         // Number of bars ( Opt )

            Color = System.Drawing.Color.Green;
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

        [Description("Set Commodity Channel Index Color")]
        public System.Drawing.Color Color
        {
            get { return BaseColor; }
            set { BaseColor = value; }
        }

        public override void DrawToStockChartX(AxSTOCKCHARTXLib.AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);

            // ToOle turns the Color into the OLE integer form that the ActiveX colour setter
            // takes.
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }

    }
}
