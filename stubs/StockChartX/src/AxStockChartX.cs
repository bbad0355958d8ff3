// Stands in for the StockChartX ActiveX control (AxSTOCKCHARTXLib.AxStockChartX), which can't be had here.
// It keeps the series, panels and values it is given, answers what callers read back, raises EnumIndicator
// and EnumPriceStyle synchronously, and paints price, volume and line series plainly with GDI+.
// Indicator series are registered by name (listed, coloured, moved, removed) but their values are not
// computed: that is the renderer's job, so they stay empty.
// It holds no licence key and accepts none: the unlock message (SendCustomMsg "ENABLE_STOCKCHARTX") is
// refused, and the chart draws on as an unlicensed copy, saying so in its corner.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using STOCKCHARTXLib;

namespace AxSTOCKCHARTXLib
{
    public class AxStockChartX : Control, ISupportInitialize
    {
        const double NoValue = -987654321;
        const int ScaleWidth = 60, AxisHeight = 18;

        class Panel { public double Frac; public double? Max, Min; }
        class Ser
        {
            public string Name; public SeriesType Type; public Indicator? Ind; public Panel Panel;
            public List<double> J = new List<double>(), V = new List<double>();
            public int Color = ColorTranslator.ToOle(System.Drawing.Color.White), Weight = 1; public bool Visible = true;
        }
        class Text { public Panel Panel; public string Value, Key; public Color Color; public int X, Y; }

        readonly List<Panel> panels = new List<Panel>();
        readonly List<Ser> series = new List<Ser>();
        readonly List<Text> texts = new List<Text>();
        readonly Dictionary<string, object> state = new Dictionary<string, object>();

        // Display names of the indicators, as the project's TAList.cs lists them.
        static readonly Dictionary<Indicator, string> indicatorNames = new Dictionary<Indicator, string>
        {
            { Indicator.scxADL, "Accumulative Swing Index" }, { Indicator.scxAroon, "Aroon" }, { Indicator.scxAroonOsc, "Aroon Oscillator" },
            { Indicator.scxBB, "Bollinger Bands" }, { Indicator.scxCMF, "Chaikin Money Flow" }, { Indicator.scxCV, "Chaikin Volatility" },
            { Indicator.scxCMO, "Chande Momentum Oscillator" }, { Indicator.scxCCI, "Commodity Channel Index" }, { Indicator.scxCRS, "Comparative RSI" },
            { Indicator.scxDPO, "Detrended Price Oscillator" }, { Indicator.scxDMS, "Directional Movement System" }, { Indicator.scxEOM, "Ease Of Movement" },
            { Indicator.scxEMA, "Exponential Moving Average" }, { Indicator.scxFCB, "Fractal Chaos Bands" }, { Indicator.scxFCO, "Fractal Chaos Oscillator" },
            { Indicator.scxHLB, "High/Low Bands" }, { Indicator.scxHL, "High Minus Low" }, { Indicator.scxHV, "Historical Volatility" },
            { Indicator.scxLRF, "Linear Regression Forecast" }, { Indicator.scxLRI, "Linear Regression Intercept" },
            { Indicator.scxLRRS, "Linear Regression R-Squared" }, { Indicator.scxLRS, "Linear Regression Slope" }, { Indicator.scxMACD, "MACD" },
            { Indicator.scxMACDHistogram, "MACD Histogram" }, { Indicator.scxMI, "Mass Index" }, { Indicator.scxMEDIAN, "Median Price" },
            { Indicator.scxMO, "Momentum Oscillator" }, { Indicator.scxMFI, "Money Flow Index" }, { Indicator.scxMAE, "Moving Average Envelope" },
            { Indicator.scxNVI, "Negative Volume Index" }, { Indicator.scxOBV, "On Balance Volume" }, { Indicator.scxPSAR, "Parabolic SAR" },
            { Indicator.scxPO, "Price Oscillator" }, { Indicator.scxPROC, "Price ROC" }, { Indicator.scxPVI, "Positive Volume Index" },
            { Indicator.scxPERI, "Performance Index" }, { Indicator.scxPVT, "Price Volume Trend" }, { Indicator.scxPNB, "Prime Number Bands" },
            { Indicator.scxPNO, "Prime Number Oscillator" }, { Indicator.scxRO, "Rainbow Oscillator" }, { Indicator.scxRSI, "Relative Strength Index" },
            { Indicator.scxSMA, "Simple Moving Average" }, { Indicator.scxSD, "Standard Deviation" }, { Indicator.scxSMI, "Stochastic Momentum Index" },
            { Indicator.scxSO, "Stochastic Oscillator" }, { Indicator.scxSI, "Swing Index" }, { Indicator.scxTRIX, "TRIX" },
            { Indicator.scxTSI, "Time Series Moving Average" }, { Indicator.scxTVI, "Trade Volume Index" }, { Indicator.scxTRI, "Triangular Moving Average" },
            { Indicator.scxTR, "True Range" }, { Indicator.scxTP, "Typical Price" }, { Indicator.scxULTIMATE, "Ultimate Oscillator" },
            { Indicator.scxVIDYA, "VIDYA Moving Average" }, { Indicator.scxVMA, "Variable Moving Average" }, { Indicator.scxVHF, "Vertical Horizontal Filter" },
            { Indicator.scxVO, "Volume Oscillator" }, { Indicator.scxVROC, "Volume ROC" }, { Indicator.scxWC, "Weighted Close" },
            { Indicator.scxWMA, "Weighted Moving Average" }, { Indicator.scxWS, "Welles Wilder Smoothing" },
            { Indicator.scxWAD, "Williams Accumulation Distribution" }, { Indicator.scxWPR, "Williams %R" },
        };
        // Companion series that an indicator owns besides its main one.
        static readonly Dictionary<Indicator, string[]> companions = new Dictionary<Indicator, string[]>
        {
            { Indicator.scxAroon, new[] { " Down" } }, { Indicator.scxBB, new[] { " Bottom", " Top" } }, { Indicator.scxHLB, new[] { " Top", " Bottom" } },
            { Indicator.scxMACD, new[] { " Signal" } }, { Indicator.scxDMS, new[] { " DI+", " DI-" } }, { Indicator.scxFCB, new[] { " High" } },
            { Indicator.scxMAE, new[] { " Top" } }, { Indicator.scxSO, new[] { " %K" } },
        };
        static readonly string[] priceStyleNames = { "Standard", "Candle", "Candle Outline", "OHLC", "OHLC Colored" };

