/*
 * Wraps StockChartX chart elements in small objects: each draw has a name and the series it
 * contributes, indicators keep their chart parameters in an ordered list, and line-study objects
 * set their chart properties when they are built. An indicator is first configured through typed
 * properties that read and write that list by position. DrawToStockChartX then adds it to a panel,
 * sends each parameter under a 1-based property index, recalculates and colours its series.
 * UpdateParamToStockChartX repeats the parameter push after a settings dialog returns OK. Output
 * series names are derived from the draw's own name, so a draw is found on the chart through that
 * name.
 */
using System;
using System.Collections.Generic;
using AxSTOCKCHARTXLib;
using System.Drawing;
using STOCKCHARTXLib;
using System.Windows.Forms;
using System.ComponentModel;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Base holder for one chart element: its name plus the series it produces, kept in two lists.
    /// </summary>
    class SCXDraw
    {
        public string Name;
        /// <summary>
        /// Output series in chart order; subclasses rely on positions, e.g. Series[0] always takes
        /// the main colour.
        /// </summary>
        public List<SCXSeries> Series = new List<SCXSeries>();
        /// <summary>
        /// In this code only SCXDrawOHLC fills this list, where it keeps the volume series apart
        /// from the four price series.
        /// </summary>
        public List<SCXSeries> Series2 = new List<SCXSeries>();
        public SCXDraw(string name)
        {
            this.Name = name;
        }
    }
    /// <summary>
    /// Line study or drawing object, known to the chart by its name and the StockChartX object type
    /// it was created as.
    /// </summary>
    class SCXDrawObject
    {
        public string Name;
        public ObjectType ObjType;
        public SCXDrawObject(string name)
        {
            this.Name = name;
        }
    }
    class SCXSeries
    {
        public string Name;
        public SCXSeries(string name)
        {
            this.Name = name;
        }
    }
    /// <summary>
    /// Builds the five series names of one price record by suffixing the draw name; a draw named
    /// "MSFT" yields "MSFT.open" through "MSFT.volume". The ".close" and ".volume" suffixes are the
    /// same ones indicators append to a symbol to find their input series.
    /// </summary>
    class SCXDrawOHLC : SCXDraw
    {
        public SCXSeries Open;
        public SCXSeries High;
        public SCXSeries Low;
        public SCXSeries Close;
        public SCXSeries Volume;
        public SCXDrawOHLC(string name) : base(name)
        {
            Series.Add(Open = new SCXSeries(this.Name + ".open"));
            Series.Add(High = new SCXSeries(this.Name + ".high"));
            Series.Add(Low = new SCXSeries(this.Name + ".low"));
            Series.Add(Close = new SCXSeries(this.Name + ".close"));
            Series2.Add(Volume = new SCXSeries(this.Name + ".volume"));
        }
    }
    /// <summary>
    /// Base for indicators: a subclass sets IndicatorType, adds its output series and fills
    /// AllParams in the order the chart expects, because list position i is sent as indicator
    /// property i+1.
    /// </summary>
    class SCXDrawIndicator : SCXDraw
    {
        /// <summary>
        /// Filled when loading from XML; DrawToStockChartX takes its panel as an argument rather
        /// than reading this field.
        /// </summary>
        public int Panel;
        /// <summary>
        /// All three colours start as Transparent, which UpdateParamToStockChartX treats as not set
        /// and skips.
        /// </summary>
        public Color BaseColor;
        public Color BaseColorTop;
        public Color BaseColorBottom;
        public Indicator IndicatorType;
        /// <summary>
        /// Typed properties in subclasses index straight into this list, so inserting or reordering
        /// an entry shifts every later property index and the chart property it maps to.
        /// </summary>
        protected List<Param> AllParams = new List<Param>();
        public SCXDrawIndicator(string name):base(name)
        {
            this.Panel = 0;
            this.BaseColor = Color.Transparent;
            this.BaseColorTop = Color.Transparent;
            this.BaseColorBottom = Color.Transparent;
        }
        /// <summary>
        /// Plain storage here; each indicator subclass overrides it to read and write its symbol
        /// parameter in AllParams.
        /// </summary>
        public virtual string Symbol
        {
            get;
            set;
        }
        /// <summary>
        /// Adds the indicator to the given panel, pushes every parameter by type, recalculates and
        /// repaints; subclasses call this first and set series colours afterwards.
        /// </summary>
        public virtual void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            // The indicator has to exist before its properties are set, because every set call
            // below addresses it by Name.
            scx.AddIndicatorSeries(IndicatorType, Name, panel, false);
            for (int i = 0; i < AllParams.Count; ++i)
            {
                // The cast in each case must match the boxed value, e.g. an IsDouble entry holding
                // a boxed int would throw InvalidCastException.
                switch (AllParams[i].pType)
                {
                    case Param.ParamType.IsString:
                        string a;
                        a = (string)AllParams[i].pValue;
                        // Chart property indices start at 1, so AllParams[0] becomes property 1
                        // and AllParams[1] property 2.
                        scx.set_IndPropStr(Name, (short )(i+1), a);
                        break;
                    case Param.ParamType.IsInt:
                        // Convert.ToInt16 throws OverflowException outside -32768..32767, so a
                        // Periods of 40000 would fail here.
                        scx.set_IndPropInt(Name, (short)(i + 1), Convert.ToInt16((int)AllParams[i].pValue));
                        break;
                    case Param.ParamType.IsDouble:
                        scx.set_IndPropDbl(Name, (short)(i + 1), (double)AllParams[i].pValue);
                        break;
                    default:
                        break;
                }
            }
            // Any exception from recalculation is swallowed so that Update still runs and the
            // chart repaints.
            try
            {
                scx.RecalculateIndicators();
            }
            catch
            {
            }
            scx.Update();
        }
        /// <summary>
        /// Shows the parameter dialog for ind and, only on OK, resends every parameter and each
        /// colour that is not Transparent; unlike DrawToStockChartX it neither recalculates nor
        /// calls Update.
        /// </summary>
        public void UpdateParamToStockChartX(AxStockChartX scx, SCXDrawIndicator ind)
        {

            DialogResult rst = frmSetParam.Execute(ind, ind.Name + " Properties :");
            if (rst != DialogResult.OK)
                return;
            for (int i = 0; i < AllParams.Count; ++i)
            {
                switch (AllParams[i].pType)
                {
                    case Param.ParamType.IsString:
                        string a;
                        a = (string)AllParams[i].pValue;
                        scx.set_IndPropStr(Name, (short)(i + 1), a);
                        break;
                    case Param.ParamType.IsInt:
                        scx.set_IndPropInt(Name, (short)(i + 1), Convert.ToInt16((int)AllParams[i].pValue));
                        break;
                    case Param.ParamType.IsDouble:
                        scx.set_IndPropDbl(Name, (short)(i + 1), (double)AllParams[i].pValue);
                        break;
                    default:
                        break;
                }
            }

            // Series[0] takes BaseColor. With a top colour set, it goes to Series[1] and a bottom
            // colour to Series[2]; with no top colour the bottom colour goes to Series[1], which
            // fits two-series indicators such as Aroon whose second series is the down line.
            if (this.BaseColor != Color.Transparent)
                scx.set_SeriesColor(ind.Series[0].Name, ColorTranslator.ToOle(BaseColor));
            if (this.BaseColorTop != Color.Transparent)
            {
                scx.set_SeriesColor(ind.Series[1].Name, ColorTranslator.ToOle(BaseColorTop));
                if (this.BaseColorBottom != Color.Transparent) scx.set_SeriesColor(ind.Series[2].Name, ColorTranslator.ToOle(BaseColorBottom));
            }
            else if (this.BaseColorBottom != Color.Transparent)
                scx.set_SeriesColor(ind.Series[1].Name, ColorTranslator.ToOle(BaseColorBottom));
        }
        /// <summary>
        /// Returns the text before the first dot, e.g. "MSFT.close" gives "MSFT"; text without a
        /// dot comes back unchanged.
        /// </summary>
        static public string BeforeDot(string symbol)
        {
            string[] sp=symbol.Split(new char[]{'.'});
            return sp[0];
        }
        /// <summary>
        /// One indicator parameter, tagged with the chart setter that DrawToStockChartX uses for
        /// it.
        /// </summary>
        protected class Param
        {
            public enum ParamType
            {
                IsString,
                IsInt,
                IsDouble
            }
            public Param(ParamType ty, object val)
            {
                pType =ty;
                pValue = val;
            }

            public ParamType pType;
            public object pValue;
        }
    }
    class SCXDrawFiboRetracement : SCXDrawObject
    {
        public SCXDrawFiboRetracement(AxStockChartX scx, string name) : base(name)
        {
            this.ObjType = ObjectType.idOTFiboRetracement;
            scx.set_ObjectColor(this.ObjType, name, (uint)ColorTranslator.ToOle(Color.Red));
            scx.set_LineStudyParam(name, 1, 1);
            scx.set_LineStudyParam(name, 2, 0.786);
            scx.set_LineStudyParam(name, 3, 0.618);
            scx.set_LineStudyParam(name, 4, 0.5);
            scx.set_LineStudyParam(name, 5, 0.382);
            scx.set_LineStudyParam(name, 6, 0.236);
            scx.set_LineStudyParam(name, 7, 0);
        }
    }
    class SCXDrawErrorChannels : SCXDrawObject
    {
        public SCXDrawErrorChannels(AxStockChartX scx, string name)
            : base(name)
        {
            this.ObjType = ObjectType.idOTFiboRetracement;
            scx.set_ObjectColor(this.ObjType, name, (uint)ColorTranslator.ToOle(Color.Red));
        }
    }

    /// <summary>
    /// Parameters are the raw symbol and the limit-move value, sent as properties 1 and 2.
    /// </summary>
    class SCXDrawAccumulationSwingIndex : SCXDrawIndicator
    {
        /// <summary>
        /// XML loading looks up a constructor taking one string, so this one is needed; the symbol
        /// starts empty and is set later through Symbol.
        /// </summary>
        public SCXDrawAccumulationSwingIndex(string name):this(name, "")
        {
        }
        public SCXDrawAccumulationSwingIndex(string name, string symbol):base(name)
        {
            IndicatorType = Indicator.idIndASWI;
            Series.Add(new SCXSeries(name));
            AllParams.Add(new Param(Param.ParamType.IsString,symbol));
            // The explicit double cast boxes a double, so the IsDouble cast in DrawToStockChartX
            // succeeds; a plain 12 would box an int.
            AllParams.Add(new Param(Param.ParamType.IsDouble, (double)12));
            // Color here is this class's property, so Green is stored in BaseColor.
            Color = Color.Green;
        }
        [Description("Current Chart Data Stock Symbol")]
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
        [Description("The point value of limit move (futures only)")]
        public double LimitMoveValue
        {
            get
            {
                return (double)AllParams[1].pValue;
            }
            set
            {
                AllParams[1].pValue = value;
            }
        }

        [Description("Set Accumulation Swing Index Color")]
        public Color Color
        {
            get 
            { 
                return this.BaseColor; 
            }
            set 
            { 
                this.BaseColor = value; 
            }
        }
        /// <summary>
        /// Colour is applied after the base call has added the indicator series it addresses by
        /// name.
        /// </summary>
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }
    }
    /// <summary>
    /// Two output series, the indicator name and name + " Down"; parameters are symbol and periods,
    /// 14 by default.
    /// </summary>
    class SCXDrawAroon : SCXDrawIndicator
    {
        public SCXDrawAroon(string name):this(name, "")
        {
        }
        public SCXDrawAroon(string name, string symbol)
            : base(name)
        {
            IndicatorType = Indicator.idIndAroon;
            Series.Add(new SCXSeries(name));
            Series.Add(new SCXSeries(name + " Down"));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol));
            AllParams.Add(new Param(Param.ParamType.IsInt, 14));
            Color = Color.Red;
            // ColorDown maps to BaseColorBottom, which UpdateParamToStockChartX sends to Series[1]
            // when no top colour is set.
            ColorDown = Color.Blue;
        }
        [Description("Current Chart Data Stock Symbol")]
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
        [Description("The number of bars to use for calculating the indicator")]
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
        [Description("Set Aroon Color Parameter")]
        public Color Color
        {
            get
            {
                return this.BaseColor;
            }
            set
            {
                this.BaseColor = value;
            }
        }
        [Description("Set Aroon Color Down Parameter")]
        public Color ColorDown
        {
            get
            {
                return this.BaseColorBottom;
            }
            set
            {
                this.BaseColorBottom = value;
            }
        }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
            scx.set_SeriesColor(Series[1].Name, ColorTranslator.ToOle(ColorDown));
            // Besides the per-series colours, up/down colours are set for the whole indicator
            // through its name.
            scx.SetSeriesUpDownColors(Name,
                (uint)ColorTranslator.ToOle(Color.Lime),
                (uint)ColorTranslator.ToOle(Color.Red));
        }
    }
    /// <summary>
    /// One output series; parameters are symbol and periods, 14 by default.
    /// </summary>
    class SCXDrawAroonOscillator : SCXDrawIndicator
    {
        public SCXDrawAroonOscillator(string name):this(name, "")
        {
        }
        public SCXDrawAroonOscillator(string name, string symbol)
            : base(name)
        {
            IndicatorType = Indicator.idIndAroonOsc;
            Series.Add(new SCXSeries(name));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol));
            AllParams.Add(new Param(Param.ParamType.IsInt, 14));
            Color = Color.Red;
        }
        [Description("Current Chart Data Stock Symbol")]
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
        [Description("The number of bars to use for calculating the indicator")]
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
        [Description("Set Aroon Oscillator Color")]
        public Color Color
        {
            get
            {
                return this.BaseColor;
            }
            set
            {
                this.BaseColor = value;
            }
        }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(this.Color));
        }
    }
    /// <summary>
    /// Three output series: the middle one named after the indicator, then " Bottom" and " Top".
    /// The first parameter names the close series, so the symbol is kept with ".close" appended.
    /// </summary>
    class SCXDrawBollingerBand : SCXDrawIndicator
    {
        public SCXDrawBollingerBand(string name) : this(name, "")
        {
        }
        public SCXDrawBollingerBand(string name, string symbol) : base(name)
        {
            IndicatorType = Indicator.idIndBBands;
            Series.Add(new SCXSeries(name));
            Series.Add(new SCXSeries(name+" Bottom"));
            Series.Add(new SCXSeries(name+" Top"));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol + ".close"));
            AllParams.Add(new Param(Param.ParamType.IsInt, 20));
            AllParams.Add(new Param(Param.ParamType.IsDouble, (double)2));
            // TypeOfMA's setter later replaces this entry with a plain int.
            AllParams.Add(new Param(Param.ParamType.IsInt, MAType.Simple));
            Color = Color.Red;
            ColorTop = Color.Green;
            ColorBottom = Color.Blue;
        }
        [Description("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get
            {
                // Strips the suffix again: a stored "MSFT.close" reads back as "MSFT", and setting
                // "MSFT" stores "MSFT.close".
                return BeforeDot((string)AllParams[0].pValue);
            }
            set
            {
                AllParams[0].pValue = value+".close";
            }
        }
        [Description("The number of bars to use for calculating the indicator ")]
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
        [Description("A statistic used as a measure of the disperion or variation in a distribution")]
        public double StandardDev
        {
            get
            {
                return (double)AllParams[2].pValue;
            }
            set
            {
                AllParams[2].pValue = value;
            }
        }
        [Description("The moving average type used for smoothing the indicator")]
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
        [Description("Set Bolinger Bands Color Parameter")]
        public Color Color
        {
            get 
            { 
                return this.BaseColor; 
            }
            set 
            { 
                this.BaseColor = value; 
            }
        }
        [Description("Set Bolinger Bands Color Top Parameter")]
        public Color ColorTop
        {
            get 
            { 
                return this.BaseColorTop; 
            }
            set 
            { 
                this.BaseColorTop = value; 
            }
        }
        [Description("Set Bolinger Bands Color Bottom Parameter")]
        public Color ColorBottom
        {
            get 
            { 
                return this.BaseColorBottom; 
            }
            set 
            { 
                this.BaseColorBottom = value; 
            }
        }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
            // Colours follow list position: ColorTop goes to Series[1] and ColorBottom to
            // Series[2].
            scx.set_SeriesColor(Series[1].Name, ColorTranslator.ToOle(ColorTop));
            scx.set_SeriesColor(Series[2].Name, ColorTranslator.ToOle(ColorBottom));
            scx.SetSeriesUpDownColors(Name,
                (uint)ColorTranslator.ToOle(Color.Lime),
                (uint)ColorTranslator.ToOle(Color.Red));
        }
    }
    /// <summary>
    /// Takes both a symbol and a separate volume series name, sent as properties 1 and 2, with
    /// periods (21) as property 3.
    /// </summary>
    class SCXDrawChaikinMoneyFlow : SCXDrawIndicator
    {
        public SCXDrawChaikinMoneyFlow(string name):this(name, "")
        {
        }
        public SCXDrawChaikinMoneyFlow(string name, string symbol):base(name)
        {
            IndicatorType = Indicator.idIndCMoneyFlow;
            Series.Add(new SCXSeries(name));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol+".volume"));
            AllParams.Add(new Param(Param.ParamType.IsInt,21));
            Color = Color.Red;
        }
        [Description("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get
            {
                return (string)AllParams[0].pValue;
            }
            set
            {
                AllParams[0].pValue = value;
                // Setting Symbol also rewrites the volume name as symbol + ".volume", so a
                // different VolumeSymbol has to be set after Symbol to keep it.
                AllParams[1].pValue = value + ".volume";
            }
        }
        [Description("Current Chart Data Stock Volume Series")]
        public string VolumeSymbol
        {
            get
            {
                return (string)AllParams[1].pValue;
            }
            set
            {
                AllParams[1].pValue = value;
            }
        }
        [Description("The number of bars for use for calculating the indicator ")]
        public int Periods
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
        [Description("Set Chaikin Money Flow Color Parameter")]
        public Color Color
        {
            get 
            { 
                return this.BaseColor; 
            }
            set 
            { 
                this.BaseColor = value; 
            }
        }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(Color));
        }
    }
    /// <summary>
    /// Four parameters, sent as properties 1 to 4: symbol, periods (14), rate of change (2) and MA
    /// type.
    /// </summary>
    class SCXDrawChaikinVolatility : SCXDrawIndicator
    {
        public SCXDrawChaikinVolatility(string name):this(name, "")
        {
        }
        public SCXDrawChaikinVolatility(string name, string symbol)
            : base(name)
        {
            IndicatorType = Indicator.idIndCVolatility;
            Series.Add(new SCXSeries(name));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol));
            AllParams.Add(new Param(Param.ParamType.IsInt, 14));
            AllParams.Add(new Param(Param.ParamType.IsInt, 2));
            AllParams.Add(new Param(Param.ParamType.IsInt, MAType.Simple));
            Color = Color.Red;
        }
        [Description("Current Chart Data Stock Symbol")]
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
        [Description("The number of bars to use for calculating the indicator")]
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
        [Description("Rate of change is expressed as momentum / close(t-n)*100")]
        public int RateOfChange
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
        [Description("The moving average type used for smoothing the indicator")]
        public MAType TypeOfMA
        {
            get
            {
                return (MAType)AllParams[3].pValue;
            }
            set
            {
                // Stored as an int, the same way the Bollinger band stores its MA type.
                AllParams[3].pValue = (int)value;
            }
        }

        [Description("Set Chaikin Volatility Color")]
        public Color Color
        {
            get
            {
                return this.BaseColor;
            }
            set
            {
                this.BaseColor = value;
            }
        }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(this.Color));
        }
    }
    /// <summary>
    /// Like the Bollinger band, the input is the close series, so Symbol appends ".close" on write
    /// and strips it on read.
    /// </summary>
    class SCXDrawChandeMomentumOscillator : SCXDrawIndicator
    {
        public SCXDrawChandeMomentumOscillator(string name):this(name, "")
        {
        }
        public SCXDrawChandeMomentumOscillator(string name, string symbol)
            : base(name)
        {
            IndicatorType = Indicator.idIndCMOscillator;
            Series.Add(new SCXSeries(name));
            AllParams.Add(new Param(Param.ParamType.IsString, symbol+".close"));
            AllParams.Add(new Param(Param.ParamType.IsInt, 9));
            Color = Color.Red;
        }
        [Description("Current Chart Data Stock Symbol")]
        public override string Symbol
        {
            get
            {
                return BeforeDot((string)AllParams[0].pValue);
            }
            set
            {
                AllParams[0].pValue = value+".close";
            }
        }
        [Description("The number of bars to use for calculating the indicator")]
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
        [Description("Set Chande Momentm Oscillator Color")]
        public Color Color
        {
            get 
            { 
                return this.BaseColor; 
            }
            set 
            { 
                this.BaseColor = value; 
            }
        }
        public override void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            base.DrawToStockChartX(scx, panel);
            scx.set_SeriesColor(Series[0].Name, ColorTranslator.ToOle(this.Color));
        }
    }
}
