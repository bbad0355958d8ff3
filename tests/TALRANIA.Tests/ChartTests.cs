/*
 * Builds daily or minute bars, loads them into the chart controls on the UI thread through
 * OnUiThread, and reads back what the AxStockChartX inside each control holds: records, panels,
 * series names, values and text labels. Daily and Bars make the shared price data, while ChartOf
 * and SeriesNames read the chart back. WithDialogOk and ClickMenu press OK on the parameter dialog
 * that adding an indicator opens, so a test does not stay blocked in it. The compare test also
 * goes through FormMain and a canned web answer.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using TALRANIA.Net;
using TALRANIA.Net.CustomizedControl;
using TALRANIA.Net.CustomizedControl.StockChartX;
using Xunit;
using static TALRANIA.Tests.TestProgram;

namespace TALRANIA.Tests
{
    // The chart jobs of TALRANIA.Net (S21Chart, StockChartXMgr, SCXXmlTool, IntradayChart) on the StockChartX stand-in.
    public class ChartTests
    {
        /// <summary>
        /// Day i gets close 100 + (i % 7) * 3, so closes repeat every 7 days between 100 and 118;
        /// for i = 0 that is open 99, high 104, low 95 and close 100. Volume grows as 1,000,000 *
        /// (i + 1), and stamps run one day apart from 1 Jan 2024, a Monday, which the weekly test
        /// relies on.
        /// </summary>
        private static S21ChartData Daily(string id, int days)
        {
            S21ChartData data = new S21ChartData { StockId = id };
            for (int i = 0; i < days; i++)
            {
                double c = 100 + (i % 7) * 3;
                data.Bars.Add(new S21ChartData.Bar { Stamp = new DateTime(2024, 1, 1).AddDays(i), Open = c - 1, High = c + 4, Low = c - 5, Close = c, Volume = 1000000 * (i + 1) });
            }
            return data;
        }

        /// <summary>
        /// Turns S21ChartData bars into the BarData array that StockChartXMgr.AddOHLC takes, with
        /// each stamp as a Julian date; FromJulianDate turns a date read from the chart back.
        /// </summary>
        private static BarData[] Bars(S21ChartData data)
        {
            return data.Bars.Select(b => new BarData { jDate = BarData.ToJulianDate(b.Stamp), HighPrice = b.High, LowPrice = b.Low,
                OpenPrice = b.Open, ClosePrice = b.Close, Volume = b.Volume }).ToArray();
        }

        private static S21Chart NewChart()
        {
            return new S21Chart { Size = new Size(800, 500) };
        }

        private static AxStockChartX ChartOf(Control host)
        {
            // Single throws unless the host has exactly one chart control among its direct
            // children.
            return host.Controls.OfType<AxStockChartX>().Single();
        }

        private static string[] SeriesNames(AxStockChartX scx)
        {
            // get_SeriesName is the indexed property's getter used as a method group, so the names
            // come out in series order from 0 to SeriesCount - 1; the template test compares these
            // arrays in that order.
            return Enumerable.Range(0, scx.SeriesCount).Select(scx.get_SeriesName).ToArray();
        }

        // Runs an action that opens the indicator parameter dialog and presses OK on it (gives up after 5 s).
        private static void WithDialogOk(Action action)
        {
            // The Forms timer ticks on the UI thread, which keeps running while the action waits
            // in the dialog's own message loop, so a tick can find the open frmSetParam and close
            // it by setting DialogResult. ticks counts only ticks that find no dialog, so 50 of
            // them at 100 ms stop the timer; the using disposes it once the action returns.
            int ticks = 0;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.OfType<frmSetParam>().FirstOrDefault();
                    if (dialog != null)
                        dialog.DialogResult = DialogResult.OK;
                    else if (++ticks > 50)
                        timer.Stop();
                };
                timer.Start();
                action();
            }
        }

        private static void ClickMenu(S21Chart chart, string text)
        {
            // Looks through the drop-downs of the chart's one ToolStrip for the first item with
            // the given text; First throws if none has it.
            ToolStripItem item = chart.Controls.OfType<ToolStrip>().Single().Items.OfType<ToolStripDropDownItem>()
                .SelectMany(d => d.DropDownItems.OfType<ToolStripItem>()).First(i => i.Text == text);
            WithDialogOk(item.PerformClick);
        }

        [Fact]
        public void S21ChartDrawsDailyBarsWithAVolumePanel()
        {
            OnUiThread(() =>
            {
                S21Chart chart = NewChart();
                S21ChartData data = Daily("TLKM", 30);
                chart.SetNewChartData(data);

                AxStockChartX scx = ChartOf(chart);
                // Prices sit on panel 0 and volume on panel 1; day 29's volume of 30,000,000 reads
                // back as 30, so the chart holds volume in millions.
                Assert.Equal(0, scx.GetPanelBySeriesName("TLKM.close"));
                Assert.Equal(1, scx.GetPanelBySeriesName("TLKM.volume"));
                Assert.Equal(30, scx.RecordCount);
                Assert.Equal(30.0, scx.GetValue("TLKM.volume", 29), 6);
            });
        }

        // Oscillators get a panel of their own; bands are drawn over the prices.
        [Theory]
        [InlineData("Relative Strength Index", true)]
        [InlineData("Swing Index", true)]
        [InlineData("Prime Number Bands", false)]
        public void IndicatorAddedByItsNameGetsItsPanelAndDeleteRemovesIt(string indicator, bool ownPanel)
        {
            OnUiThread(() =>
            {
                AxStockChartX scx = new AxStockChartX { Size = new Size(800, 500) };
                StockChartXMgr mgr = new StockChartXMgr(scx);
                mgr.AddOHLC(0, "TLKM", Bars(Daily("TLKM", 30)), StockChartXMgr.ChartCompression.Daily);
                // Counted before the indicator is added: an oscillator's new panel takes the next
                // index, equal to this count, while a band lands on panel 0 with the prices.
                int panels = scx.PanelCount;

                string name = null;
                WithDialogOk(() => name = mgr.AddIndicator(mgr.GetOHLCs()[0], indicator));
                Assert.Equal(indicator, name);
                Assert.Equal(ownPanel ? panels : 0, scx.GetPanelBySeriesName(name));

                mgr.DeleteIndicator((SCXDrawIndicator)mgr.GetDrawByName(name));
                // After the delete the series is on no panel (-1), and the manager no longer finds
                // its draw object by name.
                Assert.Equal(-1, scx.GetPanelBySeriesName(name));
                Assert.Null(mgr.GetDrawByName(name));
            });
        }

        [Fact]
        public void WeeklyCompressionRollsDailyBarsIntoWeeks()
        {
            OnUiThread(() =>
            {
                AxStockChartX scx = new AxStockChartX { Size = new Size(800, 500) };
                StockChartXMgr mgr = new StockChartXMgr(scx);
                mgr.AddOHLC(0, "TLKM", Bars(Daily("TLKM", 14)), StockChartXMgr.ChartCompression.Weekly);
                // Fourteen days from Monday 1 Jan make the weeks 1-7 and 8-14 Jan, so two records,
                // the second dated 8 Jan.
                Assert.Equal(2, scx.RecordCount);
                Assert.Equal(new DateTime(2024, 1, 8), BarData.FromJulianDate(scx.GetJDate("TLKM.close", 1)));

                // After a gap of weeks the days of one week still make one bar: 1-5 and 29-31 Jan.
                scx = new AxStockChartX { Size = new Size(800, 500) };
                new StockChartXMgr(scx).AddOHLC(0, "TLKM", Bars(Daily("TLKM", 31)).Where((b, i) => i < 5 || i >= 28).ToArray(), StockChartXMgr.ChartCompression.Weekly);
                Assert.Equal(2, scx.RecordCount);
                Assert.Equal(new DateTime(2024, 1, 29), BarData.FromJulianDate(scx.GetJDate("TLKM.close", 1)));
            });
        }

        [Fact]
        public void SavedIndicatorTemplateLoadsBackTheSameIndicators()
        {
            OnUiThread(() =>
            {
                S21Chart first = NewChart();
                first.SetNewChartData(Daily("TLKM", 30));
                // Each click adds an indicator through its parameter dialog, which ClickMenu
                // answers with OK.
                ClickMenu(first, "Relative Strength Index");
                ClickMenu(first, "Bollinger Bands");
                first.SaveLayoutTemplate();
                string[] expected = SeriesNames(ChartOf(first));
                Assert.Contains("Bollinger Bands Top", expected);

                S21Chart second = new S21Chart();
                second.SetNewChartData(Daily("TLKM", 30));
                // second gets no size and no menu clicks; loading the same data is enough for it
                // to show the saved indicators, with the series names in the same order as on
                // first.
                Assert.Equal(expected, SeriesNames(ChartOf(second)));
            });
        }

        [Fact]
        public void CompareAsksTheComparedStocksDailyBarsAndHandsThemToTheCompareChart()
        {
            OnUiThread(() =>
            {
                Drain(Market);
                Drain(Trade);
                Program.DSetTALRANIA.Stock.Rows.Add("BBCA", "Bank Central Asia", "RG");
                FormMain main = Main();
                // The web answer holds one daily bar with close 3520, which the last assertion
                // reads back from the compare chart; web.Body is what the client sent, checked for
                // naming TLKM.
                using (InfoWindowTests.Web web = new InfoWindowTests.Web("[{\"Stamp\":\"2024-01-02T00:00:00\",\"Open\":3500,\"High\":3550,\"Low\":3450,\"Close\":3520}]"))
                {
                    main.MenuItemClick(Field<ToolStripMenuItem>(main, "mnuItem_StockChartX"), EventArgs.Empty);
                    S21Chart chart = Find<S21Chart>(main.MdiChildren.Single(), "s21Chart1");
                    // Compare is pressed before the request, so the stock typed into cboStock is
                    // asked for the compare chart.
                    Field<ToolStripButton>(chart, "btnCompare").PerformClick();
                    Field<ToolStripComboBox>(chart, "cboStock").Text = "TLKM";
                    Field<ToolStripButton>(chart, "btnRequest").PerformClick();

                    ChartComparison compare = Field<ChartComparison>(chart, "chartComparison1");
                    // The bars come in after the request, so the check waits until the compare
                    // chart holds TLKM.
                    Assert.True(Until(() => compare.IsCodeExist("TLKM")));
                    Assert.Contains("\"stockid\": \"TLKM\"", web.Body);
                    Assert.Equal(3520, compare.GetChartCompareCodeList().First(d => d.StockId == "TLKM").Bars[0].Close);
                }
            });
        }

        // Stored 2-5 Jan and new 4, 5 and 7 Jan: both get blank bars for the days they miss, in date order.
        [Fact]
        public void CompareChartPadsSeriesOfOtherDaysInDateOrder()
        {
            OnUiThread(() =>
            {
                ChartComparison compare = new ChartComparison { Size = new Size(800, 500) };
                S21ChartData stored = Daily("BBCA", 5), added = Daily("TLKM", 7);
                // Leaves BBCA with 2-5 Jan.
                stored.Bars.RemoveAt(0);
                // Leaves TLKM with 4, 5 and 7 Jan.
                added.Bars.RemoveAll(b => b.Stamp.Day < 4 || b.Stamp.Day == 6);
                compare.SetChartData(stored, Color.Red);
                compare.SetChartData(added, Color.Blue);

                // Each series ends with the union of both sets of days, five bars apiece: BBCA
                // gains 7 Jan and TLKM gains 2 and 3 Jan.
                Assert.All(compare.GetChartCompareCodeList(), d => Assert.Equal(new[] { 2, 3, 4, 5, 7 }, d.Bars.Select(b => b.Stamp.Day)));
            });
        }

        [Fact]
        public void IntradayChartPadsTheSessionAndLabelsTheLastPrice()
        {
            OnUiThread(() =>
            {
                IntradayChart chart = new IntradayChart { Size = new Size(600, 400) };
                // Ten one-minute bars from 9:00, with closes 100 to 109, all above PrevClose 100.
                S21ChartData data = new S21ChartData { StockId = "TLKM", PrevClose = 100 };
                DateTime open = DateTime.Today.AddHours(9);
                for (int i = 0; i < 10; i++)
                    data.Bars.Add(new S21ChartData.Bar { Stamp = open.AddMinutes(i), Open = 100, High = 101 + i, Low = 99, Close = 100 + i });
                // The expected session end follows the clock: 12:00 before noon, 16:15 after it.
                DateTime end = DateTime.Today.AddHours(DateTime.Now > DateTime.Today.AddHours(12) ? 16.25 : 12);
                chart.SetChartData(data);

                AxStockChartX scx = ChartOf(chart);
                // The records are the 10 bars plus one per minute from the last bar, 9:09, to the
                // end: 10 + 171 = 181 in the morning, 10 + 426 = 436 in the afternoon.
                Assert.Equal(10 + (int)(end - open.AddMinutes(9)).TotalMinutes, scx.RecordCount);
                Assert.Equal(109, scx.GetValue("TLKM", 9));
                // Index 10 is the first padded minute, which holds -987654321 instead of a price.
                Assert.Equal(-987654321, scx.GetValue("TLKM", 10));

                // The label is the stand-in's only static text.
                object label = ((IList)typeof(AxStockChartX).GetField("texts", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(scx))[0];
                Func<string, object> field = n => label.GetType().GetField(n).GetValue(label);
                // The label shows the last close, 109, with two decimals in the current culture;
                // with that close above PrevClose the expected colour is lime.
                Assert.Equal(109.ToString("N2"), field("Value"));
                Assert.Equal(Color.Lime.ToArgb(), ((Color)field("Color")).ToArgb());
            });
        }
    }
}