        public event _DStockChartXEvents_EnumIndicatorEventHandler EnumIndicator;
        public event _DStockChartXEvents_EnumPriceStyleEventHandler EnumPriceStyle;

        public AxStockChartX()
        {
            DoubleBuffered = true;
            ChartBackColor = Color.Black;
            ChartForeColor = Color.White;
            UpColor = Color.Lime;
            DownColor = Color.Red;
        }

        public void BeginInit() { }
        public void EndInit() { }
        // No key unlocks this copy.
        public void SendCustomMsg(int id, string a, string b) { }

        public Color ChartBackColor { get; set; }
        public Color ChartForeColor { get; set; }
        public Color UpColor { get; set; }
        public Color DownColor { get; set; }
        public Color HorizontalSeparatorColor { get; set; }
        public bool HorizontalSeparators { get; set; }
        public bool DisplayTitles { get; set; }
        /// <summary>
        /// DisplayInfoText, RealTimeXLabels, UseLineSeriesUpDownColors and YScaleMinTick are only
        /// stored here. No code in this stub reads them, so setting them changes nothing on screen,
        /// unlike in the control, where they change the display.
        /// </summary>
        public bool DisplayInfoText { get; set; }
        public bool ExtraTimePrecision { get; set; }
        public bool RealTimeXLabels { get; set; }
        public bool IgnoreSeriesLengthErrors { get; set; }
        public bool UseLineSeriesUpDownColors { get; set; }
        public string VolumePostfixLetter { get; set; }
        public string Symbol { get; set; }
        public string SelectedKey { get; set; }
        public PriceStyle PriceStyle { get; set; }
        public ScaleType ScaleType { get; set; }
        public double YScaleMinTick { get; set; }
        public int RightDrawingSpacePixels { get; set; }

        /// <summary>
        /// Only invalidates, so the chart repaints later from the message queue; unlike
        /// Control.Update, which this hides, nothing is painted before the call returns.
        /// </summary>
        public new void Update() { Invalidate(); }

        // ---- series and values ----
        Ser Find(string name) { return series.FirstOrDefault(s => s.Name == name); }

