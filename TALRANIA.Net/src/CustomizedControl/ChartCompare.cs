/*
 * A WinForms user control that overlays several stock series on one chart, each plotted as
 * percentage change from its own first close. SetChartData is the entry point:
 * validateIncomingData gives the new series and the series already held in dataRealList the same
 * dates by inserting blank bars, then the chart is wiped and RedrawChartData converts and plots
 * every held series, keeping the converted copies in dataList. RedrawChartData also puts five bars
 * carrying the marker value -987654321 in front of each plotted series, and the mouse-move handler
 * skips that value and subtracts 5 from the record index when it builds its tooltip. Mouse moves
 * fill a CustomToolTip and a CustomCrossHair that DrawMyLayers paints over the chart. Context
 * menus and double-click colour changes find series and their labels by name, and each label is
 * named after its series with a ".Text" suffix.
 */
using TALRANIA.Net.CustomizedControl;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace TALRANIA.Net.CustomizedControl
{
    public partial class ChartComparison : UserControl
    {
        /// <summary>
        /// The tooltip and crosshair are not controls. They hold state that the mouse-move handler
        /// fills, and DrawMyLayers paints them straight onto the chart surface.
        /// </summary>
        private CustomToolTip tTip;
        private CustomCrossHair cHair;

        /// <summary>
        /// These hold the Y range across every RedrawChartData call. Both start at 0 and are only
        /// ever widened, so maxValue stays at or above 0, minValue at or below 0, and the scale
        /// always includes 0.
        /// </summary>
        private Double maxValue;
        private Double minValue;

        public ChartComparison()
        {
            InitializeComponent();

            stockChart1.ChartBackColor = Color.White;
            stockChart1.ChartForeColor = Color.Black;
            stockChart1.DisplayTitles = true;
            stockChart1.DisplayInfoText = false;

            stockChart1.RightDrawingSpacePixels = 30;

            stockChart1.SendCustomMsg(0, "ENABLE_STOCKCHARTX", "S21STOCKCHARTX");
            stockChart1.SendCustomMsg(1, "ENABLE_CUSTOM", "FALSE");

            // The tooltip reads the chart's last panel bottom and workspace right edge to keep
            // itself on screen.
            tTip = new CustomToolTip(this.stockChart1);
            cHair = new CustomCrossHair();

            cHair.Show = false;
            // This is the width in pixels of the value box at the right end of the horizontal
            // crosshair line, replacing the class default of 60.
            cHair.BoxValueSetting = 50;
            tTip.Show = false;
            // This is the default brush for tooltip lines whose colour entry is Transparent, which
            // is the date line.
            tTip.tTipBrush = new System.Drawing.SolidBrush(stockChart1.ChartForeColor);
        }

        /// <summary>
        /// Refresh repaints the chart first, which wipes the overlay from the previous mouse
        /// position. The overlays are then drawn on a temporary Graphics, tooltip before crosshair,
        /// so the crosshair lies on top. They are not part of the chart's own painting, so any
        /// later repaint erases them until the next mouse move.
        /// </summary>
        private void DrawMyLayers()
        {
            this.stockChart1.Refresh();

            Graphics gr = this.stockChart1.CreateGraphics();
            tTip.DrawColor(gr);
            cHair.Draw(gr);
            gr.Dispose();
        }

        /// <summary>
        /// The caller gets a new list, so adding to it or removing from it leaves dataRealList
        /// unchanged. The S21ChartData objects inside it are the same ones the control stores and
        /// draws from.
        /// </summary>
        public List<S21ChartData> GetChartCompareCodeList()
        {
            List<S21ChartData> lsx = new List<S21ChartData>();
            lsx.AddRange(dataRealList);
            return lsx;
        }

        public Boolean IsCodeExist(String stockId)
        {
            // This checks the raw stored list, not the plotted copies, and compares StockId
            // exactly.
            return dataRealList.Exists(x => x.StockId == stockId);
        }

        /// <summary>
        /// dataRealList keeps each series as passed in, after date alignment, with its colour and
        /// in order of arrival. dataList keeps the percentage-converted copies that are currently
        /// plotted. Both lists are keyed by StockId.
        /// </summary>
        private List<S21ChartData> dataRealList = new List<S21ChartData>();
        private List<S21ChartData> dataList = new List<S21ChartData>();

        /// <summary>
        /// Builds a filler bar for a date that one series lacks. Every price and volume field holds
        /// the marker value, and RedrawChartData recognises that value by Close and plots it as 0.
        /// </summary>
        private S21ChartData.Bar generateBlankData(DateTime datDate)
        {
            S21ChartData.Bar baxBlank = new S21ChartData.Bar();
            baxBlank.Stamp = datDate;
            baxBlank.Frequency = -987654321;
            baxBlank.Value = -987654321;
            baxBlank.Close = -987654321;
            baxBlank.High = -987654321;
            baxBlank.Low = -987654321;
            baxBlank.Open = -987654321;
            baxBlank.Value = -987654321;
            baxBlank.Volume = -987654321;
            return baxBlank;
        }

        /// <summary>
        /// Makes the new series and every held series share one set of dates, then stores the new
        /// series. Only dates found in at least one side are filled, and a day missing from both is
        /// skipped. Example: the held series has 1, 2 and 4 Jan and the new one has 1, 3 and 4 Jan.
        /// The loop runs 4 days and puts a blank 2 Jan into the new series before 3 Jan. It also
        /// queues a blank 3 Jan that is later inserted before 4 Jan in every held series, so both
        /// end with 1 to 4 Jan.
        /// </summary>
        private void validateIncomingData(S21ChartData data, System.Drawing.Color color)
        {
            DateTime datMin, datMax;
            //Remove existing code from real list to avoid interference
            int ind = dataRealList.FindIndex(x => x.StockId == data.StockId);
            // Because any older entry with the same StockId is dropped first, re-adding a code
            // replaces it, and the new data is never aligned against that code's own older bars.
            if (ind >= 0)
            {
                dataRealList.RemoveAt(ind);
            }

            List<S21ChartData.Bar> baxAppend = new List<S21ChartData.Bar>();

            // When nothing is held, the first series is stored unchanged. After that, the first
            // held series stands for all held series, which holds as long as earlier calls aligned
            // them.
            if (dataRealList.Count > 0)
            {
                // Bar 0 is the earliest and the last bar is the latest, the ascending order that
                // the insertions below keep. So datStart is the earlier of the two first dates and
                // datEnd is the later of the two last dates, which spans both series.
                datMin = dataRealList[0].Bars[dataRealList[0].Bars.Count - 1].Stamp;
                datMax = dataRealList[0].Bars[0].Stamp;

                DateTime datMinNew = data.Bars[data.Bars.Count - 1].Stamp;
                DateTime datMaxNew = data.Bars[0].Stamp;

                DateTime datStart = datMax;
                if (datMax > datMaxNew)
                    datStart = datMaxNew;

                DateTime datEnd = datMin;
                if (datMin < datMinNew)
                    datEnd = datMinNew;

                TimeSpan ts = datEnd - datStart;
                // The count is inclusive: 1 Jan to 4 Jan gives 3 + 1 = 4 passes. Stepping is by
                // whole days from datStart, so a bar is only found when its time of day equals
                // datStart's.
                int iDays = (int)ts.TotalDays + 1;

                if (dataRealList.Count > 0)
                {
                    Console.WriteLine("Total Cur Data : " + dataRealList[0].Bars.Count.ToString());
                    Console.WriteLine("Total New Data : " + data.Bars.Count.ToString());
                }

                for (int i = 0; i < iDays; i++)
                {
                    // A date that is in the new series but not in the held ones is queued as a
                    // blank, to be added to every held series after the loop.
                    if (data.Bars.Exists(z => z.Stamp == datStart))
                    {
                        if (!dataRealList[0].Bars.Exists(x => x.Stamp == datStart))
                        {
                            baxAppend.Add(generateBlankData(datStart));
                        }
                    }
                    else
                    {
                        // A date that is only in the held series gets a blank straight in the new
                        // series. The blank is appended after the last bar or inserted before the
                        // first later bar, which keeps the bars in ascending order.
                        if (dataRealList[0].Bars.Exists(x => x.Stamp == datStart))
                        {
                            if (datStart > data.Bars[data.Bars.Count - 1].Stamp)
                            {
                                data.Bars.Add(generateBlankData(datStart));
                            }
                            else
                            {
                                for (int j = 0; j < data.Bars.Count; j++)
                                {
                                    if (data.Bars[j].Stamp > datStart)
                                    {
                                        if (j > 0)
                                        {
                                            data.Bars.Insert(j, generateBlankData(datStart));
                                        }
                                        else
                                        {
                                            data.Bars.Insert(0, generateBlankData(datStart));
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    datStart = datStart.AddDays(1);
                }

                if (baxAppend.Count > 0)
                {
                    Console.WriteLine("Add Total : " + baxAppend.Count.ToString() + " From : " + dataRealList[0].Bars.Count.ToString());
                    for (int a = 0; a < baxAppend.Count; a++)
                    {
                        // A queued date later than every held bar is appended. Otherwise its index
                        // c is found in the first held series, and that same index is used for
                        // each held series, which relies on them sharing one date layout.
                        if (dataRealList[0].Bars[dataRealList[0].Bars.Count - 1].Stamp < baxAppend[a].Stamp)
                        {
                            for (int b = 0; b < dataRealList.Count; b++)
                            {
                                dataRealList[b].Bars.Add(baxAppend[a]);
                            }
                        }
                        else
                        {
                            for (int c = 0; c < dataRealList[0].Bars.Count; c++)
                            {
                                if (dataRealList[0].Bars[c].Stamp > baxAppend[a].Stamp)
                                {
                                    for (int d = 0; d < dataRealList.Count; d++)
                                    {
                                        if (c > 0)
                                        {
                                            dataRealList[d].Bars.Insert(c, baxAppend[a]);
                                        }
                                        else
                                        {
                                            dataRealList[d].Bars.Insert(0, baxAppend[a]);
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // The new series is always stored last, so it is drawn last, and its colour stays with
            // it for later redraws.
            data.Color = color;
            dataRealList.Add(data);

            for (int a = 0; a < dataRealList.Count; a++)
            {
                Console.WriteLine("Count [" + dataRealList[a].StockId + "] : " + dataRealList[a].Bars.Count.ToString());
            }
        }

        /// <summary>
        /// Null data, null bars, an empty StockId or zero bars are ignored and nothing changes.
        /// Otherwise the series is aligned and stored, the chart is wiped, and every held series is
        /// plotted again in stored order. That is needed because alignment may have inserted blank
        /// bars into series that were already on the chart.
        /// </summary>
        public void SetChartData(S21ChartData data, System.Drawing.Color color)
        {
            if (data == null || data.Bars == null || String.IsNullOrEmpty(data.StockId))
                return;

            if (data.Bars.Count <= 0)
                return;

            validateIncomingData(data, color);
            stockChart1.ClearAllSeries();
            stockChart1.ClearDrawings();
            stockChart1.RemoveAllSeries();
            stockChart1.ResetZoom();
            stockChart1.Update();

            for (int a = 0; a < dataRealList.Count; a++)
            {
                RedrawChartData(dataRealList[a], dataRealList[a].Color);
            }

            return;
        }

        /// <summary>
        /// Plots one series as percentage change from its first bar. Example: a first close of 50
        /// and a later close of 55 give (55 - 50) / 50 * 100 = 10. A zero base price or base volume
        /// yields 0 instead of dividing by zero. The tooltip reads real closes from dataRealList,
        /// not from the series passed here.
        /// </summary>
        public void RedrawChartData(S21ChartData data, System.Drawing.Color color)
        {
            if (data == null || data.Bars == null || String.IsNullOrEmpty(data.StockId))
                return;

            if (data.Bars.Count <= 0)
                return;

            S21ChartData dataNew = new S21ChartData();
            dataNew.StockId = data.StockId;
            double dBasePrice = 0, dBaseVolume = 0;
            for (int i = 0; i < data.Bars.Count; i++)
            {
                S21ChartData.Bar baxNew = new S21ChartData.Bar();
                baxNew.Stamp = data.Bars[i].Stamp;
                baxNew.Frequency = data.Bars[i].Frequency;
                baxNew.Value = data.Bars[i].Value;

                // The first bar is the base, so all of its values plot as 0.
                if (i == 0)
                {
                    dBasePrice = data.Bars[i].Close;
                    dBaseVolume = data.Bars[i].Volume;
                    baxNew.Close = 0;
                    baxNew.High = 0;
                    baxNew.Low = 0;
                    baxNew.Open = 0;
                    baxNew.Value = 0;
                    baxNew.Volume = 0;
                }
                else
                {
                    // A blank filler bar from validateIncomingData is plotted at 0 %, the same
                    // level as the base.
                    if (data.Bars[i].Close == -987654321)
                    {
                        baxNew.Close = 0;
                        baxNew.High = 0;
                        baxNew.Low = 0;
                        baxNew.Open = 0;
                        baxNew.Volume = 0;
                    }
                    else
                    {
                        baxNew.Close = dBasePrice == 0 ? 0 : (data.Bars[i].Close - dBasePrice) / dBasePrice * 100;
                        baxNew.High = dBasePrice == 0 ? 0 : (data.Bars[i].High - dBasePrice) / dBasePrice * 100;
                        baxNew.Low = dBasePrice == 0 ? 0 : (data.Bars[i].Low - dBasePrice) / dBasePrice * 100;
                        baxNew.Open = dBasePrice == 0 ? 0 : (data.Bars[i].Open - dBasePrice) / dBasePrice * 100;
                        baxNew.Volume = dBaseVolume == 0 ? 0 : (data.Bars[i].Volume - dBaseVolume) / dBaseVolume * 100;
                    }
                }
                dataNew.Bars.Add(baxNew);
            }

            if (dataNew.Bars.Count <= 0)
                return;

            // Five padding bars carrying the marker value go in front. Each takes the stamp of the
            // current bar 0 minus one day, so they are dated 5 down to 1 days before the first
            // real bar. This shifts every record index by 5, which the mouse-move handler undoes
            // with e.record - 5.
            for (int i = 0; i < 5; i++)
            {
                S21ChartData.Bar baxNew = new S21ChartData.Bar();
                baxNew.Stamp = dataNew.Bars[0].Stamp.AddDays(-1);
                baxNew.Frequency = -987654321;
                baxNew.Value = -987654321;
                baxNew.Close = -987654321;
                baxNew.High = -987654321;
                baxNew.Low = -987654321;
                baxNew.Open = -987654321;
                baxNew.Value = -987654321;
                baxNew.Volume = -987654321;
                dataNew.Bars.Insert(0, baxNew);
            }

            //Remove Data and Series
            removeChartSeries(data.StockId);
            // Any earlier plotted copy of this code was removed just above, together with its
            // series and label, so this path never leaves two copies of one StockId in dataList.
            dataList.Add(dataNew);

            //Create Series
            int iActivePanel = 0;
            string strSeriesName = dataNew.StockId;

            this.stockChart1.IgnoreSeriesLengthErrors = true;
            // A panel is created only when the chart has none. Otherwise panel 0 is used.
            if (this.stockChart1.PanelCount <= 0)
            {
                iActivePanel = this.stockChart1.AddChartPanel();
            }
            this.stockChart1.AddSeries(strSeriesName, STOCKCHARTXLib.SeriesType.SeriesTypeLine, iActivePanel);
            for (int i = 0; i < dataNew.Bars.Count; i++)
            {
                DateTime buffStamp = dataNew.Bars[i].Stamp;
                // X values are Julian dates of the day only, with the time of day dropped. Only
                // Close is plotted, as a line.
                double jd = (double)BarData.ToJulianDate(buffStamp.Year, buffStamp.Month, buffStamp.Day, 0, 0, 0, 0);
                this.stockChart1.AppendValue(strSeriesName, jd, dataNew.Bars[i].Close);
            }

            this.stockChart1.set_SeriesColor(strSeriesName, System.Drawing.ColorTranslator.ToOle(color));
            this.stockChart1.Update();

            String lastSeriesName = "";

            Double max = this.stockChart1.GetMaxValue(strSeriesName);
            Double min = this.stockChart1.GetMinValue(strSeriesName);

            // Folds series maxima and minima into the running fields. Each pass compares the
            // values currently held, then loads the values of series i for the next pass, starting
            // with the series just added.
            for (int i = 0; i < this.stockChart1.SeriesCount; i++)
            {
                if (maxValue < max)
                    maxValue = max;

                if (minValue > min)
                    minValue = min;

                lastSeriesName = stockChart1.get_SeriesName(i);

                if (lastSeriesName != strSeriesName)
                {
                    max = this.stockChart1.GetMaxValue(lastSeriesName);
                    min = this.stockChart1.GetMinValue(lastSeriesName);
                }
            }

            // Adds a 30 % margin. Since maxValue is at or above 0 and minValue at or below 0, a
            // max of 12 becomes 15.6 and a min of -8 becomes -10.4, while a zero bound stays 0.
            max = (maxValue > 0 ? maxValue + maxValue * 0.3 : maxValue - maxValue * 0.3);
            min = (minValue > 0 ? minValue - minValue * 0.3 : minValue + minValue * 0.3);
            this.stockChart1.SetYScale(iActivePanel, max, min);
            this.stockChart1.Update();

            // The label goes 5 px left of the last record's x pixel and 20 px above the last
            // value's pixel, or 20 px below it when that pixel is negative.
            int x = this.stockChart1.GetXPixel(this.stockChart1.RecordCount - 1);
            int y = this.stockChart1.GetYPixel(iActivePanel, this.stockChart1.GetValue(strSeriesName, this.stockChart1.RecordCount - 1));
            if (y < 0)
            {
                y += 20;
            }
            else
            {
                y -= 20;
            }
            // The label object is named StockId + ".Text". removeChartSeries, deleteChartSeries
            // and the double-click colour change all find it by that name.
            this.stockChart1.AddStaticText(iActivePanel, strSeriesName, strSeriesName + ".Text",
                (uint)System.Drawing.ColorTranslator.ToOle(color), false, x - 5, y);
            
            return;
        }

        /// <summary>
        /// A double-click lets the user pick a colour, which is applied by name to the series and
        /// its label. Saving the colour into dataRealList keeps it when SetChartData plots
        /// everything again.
        /// </summary>
        private void stockChart1_ItemDoubleClick(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_ItemDoubleClickEvent e)
        {
            ColorDialog dlgColor = new ColorDialog();
            if (dlgColor.ShowDialog() == DialogResult.OK)
            {
                this.stockChart1.set_SeriesColor(e.name, System.Drawing.ColorTranslator.ToOle(dlgColor.Color));
                this.stockChart1.set_ObjectColor(STOCKCHARTXLib.ObjectType.ObjectTypeStaticText, e.name + ".Text",
                    (uint)System.Drawing.ColorTranslator.ToOle(dlgColor.Color));
                int ind = dataRealList.FindIndex(x => x.StockId == e.name);
                if (ind >= 0)
                {
                    dataRealList[ind].Color = dlgColor.Color;
                }
            }
        }

        /// <summary>
        /// Builds the crosshair and tooltip for the record under the mouse, or hides both when the
        /// record lies past the data, then repaints the overlays.
        /// </summary>
        private void stockChart1_MouseMoveEvent(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_MouseMoveEvent e)
        {
            StringBuilder buf = new StringBuilder();
            if (e.record <= stockChart1.RecordCount)
            {
                //CrossHair
                int iVPosX = stockChart1.GetXPixel(e.record - stockChart1.FirstVisibleRecord + 1);
                // The vertical line runs from the chart top to the bottom of the last panel. Its x
                // comes from the record's position counted from the first visible record.
                int iVPosY1 = 0;
                int iVPosY2 = stockChart1.get_PanelY2(stockChart1.PanelCount - 1);
                cHair.VerticalX = iVPosX;
                cHair.VerticalY1 = iVPosY1;
                cHair.VerticalY2 = iVPosY2;
                int iHPosY = e.y;
                // The horizontal line follows the mouse y across the full chart width, and its box
                // shows the Y value at that pixel, which is a percentage.
                double dbValue = stockChart1.GetYValueByPixel(e.y);
                cHair.HorizontalX1 = 0;
                cHair.HorizontalX2 = this.stockChart1.Width;
                cHair.HorizontalY = iHPosY;
                cHair.HorizontalValue = dbValue;
                cHair.Show = true;

                string strName = "";
                double tagVal = 0;
                double tagReal = 0;

                //ToolTip

                tTip.TextList.Clear();
                // TextList and TextColor are filled in step, so entry i of one matches entry i of
                // the other. The date line gets Transparent, which DrawColor draws with the
                // default brush.
                tTip.TextColor.Clear();
                // The date shown comes from series 0's Julian date at this record.
                tTip.TextList.Add(BarData.FromJulianDate(stockChart1.GetJDate(
                        stockChart1.get_SeriesName(0), e.record)).ToString("dd-MMM-yyyy") + " : ");

                tTip.TextColor.Add(Color.Transparent);

                for (int i = 0; i < stockChart1.SeriesCount; i++)
                {
                    strName = stockChart1.get_SeriesName(i);
                    tagVal = System.Math.Round(stockChart1.GetValue(strName, e.record), 2);
                    // Records whose plotted value is the marker, which are the five padding bars,
                    // are left out. Rounding to 2 places leaves the whole-number marker unchanged.
                    if (tagVal != -987654321)
                    {
                        // Subtracting 5 removes the padding offset, so the index points at the
                        // same bar in the raw series. The line then shows the real close with no
                        // decimals followed by the percentage, for example "X : 55 (10 %)".
                        tagReal = getChartRealValue(strName, e.record - 5);
                        tTip.TextList.Add(strName + " : " + tagReal.ToString("N0") + " (" + tagVal.ToString() + " %)");
                        tTip.TextColor.Add(System.Drawing.ColorTranslator.FromOle(stockChart1.get_SeriesColor(strName)));
                    }
                }

                tTip.Y = e.y + 10;
                tTip.X = e.x + 10;
                tTip.BackColor = System.Drawing.Color.FromArgb(80, System.Drawing.Color.Green);
                // buf is never filled, so Text is empty here. DrawColor rebuilds Text from
                // TextList before it draws.
                tTip.Text = buf.ToString();
                tTip.Show = true;
            }
            else
            {
                tTip.Show = false;
                cHair.Show = false;
            }
            DrawMyLayers();
        }

        /// <summary>
        /// Offers to delete only the clicked item. The Tag keeps the part before the first '.', so
        /// clicking a label named "X.Text" targets series X.
        /// </summary>
        private void stockChart1_ItemRightClick(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_ItemRightClickEvent e)
        {
            ctmMenu.Items.Clear();
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Name = "ts" + e.name;
            item.Text = "Delete " + e.name + " Series";
            item.Tag = e.name.Split('.')[0];
            item.Click += new EventHandler(tsItem_Click);
            ctmMenu.Items.Add(item);

            ctmMenu.Show(Cursor.Position);
        }

        /// <summary>
        /// A right-button press builds one delete entry per chart series, each tagged with the full
        /// series name.
        /// </summary>
        private void stockChart1_OnRButtonDown(object sender, EventArgs e)
        {
            ctmMenu.Items.Clear();
            ToolStripMenuItem item = new ToolStripMenuItem();
            for (int i = 0; i < stockChart1.SeriesCount; i++)
            {
                item = new ToolStripMenuItem();
                string strSeriesName = stockChart1.get_SeriesName(i);
                item.Name = "ts" + strSeriesName;
                item.Text = "Delete " + strSeriesName + " Series";
                item.Tag = strSeriesName;
                item.Click += new EventHandler(tsItem_Click);
                ctmMenu.Items.Add(item);
            }
            ctmMenu.Show(Cursor.Position);
        }

        /// <summary>
        /// This removes both the plotted series and its stored raw data. The other series stay on
        /// the chart as they are until the next SetChartData.
        /// </summary>
        private void tsItem_Click(object sender, EventArgs e)
        {
            ToolStripItem o = sender as ToolStripItem;
            deleteChartSeries(o.Tag.ToString());
        }

        /// <summary>
        /// Drops only the plotted copy and its chart objects, leaving the raw series in
        /// dataRealList so it can be plotted again. RedrawChartData uses it before re-adding a
        /// series. Chart objects are removed only when dataList has an entry for the name.
        /// </summary>
        private void removeChartSeries(String name)
        {
            int ind = dataList.FindIndex(x => x.StockId == name);
            if (ind >= 0)
            {
                dataList.RemoveAt(ind);
                stockChart1.RemoveSeries(name);
                stockChart1.RemoveSeries(name + ".Vol");
                stockChart1.RemoveObject(STOCKCHARTXLib.ObjectType.ObjectTypeStaticText, name + ".Text");
            }
        }

        /// <summary>
        /// Works like removeChartSeries but also removes the raw series, so later SetChartData
        /// calls no longer plot it and IsCodeExist returns false. Blank bars that were added to
        /// other series for this code's dates stay in them.
        /// </summary>
        private void deleteChartSeries(String name)
        {
            int ind = dataList.FindIndex(x => x.StockId == name);
            if (ind >= 0)
            {
                dataList.RemoveAt(ind);
                stockChart1.RemoveSeries(name);
                stockChart1.RemoveSeries(name + ".Vol");
                stockChart1.RemoveObject(STOCKCHARTXLib.ObjectType.ObjectTypeStaticText, name + ".Text");
            }

            ind = dataRealList.FindIndex(x => x.StockId == name);
            if (ind >= 0)
            {
                dataRealList.RemoveAt(ind);
            }
        }

        /// <summary>
        /// Returns the raw Close at index record of the named series. It returns 0 when the name is
        /// unknown or the index is at or past the end.
        /// </summary>
        private double getChartRealValue(String name, int record)
        {
            double result = 0;
            S21ChartData dataFind = dataRealList.Find(z => z.StockId == name);
            if (dataFind != null)
            {
                if (dataFind.Bars.Count > record)
                {
                    result = dataFind.Bars[record].Close;
                }
            }
            return result;
        }

        /// <summary>
        /// Wipes all series and drawings from the chart and empties both lists. The running Y range
        /// fields keep their values.
        /// </summary>
        public void ClearChart()
        {
            stockChart1.ClearAllSeries();
            stockChart1.ClearDrawings();
            stockChart1.RemoveAllSeries();
            stockChart1.ResetZoom();
            stockChart1.Update();
            dataList.Clear();
            dataRealList.Clear();
        }

        /// <summary>
        /// This counts chart series, meaning what is plotted, not the stored raw list.
        /// </summary>
        public int GetChartSeriesCount()
        {
            return stockChart1.SeriesCount;
        }
    }

    /// <summary>
    /// A text overlay drawn at X, Y on a Graphics supplied by the caller. The chart is used only to
    /// keep the text above the last panel's bottom and left of the workspace's right edge.
    /// </summary>
    class CustomToolTip
    {
        private AxSTOCKCHARTXLib.AxStockChartX ChartX;
        public String Text;
        public int X;
        public int Y;
        public bool Show;
        public System.Drawing.Color BackColor;
        public System.Drawing.Font tTipFont;
        public System.Drawing.Brush tTipBrush;
        public List<String> TextList = new List<string>();
        public List<System.Drawing.Color> TextColor = new List<Color>();

        public CustomToolTip(AxSTOCKCHARTXLib.AxStockChartX chartX)
        {
            this.ChartX = chartX;
            this.Text = "";
            this.X = 0;
            this.Y = 0;
            this.Show = false;
            this.BackColor = System.Drawing.Color.Yellow;
            this.tTipFont = new System.Drawing.Font("Courier New", 8);
            this.tTipBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Maroon);
        }

        /// <summary>
        /// This is the single-colour version: it draws Text with tTipBrush after the same edge
        /// shifts that DrawColor uses.
        /// </summary>
        public void Draw(Graphics gr)
        {
            if (!Show)
                return;
            System.Drawing.SizeF sf = gr.MeasureString(Text, tTipFont);
            int iX = X;
            int iY = Y;
            // If the text would reach the bottom of the last panel, it moves above the point by
            // its height plus 10 px. Likewise it moves left when it would reach the workspace's
            // right edge.
            if (ChartX.get_PanelY2(ChartX.PanelCount - 1) <= Y + (int)sf.Height)
                iY = Y - (int)sf.Height - 10;
            if (ChartX.WorkspaceRight <= X + (int)sf.Width)
                iX = X - (int)sf.Width - 10;
            gr.DrawString(Text, tTipFont, tTipBrush, new System.Drawing.PointF(iX, iY));
        }

        /// <summary>
        /// This is the multi-line version the chart uses. It joins TextList into Text only to
        /// measure the block in bold, then draws each line on its own in its own colour. Nothing is
        /// drawn when the tooltip is hidden or has no lines.
        /// </summary>
        public void DrawColor(Graphics gr)
        {
            if (!Show)
                return;
            if (TextList.Count <= 0)
                return;
            Text = "";
            foreach (String a in TextList)
            {
                Text += a + "\r\n";
            }
            System.Drawing.Font buffFont = new System.Drawing.Font(tTipFont.FontFamily, tTipFont.Size, System.Drawing.FontStyle.Bold);
            System.Drawing.SizeF sf = gr.MeasureString(Text, buffFont);
            int iX = X;
            int iY = Y;
            if (ChartX.get_PanelY2(ChartX.PanelCount - 1) <= Y + (int)sf.Height)
                iY = Y - (int)sf.Height - 10;
            if (ChartX.WorkspaceRight <= X + (int)sf.Width)
                iX = X - (int)sf.Width - 10;
            // The per-line step is the measured block height plus 5 px, with integer division.
            // Example: a height of 60 and 4 lines give (65 * 100) / 4 / 100 = 16 px.
            int iHeightBuff = (int)((sf.Height + 5) * 100) / TextList.Count / 100;

            System.Drawing.Brush buffBrush = tTipBrush;
            int iBuffY = iY;
            for (int i = 0; i < TextList.Count; i++)
            {
                buffBrush = tTipBrush;
                // Lines with no colour entry, or with Transparent, use tTipBrush.
                if (TextColor.Count > i)
                {
                    if (TextColor[i] != Color.Transparent)
                        buffBrush = new SolidBrush(TextColor[i]);
                }
                gr.DrawString(TextList[i], buffFont, buffBrush, new System.Drawing.PointF(iX, iBuffY));
                iBuffY += iHeightBuff;
            }
        }
    }

    /// <summary>
    /// A dashed gray cross with a value box. The caller sets the positions and the value before
    /// each Draw.
    /// </summary>
    class CustomCrossHair
    {
        public int VerticalX;
        public int VerticalY1;
        public int VerticalY2;

        public int HorizontalY;
        public int HorizontalX1;
        public int HorizontalX2;
        public double HorizontalValue;

        /// <summary>
        /// This is the width of the value box in pixels, and the chart control sets it to 50.
        /// </summary>
        public int BoxValueSetting = 60;
        public System.Drawing.Brush HorizontalDisplayBrush;
        public System.Drawing.Font HorizontalDisplayFont;
        public System.Drawing.Brush HorizontalDisplayFore;
        public System.Drawing.Pen CrossHairPen;
        public bool Show;

        public CustomCrossHair()
        {
            VerticalX = 0;
            VerticalY1 = 0;
            VerticalY2 = 0;

            HorizontalY = 0;
            HorizontalX1 = 0;
            HorizontalX2 = 0;
            HorizontalValue = 0;

            CrossHairPen = new System.Drawing.Pen(System.Drawing.Color.Gray);
            HorizontalDisplayBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            HorizontalDisplayFont = new System.Drawing.Font("Courier New", 8);
            HorizontalDisplayFore = new System.Drawing.SolidBrush(System.Drawing.Color.White);

            // The dash pattern draws 5 units, then skips 2.
            float[] fx = new float[] { 5, 2 };
            CrossHairPen.DashPattern = fx;

            Show = false;
        }

        /// <summary>
        /// Draws the vertical line, then the horizontal line, then a black box 14 px high. The box
        /// sits flush with the right end of the horizontal line and is centred on it, and it shows
        /// the value in white with at most two decimals. Example: a HorizontalX2 of 562 and a box
        /// width of 50 put the box from x 512 to 562 and the text at x 514.
        /// </summary>
        public void Draw(Graphics gr)
        {
            if (!Show)
                return;
            int buffBoxValue = BoxValueSetting;
            gr.DrawLine(
                this.CrossHairPen, new System.Drawing.Point(VerticalX, VerticalY1),
                new System.Drawing.Point(VerticalX, VerticalY2));

            gr.DrawLine(
                this.CrossHairPen, new System.Drawing.Point(HorizontalX1, HorizontalY),
                new System.Drawing.Point(HorizontalX2, HorizontalY));
            gr.FillRectangle(this.HorizontalDisplayBrush, new System.Drawing.Rectangle(
                new System.Drawing.Point(HorizontalX2 - buffBoxValue, HorizontalY - 7),
                new System.Drawing.Size(buffBoxValue, 14)));
            gr.DrawString(HorizontalValue.ToString("0.##"), HorizontalDisplayFont, HorizontalDisplayFore, new System.Drawing.PointF(HorizontalX2 - buffBoxValue + 2, HorizontalY - 10 + 2));
        }
    }
}
