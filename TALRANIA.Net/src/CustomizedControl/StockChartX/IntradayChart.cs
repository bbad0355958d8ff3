/*
 * Hosts a StockChartX control that plots one stock's intraday closes as a high-low-close series.
 * SetChartData merges incoming bars into a per-stock cache and drops bars whose close is
 * -987654321. It then pads the session with one such bar per minute up to a cutoff and appends
 * every bar at a Julian-style time. Finally it draws the last nonnegative close as colored text
 * beside the latest point.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using STOCKCHARTXLib;
using AxSTOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl.StockChartX
{
    public class IntradayChart : UserControl
    {
        /// <summary>
        /// DaysFromDate counts whole years from ORIGIN_YEAR and adds ORIGIN_JULIAN, so 1 January of
        /// that year maps to ORIGIN_JULIAN + 1.
        /// </summary>
        private static int ORIGIN_YEAR = 1583; 
        private static int ORIGIN_JULIAN = 2299238;
        /// <summary>
        /// February is 28 here; DaysFromDate adds the leap day separately.
        /// </summary>
        private static int[] monthDays = { 
           31, 28, 31, 30, 31, 30, 
           31, 31, 30, 31, 30, 31 };
        S21ChartData localData = null;
        /// <summary>
        /// After maintainLocalData this refers to the same object as localData.
        /// </summary>
        S21ChartData toViewData = null;

        CustomToolTip tTip;
        CustomCrossHair cHair;

        private System.ComponentModel.IContainer components = null;
        private AxStockChartX chart1;

        public IntradayChart()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the Load event wired in InitializeComponent. It sends two custom messages to the
        /// chart and sets the minimum Y-scale tick spacing.
        /// </summary>
        private void IntradayChart_Load(object sender, EventArgs e)
        {
            chart1.SendCustomMsg(0, "ENABLE_STOCKCHARTX", "STOCKCHARTX_UNLOCK_KEY");
            chart1.SendCustomMsg(1, "ENABLE_CUSTOM", "FALSE");
            chart1.YScaleMinTick = 5;
        }

        /// <summary>
        /// Sends a one-bar set named "Empty", with every field set to -987654321, through
        /// SetChartData. maintainLocalData removes that bar again, so the chart shows only padding
        /// bars from 08:46 today to the cutoff.
        /// </summary>
        public void SetDummyData()
        {
            S21ChartData dummy = new S21ChartData();
            dummy.StockId = "Empty";
            S21ChartData.Bar dbar = new S21ChartData.Bar();
            dbar.Close = -987654321;
            dbar.Stamp = DateTime.Now;
            dbar.Frequency = -987654321;
            dbar.High = -987654321;
            dbar.Low = -987654321;
            dbar.Open = -987654321;
            dbar.Value = -987654321;
            dbar.Volume = -987654321;
            dummy.Bars.Add(dbar);
            this.SetChartData(dummy);
        }

        /// <summary>
        /// Searches backward for the last bar with a positive close, which skips the -987654321
        /// padding. It returns 0 when there is no data or no such bar.
        /// </summary>
        public double GetLastPrice()
        {
            double rtrn = 0;
            int lastidx = 0;

            if(this.localData != null && this.localData.Bars != null && this.localData.Bars.Count > 0)
            {
                lastidx = this.localData.Bars.FindLastIndex(x => x.Close > 0);
                if(lastidx >= 0)
                {
                    rtrn = this.localData.Bars[lastidx].Close;
                }
            }
            return rtrn;
        }

        /// <summary>
        /// The first call, or a different StockId, replaces the cache with the incoming bars, and
        /// only then are MaxValue and MinValue copied. For the same stock, each incoming bar is
        /// matched by Stamp: unmatched bars are appended, and matched ones have all price and
        /// volume fields overwritten.
        /// </summary>
        private void maintainLocalData(S21ChartData data)
        {
            int found = -1;

            #region Create list to store data
            if (this.localData == null)
            {
                this.localData = new S21ChartData();
                this.localData.Bars = new List<S21ChartData.Bar>();
                this.localData.StockId = data.StockId;
                this.localData.MaxValue = data.MaxValue;
                this.localData.MinValue = data.MinValue;
                this.localData.Bars.AddRange(data.Bars);
            }
            else
            {
                if (this.localData.StockId != data.StockId)
                {
                    this.localData = new S21ChartData();
                    this.localData.Bars = new List<S21ChartData.Bar>();
                    this.localData.StockId = data.StockId;
                    this.localData.MaxValue = data.MaxValue;
                    this.localData.MinValue = data.MinValue;
                    this.localData.Bars.AddRange(data.Bars);
                }
                else
                {
                    for (int i = 0; i < data.Bars.Count; i++)
                    {
                        found = this.localData.Bars.FindIndex(x => x.Stamp == data.Bars[i].Stamp);
                        if (found < 0)
                        {
                            this.localData.Bars.Add(data.Bars[i]);
                        }
                        else
                        {
                            this.localData.Bars[found].Close = data.Bars[i].Close;
                            this.localData.Bars[found].Frequency = data.Bars[i].Frequency;
                            this.localData.Bars[found].High = data.Bars[i].High;
                            this.localData.Bars[found].Low = data.Bars[i].Low;
                            this.localData.Bars[found].Open = data.Bars[i].Open;
                            this.localData.Bars[found].Value = data.Bars[i].Value;
                            this.localData.Bars[found].Volume = data.Bars[i].Volume;
                        }
                    }
                }
            }
            #endregion

            this.toViewData = new S21ChartData();
            // toViewData now is localData, so the removal and padding below change the cache
            // itself, and the next call's removal pass drops this call's padding.
            this.toViewData = this.localData;

            S21ChartData datatobeRemoved = new S21ChartData();
            // Matches are collected first because removing from a List during foreach throws.
            foreach (S21ChartData.Bar barItem in this.toViewData.Bars )
            {
                if (barItem.Close == -987654321)
                {
                    datatobeRemoved.Bars.Add(barItem);
                }
            }
            for (int i = 0; i < datatobeRemoved.Bars.Count; i++)
            {
                this.toViewData.Bars.Remove(datatobeRemoved.Bars[i]);
            }

            // The cutoff is 12:00 today, or 16:15 once the current time is past noon; 08:45 is
            // used as the start only when no bars remain.
            DateTime startDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 08, 45, 00);
            DateTime endDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 12, 00, 00);
            if (DateTime.Now > endDate)
            {
                endDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 16, 15, 00);
            }

            if (localData.Bars.Count > 0)
            {
                startDate = this.toViewData.Bars[localData.Bars.Count - 1].Stamp;
            }

            TimeSpan tDiff = endDate - startDate;
            S21ChartData.Bar addedbar = null;
            // Adds one -987654321 bar per minute after startDate. For example, a last bar at 11:58
            // with a 12:00 cutoff gives TotalMinutes 2 and bars at 11:59 and 12:00. A start past
            // the cutoff adds nothing.
            for (int i = 0; i < tDiff.TotalMinutes; i++)
            {
                startDate = startDate.AddMinutes(1);
                addedbar = new S21ChartData.Bar();
                addedbar.Stamp = startDate;
                addedbar.Open = -987654321;
                addedbar.High = -987654321;
                addedbar.Low = -987654321;
                addedbar.Close = -987654321;
                this.toViewData.Bars.Add(addedbar);
            }

            this.toViewData.Bars.Sort();

        }

        /// <summary>
        /// Each step has its own try block so a failure does not skip the rest; exceptions are
        /// discarded.
        /// </summary>
        public void ClearChart()
        {
            try
            {
                chart1.ClearAllSeries();
            }
            catch
            {
                //nothing here
            }
            try
            {
                chart1.RemoveAllSeries();
            }
            catch
            {
                //nothing here
            }
            try
            {
                chart1.ClearDrawings();
            }
            catch
            {
                //nothing here
            }
        }

        /// <summary>
        /// Returns without touching the chart when data is null or has no StockId; otherwise it
        /// rebuilds the whole chart from the merged view data.
        /// </summary>
        public void SetChartData(S21ChartData data)
        {

            #region Check null value 

            if (data == null || string.IsNullOrEmpty(data.StockId))
            {
                return;
            }
            this.maintainLocalData(data);

            if (this.toViewData == null)
            {
                return;
            }

            #endregion
            
            this.ClearChart();
            #region Add Series

            // Chart UI
            int panelID = 0;

            // Chart Data
            string stockID = this.toViewData.StockId;

            // Check if there is any panel initiated.
            if (chart1.PanelCount <= 0)
            {
                // A panel is added only when none exists; otherwise panelID stays 0.
                panelID = chart1.AddChartPanel();
            }

            chart1.AddSeries(stockID, SeriesType.siHiLoClose, panelID);

            #endregion
            #region Update Chart Value

            DateTime julDate;
            double julTime;
            double PrevClose = 0;
            double LastValue = 0;
            int LastIdx = 0;
            // Padding bars are appended too. LastIdx and LastValue track the last bar with a
            // nonnegative close for the label.
            for (int i = 0; i < this.toViewData.Bars.Count; i++)
            {
                julDate = this.toViewData.Bars[i].Stamp;
                julTime = ToJulianDate(julDate.Year, julDate.Month, julDate.Day, julDate.Hour, julDate.Minute, julDate.Second, 0);

                chart1.AppendValue(stockID, julTime, this.toViewData.Bars[i].Close);

                if (this.toViewData.Bars[i].Close >= 0)
                {
                    LastIdx = i;

                    PrevClose = LastValue;
                    LastValue = this.toViewData.Bars[i].Close;
                }
            }

            #endregion
            #region Display Last Value

            chart1.Symbol = stockID;
            chart1.Update();

            int symbolXPos = chart1.GetXPixel(LastIdx);
            int symbolYPos = chart1.GetYPixel(panelID, LastValue) + 15;

            // The label color compares that close with the incoming PrevClose: Lime when higher,
            // Red when lower, and Orange when equal.
            PrevClose = data.PrevClose;
            uint lastTickColor = (uint)ColorTranslator.ToOle(Color.Orange);
            if (LastValue > PrevClose)
            {
                lastTickColor = (uint)ColorTranslator.ToOle(Color.Lime);
            }
            else if (LastValue < PrevClose)
            {
                lastTickColor = (uint)ColorTranslator.ToOle(Color.Red);
            }

            int panelY1 = chart1.get_PanelY1(panelID);
            int panelY2 = chart1.get_PanelY2(panelID);
            int chartX = chart1.GetXPixel(chart1.LastVisibleRecord);
            // Keeps the label 15 pixels inside the panel. For example, with bounds 20 to 300, a
            // point at 290 gives 305, which moves to 285 because 300 < 320.
            if (panelY1 > symbolYPos)
            {
                symbolYPos = panelY1 + 15;
            }
            if (panelY2 < symbolYPos + 15)
            {
                symbolYPos = panelY2 - 15;
            }
            // If the label would start past the last visible record's pixel, it is shifted left by
            // the character count of the value's default text, for example 6 for 1234.5.
            if (chartX < symbolXPos + LastValue.ToString().Length)
            {
                symbolXPos = chartX - LastValue.ToString().Length;
            }

            chart1.AddStaticText(0, LastValue.ToString("N2"), "lastTickPrice", lastTickColor, false, symbolXPos, symbolYPos);

            #endregion
            #region Set Chart Option

            chart1.ExtraTimePrecision = true;
            chart1.RealTimeXLabels = true;

            chart1.DisplayTitles = true;
            chart1.DisplayInfoText = true;
            chart1.UpColor = Color.Lime;
            chart1.DownColor = Color.Red;
            chart1.ChartBackColor = Color.Black;
            chart1.RightDrawingSpacePixels = 1;
            chart1.ScaleType = ScaleType.siLogScale;
            chart1.UseLineSeriesUpDownColors = true;
            chart1.Update();

            #endregion
            // A new tooltip and crosshair are created on every call.
            tTip = new CustomToolTip(this.chart1);

            cHair = new CustomCrossHair();

            cHair.Show = true;
            cHair.BoxValueSetting = 50;
            tTip.Show = true;
            tTip.tTipBrush = new SolidBrush(chart1.ChartForeColor);
        }

        private static Boolean IsLeap(Int32 year)
        {
            return ((year % 4 == 0) && (year % 100 != 0) || (year % 400 == 0));
        }

        /// <summary>
        /// Adds 365 or 366 for each year before year, the leap day when month is past February, and
        /// each earlier month's days, then day plus ORIGIN_JULIAN. For 1583-01-01 this gives 1 +
        /// 2299238 = 2299239.
        /// </summary>
        private static Int32 DaysFromDate(Int32 year, Int32 month, Int32 day)
        {
            Int32 days = 0;
            for (int i = ORIGIN_YEAR; i < year; i++)
            {
                days += 365;
                if (IsLeap(i))
                {
                    days++;
                }
            }
            if (IsLeap(year) && (month > 2))
            {
                days++;
            }

            for (int i = 1; i < month; i++)
            {
                days += monthDays[i - 1];
            }

            days += day;
            return days + ORIGIN_JULIAN;
        }

        /// <summary>
        /// Adds the time as a fraction of a day and subtracts 0.5, so midnight maps to N - 0.5 and
        /// noon to about N. Milliseconds above 995 become 0, and half a millisecond is always
        /// added.
        /// </summary>
        private static double ToJulianDate(int year, int month, int day, int hour, int minute, int second, int millisecond)
        {
            int iMillisecond = millisecond;
            if (millisecond > 995)
            {
                iMillisecond = 0;
            }
            return DaysFromDate(year, month, day) +
                ((((iMillisecond + 0.5) / 1000.0 + second) / 60.0 + minute) / 60.0 + hour) / 24.0 - 0.5;
        }
        
        /// <summary>
        /// Subtracts ORIGIN_JULIAN and removes 365 or 366 per year while at least 365 remain,
        /// stopping at exactly 365 in a leap year. It then rounds the rest and adds it, less one,
        /// to 1 January; 2299239 gives 1 January 1583, and the time of day is dropped.
        /// </summary>
        private static DateTime FromJulianDate(double jDate)
        {
            double remain = jDate - ORIGIN_JULIAN;
            Boolean notFound = false;
            int result = ORIGIN_YEAR;
            while (!notFound)
            {
                if (remain >= 365)
                {
                    if (remain == 365 && IsLeap(result))
                    {
                        notFound = true;
                    }
                    else
                    {
                        remain -= 365;
                        if (IsLeap(result))
                        {
                            remain -= 1;
                        }
                        result += 1;
                    }
                }
                else
                {
                    notFound = true;
                }
            }
            int yearFound = Convert.ToInt32(remain);
            DateTime startDate = new DateTime(result, 1, 1);
            return startDate.AddDays(yearFound - 1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the chart docked to fill the control and wires Load to IntradayChart_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.chart1 = new AxSTOCKCHARTXLib.AxStockChartX();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // chart1
            // 
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.Enabled = true;
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(150, 150);
            this.chart1.TabIndex = 13;
            // 
            // IntradayChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chart1);
            this.Name = "IntradayChart";
            this.Load += new System.EventHandler(this.IntradayChart_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