        Panel PanelAt(int panel)
        {
            while (panels.Count <= panel) AddChartPanel();
            return panels[panel];
        }

        public void AddSeries(string name, SeriesType type, int panel)
        {
            Ser s = Find(name);
            if (s == null) series.Add(s = new Ser { Name = name });
            s.Type = type; s.Panel = PanelAt(panel); s.J.Clear(); s.V.Clear();
        }

        public bool AddIndicatorSeries(Indicator type, string name, int panel, bool userParams)
        {
            string[] more;
            companions.TryGetValue(type, out more);
            foreach (string n in new[] { "" }.Concat(more ?? new string[0]))
            {
                AddSeries(name + n, SeriesType.scxSeriesTypeLine, panel);
                Find(name + n).Ind = type;
            }
            return true;
        }

        public void AppendValue(string name, double julianDate, double value)
        {
            Ser s = Find(name);
            if (s == null) return;
            s.J.Add(julianDate); s.V.Add(value);
        }

        public void RemoveSeries(string name)
        {
            Ser s = Find(name);
            if (s == null) return;
            series.Remove(s);
            // A panel left without series goes, and the panels below it move up.
            if (panels.Count > 1 && !series.Any(x => x.Panel == s.Panel))
            {
                panels.Remove(s.Panel);
                double sum = panels.Sum(p => p.Frac);
                foreach (Panel p in panels) p.Frac /= sum;
            }
        }

        public void RemoveAllSeries() { series.Clear(); panels.Clear(); }
        public void ClearAllSeries() { foreach (Ser s in series) { s.J.Clear(); s.V.Clear(); } }

        public void MoveSeries(string name, int fromPanel, int toPanel)
        {
            Ser s = Find(name);
            if (s != null) s.Panel = PanelAt(toPanel);
        }

        public int SeriesCount { get { return series.Count; } }
        public string get_SeriesName(int i) { return series[i].Name; }
        public int RecordCount { get { return series.Count == 0 ? 0 : series.Max(s => s.V.Count); } }
        /// <summary>
        /// Fixed at 0, with LastVisibleRecord always the last record. This stub has no scrolling or
        /// zooming of records, so every record counts as visible and GetXPixel spreads all of them
        /// across the workspace. In the control, the visible range follows the user's scrolling and
        /// zooming.
        /// </summary>
        public int FirstVisibleRecord { get { return 0; } }
        public int LastVisibleRecord { get { return RecordCount - 1; } }

        public double GetValue(string name, int record)
        {
            Ser s = Find(name);
            return s != null && record >= 0 && record < s.V.Count ? s.V[record] : NoValue;
        }

        public double GetJDate(string name, int record)
        {
            Ser s = Find(name);
            return s != null && record >= 0 && record < s.J.Count ? s.J[record] : 0;
        }

        static IEnumerable<double> Real(IEnumerable<double> v) { return v.Where(x => x != NoValue && !double.IsNaN(x)); }

        public double GetMaxValue(string name) { Ser s = Find(name); return s == null || !Real(s.V).Any() ? 0 : Real(s.V).Max(); }
        public double GetMinValue(string name) { Ser s = Find(name); return s == null || !Real(s.V).Any() ? 0 : Real(s.V).Min(); }

        // ---- look ----
        public void set_SeriesColor(string name, int color) { Ser s = Find(name); if (s != null) s.Color = color; }
        public void set_SeriesColor(string name, uint color) { set_SeriesColor(name, (int)color); }
        public int get_SeriesColor(string name) { Ser s = Find(name); return s == null ? 0 : s.Color; }
        public void set_SeriesWeight(string name, int weight) { Ser s = Find(name); if (s != null) s.Weight = weight; }
        public void set_SeriesVisible(string name, bool visible) { Ser s = Find(name); if (s != null) s.Visible = visible; }
        /// <summary>
        /// The pair is stored under an "updown:" key that nothing reads. Price bars still take
        /// UpColor and DownColor, so colours set per series here never show, unlike in the control.
        /// </summary>
        public void SetSeriesUpDownColors(string name, uint up, uint down) { state["updown:" + name] = new[] { up, down }; }
        /// <summary>
        /// These three setters only store the value under an "ind:" key that nothing reads, so they
        /// change no indicator value or drawing. In the control, they set the parameters its
        /// indicator calculation uses.
        /// </summary>
        public void set_IndPropStr(string name, short index, string value) { state["ind:" + name + ":" + index] = value; }
        public void set_IndPropInt(string name, short index, short value) { state["ind:" + name + ":" + index] = value; }
        public void set_IndPropDbl(string name, short index, double value) { state["ind:" + name + ":" + index] = value; }
        public void RecalculateIndicators() { }
        /// <summary>
        /// Like the three setters that follow, this only records the value in state, which no code
        /// here reads. Price style parameters, object colours, selectability and line study
        /// parameters therefore change nothing drawn or done, whereas the control applies them.
        /// </summary>
        public void set_PriceStyleParam(short index, double value) { state["ps:" + index] = value; }
        public void set_ObjectColor(ObjectType type, string name, uint color) { state["color:" + name] = color; }
        public void set_ObjectSelectable(ObjectType type, string name, bool selectable) { state["sel:" + name] = selectable; }
        public void set_LineStudyParam(string name, short index, double value) { state["ls:" + name + ":" + index] = value; }

