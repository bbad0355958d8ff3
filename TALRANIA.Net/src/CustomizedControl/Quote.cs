/*
 * Shows live quotes for a chosen list of stock codes in a grid bound to a private dataset.
 * Interesting and subscribe_data_quote register each code with Program.IqpInfoComm and send a
 * field subscription frame; the shared Program.DSetTALRANIA then raises OnQuoteDataChanged, and
 * ProcessDataQuote copies each changed row for a listed code into the local table. ListData,
 * dsMarketInfo and the server-side interest must stay in step, so removal goes through
 * Deinteresting or the clear methods. Quote_Load must run before updates arrive, and DestroyEvents
 * undoes the hook and saves the grid layout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Newtonsoft.Json;
using TALRANIA.LayoutTools;
using TALRANIA.Net.Data;
using TALRANIA.ProtocolFraming.IqpFraming;

namespace TALRANIA.Net.CustomizedControl
{
    public partial class Quote : UserControl
    {
        public Quote()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds only the picked stocks. The grid binds to this table, not to Program.DSetTALRANIA.
        /// </summary>
        private S21DSet dsMarketInfo = new S21DSet();
        /// <summary>
        /// Binds the grid to the Quote table of dsMarketInfo; Quote_Load sets its source and
        /// member.
        /// </summary>
        private BindingSource QuoteBS = new BindingSource();
        /// <summary>
        /// Codes this control has asked the server for, in insertion order; List.Add keeps
        /// duplicates, so a code added twice needs two Deinteresting calls to leave the list.
        /// </summary>
        public List<string> ListData = new List<string>();
        /// <summary>
        /// Stays null unless the QuoteLayout setter loaded an existing file, and DestroyEvents
        /// saves only when it is set.
        /// </summary>
        private string quoteLayout;
        public void DestroyEvents()
        {
            // Unhooking first stops updates from reaching the table while it is being cleared.
            Program.DSetTALRANIA.OnQuoteDataChanged -= DSetTALRANIA_OnQuoteDataChanged;

            DeinterestingClearList();
            if (string.IsNullOrEmpty(quoteLayout))
                return;
            // FileMode.Create overwrites the file read at load time with the grid's current
            // layout.
            using (FileStream s = new FileStream(quoteLayout, FileMode.Create))
            {
                gridEXAdv1.GridEXObject.SaveLayoutFile(s);
            }
        }

        public void ClearList()
        {
            // Tells the server to stop quotes for every listed code before the list and the local
            // table are emptied, so no code is left subscribed without a row.
            foreach (string s in ListData)
            {
                Program.IqpInfoComm.DeinterestingOnQuote(s);
            }

            ListData.Clear();
            this.dsMarketInfo.Clear();
        }

        public void DeinterestingClearList() {
            foreach(string s in ListData) {
                Program.IqpInfoComm.DeinterestingOnQuote(s);
            }
			
            ListData.Clear();
            this.dsMarketInfo.Clear();
        }

        public void Deinteresting(string StockID) {
            // Only the first matching entry is removed from ListData, and the local row is removed
            // only if one was imported.
            Program.IqpInfoComm.DeinterestingOnQuote(StockID);
            ListData.Remove(StockID);
            S21DSet.QuoteRow r = dsMarketInfo.Quote.FindByCode(StockID);
            if(r != null)
                dsMarketInfo.Quote.RemoveQuoteRow(r);
        }

        public void Interesting(string StockID)
        {
            // The code is listed before subscribing, so an update that arrives at once already
            // passes the ListData check in the change handler.
            ListData.Add(StockID);
            Program.IqpInfoComm.InterestingOnQuote(StockID);
            Subscribe(StockID);
            // The short pause spaces out requests when many codes are added in a loop.
            System.Threading.Thread.Sleep(5);
        }

        private void Quote_Load(object sender, EventArgs e)
        {
            // In the designer the control returns before binding data or touching the
            // application-wide Program state.
            if (DesignMode)
            {
                return;
            }

            this.QuoteBS.DataSource = dsMarketInfo;
            this.QuoteBS.DataMember = "Quote";
            this.gridEXAdv1.GridEX1.ScrollBarWidth = 10;
            this.gridEXAdv1.GridEX1.RemoveFilters();
            this.gridEXAdv1.GridEX1.DataSource = QuoteBS;
            Program.DSetTALRANIA.OnQuoteDataChanged += DSetTALRANIA_OnQuoteDataChanged;
        }

        public string QuoteLayout
        {
            set
            {
                // A missing path is ignored: no layout is loaded and quoteLayout keeps its
                // previous value.
                if (File.Exists(value))
                {
                    using (FileStream s = new FileStream(value, FileMode.Open))
                    {
                        gridEXAdv1.GridEXObject.LoadLayoutFile(s);
                        quoteLayout = value;
                    }
                }
            }
        }

        private void DSetTALRANIA_OnQuoteDataChanged(object sender, QuoteDataEventArgs e) {

            // With nothing listed, the handler returns before scanning the changed codes.
            if(ListData.Count == 0)
                return;

            foreach(string StockID in e.CodeList) {
                if(ListData.Contains(StockID)) {
                    ProcessDataQuote(StockID);
                }
            }
        }

        public void subscribe_data_quote() {
            int counter = 0;
            foreach(string code in ListData) {
                // Codes that contain "-R" in any case get "TN" appended for the request only, so
                // "abc-r" is sent as "abc-rTN" while ListData keeps "abc-r".
                string kode = code + (code.ToUpper().Contains("-R") ? "TN" : "");
                Program.IqpInfoComm.InterestingOnQuote(kode);
                Subscribe(kode);
                System.Threading.Thread.Sleep(5);

                // counter is checked before it is incremented, so the longer pause comes after the
                // 21st code and then after every further 20 (the 41st, the 61st and so on).
                if(counter >= 20) {
                    System.Threading.Thread.Sleep(20);
                    counter = 0;
                }
                counter++;
            }
        }

        /// <summary>
        /// Builds one subscription request for a single stock with a fixed set of quote fields,
        /// frames it as a string with the client's IQP framing and sends it as UTF-8 bytes over the
        /// client socket.
        /// </summary>
        public void Subscribe(string StockCodeA)
        {
            IqpProtocolFraming cFraming = Program.IqpInfoComm.IQPlusFraming;
            SubscribtionFrameData aSReq = new SubscribtionFrameData();
            // Resets the request so it carries only this stock and the fields added below.
            aSReq.Clear();
            aSReq.SubscribeStock(StockCodeA);//"TLKM"
            aSReq.SubscribeField(EnumQuoteFieldIdCode.Code); // 0
            aSReq.SubscribeField(EnumQuoteFieldIdCode.Name); // 1
            aSReq.SubscribeField(EnumQuoteFieldIdCode.ArrivalSequence); // 54

            aSReq.SubscribeField((EnumQuoteFieldIdCode)57);
            aSReq.SubscribeField((EnumQuoteFieldIdCode)59);
            aSReq.SubscribeField((EnumQuoteFieldIdCode)61);

            aSReq.SubscribeField(EnumQuoteFieldIdCode.PreviousPrice); // 82
            aSReq.SubscribeField(EnumQuoteFieldIdCode.AlertDateTime); // 56
            aSReq.SubscribeField(EnumQuoteFieldIdCode.TradableVolume); // 117

            aSReq.SubscribeField(EnumQuoteFieldIdCode.AutoRejectionUpperPrice); // 64
            aSReq.SubscribeField(EnumQuoteFieldIdCode.AutoRejectionLowerPrice); // 114
            aSReq.SubscribeField(EnumQuoteFieldIdCode.IndicativeEquilibriumPrice); // 65
            aSReq.SubscribeField(EnumQuoteFieldIdCode.IndicativeEquilibriumVolume); // 70

            aSReq.SubscribeField(EnumQuoteFieldIdCode.BidPrice); // 104
            aSReq.SubscribeField(EnumQuoteFieldIdCode.OfferPrice); // 105
            aSReq.SubscribeField(EnumQuoteFieldIdCode.BidLot); // 102
            aSReq.SubscribeField(EnumQuoteFieldIdCode.OfferLot); // 103
            aSReq.SubscribeField(EnumQuoteFieldIdCode.LastTradedPrice); // 106

            aSReq.SubscribeField(EnumQuoteFieldIdCode.PriceChange); // 31
            aSReq.SubscribeField(EnumQuoteFieldIdCode.PriceChange); // 24
            aSReq.SubscribeField(EnumQuoteFieldIdCode.OpenBidPrice); // 110
            aSReq.SubscribeField(EnumQuoteFieldIdCode.OpenOfferPrice); // 46
            aSReq.SubscribeField(EnumQuoteFieldIdCode.OpenPriceChange); // 39
            aSReq.SubscribeField(EnumQuoteFieldIdCode.OpenPriceChange); // 116
            aSReq.SubscribeField(EnumQuoteFieldIdCode.OpenPrice); // 25

            aSReq.SubscribeField(EnumQuoteFieldIdCode.HighPriceChange); // 27
            aSReq.SubscribeField(EnumQuoteFieldIdCode.HighTradedPrice); // 29
            aSReq.SubscribeField(EnumQuoteFieldIdCode.LowBidPrice); // 38
            aSReq.SubscribeField(EnumQuoteFieldIdCode.LowOfferPrice); // 40
            aSReq.SubscribeField(EnumQuoteFieldIdCode.LowTradePrice); // 42
            aSReq.SubscribeField((EnumQuoteFieldIdCode)44);
            aSReq.SubscribeField((EnumQuoteFieldIdCode)53);
            aSReq.SubscribeField(EnumQuoteFieldIdCode.ForeignNetValue); // 107
            aSReq.SubscribeField(EnumQuoteFieldIdCode.BrokerForeignBuyerValue); // 108
            aSReq.SubscribeField(EnumQuoteFieldIdCode.BrokerForeignSellerValue); // 109
            aSReq.SubscribeField(EnumQuoteFieldIdCode.ForeignNetValue); // 111
            aSReq.SubscribeField(EnumQuoteFieldIdCode.ForeignBuyVolume); // 112
            aSReq.SubscribeField(EnumQuoteFieldIdCode.ForeignSellVolume); // 113
            aSReq.SubscribeField(EnumQuoteFieldIdCode.ForeignNetVolume); // 121
            aSReq.SubscribeField(EnumQuoteFieldIdCode.ForeignNetVolume); // 122
            aSReq.SubscribeField(EnumQuoteFieldIdCode.BoardCode); // 123

            aSReq.SubscribeField(EnumQuoteFieldIdCode.BidVolume); // 98

            aSReq.SubscribeField(EnumQuoteFieldIdCode.Group); // 68
            aSReq.SubscribeField(EnumQuoteFieldIdCode.Subgroup); // 69
            aSReq.SubscribeField(EnumQuoteFieldIdCode.PercentageChange); // 66
            aSReq.SubscribeField((EnumQuoteFieldIdCode)67);

            aSReq.SubscribeField(EnumQuoteFieldIdCode.BoughtValue); // 73
            aSReq.SubscribeField(EnumQuoteFieldIdCode.SoldValue); // 74
            aSReq.SubscribeField(EnumQuoteFieldIdCode.BoughtVolume); // 76
            aSReq.SubscribeField(EnumQuoteFieldIdCode.SoldVolume); // 78
            aSReq.SubscribeField(EnumQuoteFieldIdCode.BoughtFrequency); // 80
            aSReq.SubscribeField(EnumQuoteFieldIdCode.SoldFrequency); // 83

            aSReq.SubscribeField(EnumQuoteFieldIdCode.LastTradedPrice); // 13
            aSReq.SubscribeField(EnumQuoteFieldIdCode.OpenPriceChange);

            // The frame is sent at once with no reply awaited; the data comes back later through
            // OnQuoteDataChanged.
            Program.IqpInfoComm.ClientSocket.SendDataIqp(System.Text.Encoding.UTF8.GetBytes(cFraming.CreateFrame(aSReq)));
        }

        /// <summary>
        /// Copies the shared row for StockID into the local table only when it is new or changed,
        /// judged by ArrivalSequence.
        /// </summary>
        private void ProcessDataQuote(string StockID) {
            S21DSet.QuoteRow r = Program.DSetTALRANIA.Quote.FindByCode(StockID);
            if(r == null)
                return;
            // A zero ArrivalSequence counts as not yet filled, so no row is shown.
            if(r.ArrivalSequence == 0)
                return;
            S21DSet.QuoteRow rr = dsMarketInfo.Quote.FindByCode(StockID);
            if(rr != null) {
                // An equal sequence means the local copy is current, so the grid is not disturbed.
                if(r.ArrivalSequence == rr.ArrivalSequence)
                    return;

                // The old row is removed before ImportRow, which copies the shared row into the
                // local table so that later changes to the shared dataset do not show through.
                dsMarketInfo.Quote.RemoveQuoteRow(rr);
            }
            dsMarketInfo.Quote.ImportRow(r);
        }

        public GridEXAdv GridEXQuote { get { return this.gridEXAdv1; } }

        /// <summary>
        /// Rebuilds the grid's colour rules: non-syariah codes are handled through the main form,
        /// and PriceChange is coloured green above zero, red when its text contains "-" and yellow
        /// at zero.
        /// </summary>
        public void FavStockStrikeNonSyariahStock()
        {
            GridEXAdv ge = this.gridEXAdv1;
            // Clearing first means repeated calls start from an empty set instead of stacking
            // duplicate conditions.
            ge.GridEX1.RootTable.FormatConditions.Clear();
            Program.AppFrmMain.StrikeNonSyariahStock(ge, "Code", false);

            GridEXFormatCondition cf = new GridEXFormatCondition();
            cf.Column = ge.GridEX1.RootTable.Columns["PriceChange"];
            cf.ConditionOperator = ConditionOperator.GreaterThan;
            cf.Value1 = 0;
            cf.FormatStyle.ForeColor = Color.LimeGreen;
            ge.GridEX1.RootTable.FormatConditions.Add(cf);

            cf = new GridEXFormatCondition();
            cf.Column = ge.GridEX1.RootTable.Columns["PriceChange"];
            // A text match on "-" is used for negatives rather than a less-than test.
            cf.ConditionOperator = ConditionOperator.Contains;
            cf.Value1 = "-";
            cf.FormatStyle.ForeColor = Color.Red;
            ge.GridEX1.RootTable.FormatConditions.Add(cf);

            cf = new GridEXFormatCondition();
            cf.Column = ge.GridEX1.RootTable.Columns["PriceChange"];
            cf.ConditionOperator = ConditionOperator.Equal;
            cf.Value1 = 0;
            cf.FormatStyle.ForeColor = Color.Yellow;
            ge.GridEX1.RootTable.FormatConditions.Add(cf);
        }
    }
}
