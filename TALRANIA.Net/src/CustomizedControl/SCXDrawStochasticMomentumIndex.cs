/*
 * Sets up a stochastic momentum index for StockChartX with one output series and seven positional
 * parameters. They are the bare symbol, %K periods 13, %K smoothing 25, %K double smoothing 2, %D
 * periods 9, and two moving-average types, both exponential. Each property reads or writes one
 * AllParams slot by index and casts pValue on every read, so each slot must keep the type its
 * getter expects. Unlike the close-based indicators, this one stores the symbol with no field
 * suffix. Drawing calls the base implementation and then colours the single series.
 */
using System.Drawing;
using STOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawStochasticMomentumIndex : SCXDrawIndicator
    {
        public SCXDrawStochasticMomentumIndex(string name):this(name, "")
        {
        }
        public SCXDrawStochasticMomentumIndex(string name, string symbol) : base(name)
        {
            IndicatorType = Indicator.indStochasticMomentumIndex;
            Series.Add(new SCXSeries(name));
            // The symbol is stored exactly as given, with no ".close" appended, so Symbol's getter
            // and setter pass it through unchanged.
            AllParams.Add(new Param(Param.ParamType.IsString, symbol));
            AllParams.Add(new Param(Param.ParamType.IsInt, 13));
            AllParams.Add(new Param(Param.ParamType.IsInt, 25));
            AllParams.Add(new Param(Param.ParamType.IsInt, 2));
            AllParams.Add(new Param(Param.ParamType.IsInt, 9));
            // Slot 5 backs TypeOfMA and slot 6 backs Percent_D_TypeOfMA. The constructor puts enum
            // members here, the setters write ints, and the getters cast back to MAType.
            AllParams.Add(new Param(Param.ParamType.IsInt, MAType.Exponential));
            AllParams.Add(new Param(Param.ParamType.IsInt, MAType.Exponential));
            Color = Color.Red;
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
        [System.ComponentModel.Description("Set number of bars used in the stochastic smoothing")]
        public int Percent_K_Smoothing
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
        [System.ComponentModel.Description("Controls the smoothing of %K")]
        public int Percent_K_DblSmoothing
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
        [System.ComponentModel.Description("Set number of bars used fof calculating the average of %D")]
        public int Percent_D_Periods
        {
            get
            {
                return (int)AllParams[4].pValue;
            }
            set
            {
                AllParams[4].pValue = value;
            }
        }

        [System.ComponentModel.Description("The moving average type used for smoothing the indicator")]
        public MAType TypeOfMA
        {
            get
            {
                // An int written by the setter comes back as MAType through this cast. A number
                // that matches no MAType member still casts, and simply yields an unnamed value.
                return (MAType)AllParams[5].pValue;
            }
            set
            {
                AllParams[5].pValue = (int)value;
            }
        }

        [System.ComponentModel.Description("The %D moving average type used for smoothing the indicator")]
        public MAType Percent_D_TypeOfMA
        {
            get
            {
                return (MAType)AllParams[6].pValue;
            }
            set
            {
                AllParams[6].pValue = (int)value;
            }
        }
        [System.ComponentModel.Description("Set Stochastic Momentum Index Color Parameter")]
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


            // This indicator adds a single series, so colouring Series[0] with the OLE form of
            // Color is enough.
            scx.set_SeriesColor(Series[0].Name, (uint)ColorTranslator.ToOle(this.Color));
        }
    }
}