        public Indicator GetIndicatorType(string name)
        {
            Ser s = Find(name);
            return s != null && s.Ind.HasValue ? s.Ind.Value : (Indicator)(-1);
        }

        public void EnumIndicators()
        {
            foreach (var i in indicatorNames)
                EnumIndicator?.Invoke(this, new _DStockChartXEvents_EnumIndicatorEvent { indicatorID = (int)i.Key, indicatorName = i.Value });
        }

        public void EnumPriceStyles()
        {
            for (int i = 0; i < priceStyleNames.Length; i++)
                EnumPriceStyle?.Invoke(this, new _DStockChartXEvents_EnumPriceStyleEvent { priceStyleID = i, priceStyleName = priceStyleNames[i] });
        }

        // ---- text and drawings ----
        public void AddStaticText(int panel, string text, string key, uint color, bool selectable, int x, int y)
        {
            texts.RemoveAll(t => t.Key == key);
            texts.Add(new Text { Panel = PanelAt(panel), Value = text, Key = key, Color = ColorTranslator.FromOle((int)color), X = x, Y = y });
            Invalidate();
        }

        /// <summary>
        /// The object type is ignored, and only static texts whose key matches are removed. A
        /// series or other object of that name stays, while the control removes the named object of
        /// the given type.
        /// </summary>
        public void RemoveObject(ObjectType type, string name) { texts.RemoveAll(t => t.Key == name); }
        public void ClearDrawings() { texts.Clear(); }

        // ---- panels and pixels ----
        public int PanelCount { get { return panels.Count; } }

        public int AddChartPanel()
        {
            int n = panels.Count;
            foreach (Panel p in panels) p.Frac = p.Frac * n / (n + 1);
            panels.Add(new Panel { Frac = n == 0 ? 1 : 1.0 / (n + 1) });
            return n;
        }

        public int GetPanelBySeriesName(string name) { Ser s = Find(name); return s == null ? -1 : panels.IndexOf(s.Panel); }

        int Area { get { return Math.Max(1, Height - AxisHeight); } }
        public int get_PanelY1(int panel) { return (int)(panels.Take(panel).Sum(p => p.Frac) * Area); }
        public int get_PanelY2(int panel) { return get_PanelY1(panel) + (int)(panels[panel].Frac * Area); }

        public void set_PanelY1(int panel, int y)
        {
            if (panel <= 0 || panel >= panels.Count) return;
            double d = (double)(y - get_PanelY1(panel)) / Area;
            d = Math.Max(0.05 - panels[panel - 1].Frac, Math.Min(panels[panel].Frac - 0.05, d));
            panels[panel - 1].Frac += d; panels[panel].Frac -= d;
        }

        public void SetYScale(int panel, double max, double min) { Panel p = PanelAt(panel); p.Max = max; p.Min = min; }
        public void ResetZoom() { foreach (Panel p in panels) p.Max = p.Min = null; }

        public int WorkspaceRight { get { return Math.Max(1, Width - ScaleWidth); } }

        public int GetXPixel(int record)
        {
            double w = (double)(WorkspaceRight - RightDrawingSpacePixels) / Math.Max(1, RecordCount);
            return (int)((record - FirstVisibleRecord + 0.5) * w);
        }

