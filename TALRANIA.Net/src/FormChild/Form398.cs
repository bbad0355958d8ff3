/*
 * Shows a daily price chart for one stock and keeps its latest bar up to date from live quotes.
 * When the chart asks for a stock, the form subscribes to that stock's quote feed, POSTs a JSON
 * request for daily bars and passes the reply through Result into the chart. Quote-change
 * notifications arrive on any thread; they are marshalled to the UI thread and only leave a marker
 * in quoteReceived. The UI timer later drains those markers and turns the current quote row into
 * today's bar. Closing the window releases the quote interest, detaches the data handlers and
 * saves the chart layout.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using System.Collections.Generic;
using TALRANIA.Net.Data;
using TALRANIA.Net.Communication;

namespace TALRANIA.Net.FormChild
{
	public class Form398 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stock code whose quotes are subscribed and whose quote rows feed today's bar; stays
		/// empty until the first chart request, and compare requests never change it.
		/// </summary>
		private string lastStockID = "";
		/// <summary>
		/// Price and volume of the last live bar sent to the chart, used to skip unchanged quotes;
		/// starting at 0.0 lets the first quote with a non-zero price or volume through.
		/// </summary>
		private double lastInsertPrice = 0.0, lastInsertVol = 0.0;

		private System.ComponentModel.IContainer components;
        private CustomizedControl.S21Chart s21Chart1;
        /// <summary>
        /// Designer-created UI timer, enabled with no interval set, so it ticks at the WinForms
        /// default of 100 ms and runs processQuoteData on the UI thread.
        /// </summary>
        private Timer tmrProcess;
        /// <summary>
        /// Markers that a quote for lastStockID changed; only the count matters. It is read and
        /// written only on the UI thread, because the quote handler marshals there and the timer
        /// ticks there.
        /// </summary>
        private List<string> quoteReceived = new List<string>();

		public Form398()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void Form398_FormClosed(object sender, FormClosedEventArgs e)
		{
			// An empty code means no chart request ever subscribed a stock, so there is no quote
			// interest to release.
			if(!string.IsNullOrEmpty(this.lastStockID))
			{
                Program.IqpInfoComm.DeinterestingOnQuote(lastStockID);
			}

            Program.DSetTALRANIA.OnQuoteDataChanged -= DSetTALRANIA_OnQuoteDataChanged;
            s21Chart1.OnStockDataRequest -= s21Chart1_OnStockDataRequest;
            s21Chart1.OnStockDataCompareRequest -= s21Chart1_OnStockDataCompareRequest;
            // Layout template and objects are saved only here, on close.
            s21Chart1.SaveLayoutTemplate();
            s21Chart1.SaveLayoutObject();
		}

		private void Form398_Load(object sender, EventArgs e)
		{
            // Fills the chart's stock selector from the main form's stock list.
            s21Chart1.AddStockRows(Program.AppFrmMain.ListStockID);
            s21Chart1.OnStockDataRequest += s21Chart1_OnStockDataRequest;
            s21Chart1.OnStockDataCompareRequest += s21Chart1_OnStockDataCompareRequest;
            s21Chart1.OnChartBuyClick += s21Chart1_OnChartBuyClick;
            s21Chart1.OnChartSellClick += s21Chart1_OnChartSellClick;

            Program.DSetTALRANIA.OnQuoteDataChanged += DSetTALRANIA_OnQuoteDataChanged;
            // The handlers above are attached first, so any data request this button action raises
            // already reaches this form.
            s21Chart1.btnRequest_Click(sender, e);
		}

        /// <summary>
        /// Matches the handler signature so Invoke can re-enter it on the UI thread.
        /// </summary>
        private delegate void onQuoteDataReceived(object sender, QuoteDataEventArgs e);
        private void DSetTALRANIA_OnQuoteDataChanged(object sender, QuoteDataEventArgs e)
        {
            if (InvokeRequired)
            {
                // Invoke is synchronous, so the caller waits until the UI-thread call has queued
                // its marker.
                Invoke(new onQuoteDataReceived(DSetTALRANIA_OnQuoteDataChanged), sender, e);
                return;
            }

            if (e == null) return;
            if (e.CodeList == null) return;
            if (e.CodeList.Count <= 0) return;

            // Codes are compared after trimming and upper-casing both sides, so a feed code of "
            // abc " matches a charted stock of "ABC".
            if (e.CodeList.Exists(x => { return x.Trim().ToUpper() == this.lastStockID.Trim().ToUpper(); }))
                this.quoteReceived.Add(this.lastStockID.Trim().ToUpper());
        }

        private void s21Chart1_OnChartSellClick(object sender, EventArgs e)
        {
            Program.AppFrmMain.mnuitemSelReg_Click(sender, e);
        }

        private void s21Chart1_OnChartBuyClick(object sender, EventArgs e)
        {
            Program.AppFrmMain.mnuitemBuyReg_Click(sender, e);
        }

        /// <summary>
        /// Asks the compared stock's daily bars as s21Chart1_OnStockDataRequest asks the charted
        /// stock's; with Compare ticked S21Chart hands them to its compare view. The charted stock
        /// (lastStockID) stays.
        /// </summary>
        void s21Chart1_OnStockDataCompareRequest(object sender, CustomizedControl.StockChartXDataRequest e)
		{
            if (e == null) return;
            string jsonRequest = @"{""stockid"": """ + e.StockCode + @""",""From"": """ + e.DateStart.ToString("yyyy-MM-dd") + @""",""To"": """  + e.DateEnd.ToString("yyyy-MM-dd") + @""",""version"": ""0""}";
            new Intraday.HttpWebRequestState<Intraday.Ohlc[]>().StartRequestJson(Intraday.Server + "GetOHLCDaily", dt => Result(dt, e.StockCode), "POST", jsonRequest);
		}

        /// <summary>
        /// Builds the chart series for stockId from the daily bars; both the main and compare
        /// requests come back here. A null reply leaves the chart unchanged.
        /// </summary>
        private void Result(Intraday.Ohlc[] dt, string stockId)
        {
            if (dt == null) return;

            CustomizedControl.S21ChartData Data = new CustomizedControl.S21ChartData();

            Data.StockId = stockId;
            Data.Color = Color.Transparent;

            for (int i = 0; i < dt.Length; i++)
            {
                // Bars stamped Saturday or Sunday are dropped.
                if (dt[i].Stamp.DayOfWeek == DayOfWeek.Saturday || dt[i].Stamp.DayOfWeek == DayOfWeek.Sunday) continue;
                // Bars with a zero close are dropped as well, so a reply of only such bars still
                // sends an empty series to the chart.
                if (dt[i].Close == 0.0) continue;

                CustomizedControl.S21ChartData.Bar b = new CustomizedControl.S21ChartData.Bar();

                b.Close = dt[i].Close;
                b.Frequency = dt[i].Frequency;
                b.High = dt[i].High;
                b.Low = dt[i].Low;
                b.Open = dt[i].Open;
                b.Stamp = dt[i].Stamp;
                b.Value = dt[i].Value;
                b.Volume = dt[i].Volume;

                Data.Bars.Add(b);
            }

            // Series colour is transparent; the chart decides how a new series is shown.
            this.s21Chart1.SetNewChartData(Data);
        }

        public string ServerAddress { get; set; }

        void s21Chart1_OnStockDataRequest(object sender, CustomizedControl.StockChartXDataRequest e)
		{
            if (e == null) return;

            // Any exception from the subscription or from starting the request is swallowed, so
            // the chart simply gets no data and no error is shown.
            try
            {
                // The code comparison here is exact and case-sensitive. Asking again for the same
                // code only refetches bars, without subscribing a second time.
                if (this.lastStockID != e.StockCode)
                {
                    // The old interest is released before lastStockID is overwritten, because
                    // send_quote_subscribtion reads the new value from that field.
                    if (!string.IsNullOrEmpty(this.lastStockID))
                        Program.IqpInfoComm.DeinterestingOnQuote(this.lastStockID);
                    this.lastStockID = e.StockCode;
                    this.send_quote_subscribtion();
                }
                // Dates go out as yyyy-MM-dd and the stock code is inserted as given.
                string jsonRequest = @"{""stockid"": """ + e.StockCode + @""",""From"": """ + e.DateStart.ToString("yyyy-MM-dd") + @""",""To"": """  + e.DateEnd.ToString("yyyy-MM-dd") + @""",""version"": ""0""}";

                Intraday.HttpWebRequestState<Intraday.Ohlc[]> Req = new Intraday.HttpWebRequestState<Intraday.Ohlc[]>();

                // The callback captures e.StockCode, so the bars are labelled with the requested
                // code even if lastStockID changes before the reply arrives.
                Req.StartRequestJson(Intraday.Server + "GetOHLCDaily", dt => Result(dt, e.StockCode), "POST", jsonRequest);
            }
            catch
            {
            }
		}

        private void tmrProcess_Tick(object sender, EventArgs e)
        {
            this.processQuoteData();
        }

        /// <summary>
        /// Collapses any number of queued quote markers into at most one chart update per tick,
        /// using the current quote row rather than the individual notifications.
        /// </summary>
        private void processQuoteData()
        {
            int QuoteCount;

            QuoteCount = this.quoteReceived.Count;

            if (QuoteCount <= 0) return;

            // Clears every marker counted above; nothing can be added in between because all
            // access is on the UI thread.
            this.quoteReceived.RemoveRange(0, QuoteCount);

            S21DSet.QuoteRow Row = Program.DSetTALRANIA.Quote.FindByCode(this.lastStockID);

            // With no quote row for the stock yet, the markers are still discarded and nothing is
            // drawn.
            if (Row == null) return;

            // Example: if the last bar sent had price 1500 and volume 20000 and the row still
            // shows 1500 and 20000, no bar is sent; a volume of 20500 at the same price does send
            // one.
            if (this.lastInsertPrice == Row.LastTradedPrice && this.lastInsertVol == Row.TradableVolume) return;

            CustomizedControl.S21ChartData.Bar b = new CustomizedControl.S21ChartData.Bar();

            b.Close = Row.LastTradedPrice;
            b.Frequency = Row.TotalFrequency;
            b.High = Row.HighTradedPrice;
            b.Open = Row.OpenPrice;
            b.Low = Row.LowTradePrice;
            // Stamped with today's local date at midnight, matching the daily bars, so the update
            // lands on the bar for today.
            b.Stamp = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            b.Value = Row.TradableValue;
            b.Volume = Row.TradableVolume;

            this.lastInsertPrice = Row.LastTradedPrice;
            this.lastInsertVol = Row.TradableVolume;

            this.s21Chart1.SetLastDataFromTrade(b);
        }

        /// <summary>
        /// Sends the quote subscription for lastStockID and then registers interest in it, so
        /// lastStockID must be set before this is called.
        /// </summary>
        private void send_quote_subscribtion()
        {
            TALRANIA.ProtocolFraming.IqpFraming.IqpProtocolFraming Framing = Program.IqpInfoComm.IQPlusFraming;
            TALRANIA.ProtocolFraming.IqpFraming.SubscribtionFrameData FDataSubs = new TALRANIA.ProtocolFraming.IqpFraming.SubscribtionFrameData();

            FDataSubs.Clear();

            FDataSubs.SubscribeStock(this.lastStockID);

            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.OfferPrice);
            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.BidPrice);
            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.OpenPrice);
            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.HighTradedPrice);
            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.LowTradePrice);
            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.ClosePrice);

            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.BestBidPrice1);
            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.BestBidLot1);

            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.BestBidPrice2);
            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.BestBidLot2);

            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.BestBidPrice3);
            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.BestBidLot3);

            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.BestOfferPrice1);
            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.BestOfferLot1);

            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.BestOfferPrice2);
            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.BestOfferLot2);

            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.BestOfferPrice3);
            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.BestOfferLot3);

            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.LastTradedPrice);
            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.LastTradedVolume);

            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.PreviousPrice);
            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.TimeClosePrice);
            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.PriceChange);
            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.PercentageChange);

            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.TradableVolume);
            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.TradableValue);
            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.OpenPrice);
            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.HighTradedPrice);
            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.LowTradePrice);

            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.AveragePrice);
            FDataSubs.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.TotalFrequency);

            // The frame is created as a string and sent as its UTF-8 bytes on the quote socket.
            Program.IqpInfoComm.ClientSocket.SendDataIqp(System.Text.Encoding.UTF8.GetBytes(Framing.CreateFrame(FDataSubs)));

            Program.IqpInfoComm.InterestingOnQuote(this.lastStockID);
        }

        /// <summary>
        /// Each time the window is activated, its stock code goes to the shared clipboard and the
        /// window is recorded as the last active form.
        /// </summary>
        private void Form398_Activated(object sender, EventArgs e)
        {
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.StockCode, this.lastStockID);
            Program.LastActiveForm = this;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns tmrProcess, so disposing it also disposes the timer.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.s21Chart1 = new TALRANIA.Net.CustomizedControl.S21Chart();
            this.tmrProcess = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // s21Chart1
            // 
            this.s21Chart1.BackColor = System.Drawing.Color.Black;
            this.s21Chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.s21Chart1.IntradayData = false;
            this.s21Chart1.Location = new System.Drawing.Point(0, 0);
            this.s21Chart1.Name = "s21Chart1";
            this.s21Chart1.Size = new System.Drawing.Size(892, 473);
            this.s21Chart1.TabIndex = 0;
            // 
            // tmrProcess
            // 
            this.tmrProcess.Enabled = true;
            this.tmrProcess.Tick += new System.EventHandler(this.tmrProcess_Tick);
            // 
            // Form398
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 473);
            this.Controls.Add(this.s21Chart1);
            this.Name = "Form398";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Technical Graphic";
            this.Load += new System.EventHandler(this.Form398_Load);
            this.Activated += new System.EventHandler(this.Form398_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form398_FormClosed);
            this.ResumeLayout(false);

        }
		#endregion
    }
}
