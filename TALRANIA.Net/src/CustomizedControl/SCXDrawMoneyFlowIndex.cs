/*
 * Sets up a Money Flow Index indicator for the chart control, drawn in violet. Slot 0 holds the
 * symbol, slot 1 the same symbol with ".volume" appended, and slot 2 the period count (default
 * 14).
 */
using System;
using System.ComponentModel;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using System.Drawing;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawMoneyFlowIndex : SCXDrawIndicator
    {
        public SCXDrawMoneyFlowIndex(string name) : this(name, "") { }
        public SCXDrawMoneyFlowIndex(string name, string symbol)
            : base(name)
        {
            this.IndicatorType = Indicator.sccIndMFI;
            Series.Add(new SCXSeries(name));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".volume"));
            AllParams.Add(new Param(Param.ParamType.IsInt, 14));
            BaseColor = Color.Violet;
        }
        [DescriptionAttribute("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get { return (string)AllParams[0].pValue; }
            set
            {
                // Both source slots are rewritten together so they never name different symbols.
                // Setting "ABC" gives "ABC" and "ABC.volume".
                AllParams[0].pValue = value;
                AllParams[1].pValue = value + ".volume";
            }
        }
        [DescriptionAttribute("The number of bars to use for calculating the indicator")]
        public int Periods
        {
            // Periods sits at index 2, after the two source strings, not at index 1 as in the
            // single-source indicators.
            get { return (int)AllParams[2].pValue; }
            set { AllParams[2].pValue = value; }
        }
        [DescriptionAttribute("Set Money Flow Index Color Parameter")]
        public Color Color { get { return BaseColor; } set { BaseColor = value; } }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }
    }
}