        void Scale(Panel p, out double max, out double min)
        {
            List<double> v = Real(series.Where(s => s.Panel == p).SelectMany(s => s.V)).ToList();
            if (series.Any(s => s.Panel == p && s.Type == SeriesType.scxSeriesTypeVolume)) v.Add(0);
            max = p.Max ?? (v.Count > 0 ? v.Max() : 1);
            min = p.Min ?? (v.Count > 0 ? v.Min() : 0);
            if (max <= min) { max += 1; min -= 1; }
        }

        bool Log(double min) { return ScaleType == ScaleType.siLogScale && min > 0; }

        public int GetYPixel(int panel, double value)
        {
            double max, min;
            Scale(panels[panel], out max, out min);
            int y1 = get_PanelY1(panel), y2 = get_PanelY2(panel);
            double f = Log(min) ? (value <= 0 ? 1 : (Math.Log(max) - Math.Log(value)) / (Math.Log(max) - Math.Log(min)))
                                : (max - value) / (max - min);
            return y1 + (int)Math.Round(f * (y2 - y1));
        }

        public double GetYValueByPixel(int y)
        {
            int i = Math.Max(0, panels.FindIndex(p => y < get_PanelY2(panels.IndexOf(p))));
            if (panels.Count == 0) return 0;
            double max, min;
            Scale(panels[i], out max, out min);
            int y1 = get_PanelY1(i), y2 = get_PanelY2(i);
            double f = (double)(y - y1) / Math.Max(1, y2 - y1);
            return Log(min) ? Math.Exp(Math.Log(max) - f * (Math.Log(max) - Math.Log(min))) : max - f * (max - min);
        }

        // ---- painting ----
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(ChartBackColor);
            using (Pen fore = new Pen(ChartForeColor))
            using (Brush foreBrush = new SolidBrush(ChartForeColor))
            {
                for (int p = 0; p < panels.Count; p++)
                {
                    int y1 = get_PanelY1(p), y2 = get_PanelY2(p);
                    double max, min;
                    Scale(panels[p], out max, out min);
                    if (HorizontalSeparators && p > 0)
                        using (Pen sep = new Pen(HorizontalSeparatorColor)) g.DrawLine(sep, 0, y1, Width, y1);
                    g.DrawLine(fore, WorkspaceRight, y1, WorkspaceRight, y2);
                    foreach (double v in new[] { max, (max + min) / 2, min })
                        g.DrawString(v.ToString("0.##") + (series.Any(s => s.Panel == panels[p] && s.Type == SeriesType.scxSeriesTypeVolume) ? VolumePostfixLetter : ""),
                            Font, foreBrush, WorkspaceRight + 2, Math.Min(y2 - Font.Height, Math.Max(y1, GetYPixel(p, v) - Font.Height / 2)));
                    PaintPanel(g, p);
                    if (DisplayTitles)
                    {
                        float x = 2;
                        foreach (Ser s in series.Where(s => s.Panel == panels[p] && s.Visible))
                            using (Brush b = new SolidBrush(ColorTranslator.FromOle(s.Color)))
                            {
                                g.DrawString(s.Name, Font, b, x, y1 + 1);
                                x += g.MeasureString(s.Name, Font).Width + 4;
                            }
                    }
                }
                Ser first = series.FirstOrDefault(s => s.J.Count > 0);
                for (int r = 0; first != null && r < first.J.Count; r += Math.Max(1, first.J.Count * 80 / Math.Max(1, WorkspaceRight)))
                    if (first.J[r] > 2415018.5 - 657435 && first.J[r] < 2415018.5 + 2958465)
                        g.DrawString(DateTime.FromOADate(first.J[r] - 2415018.5).ToString(ExtraTimePrecision ? "HH:mm" : "dd/MM/yy"),
                        Font, foreBrush, GetXPixel(r), Height - AxisHeight + 2);
            }
            foreach (Text t in texts)
                using (Brush b = new SolidBrush(t.Color)) g.DrawString(t.Value, Font, b, t.X, t.Y);
            g.DrawString("Unlicensed copy", Font, Brushes.Gray, WorkspaceRight - g.MeasureString("Unlicensed copy", Font).Width - 2, 2);
        }

