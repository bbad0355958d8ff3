/*
 * Configures a MACD histogram indicator for the AxStockChartX control. The constructor fills
 * AllParams in a fixed order: the symbol, then 26, 13 and 9. Each typed property reads or writes
 * one of those slots by position. DrawToStockChartX runs the base drawing, then applies the series
 * color and fixed up/down colors. SetTransformIndicatorFromMACD copies all settings over from an
 * SCXDrawMACD object.
 */
using System.ComponentModel;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using System.Drawing;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawMACDHistogram : SCXDrawIndicator
    {
        public SCXDrawMACDHistogram(string name) : this(name, "") { }
        /// <summary>
        /// Slot order matters here, because the properties read AllParams[0] to [3] by index.
        /// Adding or reordering a parameter shifts what every property below returns.
        /// </summary>
        public SCXDrawMACDHistogram(string name, string symbol)
            : base(name)
        {
            this.IndicatorType = Indicator.sccIndMACDHistogram;
            Series.Add(new SCXSeries(name));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol));
            AllParams.Add(new Param(Param.ParamType.IsInt, 26));
            AllParams.Add(new Param(Param.ParamType.IsInt, 13));
            AllParams.Add(new Param(Param.ParamType.IsInt, 9));
            BaseColor = Color.Red;
        }
        [DescriptionAttribute("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get { return (string)AllParams[0].pValue; }
            set { AllParams[0].pValue = value; }
        }
        [DescriptionAttribute("The long cycle smoothing parameter")]
        public int LongCycle
        {
            get { return (int)AllParams[1].pValue; }
            set { AllParams[1].pValue = value; }
        }
        [DescriptionAttribute("The short cycle smoothing parameter")]
        public int ShortCycle
        {
            get { return (int)AllParams[2].pValue; }
            set { AllParams[2].pValue = value; }
        }
        [DescriptionAttribute("The number of bars used for the MACD signal series")]
        public int Periods
        {
            get { return (int)AllParams[3].pValue; }
            set { AllParams[3].pValue = value; }
        }
        [DescriptionAttribute("Set MACD Histogram Color Parameter")]
        public Color Color { get { return BaseColor; } set { BaseColor = value; } }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
            // The up and down colors are always lime and red, whatever Color holds.
            // ColorTranslator.ToOle returns an int, which is cast to uint for this call.
            scx.SetSeriesUpDownColors(Series[0].Name, (uint)ColorTranslator.ToOle(Color.Lime), (uint)ColorTranslator.ToOle(Color.Red));
        }
        /// <summary>
        /// This replaces all four Param objects instead of setting pValue, so it relies on the
        /// constructor having already created four slots. With fewer slots the list indexer throws.
        /// </summary>
        public void SetTransformIndicatorFromMACD(SCXDrawMACD scxDrawObj)
        {
            AllParams[0] = new Param(Param.ParamType.IsString, scxDrawObj.Symbol);
            AllParams[1] = new Param(Param.ParamType.IsInt, scxDrawObj.LongCycle);
            AllParams[2] = new Param(Param.ParamType.IsInt, scxDrawObj.ShortCycle);
            AllParams[3] = new Param(Param.ParamType.IsInt, scxDrawObj.Periods);
            Color = scxDrawObj.Color;
        }
    }
}
