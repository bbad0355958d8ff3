/*
 * Sets up a standard deviation indicator for StockChartX with one output series and four
 * positional parameters: the symbol plus ".close", 14 periods, 2 deviations and a simple
 * moving-average type. The properties are typed views over those AllParams slots and cast pValue
 * on every read, so each slot must keep the type its getter expects. DrawToStockChartX calls the
 * base implementation first and then sets the series colour from BaseColor.
 */
using System.Drawing;
using STOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawStandardDeviation : SCXDrawIndicator
    {
        public SCXDrawStandardDeviation(string name):this(name, "")
        {
        }
        public SCXDrawStandardDeviation(string name, string symbol) : base(name)
        {
            IndicatorType = Indicator.indStandardDeviation;
            Series.Add(new SCXSeries(name));
            // Slot order is 0 source, 1 periods, 2 deviations, 3 MA type, and the accessors index
            // these slots directly. Reordering these Adds would break every property.
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".close"));
            AllParams.Add(new Param(Param.ParamType.IsInt, 14));
            AllParams.Add(new Param(Param.ParamType.IsInt, 2));
            // Here the slot gets the enum member, but the TypeOfMA setter writes its int. The
            // getter's (MAType) cast unboxes either one, as long as MAType's underlying type is
            // int.
            AllParams.Add(new Param(Param.ParamType.IsInt, MAType.Simple));
            Color = Color.Red;
        }
        [System.ComponentModel.Description("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get
            {
                return BeforeDot((string)AllParams[0].pValue);
            }
            set
            {
                // Appends ".close", so "ABC" becomes "ABC.close". The getter hands the stored
                // string to BeforeDot rather than returning it raw.
                AllParams[0].pValue = value + ".close";
            }
        }
        [System.ComponentModel.Description("The number of bars to use for calculating the indicator")]
        public int Periods
        {
            get
            {
                return (int)AllParams[1].pValue;
            }
            set
            {
                AllParams[1].pValue = value;
            }
        }
        [System.ComponentModel.Description("A statistic used as a measure of the dispersion or variation in a distribution")]
        public int StdDeviations
        {
            get
            {
                return (int)AllParams[2].pValue;
            }
            set
            {
                AllParams[2].pValue = value;
            }
        }
        [System.ComponentModel.Description("The moving average type use for smoothing the indicator")]
        public MAType TypeOfMA
        {
            get
            {
                return (MAType)AllParams[3].pValue;
            }
            set
            {
                AllParams[3].pValue = (int)value;
            }
        }

        [System.ComponentModel.Description("Set Standard Deviation Color Paramater")]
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


            // Series[0] is the only series this indicator adds, so one colour call covers it.
            // ToOle gives the OLE colour int, which is cast to uint.
            scx.set_SeriesColor(Series[0].Name, (uint)ColorTranslator.ToOle(this.Color));
        }
    }
}