        void PaintPanel(Graphics g, int p)
        {
            double max, min;
            Scale(panels[p], out max, out min);
            float w = Math.Max(1f, (float)(WorkspaceRight - RightDrawingSpacePixels) / Math.Max(1, RecordCount));
            foreach (Ser s in series.Where(x => x.Panel == panels[p] && x.Visible))
            {
                Color c = ColorTranslator.FromOle(s.Color);
                string stem = s.Name.Contains('.') ? s.Name.Substring(0, s.Name.LastIndexOf('.')) : s.Name;
                if (s.Type == SeriesType.scxSeriesTypeVolume)
                {
                    using (Brush b = new SolidBrush(c))
                        for (int r = 0; r < s.V.Count; r++)
                            if (Real(new[] { s.V[r] }).Any())
                            {
                                int y = GetYPixel(p, s.V[r]), y0 = GetYPixel(p, Math.Max(0, min));
                                g.FillRectangle(b, GetXPixel(r) - w / 3, Math.Min(y, y0), Math.Max(1, w * 2 / 3), Math.Abs(y0 - y));
                            }
                }
                else if (s.Type == SeriesType.scxSeriesTypeHLC && Find(stem + ".high") != null && Find(stem + ".low") != null)
                {
                    // The open, high, low and close series of one symbol are painted together from ".close".
                    if (!s.Name.EndsWith(".close")) continue;
                    Ser o = Find(stem + ".open"), h = Find(stem + ".high"), l = Find(stem + ".low");
                    for (int r = 0; r < s.V.Count && r < h.V.Count && r < l.V.Count; r++)
                    {
                        if (!Real(new[] { s.V[r], h.V[r], l.V[r] }).Skip(2).Any()) continue;
                        double op = o != null && r < o.V.Count ? o.V[r] : s.V[r];
                        int x = GetXPixel(r), yo = GetYPixel(p, op), yc = GetYPixel(p, s.V[r]);
                        Color bar = PriceStyle == PriceStyle.scxPriceStyleStandard ? c : (s.V[r] >= op ? UpColor : DownColor);
                        using (Pen pen = new Pen(bar))
                        {
                            g.DrawLine(pen, x, GetYPixel(p, h.V[r]), x, GetYPixel(p, l.V[r]));
                            if (PriceStyle == PriceStyle.scxPriceStyleCandle || PriceStyle == PriceStyle.scxPriceStyleCandleOutline)
                            {
                                RectangleF body = new RectangleF(x - w / 3, Math.Min(yo, yc), Math.Max(1, w * 2 / 3), Math.Max(1, Math.Abs(yo - yc)));
                                if (PriceStyle == PriceStyle.scxPriceStyleCandle) using (Brush b = new SolidBrush(bar)) g.FillRectangle(b, body);
                                else g.DrawRectangle(pen, body.X, body.Y, body.Width, body.Height);
                            }
                            else
                            {
                                g.DrawLine(pen, x - w / 3, yo, x, yo);
                                g.DrawLine(pen, x, yc, x + w / 3, yc);
                            }
                        }
                    }
                }
                else
                {
                    List<PointF> pts = new List<PointF>();
                    for (int r = 0; r <= s.V.Count; r++)
                    {
                        if (r < s.V.Count && Real(new[] { s.V[r] }).Any() && !(Log(min) && s.V[r] <= 0))
                        {
                            pts.Add(new PointF(GetXPixel(r), GetYPixel(p, s.V[r])));
                            continue;
                        }
                        using (Pen pen = new Pen(c, s.Weight))
                            if (pts.Count > 1) g.DrawLines(pen, pts.ToArray());
                        pts.Clear();
                    }
                }
            }
        }
    }

    public class _DStockChartXEvents_EnumIndicatorEvent { public int indicatorID; public string indicatorName; }
    public delegate void _DStockChartXEvents_EnumIndicatorEventHandler(object sender, _DStockChartXEvents_EnumIndicatorEvent e);
    public class _DStockChartXEvents_EnumPriceStyleEvent { public int priceStyleID; public string priceStyleName; }
    public delegate void _DStockChartXEvents_EnumPriceStyleEventHandler(object sender, _DStockChartXEvents_EnumPriceStyleEvent e);
    public class _DStockChartXEvents_ItemDoubleClickEvent { public string name; }
    public class _DStockChartXEvents_ItemRightClickEvent { public string name; }
    public class _DStockChartXEvents_MouseMoveEvent { public int record; public int x; public int y; }
}
