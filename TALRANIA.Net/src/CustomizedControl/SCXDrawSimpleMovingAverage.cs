/*
 * Draws a simple moving average on a StockChartX chart and, for a top-level instance, two more
 * averages of the same symbol. A top-level instance builds two child instances with isChild set to
 * true, with periods 20 and 50 and colours blue and green, while it keeps 10 bars and red for
 * itself. Period2, Period3, Color2 and Color3 read and write straight into those children.
 * DrawToStockChartX copies the parent's symbol into each child before drawing it.
 */
using System.Drawing;
using STOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawSimpleMovingAverage : SCXDrawIndicator
    {
        /// <summary>
        /// True for the two nested averages. It stops them from building children of their own,
        /// which would otherwise recurse without end.
        /// </summary>
        bool _isChild;
        /// <summary>
        /// Never assigned on a child instance, so Period2, Period3, Color2 and Color3 throw
        /// NullReferenceException when called on a child.
        /// </summary>
        SCXDrawSimpleMovingAverage sma2,sma3;
        public SCXDrawSimpleMovingAverage(string name, string symbol):this(name, symbol, false)
        {

        }
        public SCXDrawSimpleMovingAverage(string name) : this(name, "")
        {
        }
        public SCXDrawSimpleMovingAverage(string name, string symbol, bool isChild) : base(name)
        {
            _isChild = isChild;
            IndicatorType = Indicator.indSimpleMovingAverage;
            Series.Add(new SCXSeries(name));
            if (!isChild)
            {
                Series.Add(new SCXSeries(name + "2"));
                Series.Add(new SCXSeries(name + "3"));
            }
            // AllParams is read by position: slot 0 is the source field and slot 1 the period. The
            // order of these Adds must match the indexes in the accessors below.
            AllParams.Add(new Param(Param.ParamType.IsString, (symbol + ".close")));
            AllParams.Add(new Param(Param.ParamType.IsInt, 10));
            if (!isChild) 
            {
                sma2 = new SCXDrawSimpleMovingAverage(name + "2", symbol, true);
                // Overrides the child's own default of 10 bars, which its constructor has just
                // stored in slot 1.
                sma2.Period1 = 20;
                sma2.Color1 = Color.Blue;

                sma3 = new SCXDrawSimpleMovingAverage(name + "3", symbol, true);
                sma3.Period1 = 50;
                sma3.Color1 = Color.Green;
            }
            // Set last, so a child's red default is replaced right after by the blue or green the
            // parent assigns.
            Color1 = Color.Red;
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
                // For "ABC" this stores "ABC.close". The getter passes the stored text through
                // BeforeDot instead of returning it as stored.
                AllParams[0].pValue = value + ".close";
            }
        }

        [System.ComponentModel.Description("The number of bars to use for calculating the indicator")]
        public int Period1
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
        public int Period2
        {
            get { return (int)sma2.AllParams[1].pValue; }
            set { sma2.AllParams[1].pValue = value; }
        }

        public int Period3
        {
            get { return (int)sma3.AllParams[1].pValue; }
            set { sma3.AllParams[1].pValue = value; }
        }

        [System.ComponentModel.Description("Set Simple Moving Average 1 Color Parameter")]
        public Color Color1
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

        [System.ComponentModel.Description("Set Simple Moving Average 2 Color Parameter")]
        public Color Color2
        {
            get
            {
                return sma2.BaseColor;
            }
            set
            {
                sma2.BaseColor = value;
            }
        }

        [System.ComponentModel.Description("Set Simple Moving Average 3 Color Parameter")]
        public Color Color3
        {
            get
            {
                return sma3.BaseColor;
            }
            set
            {
                sma3.BaseColor = value;
            }
        }

        public override void DrawToStockChartX(AxSTOCKCHARTXLib.AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            if (!_isChild) {                
                // The symbol is copied on every draw rather than once at construction, so a symbol
                // set on the parent later still reaches both children.
                sma2.Symbol = this.Symbol;
                sma2.DrawToStockChartX(scx, panel);
                sma3.Symbol = this.Symbol;
                sma3.DrawToStockChartX(scx, panel);
            }

            // ToOle gives the colour as an OLE int, which is cast to uint for the control. Only
            // Series[0] is coloured here; each child colours its own Series[0] in its own call.
            scx.set_SeriesColor(Series[0].Name, (uint)ColorTranslator.ToOle(this.Color1));
        }

    }
}
