/*
 * Sets up a Relative Strength Index indicator for the chart control with one red series, the
 * symbol's close column as source and a 14-bar period.
 */
using System;
using System.ComponentModel;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using System.Drawing;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawRelativeStrengthIndex : SCXDrawIndicator
    {
        public SCXDrawRelativeStrengthIndex(string name) : this(name, "") { }
        public SCXDrawRelativeStrengthIndex(string name, string symbol)
            : base(name)
        {
            this.IndicatorType = Indicator.sccIndRSI;
            Series.Add(new SCXSeries(name));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".close"));
            AllParams.Add(new Param(Param.ParamType.IsInt, 14));
            BaseColor = Color.Red;
        }
        [DescriptionAttribute("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get { return SCXDrawIndicator.BeforeDot((string)AllParams[0].pValue); }
            // ".close" is appended each time, so "ABC" stores "ABC.close". Passing a value that
            // already has the suffix would double it.
            set { AllParams[0].pValue = value + ".close"; }
        }
        [DescriptionAttribute("The number of bars to use for calculating the indicator")]
        public int Periods
        {
            get { return (int)AllParams[1].pValue; }
            // The value is stored as given with no range check and read back by unboxing as int.
            set { AllParams[1].pValue = value; }
        }
        [DescriptionAttribute("Set Relative Strength Index Color Parameter")]
        public Color Color { get { return BaseColor; } set { BaseColor = value; } }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            // The series is found by the name given at construction, since Series[0] was added
            // with that name.
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }
    }
}
