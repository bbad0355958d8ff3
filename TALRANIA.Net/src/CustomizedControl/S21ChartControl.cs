/*
 * Hosts a StockChartX chart through a StockChartXMgr, with the host supplying the bars. A request
 * raises one of two data events, and the host answers by calling SetNewChartData, which either
 * feeds the compare chart or stores the bars and redraws. Each redraw captures the indicators
 * currently drawn, clears the chart, and adds back the price and volume series. It then re-adds
 * those indicators, retargeted to the stock. The first redraw takes its indicators from the saved
 * template instead, and the save methods write nothing until that first redraw has happened.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using STOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Technical chart of one stock: its bars as price and volume panels, indicators chosen by their
    /// TAList names, a compare view and Buy/Sell buttons. The indicators shown are kept as a template in
    /// the layouts folder and come back when the next chart is drawn.
    /// </summary>
    public partial class S21Chart : UserControl
    {
        public event EventHandler<StockChartXDataRequest> OnStockDataRequest;
        public event EventHandler<StockChartXDataRequest> OnStockDataCompareRequest;
        public event EventHandler OnChartBuyClick;
        public event EventHandler OnChartSellClick;

        /// <summary>
        /// Months of history for each cboPeriod index; index 2, which the constructor selects, asks
        /// for 12 months back from today.
        /// </summary>
        private static readonly int[] periodMonths = { 3, 6, 12, 36, 60 };
        /// <summary>
        /// Colours handed out in turn to compare series that arrive without one; the sixth series
        /// wraps back to red.
        /// </summary>
        private static readonly Color[] compareColors = { Color.Red, Color.Blue, Color.Green, Color.Orange, Color.Magenta };

        private StockChartXMgr mgr;
        /// <summary>
        /// Bars shown in the main chart; null until SetNewChartData first succeeds, which is why
        /// the redraw handlers check it.
        /// </summary>
        private S21ChartData chartData;
        /// <summary>
        /// Set by the first drawChart; it limits the template load to once and keeps both save
        /// methods idle before any chart exists.
        /// </summary>
        private bool layoutLoaded;

        public S21Chart()
        {
            InitializeComponent();
            mgr = new StockChartXMgr(stockChartX1);
            // Common indicators go directly into the menu and the full list under a More submenu;
            // every entry adds the indicator named by its text.
            foreach (string name in mgr.GetCommonIndicatorNames())
                ddIndicator.DropDownItems.Add(name, null, mnuIndicator_Click);
            ToolStripMenuItem more = new ToolStripMenuItem("More");
            foreach (string name in mgr.GetIndicatorNames())
                more.DropDownItems.Add(name, null, mnuIndicator_Click);
            ddIndicator.DropDownItems.Add(more);
            cboPriceStyle.Items.AddRange(mgr.GetPriceStyles());
            cboPriceStyle.SelectedIndex = 0;
            cboCompression.SelectedIndex = 0;
            cboPeriod.SelectedIndex = 2;
        }

        /// <summary>
        /// True when the bars are intraday: their time of day is kept on the X axis.
        /// </summary>
        public bool IntradayData { get; set; }

        private static string TemplateFile { get { return Program.LayoutsPath + "ChartTemplate.xml"; } }
        private static string ObjectFile { get { return Program.LayoutsPath + "ChartObject.xml"; } }

        private StockChartXMgr.ChartCompression Compression
        {
            // Intraday bars always use one-minute compression; otherwise the combo index counts on
            // from Daily, so index 0 is Daily and index 1 is the next member.
            get { return IntradayData ? StockChartXMgr.ChartCompression.i1Minutes : (StockChartXMgr.ChartCompression)(cboCompression.SelectedIndex + (int)StockChartXMgr.ChartCompression.Daily); }
        }

        public void AddStockRows(string[] stocks)
        {
            cboStock.Items.Clear();
            if (stocks != null)
                cboStock.Items.AddRange(stocks);
            // The first stock is picked only while the combo text is empty, so a code already
            // shown is kept.
            if (cboStock.Items.Count > 0 && cboStock.Text == "")
                cboStock.SelectedIndex = 0;
        }

        /// <summary>
        /// Asks the host for the bars of the chosen stock over the chosen period; in compare view the
        /// request is for the compare chart.
        /// </summary>
        public void btnRequest_Click(object sender, EventArgs e)
        {
            string code = cboStock.Text.Trim().ToUpper();
            if (code == "")
                return;
            // Math.Max turns an unselected period (-1) into index 0, three months; the range
            // always ends today.
            StockChartXDataRequest req = new StockChartXDataRequest(code, DateTime.Today.AddMonths(-periodMonths[Math.Max(0, cboPeriod.SelectedIndex)]), DateTime.Today);
            // The compare toggle decides which event the host receives, and SetNewChartData
            // follows the same toggle when the answer comes back.
            EventHandler<StockChartXDataRequest> handler = btnCompare.Checked ? OnStockDataCompareRequest : OnStockDataRequest;
            if (handler != null)
                handler(this, req);
        }

        public void SetNewChartData(S21ChartData data)
        {
            // A null or empty answer leaves the current chart untouched.
            if (data == null || data.Bars == null || data.Bars.Count == 0)
                return;
            if (btnCompare.Checked)
            {
                // The colour depends on how many codes are already compared: with two present, the
                // new one gets green.
                if (data.Color == Color.Transparent)
                    data.Color = compareColors[chartComparison1.GetChartCompareCodeList().Count % compareColors.Length];
                chartComparison1.SetChartData(data, data.Color);
                return;
            }
            // Bars are sorted by the Bar type's own ordering before being kept.
            data.Bars.Sort();
            chartData = data;
            drawChart();
        }

        /// <summary>
        /// Puts a live bar into the chart: it replaces the bar of the same stamp or is added.
        /// </summary>
        public void SetLastDataFromTrade(S21ChartData.Bar bar)
        {
            // Ignored until a chart has data, so trades that arrive before the first answer are
            // dropped.
            if (chartData == null || bar == null)
                return;
            S21ChartData.Bar last = chartData.Get(bar.Stamp);
            last.Open = bar.Open;
            last.High = bar.High;
            last.Low = bar.Low;
            last.Close = bar.Close;
            last.Volume = bar.Volume;
            last.Value = bar.Value;
            last.Frequency = bar.Frequency;
            // The whole chart is rebuilt for each trade.
            drawChart();
        }

        private void drawChart()
        {
            // Indicators are captured before ClearAllDraw removes them, so each redraw can put
            // them back.
            List<SCXDrawIndicator> inds = mgr.Draws.OfType<SCXDrawIndicator>().ToList();
            if (!layoutLoaded)
            {
                // On the first draw, the template's indicators replace whatever was captured.
                inds = loadLayout();
                layoutLoaded = true;
            }
            // Non-intraday bars drop the time of day so each one maps to a date; intraday bars
            // keep the full stamp.
            BarData[] bars = chartData.Bars.Select(b => new BarData { jDate = BarData.ToJulianDate(IntradayData ? b.Stamp : b.Stamp.Date),
                OpenPrice = b.Open, HighPrice = b.High, LowPrice = b.Low, ClosePrice = b.Close, Volume = b.Volume }).ToArray();

            mgr.ClearAllDraw();
            // The price series is added at index 0; mnuIndicator_Click attaches new indicators to
            // the first OHLC series.
            mgr.AddOHLC(0, chartData.StockId, bars, Compression);
            mgr.DrawVolumeSeries(btnVolume.Checked, Compression);
            foreach (SCXDrawIndicator ind in inds)
            {
                // Each indicator is retargeted to the current stock's id, so the template follows
                // whichever stock is drawn.
                ind.Symbol = chartData.StockId;
                mgr.AddIndicator(ind);
            }
            mgr.SetPriceStyle(cboPriceStyle.Text);
            stockChartX1.Update();
        }

        private List<SCXDrawIndicator> loadLayout()
        {
            List<SCXDrawIndicator> inds = new List<SCXDrawIndicator>();
            // A missing file yields no indicators or objects; nodes that do not convert are
            // skipped.
            if (File.Exists(TemplateFile))
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.Load(TemplateFile);
                foreach (XmlNode node in xdoc.DocumentElement.ChildNodes)
                {
                    SCXDrawIndicator ind = SCXXmlTool.XmlToSCXDrawIndicator(node);
                    if (ind != null)
                        inds.Add(ind);
                }
            }
            if (File.Exists(ObjectFile))
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.Load(ObjectFile);
                foreach (XmlElement node in xdoc.DocumentElement.ChildNodes)
                    mgr.AddObject(stockChartX1, (StudyType)Convert.ToInt32(node.GetAttribute("Type")), node.GetAttribute("Name"));
            }
            return inds;
        }

        /// <summary>
        /// Saves the indicators shown as the template. Nothing is saved before a chart was drawn, so an
        /// unused window keeps the template as it was.
        /// </summary>
        public void SaveLayoutTemplate()
        {
            if (!layoutLoaded)
                return;
            XmlDocument xdoc = new XmlDocument();
            XmlNode root = xdoc.AppendChild(xdoc.CreateElement("Indicators"));
            foreach (SCXDrawIndicator ind in mgr.Draws.OfType<SCXDrawIndicator>())
                root.AppendChild(SCXXmlTool.SCXDrawIndicatorToXml(ind, ind.Panel, xdoc));
            // Creates the layouts folder if needed, so the first save does not fail on a missing
            // directory.
            Directory.CreateDirectory(Program.LayoutsPath);
            xdoc.Save(TemplateFile);
        }

        /// <summary>
        /// Saves the drawing objects (Fibonacci retracement, error channels) by name and study type.
        /// </summary>
        public void SaveLayoutObject()
        {
            if (!layoutLoaded)
                return;
            XmlDocument xdoc = new XmlDocument();
            XmlNode root = xdoc.AppendChild(xdoc.CreateElement("Objects"));
            foreach (SCXDrawObject obj in mgr.DrawsObj)
            {
                XmlElement node = xdoc.CreateElement("Object");
                node.SetAttribute("Name", obj.Name);
                // Error channels are stored with the pitchfork study type and every other object
                // with the Fibonacci type; loadLayout recreates them from this number.
                node.SetAttribute("Type", ((int)(obj is SCXDrawErrorChannels ? StudyType.scxObjectTypePitchFork : StudyType.scxObjectTypeFibo)).ToString());
                root.AppendChild(node);
            }
            Directory.CreateDirectory(Program.LayoutsPath);
            xdoc.Save(ObjectFile);
        }

        private void mnuIndicator_Click(object sender, EventArgs e)
        {
            SCXDrawOHLC[] ohlcs = mgr.GetOHLCs();
            // With no chart drawn there is no OHLC series, and the click does nothing.
            if (ohlcs.Length > 0)
                mgr.AddIndicator(ohlcs[0], ((ToolStripItem)sender).Text);
        }

        private void ddDelete_DropDownOpening(object sender, EventArgs e)
        {
            // Rebuilt on each opening so the list matches the indicators drawn now; each item's
            // Tag carries its indicator to mnuDelete_Click.
            ddDelete.DropDownItems.Clear();
            foreach (SCXDrawIndicator ind in mgr.Draws.OfType<SCXDrawIndicator>())
                ddDelete.DropDownItems.Add(ind.Name, null, mnuDelete_Click).Tag = ind;
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            mgr.DeleteIndicator((SCXDrawIndicator)((ToolStripItem)sender).Tag);
        }

        private void cboPriceStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            mgr.SetPriceStyle(cboPriceStyle.Text);
            stockChartX1.Update();
        }

        private void cboCompression_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Redraws the stored bars with the new compression without asking the host for new
            // data.
            if (chartData != null)
                drawChart();
        }

        private void btnVolume_Click(object sender, EventArgs e)
        {
            // Only the volume panel is toggled; the rest of the chart is not redrawn.
            mgr.DrawVolumeSeries(btnVolume.Checked, Compression);
        }

        private void btnCompare_CheckedChanged(object sender, EventArgs e)
        {
            // Exactly one of the two charts is visible at a time.
            chartComparison1.Visible = btnCompare.Checked;
            stockChartX1.Visible = !btnCompare.Checked;
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            if (OnChartBuyClick != null)
                OnChartBuyClick(this, e);
        }

        private void btnSell_Click(object sender, EventArgs e)
        {
            if (OnChartSellClick != null)
                OnChartSellClick(this, e);
        }
    }
}
