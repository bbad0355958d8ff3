using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using TALRANIA.LayoutTools;
using TALRANIA.Net;
using TALRANIA.Net.CustomizedControl;
using TALRANIA.Net.Data;
using TALRANIA.Net.FormChild;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.ProtocolFraming.RemoteTrading;
using Xunit;
using static TALRANIA.Tests.TestProgram;

namespace TALRANIA.Tests
{
    // Issue 12: the order book, Top 20 and broker windows, opened by number as FormMain opens them,
    // fed by frames that the loopback servers send through the sockets and 006's DataQueue.
    public class MarketWindowTests
    {
        private static readonly List<string> received = new List<string>();

        // Keeps what the client sends on a socket.
        private static void Keep(Stream stream)
        {
            new Thread(() =>
            {
                try
                {
                    for (byte channel; ; )
                    {
                        string text = Encoding.UTF8.GetString(Next(stream, out channel));
                        lock (received)
                            received.Add(text);
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
        }

        private static bool Got(string text)
        {
            return SpinWait.SpinUntil(() => { lock (received) return received.Any(r => r.Contains(text)); }, 5000);
        }

        private static void Iqp(IFramingData frame)
        {
            Send(Market, 1, Encoding.UTF8.GetBytes(new IqpProtocolFraming().CreateFrame(frame)));
        }

        private static void Rt(RTData frame)
        {
            Send(Trade, 2, new RemoteTradingFraming().CreateFrame(frame, 0));
        }

        private static void OnMain(Action<FormMain> body)
        {
            OnUiThread(() =>
            {
                lock (received)
                    received.Clear();
                Keep(Market);
                Keep(Trade);
                body(Main());
            });
        }

        private static BestQuoteOrderBookFrameData Side(string code, string side, params string[] levels)
        {
            BestQuoteOrderBookFrameData frame = new BestQuoteOrderBookFrameData { Status = "0", Code = code, OrderBookType = side };
            foreach (string level in levels)
            {
                string[] f = level.Split(';');
                frame.BestQuoteOrderBookData.Add(new OrderBookUnitData { Price = f[0], Lot = f[1], NumberOfOrders = f[2] });
            }
            return frame;
        }

        // Form600 for BBCA with two bid levels and one offer level shown.
        private static GridEX OpenBook(FormMain main, out Form600 book)
        {
            book = (Form600)main.FormCollectionManager.DisplayForm(600);
            book.StockId = "BBCA";
            Assert.True(Got("IQP|5|BBCA"), "no order-book request");
            Iqp(Side("BBCA", "B", "1250;10;3", "1245;4;1"));
            Iqp(Side("BBCA", "S", "1255;7;2"));
            GridEX grid = Field<OrderBook>(book, "orderBook1").GridEXAdvOrderBook.GridEX1;
            Assert.True(Until(() => grid.RowCount == 2 && grid.GetRow(0).Cells["OfferPrice"].Text != ""), "book not shown");
            return grid;
        }

        [Fact]
        public void OrderBookShowsTheStocksLevelsFromTheServer()
        {
            OnMain(main =>
            {
                Form600 book;
                GridEX grid = OpenBook(main, out book);

                Assert.Same(book, Form600.Form600List.Single());
                Assert.Equal(1250.ToString("N0"), grid.GetRow(0).Cells["BidPrice"].Text);
                Assert.Equal(1245.ToString("N0"), grid.GetRow(1).Cells["BidPrice"].Text);
                Assert.Equal(1255.ToString("N0"), grid.GetRow(0).Cells["OfferPrice"].Text);
                Assert.Equal("7", grid.GetRow(0).Cells["OfferLot"].Text);
            });
        }

        [Fact]
        public void ClickOnAnOfferPriceHandsItToTheOrderForms()
        {
            OnMain(main =>
            {
                Form600 book;
                GridEX grid = OpenBook(main, out book);

                grid.CurrentCell = grid.Rows[0].Cells["OfferPrice"];

                Assert.Equal(1255.ToString("N0"), Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.SelectedPrice));
                Assert.Equal(1255.ToString("N0"), book.SelectedPrice);
            });
        }

        [Fact]
        public void Top20WindowAsksForItsTypeAndFillsTwentyRows()
        {
            OnMain(main =>
            {
                Form form = main.FormCollectionManager.DisplayForm(313);
                Assert.True(Got("IQP|4|C"), "no Top 20 request of type C");

                Top20FrameData top = new Top20FrameData();
                top.Clear();
                top.Top20Type = "C";
                top.Top20Status = "0";
                for (int i = 1; i <= 20; i++)
                    typeof(Top20FrameData).GetProperty("Top" + i).SetValue(top, "S" + i, null);
                Iqp(top);

                GridEX grid = Field<GridEXAdv>(form, "grdxTop20").GridEX1;
                Assert.True(Until(() => grid.RowCount == 20), "rows: " + grid.RowCount);
            });
        }

        [Fact]
        public void BrokersSortedByValueListInThatOrder()
        {
            OnMain(main =>
            {
                Form form = main.FormCollectionManager.DisplayForm(326);
                foreach (string[] b in new[] { new[] { "AA", "100" }, new[] { "BB", "300" }, new[] { "CC", "200" } })
                {
                    Rt(new RTAllBrokerData { BrokerId = b[0], BrokerName = b[0] + " Sekuritas", RecordCount = "3", VersionRevision = "1" });
                    QuoteFrameData quote = new QuoteFrameData();
                    quote.QuoteData.Add(new QuoteUnitData("0", b[0]));
                    quote.QuoteData.Add(new QuoteUnitData(((int)EnumQuoteFieldIdCode.TradableValue).ToString(), b[1]));
                    Iqp(quote);
                }

                GridEX grid = Field<GridEXAdv>(form.Controls.OfType<All_Brokers>().Single(), "gridEXAdv1").GridEX1;
                Func<string> codes = () => string.Join(",", Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRow(i).Cells["Code"].Text));
                Assert.True(Until(() => codes() == "BB,CC,AA"), codes());
            });
        }
    }
}
