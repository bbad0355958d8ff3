/*
 * Sets up a Moving Average Envelope indicator for the chart control, which owns two series. One is
 * the base series, named as given, and the other has " Top" appended to that name. The parameter
 * list holds the close source, a 14-bar period, the moving average type and a 5.0 shift. Each
 * series gets its own color when drawn.
 */
using System.ComponentModel;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using System.Drawing;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawMovingAverageEnvelope : SCXDrawIndicator
    {
        public SCXDrawMovingAverageEnvelope(string name) : this(name, "") { }
        public SCXDrawMovingAverageEnvelope(string name, string symbol)
            : base(name)
        {
            this.IndicatorType = Indicator.sccIndMAEnvelope;
            Series.Add(new SCXSeries(name));
            // Series order is fixed: DrawToStockChartX colors Series[0] with Color and Series[1]
            // with ColorTop, so swapping these adds swaps the colors. For example, the name "Env"
            // gives series "Env" and "Env Top".
            Series.Add(new SCXSeries(name + " Top"));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".close"));
            AllParams.Add(new Param(Param.ParamType.IsInt, 14));
            AllParams.Add(new Param(Param.ParamType.IsInt, MAType.Simple));
            AllParams.Add(new Param(Param.ParamType.IsDouble, 5.0));
            BaseColor = Color.Red;
            BaseColorTop = Color.Blue;
        }
        [DescriptionAttribute("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get { return SCXDrawIndicator.BeforeDot((string)AllParams[0].pValue); }
            set { AllParams[0].pValue = value + ".close"; }
        }
        [DescriptionAttribute("The number of bars to use for calculating the indicator")]
        public int Periods
        {
            get { return (int)AllParams[1].pValue; }
            set { AllParams[1].pValue = value; }
        }
        [DescriptionAttribute("The moving average type used for smoothing the indicator")]
        public MAType TypeOfMA
        {
            get { return (MAType)AllParams[2].pValue; }
            // The enum is stored as its int value, matching the IsInt slot type, and the getter
            // casts it back to MAType.
            set { AllParams[2].pValue = (int)value; }
        }
        [DescriptionAttribute("The percent of shift to move a series above or below another indicator")]
        public double Shift
        {
            // This unboxes as double, so the slot must hold a double; the setter only ever stores
            // one.
            get { return (double)AllParams[3].pValue; }
            set { AllParams[3].pValue = value; }
        }
        [DescriptionAttribute("Set Moving Average Envelope Color Parameter")]
        public Color Color { get { return BaseColor; } set { BaseColor = value; } }
        [DescriptionAttribute("Set Moving Average Envelope Color Top Parameter")]
        public Color ColorTop { get { return BaseColorTop; } set { BaseColorTop = value; } }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
            scx.set_SeriesColor(Series[1].Name, ColorTranslator.ToOle(ColorTop));
        }
    }
}
