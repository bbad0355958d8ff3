/*
 * Sets up a stochastic oscillator for StockChartX with two output series: the main one under the
 * given name and a second named after it plus " %K". Five positional parameters follow: the bare
 * symbol, %K periods 9, %K slowing 3, %D periods 9 and a simple moving-average type. Color maps to
 * BaseColor and ColorK to BaseColorTop. DrawToStockChartX applies them to series 0 and 1 after the
 * base call, with red for the main line and green for %K by default.
 */
using System.Drawing;
using STOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawStochasticOscillator : SCXDrawIndicator
    {
        public SCXDrawStochasticOscillator(string name):this(name, "")
        {
        }
        public SCXDrawStochasticOscillator(string name, string symbol) : base(name)
        {
            IndicatorType = Indicator.indStochasticOscillator;
            Series.Add(new SCXSeries(name));
            // Series order matters, because DrawToStockChartX colours Series[0] with Color and
            // Series[1] with ColorK. For the name "Stoch" the second series is "Stoch %K".
            Series.Add(new SCXSeries(name + " %K"));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol));
            AllParams.Add(new Param(Param.ParamType.IsInt, 9));
            AllParams.Add(new Param(Param.ParamType.IsInt, 3));
            AllParams.Add(new Param(Param.ParamType.IsInt, 9));
            // The properties below read slots 1 to 4 by index. Adding a parameter earlier in this
            // list would shift every one of them.
            AllParams.Add(new Param(Param.ParamType.IsInt, MAType.Simple));
            Color = Color.Red;
            ColorK = Color.Green;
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
                AllParams[0].pValue = value;
            }
        }
        [System.ComponentModel.Description("Set number of bars used in the stochastic calculation")]
        public int Percent_K_Periods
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
        [System.ComponentModel.Description("Controls smoothing of %K, where 1 is a fast stochastic and 3 is a slow stochastic")]
        public int Percent_K_Slowing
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
        [System.ComponentModel.Description("Set number of bars used for calculating the average of %D")]
        public int Percent_D_Periods
        {
            get
            {
                return (int)AllParams[3].pValue;
            }
            set
            {
                AllParams[3].pValue = value;
            }
        }

        [System.ComponentModel.Description("The moving average type used for smoothing the indicator")]
        public MAType TypeOfMA
        {
            get
            {
                return (MAType)AllParams[4].pValue;
            }
            set
            {
                AllParams[4].pValue = (int)value;
            }
        }

        [System.ComponentModel.Description("Set Stochastic Oscillator Color Parameter")]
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

        [System.ComponentModel.Description("Set Stochastic Oscillator Color %K Parameter")]
        public Color ColorK
        {
            // Kept in the inherited BaseColorTop, next to BaseColor, rather than in a field of
            // this class.
            get { return BaseColorTop; }
            set { BaseColorTop = value; }
        }

        public override void DrawToStockChartX(AxSTOCKCHARTXLib.AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, (uint)ColorTranslator.ToOle(this.Color));
            // The constructor always adds two series, so index 1 is in range here.
            scx.set_SeriesColor(Series[1].Name, (uint)ColorTranslator.ToOle(this.ColorK));
        }
    }
}
