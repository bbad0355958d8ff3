/*
 * Shows a one-day intraday chart and a quote summary for either the composite index or one chosen
 * stock. Picking a code (or toggling the composite box) moves the quote subscription to that code,
 * asks the intraday server for today's minute bars, and resets the labels. A 2-second timer then
 * reads the code's row from the shared quote table, fills the labels, and asks for the chart again
 * whenever the latest price differs from the chart's last price. LastCodeID, isStock and
 * currentClosePrice carry the selection and the previous close between the handlers, the timer and
 * the chart callback.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using TALRANIA.Net.Data;
using TALRANIA.Net.CustomizedControl;

namespace TALRANIA.Net.FormChild
{
    public partial class Form302 : TALRANIA.Net.FormChild.FormChild
    {
        /// <summary>
        /// Code currently subscribed; the empty start value means the first selection has nothing
        /// to unsubscribe.
        /// </summary>
        string LastCodeID = "";
        /// <summary>
        /// True when a single stock is shown, so quote rows are read through their price fields
        /// instead of their index fields.
        /// </summary>
        bool isStock;
        /// <summary>
        /// Previous close from the latest timer tick, passed to the chart as PrevClose when bars
        /// arrive.
        /// </summary>
        double currentClosePrice;
        public Form302()
        {
            InitializeComponent();
        }

        private void Form302_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void Form302_Load(object sender, EventArgs e)
        {
            // The designer leaves the box unchecked, so checking it here raises CheckedChanged and
            // subscribes to COMPOSITE before the lists are filled.
            this.cb_Composite.Checked = true;

            //Init Form Data Binding
            this.comboBoxStock.Items.AddRange(Program.AppFrmMain.ListStockID);
            // Raises SelectedIndexChanged, but the composite box is checked, so the code is still
            // COMPOSITE and the handler does nothing.
            comboBoxStock.SelectedIndex = 0;
            this.cboStockName.Items.AddRange(Program.AppFrmMain.ListStockName);

            tmrProcess.Interval = 2000;
            tmrProcess.Enabled = true;
        }

        private void cboStockName_DropDown(object sender, EventArgs e)
        {
            // Both combo boxes sit at the same spot; while the name list is open it is widened and
            // raised above the code box.
            this.cboStockName.Width = 300;
            this.cboStockName.BringToFront();
        }

        private void cboStockName_DropDownClosed(object sender, EventArgs e)
        {
            this.cboStockName.Width = 138;
            this.cboStockName.SendToBack();
        }

        #region ------------------------------ACTION ----------------------
        /// <summary>
        /// Works out the wanted code from the composite box and the code box. A code equal to
        /// LastCodeID is ignored, so repeated events cause no resubscription.
        /// </summary>
        private void comboBoxStock_SelectedIndexChanged(object sender, EventArgs e)
        {
            var code = "";
            if (cb_Composite.Checked)
            {
                code = "COMPOSITE";
            }
            else
            {
                code = this.comboBoxStock.Text;
            }

            if (LastCodeID != code)
            {
                //Interest On Quote
                if (!string.IsNullOrEmpty(LastCodeID))
                {
                    // The old code is released before LastCodeID is overwritten, otherwise its
                    // interest would never be removed.
                    Program.IqpInfoComm.DeinterestingOnQuote(LastCodeID);
                }
                LastCodeID = code;
                Program.IqpInfoComm.InterestingOnQuote(LastCodeID);

                if (LastCodeID == "COMPOSITE")
                {
                    isStock = false;
                    // The composite gets an index subscription, while a stock gets a quote
                    // request.
                    Program.AppFrmMain.send_Index_Subscribtion(new string[] { LastCodeID });
                }
                else
                {
                    isStock = true;
                    Program.AppFrmMain.send_quote_request(LastCodeID);
                }

                this.requestDataGraph();
                // The labels show zeros and the chart gets dummy data until the timer and the
                // graph response fill in the new code.
                this.clearDataQuote();
            }
        }

        private void cb_Composite_CheckedChanged(object sender, EventArgs e)
        {
            // The selection handler runs first so the code switches between COMPOSITE and the code
            // box text; the boxes are then locked while the composite is shown.
            comboBoxStock_SelectedIndexChanged(sender, e);
            if (this.cb_Composite.Checked)
            {
                this.cboStockName.Enabled = false;
                this.comboBoxStock.Enabled = false;
            }
            else
            {
                this.cboStockName.Enabled = true;
                this.comboBoxStock.Enabled = true;
            }
        }

        #endregion


        #region ---------------------------DATA -CONTROL --------------------
        private void requestDataGraph()
        {
            DateTime startTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 8, 45, 0);
            DateTime endTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 16, 15, 00);

            try
            {

                // JSON body asking for the selected code with today's date as both ends of the
                // range, e.g. dateFrom and dateTo both "2024-05-02" style yyyy-MM-dd.
                string getdata = "{\"stock\": \"" + LastCodeID + "\",\"dateFrom\": \"" + DateTime.Now.ToString("yyyy-MM-dd") + "\",\"dateTo\": \"" + DateTime.Now.ToString("yyyy-MM-dd") + "\"}";
                Intraday.HttpWebRequestState<Intraday.MinuteOHLC[]> Datamrk = new Intraday.HttpWebRequestState<Intraday.MinuteOHLC[]>();
                // Result is passed as the callback that receives the decoded minute bars.
                Datamrk.StartRequestJson(Intraday.Server + "MinuteOHLCList", Result, "POST", getdata);
            }
            catch
            {

            }

        }

        /// <summary>
        /// Turns the server's minute bars into chart data for LastCodeID; a null array leaves the
        /// chart as it is.
        /// </summary>
        private void Result(Intraday.MinuteOHLC[] minuteBars)
        {

            if (minuteBars == null) return;
            S21ChartData cData = new S21ChartData();
            cData.StockId = LastCodeID;
            cData.Color = Color.Transparent;
            for (int i = 0; i < minuteBars.Length; i++)
            {
                // Bars with a zero close are dropped.
                if (minuteBars[i].Close != 0)
                {
                    S21ChartData.Bar boBar = new S21ChartData.Bar();
                    boBar.Close = minuteBars[i].Close;
                    boBar.Frequency = minuteBars[i].Freq;
                    boBar.High = minuteBars[i].High;
                    boBar.Low = minuteBars[i].Low;
                    boBar.Open = minuteBars[i].Open;
                    // Each bar is stamped with today's date at the bar's hour and minute, e.g.
                    // AtHour 9 and AtMinute 30 become 09:30:00 today.
                    boBar.Stamp = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, minuteBars[i].AtHour, minuteBars[i].AtMinute, 0);
                    boBar.Value = minuteBars[i].Val;
                    boBar.Volume = minuteBars[i].Vol;
                    cData.Bars.Add(boBar);
                }
            }

            try
            {
                cData.PrevClose = currentClosePrice;
                chart1.SetChartData(cData);
                // The chart is only shown when at least one bar survived the zero-close filter.
                if (cData.Bars.Count > 0)
                {

                    this.chart1.Show();
                }
            }
            catch
            {

            }
        }

        private void tmrProcess_Tick(object sender, EventArgs e)
        {
            // Runs every 2000 ms once Load has enabled the timer.
            processDataComposite();
        }

        private void Form302_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        private void clearDataQuote()
        {
            try
            {
                this.lblChange.Text = "0";
                this.lblChangePercent.Text = "0 %";
                lblFVal.Text = "0";
                LblDVal.Text = "0";
                lblHighIndex.Text = "0";
                lblLastIndex.Text = "0";
                lblLowIndex.Text = "0";
                lblOpenIndex.Text = "0";
                lblPrevIndex.Text = "0";
                lblTotalLot.Text = "0";
                lblTotalVal.Text = "0";

                chart1.SetDummyData();
            }
            catch { }
        }
        #endregion

        private void processDataComposite()
        {
            // Nothing is updated until the shared quote table holds a row for the current code.
            S21DSet.QuoteRow r = Program.DSetTALRANIA.Quote.FindByCode(LastCodeID);
            if (r == null)
                return;

            double change = 0;
            double open = 0;
            double high = 0;
            double last = 0;
            double low = 0;
            double prev = 0;
            double work_FN_Percent = 0;

            if (isStock)
            {
                change = r.PriceChange;
                prev = r.ClosePrice;
                high = r.HighTradedPrice;
                last = r.LastTradedPrice;
                low = r.LowTradePrice;
                open = r.OpenPrice;
            }
            else
            {
                change = r.IndexChange;
                prev = r.CloseIndex;
                high = r.HighIndex;
                last = r.LastIndex;
                low = r.LowIndex;
                open = r.OpenIndex;
            }

            double work_TV = r.TradableValue;
            double work_TB = r.TradableVolume;
            double work_NV = r.BrokerForeignBuyerValue - r.BrokerForeignSellerValue;
            double work_REGV = r.BrokerDomesticBuyerValue - r.BrokerDomesticSellerValue;
            double work_NREG_Percent = 0;
            double work_NRG_Percent = 0;


            // With no trade yet the last value falls back to the previous close.
            if (last == 0)
                last = prev;

            // Stored for Result so the next chart data gets this tick's previous close.
            currentClosePrice = prev;
            if (work_TV > 0)
                work_NREG_Percent = (work_NV / work_TV) * 100;
            if (work_TV > 0)
                work_NRG_Percent = (work_REGV / work_TV) * 100;

            if (prev > 0)
            {
                // Change as a percent of the previous close, e.g. change 25 on prev 1000 gives 2.5
                // %.
                work_FN_Percent = (change / prev) * 100;
            }
            //Formatting Display
            string sufix_FN = getValueSufix(work_NV);
            // Each suffix is taken before its value is scaled, because both helpers compare
            // against the unscaled value.
            work_NV = getDividedValue(work_NV);

            string sufix_LOCAL = getValueSufix(work_REGV);
            work_REGV = getDividedValue(work_REGV);

            string sufix_TB = getValueSufix(work_TB);
            work_TB = getDividedValue(work_TB);

            string sufix_TV = getValueSufix(work_TV);
            work_TV = getDividedValue(work_TV);



            this.lblChange.Text = change.ToString("N2");
            // Only positive values get a "+" added; negatives already carry "-" from formatting,
            // and zero gets no sign.
            lblChangePercent.Text = work_FN_Percent > 0 ? "+" + work_FN_Percent.ToString("N2") + " %" : work_FN_Percent.ToString("N2") + " %";
            lblFVal.Text = work_NV > 0 ? "+" + work_NV.ToString("N2") + " " + sufix_FN + " (+" + work_NREG_Percent.ToString("N2") + " %)" : work_NV.ToString("N2") + " " + sufix_FN + " (" + work_NREG_Percent.ToString("N2") + " %)";
            this.LblDVal.Text = work_REGV > 0 ? "+" + work_REGV.ToString("N2") + " " + sufix_LOCAL + " (+" + work_NRG_Percent.ToString("N2") + " %)" : work_REGV.ToString("N2") + " " + sufix_LOCAL + " (" + work_NRG_Percent.ToString("N2") + " %)";
            this.lblHighIndex.Text = high.ToString("N2");
            this.lblLastIndex.Text = last.ToString("N2");
            this.lblLowIndex.Text = low.ToString("N2");
            this.lblOpenIndex.Text = open.ToString("N2");
            this.lblPrevIndex.Text = prev.ToString("N2");
            this.lblTotalLot.Text = work_TB.ToString("N2") + " " + sufix_TB;
            this.lblTotalVal.Text = work_TV.ToString("N2") + " " + sufix_TV;

            // Change and last are coloured by the sign of the change, while high, low and open are
            // compared with the previous close.
            setColorLabel(lblChange, 0, change);
            setColorLabel(lblChangePercent, 0, change);
            setColorLabel(lblHighIndex, prev, high);
            setColorLabel(lblLastIndex, 0, change);
            setColorLabel(lblLowIndex, prev, low);
            setColorLabel(lblOpenIndex, prev, open);

            // A new last price that the chart does not yet end on triggers a fresh bar request.
            if (last != chart1.GetLastPrice())
            {
                this.requestDataGraph();
            }
        }

        /// <summary>
        /// Green when value is above baseValue, red when below, orange when equal.
        /// </summary>
        private void setColorLabel(Label lblCtl, double baseValue, double value)
        {
            if (value > baseValue)
            {
                lblCtl.ForeColor = Color.Green;
            }
            else if (value < baseValue)
            {
                lblCtl.ForeColor = Color.Red;
            }
            else
            {
                lblCtl.ForeColor = Color.Orange;
            }
        }

        /// <summary>
        /// Picks T, B or M from the absolute value, e.g. 2,500,000,000 gives "B"; values up to
        /// 999,999 get an empty suffix.
        /// </summary>
        private string getValueSufix(double value)
        {
            string output = "";
            value = Math.Abs(value);
            if (value > 999999999999.00)
            {
                output = "T";
            }
            else if (value > 999999999.00)
            {
                output = "B";
            }
            else if (value > 999999.00)
            {
                output = "M";
            }
            return output;
        }

        /// <summary>
        /// Scales by the same thresholds as getValueSufix and keeps the sign, e.g. -1,500,000 gives
        /// -1.5 and 500,000 stays 500,000.
        /// </summary>
        private double getDividedValue(double value)
        {
            double output = Math.Abs(value);

            bool signFlag = false;
            if (value < 0)
            {
                value = value * (-1);
                signFlag = true;
            }

            if (value > 999999999999.00)
            {
                output = value / 1000000000000;
            }
            else if (value > 999999999.00)
            {
                output = value / 1000000000;
            }
            else if (value > 999999.00)
            {
                output = value / 1000000;
            }

            if (signFlag)
            {
                output = output * (-1);
            }

            return output;
        }
    }
}
