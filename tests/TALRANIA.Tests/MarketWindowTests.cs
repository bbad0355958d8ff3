/*
 * Sends IQP and RT frames into the client's market and trading streams, opens numbered windows
 * through FormMain's FormCollectionManager on the UI thread, and waits until their grids and
 * labels show the data. Each Keep call starts a background reader that puts every frame the client
 * sends into the shared received list, and Got polls that list, so a test can check the client's
 * requests; OnMain clears the list and starts the readers before each body. The watchlist tests
 * and the order tests start a TradingServer.Server on loopback, either through OnWatchlist with
 * the client's watchlist setting pointed at it or through StandIn, and drive orders with
 * EnterAndSend.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using TALRANIA.LayoutTools;
using TALRANIA.Net;
using TALRANIA.Net.Communication;
using TALRANIA.Net.CustomizedControl;
using TALRANIA.Net.Data;
using TALRANIA.Net.FormChild;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.SecureMultiSocket;
using Quote = TALRANIA.Net.CustomizedControl.Quote;
using Server = TradingServer.Server;
using Xunit;
using static TALRANIA.Tests.TestProgram;

namespace TALRANIA.Tests
{
    // The order book, Top 20 and broker windows, opened by number as FormMain opens them,
    // fed by frames that the loopback servers send through the sockets and TALRANIA.Net.Communication's DataQueue.
    public class MarketWindowTests
    {
        /// <summary>
        /// Written by the reader threads and read by the test thread, so each access takes its
        /// lock.
        /// </summary>
        private static readonly List<string> received = new List<string>();

        // Keeps what the client sends on a socket.
        private static void Keep(Stream stream)
        {
            // The thread reads frame after frame and keeps each payload as UTF-8 text, dropping
            // the channel number; any exception, such as the stream closing, ends the loop
            // quietly, and IsBackground lets the process exit while the thread still waits in a
            // read.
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
            // Polls the kept frames for up to 5000 ms and returns false on timeout; any frame that
            // holds the text within more text also counts as a match.
            return SpinWait.SpinUntil(() => { lock (received) return received.Any(r => r.Contains(text)); }, 5000);
        }

        private static void Iqp(IFramingData frame)
        {
            // IQP frames are text, turned into UTF-8 bytes and sent to the client on the market
            // stream as channel 1.
            Send(Market, 1, Encoding.UTF8.GetBytes(new IqpProtocolFraming().CreateFrame(frame)));
        }

        private static void Rt(RTData frame)
        {
            // RT frames are built as bytes and go on the trading stream as channel 2.
            Send(Trade, 2, new RemoteTradingFraming().CreateFrame(frame, 0));
        }

        private static void OnMain(Action<FormMain> body)
        {
            OnUiThread(() =>
            {
                // Frames kept from earlier tests are dropped, so Got sees only what this body
                // makes the client send.
                lock (received)
                    received.Clear();
                Keep(Market);
                Keep(Trade);
                body(Main());
            });
        }

        private static BestQuoteOrderBookFrameData Side(string code, string side, params string[] levels)
        {
            // Each level string is "price;lot;orders": "1250;10;3" becomes price 1250, 10 lots and
            // 3 orders. side is "B" for bids or "S" for offers.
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
            // Setting StockId makes the window ask for BBCA's book, which Got sees as IQP|5|BBCA.
            book.StockId = "BBCA";
            Assert.True(Got("IQP|5|BBCA"), "no order-book request");
            Iqp(Side("BBCA", "B", "1250;10;3", "1245;4;1"));
            Iqp(Side("BBCA", "S", "1255;7;2"));
            GridEX grid = Field<OrderBook>(book, "orderBook1").GridEXAdvOrderBook.GridEX1;
            // The grid pairs bids and offers by row, so two bid levels and one offer give two rows
            // with row 1's offer blank; the wait is for that count and for row 0's offer to be
            // filled.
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

                // Form600List holds the open books, and the one just displayed is the only one.
                Assert.Same(book, Form600.Form600List.Single());
                // Prices show in the current culture's N0 form, such as 1,250 where the group
                // separator is a comma.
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

                // Setting CurrentCell, with no click, is enough to publish the price, both to the
                // common clipboard under SelectedPrice and to the book's own SelectedPrice.
                grid.CurrentCell = grid.Rows[0].Cells["OfferPrice"];

                Assert.Equal(1255.ToString("N0"), Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.SelectedPrice));
                Assert.Equal(1255.ToString("N0"), book.SelectedPrice);
            });
        }

        [Fact]
        public void Top20WindowAsksForItsTypeAndShowsRankOneFirst()
        {
            OnMain(main =>
            {
                Form form = main.FormCollectionManager.DisplayForm(313);
                // Type C is what window 313 asks for on opening.
                Assert.True(Got("IQP|4|C"), "no Top 20 request of type C");

                Top20FrameData top = new Top20FrameData();
                top.Clear();
                top.Top20Type = "C";
                top.Top20Status = "0";
                for (int i = 1; i <= 20; i++)
                    typeof(Top20FrameData).GetProperty("Top" + i).SetValue(top, "S" + i, null);
                Iqp(top);
                // Only S20 gets a quote; it carries a low trade price of 95 and a low bid of 90,
                // and the LowPrice cell must show the trade low, 95.
                SendQuote("S20", EnumQuoteFieldIdCode.LastTradedPrice, "100", EnumQuoteFieldIdCode.LowTradePrice, "95", EnumQuoteFieldIdCode.LowBidPrice, "90");

                // The list comes lowest first; the window shows rank 1 at the top.
                GridEX grid = Field<GridEXAdv>(form, "grdxTop20").GridEX1;
                Assert.True(Until(() => grid.RowCount == 20 && grid.GetRow(0).Cells["StockCode"].Text == "S20"), "first row: " + (grid.RowCount > 0 ? grid.GetRow(0).Cells["StockCode"].Text : ""));
                Assert.Equal("1", grid.GetRow(0).Cells["Rank"].Text);
                Assert.Equal("95", grid.GetRow(0).Cells["LowPrice"].Text);
            });
        }

        // Form302 on COMPOSITE: net foreign selling shows as a minus value.
        [Fact]
        public void PriceByTimeShowsNetForeignSellingWithAMinus()
        {
            OnUiThread(() =>
            {
                Drain(Market);
                Drain(Trade);
                Program.DSetTALRANIA.Stock.Rows.Add("BBCA", "Bank Central Asia", "RG");
                Form form = Main().FormCollectionManager.DisplayForm(302);
                // Only a foreign seller value of 500 is sent, so the label must start with -500 in
                // N2 form, followed by a space and more text.
                SendQuote("COMPOSITE", EnumQuoteFieldIdCode.BrokerForeignSellerValue, "500");

                Label value = Find<Label>(form, "lblFVal");
                Assert.True(Until(() => value.Text.StartsWith((-500).ToString("N2") + " ")), value.Text);
            });
        }

        [Fact]
        public void BrokersSortedByValueListInThatOrder()
        {
            OnMain(main =>
            {
                Form form = main.FormCollectionManager.DisplayForm(326);
                // Values 100, 300 and 200 arrive in that order, each as a TradableValue quote
                // under the broker's code right after its RT broker record.
                foreach (string[] b in new[] { new[] { "AA", "100" }, new[] { "BB", "300" }, new[] { "CC", "200" } })
                {
                    Rt(new RTAllBrokerData { BrokerId = b[0], BrokerName = b[0] + " Sekuritas", RecordCount = "3", VersionRevision = "1" });
                    SendQuote(b[0], EnumQuoteFieldIdCode.TradableValue, b[1]);
                }

                GridEX grid = Field<GridEXAdv>(form.Controls.OfType<All_Brokers>().Single(), "gridEXAdv1").GridEX1;
                Func<string> codes = () => string.Join(",", Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRow(i).Cells["Code"].Text));
                // The grid must list the brokers by value from the highest: BB 300, CC 200, AA
                // 100.
                Assert.True(Until(() => codes() == "BB,CC,AA"), codes());
            });
        }

        // A quote for the code as the market server sends it.
        private static void SendQuote(string code, string last)
        {
            SendQuote(code, EnumQuoteFieldIdCode.LastTradedPrice, last);
        }

        // A quote of code with the given field id and value pairs.
        private static void SendQuote(string code, params object[] fields)
        {
            // The first unit, field id "0", carries the code; the rest follow as id and value
            // pairs, each id the enum's number as text. fields must alternate an
            // EnumQuoteFieldIdCode and a string: any other type fails the casts, and an odd count
            // reads past the end.
            QuoteFrameData quote = new QuoteFrameData();
            quote.QuoteData.Add(new QuoteUnitData("0", code));
            for (int i = 0; i < fields.Length; i += 2)
                quote.QuoteData.Add(new QuoteUnitData(((int)(EnumQuoteFieldIdCode)fields[i]).ToString(), (string)fields[i + 1]));
            Iqp(quote);
        }

        private static void SendStock(string code, string remarks)
        {
            // remarks goes into Remarks2, which the index window test sets to "LQ45"; the stock
            // comes as the single record of a set of one, at close 1000 with lots of 100 shares.
            Rt(new RTAllStockData { StockId = code, StockName = code + " Tbk", StockType = "RG", LotInShare = "100", ClosePrice = "1000", Remarks2 = remarks, RecordRowNumber = "1", RecordCount = "1" });
        }

        private static string Codes(GridEX grid)
        {
            // The codes are sorted before joining, so the checks hold whatever order the grid
            // shows its rows in.
            return string.Join(",", Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRow(i).Cells["Code"].Text).OrderBy(c => c));
        }

        // U1's first watchlist holds BBCA on the server stand-in's watchlist service, which the
        // client's setting points at while body runs on the UI thread with the service's address.
        private static void OnWatchlist(Action<string> body)
        {
            using (Server server = new Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data")))
            {
                // Port 0 lets the server take free ports; the HTTP one is read back through
                // HttpPort for the address.
                server.Start(0, 0, 0);
                string watchlist = "http://127.0.0.1:" + server.HttpPort + "/Watchlist/";
                // The shipped setting is kept and put back in finally, even when body throws, so
                // later tests see the original address.
                object shipped = TALRANIA.Net.Properties.Settings.Default["WebServerWatchlist"];
                TALRANIA.Net.Properties.Settings.Default["WebServerWatchlist"] = watchlist;
                try
                {
                    // Stores the first watchlist of user U1 on the service before any window loads
                    // it.
                    new WebClient().DownloadString(watchlist + "setwatchlist?userid=U1&stock=BBCA-11111&channel=Desktop");
                    OnUiThread(() =>
                    {
                        // Only the market stream gets a reader here; Drain is called on the
                        // trading stream instead.
                        Keep(Market);
                        Drain(Trade);
                        body(watchlist);
                    });
                }
                finally
                {
                    TALRANIA.Net.Properties.Settings.Default["WebServerWatchlist"] = shipped;
                }
            }
        }

        [Fact]
        public void FavouriteStocksShowsTheSavedWatchlistAddsToItAndKeepsItsColumnsOverCloseAndReopen()
        {
            OnWatchlist(watchlist =>
            {
                // Both stocks are in the stock table before the window opens.
                SendStock("BBCA", "");
                SendStock("TLKM", "");
                Assert.True(Until(() => Program.DSetTALRANIA.Stock.Count == 2));
                FormMain main = Main();
                // open displays window 0 and waits until its quote control has loaded BBCA from
                // the watchlist service; it serves both the first opening and the one after the
                // close.
                Func<Form000> open = () =>
                {
                    Form000 opened = (Form000)main.FormCollectionManager.DisplayForm(0);
                    Assert.True(Until(() => Field<Quote>(opened, "quote1").ListData.Contains("BBCA")), "watchlist not loaded");
                    return opened;
                };
                Form000 form = open();
                Find<TextBox>(form, "txtStockID").Text = "TLKM";
                Find<Button>(form, "btnAdd").PerformClick();
                // The grid is checked only after quotes for both codes are sent.
                SendQuote("BBCA", "9100");
                SendQuote("TLKM", "3500");
                GridEX grid = Field<Quote>(form, "quote1").GridEXQuote.GridEX1;
                Assert.True(Until(() => Codes(grid) == "BBCA,TLKM"), Codes(grid));
                // A code holding '1', the separator of the stored lists, is not added.
                Find<TextBox>(form, "txtStockID").Text = "XY1Z";
                Find<Button>(form, "btnAdd").PerformClick();
                Assert.DoesNotContain("XY1Z", Field<Quote>(form, "quote1").ListData);
                // columns lists the visible columns by DisplayIndex, so a change in order or
                // visibility after reopening shows in the comparison.
                Func<GridEX, string> columns = g => string.Join(",", g.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.Name));
                string shown = columns(grid);
                // The service is asked again until U1's stored watchlist text holds BBCA-TLKM- or
                // 5 s pass.
                Assert.True(SpinWait.SpinUntil(() => new WebClient().DownloadString(watchlist + "getWatchlist?userid=U1").Contains("BBCA-TLKM-"), 5000), "watchlist not saved");

                form.Close();
                form = open();
                SendQuote("BBCA", "9150");
                SendQuote("TLKM", "3550");
                grid = Field<Quote>(form, "quote1").GridEXQuote.GridEX1;
                Assert.True(Until(() => Codes(grid) == "BBCA,TLKM"), Codes(grid));
                Assert.Equal(shown, columns(grid));
            });
        }

        // A stock added while the load waits for an answer is shown; when the load then fails
        // and the service is back, an added stock does not replace the lists stored there.
        [Fact]
        public void FavouriteStocksAddedBeforeOrWithoutTheLoadKeepTheStoredLists()
        {
            OnWatchlist(watchlist =>
            {
                // The listener is started but never accepts, so the window's load request gets a
                // connection that is never answered and keeps waiting.
                TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
                silent.Start();
                int port = ((IPEndPoint)silent.LocalEndpoint).Port;
                // Only the setting moves to the silent port; the server of OnWatchlist keeps
                // running, and OnWatchlist puts the shipped address back afterwards.
                TALRANIA.Net.Properties.Settings.Default["WebServerWatchlist"] = "http://127.0.0.1:" + port + "/Watchlist/";
                // The lists the window keeps for all its copies are empty, as at the program's start.
                List<string> lists = (List<string>)typeof(Form000).GetField("MyFavoriteCode", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
                // Cleared so the count checked below starts from zero.
                lists.Clear();
                Form000 form = (Form000)Main().FormCollectionManager.DisplayForm(0);
                Find<TextBox>(form, "txtStockID").Text = "TLKM";
                Find<Button>(form, "btnAdd").PerformClick();
                // TLKM shows while the load is still waiting for its answer.
                Assert.Contains("TLKM", Field<Quote>(form, "quote1").ListData);

                // Stopping the listener drops the waiting connection, so the load fails;
                // MyFavoriteCode reaching 5 entries is what marks that it has given up.
                silent.Stop();
                Assert.True(Until(() => lists.Count == 5), "load not given up");
                using (Server back = new Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data")))
                {
                    // back answers on the very port the setting names, so the next add reaches a
                    // working service.
                    back.Start(0, 0, port);
                    Find<TextBox>(form, "txtStockID").Text = "ASII";
                    Find<Button>(form, "btnAdd").PerformClick();
                    string stored = "http://127.0.0.1:" + port + "/Watchlist/getWatchlist?userid=U1";
                    // Assert.False on SpinUntil means that for the whole second every answer still
                    // held BBCA-11111, so adding ASII did not overwrite the stored lists.
                    Assert.False(SpinWait.SpinUntil(() => !new WebClient().DownloadString(stored).Contains("BBCA-11111"), 1000));
                }
            });
        }

        // A double click on a favourite opens Quick Order with its stock, and the quote's
        // bid and offer fill the Buy and Sell prices.
        [Fact]
        public void FavouriteDoubleClickGivesQuickOrderTheStockAndItsBidAndOffer()
        {
            OnWatchlist(watchlist =>
            {
                SendStock("BBCA", "");
                Assert.True(Until(() => Program.DSetTALRANIA.Stock.Count == 1));
                Form000 form = (Form000)Main().FormCollectionManager.DisplayForm(0);
                Assert.True(Until(() => Field<Quote>(form, "quote1").ListData.Contains("BBCA")), "watchlist not loaded");
                SendQuote("BBCA", EnumQuoteFieldIdCode.BidPrice, "8900", EnumQuoteFieldIdCode.OfferPrice, "9100");
                GridEX grid = Field<Quote>(form, "quote1").GridEXQuote.GridEX1;
                // Waits until the offer, 9100, is shown, so the double click finds the quote in
                // the row.
                Assert.True(Until(() => grid.RowCount == 1 && grid.GetRow(0).Cells["OfferPrice"].Text == "9100"), "quote not shown");

                grid.CurrentCell = grid.Rows[0].Cells["Code"];
                // OnDoubleClick is protected on Control, so it is invoked by reflection to raise
                // DoubleClick on the grid with row 0's code cell current.
                typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { EventArgs.Empty });

                Form008 quick = Application.OpenForms.OfType<Form008>().Single();
                // Both sides are OrderSellMini controls; the buy side must get the bid, 8900, and
                // the sell side the offer, 9100.
                OrderSellMini buy = Find<OrderSellMini>(quick, "orderBuyMini1"), sell = Find<OrderSellMini>(quick, "orderSellMini1");
                Assert.Equal("BBCA", buy.StockId);
                Assert.True(Until(() => buy.Price == "8900" && sell.Price == "9100"), buy.Price + " " + sell.Price);
            });
        }

        [Fact]
        public void RunningTradeAndLiveOrderAskForTheirFeedAndShowIt()
        {
            OnMain(main =>
            {
                Form trades = main.FormCollectionManager.DisplayForm(704);
                Form orders = main.FormCollectionManager.DisplayForm(700);
                // Got compares with the exact text of a subscribe frame with Status "1", one per
                // window.
                Assert.True(Got(new IqpProtocolFraming().CreateFrame(new SubsLiveTradeFrameData { Status = "1" })), "no live trade request");
                Assert.True(Got(new IqpProtocolFraming().CreateFrame(new SubsLiveOrderFrameData { Status = "1" })), "no live order request");

                TradeFrameData trade = new TradeFrameData();
                trade.Clear();
                trade.Code = "TLKM";
                trade.TradeData.Time = "093015";
                trade.TradeData.Price = "3500";
                trade.TradeData.Volume = "500";
                Iqp(trade);
                OrderFrameData order = new OrderFrameData();
                order.Clear();
                order.Code = "ASII";
                order.OrderData.Time = "093016";
                order.OrderData.OrderCommand = "0";
                order.OrderData.Price = "5000";
                order.OrderData.Volume = "1000";
                order.OrderData.Balance = "1000";
                Iqp(order);

                // Program's worker passes the feed on; the windows show volumes in lots of 100.
                GridEX tradeGrid = Field<GridEXAdv>(trades, "grdxLiveTrade").GridEX1, orderGrid = Field<GridEXAdv>(orders, "grdxLiveOrder").GridEX1;
                Assert.True(Until(() =>
                {
                    // ProcessQueueTrade runs on every check, so queued frames reach the windows
                    // while the test waits.
                    Program.DSetTALRANIA.ProcessQueueTrade();
                    return tradeGrid.RowCount > 0 && tradeGrid.GetRow(0).Cells["Code"].Text == "TLKM" && orderGrid.RowCount > 0 && orderGrid.GetRow(0).Cells["Code"].Text == "ASII";
                }), "feed not shown");
                // Time 093015 shows as 09:30:15, trade volume 500 as 5, order volume 1000 as 10,
                // and OrderCommand "0" as B.
                Assert.Equal("09:30:15", tradeGrid.GetRow(0).Cells["Time"].Text);
                Assert.Equal("5", tradeGrid.GetRow(0).Cells["Volume"].Text);
                Assert.Equal("B", orderGrid.GetRow(0).Cells["Command"].Text);
                Assert.Equal("10", orderGrid.GetRow(0).Cells["Volume"].Text);
            });
        }

        [Theory]
        [InlineData(801, "LQ45")]
        [InlineData(806, "BBCA")]
        public void IndexWindowsListTheirCodesAsTheirQuotesCome(int number, string code)
        {
            OnMain(main =>
            {
                // IDX Index lists the indices; Index Detail the stocks of its picked index, LQ45.
                SendStock("BBCA", "LQ45");
                // BBCA, tagged LQ45 through Remarks2, is in the stock table before window 806
                // opens.
                Assert.True(Until(() => Program.DSetTALRANIA.Stock.Count == 1));
                Form form = main.FormCollectionManager.DisplayForm(number);
                SendQuote(code, "900");
                GridEX grid = Field<Quote>(form, "quote1").GridEXQuote.GridEX1;
                Assert.True(Until(() => Codes(grid) == code), Codes(grid));
            });
        }

        [Fact]
        public void AllStocksListsTheServersRegularStocksAndNarrowsToTheMarginableOnes()
        {
            OnMain(main =>
            {
                using (Server server = new Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data")))
                using (SecureClientSocket trading = new SecureClientSocket(7, false, false))
                {
                    server.Start(0, 0, 0);
                    // The socket connects to this test's own server, not to the one behind the
                    // Market and Trade streams.
                    trading.Connect("127.0.0.1", server.TradingPort);
                    Assert.True(SpinWait.SpinUntil(() => trading.Connected, 5000));
                    // A new RTCommunication on that socket becomes Program.RTradeComm, and with
                    // DataQueue set to the dataset its answers land in the stock table.
                    Program.RTradeComm = new RTCommunication();
                    Program.RTradeComm.Initialize(trading);
                    Program.RTradeComm.DataQueue = Program.DSetTALRANIA;
                    // As Program asks once the trading connection is up.
                    Program.RTradeComm.RequestAllStock(0);
                    // Waits until the whole stock list has arrived, when ProgressSendStock reaches
                    // TotalSendStock.
                    Assert.True(Until(() => Program.DSetTALRANIA.Stock.Count > 0 && Program.DSetTALRANIA.ProgressSendStock == Program.DSetTALRANIA.TotalSendStock));

                    Form form = main.FormCollectionManager.DisplayForm(808);
                    GridEX grid = Field<Quote>(form, "quote1").GridEXQuote.GridEX1;
                    // quotes sends every stock in the table its close as last price; it runs after
                    // each switch, and the grid is checked once those quotes are sent.
                    Action quotes = () =>
                    {
                        foreach (S21DSet.StockRow stock in Program.DSetTALRANIA.Stock)
                            SendQuote(stock.StockID, stock.ClosePrice);
                    };
                    Find<RadioButton>(form, "rbAll").Checked = true;
                    quotes();
                    Assert.True(Until(() => grid.RowCount == Program.DSetTALRANIA.Stock.Count), Codes(grid));
                    Assert.Contains("GOTO", Codes(grid));

                    Find<RadioButton>(form, "rbMargin").Checked = true;
                    quotes();
                    // Marginable leaves out exactly one stock of the server's data, GOTO.
                    Assert.True(Until(() => grid.RowCount == Program.DSetTALRANIA.Stock.Count - 1), Codes(grid));
                    Assert.DoesNotContain("GOTO", Codes(grid));
                }
            });
        }

        // Enters each order (client, side, stock, price) of 10 lots on the server stand-in and sends
        // it; the stand-in numbers the day's orders from 1.
        private static void EnterAndSend(params string[][] orders)
        {
            // The i-th order is saved as E{i} with OrderId "0", then sent as order i + 1, which is
            // right only when no earlier orders were numbered on that server. Prices such as
            // "9,000" carry a thousands comma.
            RemoteTradingFraming framing = new RemoteTradingFraming();
            for (int i = 0; i < orders.Length; i++)
            {
                Program.AllCommTrd.SendDataRT(framing.CreateFrame(new RTOrderSaveDataRequest { OrderId = "0", ClientOrderId = "E" + i, ClientId = orders[i][0], StockId = orders[i][2], BoardId = "RG",
                    BuySell = orders[i][1], OrderType = "LO", OrderPrice = orders[i][3], OrderLot = "10", InvestorType = "D", PrevOrderId = "0" }, 0));
                Program.AllCommTrd.SendDataRT(framing.CreateFrame(new RTSendOrderData { OrderId = (i + 1).ToString(), Status = "o" }, 0));
            }
        }

        // Form805 against the server stand-in: two orders of its clients cross, and the broker's row
        // shows what it bought and sold (both sides are its own), the others none.
        [Fact]
        public void AllBrokersShowEachBrokersTradesOfTheDay()
        {
            OnUiThread(() =>
            {
                using (StandIn())
                {
                    GridEX grid = Field<GridEXAdv>(Main().FormCollectionManager.DisplayForm(805).Controls.OfType<All_Brokers>().Single(), "gridEXAdv1").GridEX1;
                    Func<string> rows = () => string.Join(",", Enumerable.Range(0, grid.RowCount).Select(i => string.Join(" ", new[] { "Code", "Volume", "Value", "Freq" }.Select(c => grid.GetRow(i).Cells[c].Text))));
                    // The four brokers XA to XD start the day with no trades.
                    Assert.True(Until(() => rows() == "XA 0 0 0,XB 0 0 0,XC 0 0 0,XD 0 0 0"), rows());

                    EnterAndSend(new[] { "C001", "S", "BBCA", "9,000" }, new[] { "C002", "B", "BBCA", "9,025" });

                    // Sell at 9,000 and buy at 9,025, 10 lots each, trade 1,000 shares; XA holds
                    // both sides, so volume 2,000, frequency 2 and value 18,000,000, which is
                    // 2,000 × 9,000: the trade went at the sell price.
                    Assert.True(Until(() => rows() == "XA 2000 18000000 2,XB 0 0 0,XC 0 0 0,XD 0 0 0"), rows());
                }
            });
        }

        // Form600 against the server stand-in, switched from BBCA to a stock with no offers, then to
        // one with no orders: the empty sides show empty.
        [Fact]
        public void OrderBookSwitchedToAStockWithAnEmptySideShowsItEmpty()
        {
            OnUiThread(() =>
            {
                using (StandIn())
                {
                    // BBCA gets a bid at 8,900 and an offer at 9,100, which do not cross; TLKM
                    // gets only a bid at 3,400; ASII gets nothing.
                    EnterAndSend(new[] { "C002", "B", "BBCA", "8,900" }, new[] { "C001", "S", "BBCA", "9,100" }, new[] { "C002", "B", "TLKM", "3,400" });
                    Form600 book = (Form600)Main().FormCollectionManager.DisplayForm(600);
                    GridEX grid = Field<OrderBook>(book, "orderBook1").GridEXAdvOrderBook.GridEX1;
                    Func<string> levels = () => string.Join(",", Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRow(i).Cells["BidPrice"].Text + "/" + grid.GetRow(i).Cells["OfferPrice"].Text));

                    book.StockId = "BBCA";
                    Assert.True(Until(() => levels() == 8900.ToString("N0") + "/" + 9100.ToString("N0")), levels());
                    book.StockId = "TLKM";
                    // TLKM shows its bid with a blank offer; ASII then shows no rows at all.
                    Assert.True(Until(() => levels() == 3400.ToString("N0") + "/"), levels());
                    book.StockId = "ASII";
                    Assert.True(Until(() => levels() == ""), levels());
                }
            });
        }
    }
}
