/*
 * Drives the information windows and checks both what each asks its server for and what it then
 * shows. Web is a loopback HTTP server that points Intraday.Server and Intraday.ServerWeb at
 * itself and answers every request with one fixed JSON reply, recording the last path and all
 * request bodies. OnUi sets the logged-in user to DEMO on a UI thread. OnMain also drains Market
 * and Trade, adds BBCA to Stock and passes the main window. Open clicks a menu item and returns
 * the single MDI child, and Pump fails the test when Until returns false.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using TALRANIA.LayoutTools;
using TALRANIA.Net;
using TALRANIA.Net.Communication;
using TALRANIA.Net.CustomizedControl.StockChartX;
using TALRANIA.Net.FormChild;
using TALRANIA.ProtocolFraming.RemoteTrading;
using Xunit;
using static TALRANIA.Tests.TestProgram;

namespace TALRANIA.Tests
{
    // The portfolio, intraday and web page windows, against the stand-in or a loopback web server.
    public class InfoWindowTests
    {
        // Answers every request with one JSON body; keeps the last path and every body asked for.
        internal class Web : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system choose a free port, which the constructor reads back from
            /// LocalEndpoint.
            /// </summary>
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            public string Path, Body;

            public Web(string reply)
            {
                listener.Start();
                // Both server addresses are set when the Web is built, so a window has to send its
                // request after this point to reach it.
                Intraday.Server = Intraday.ServerWeb = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
                new Thread(() =>
                {
                    try
                    {
                        // Connections are served one at a time, each closed by the using block;
                        // Stop makes AcceptTcpClient throw, which ends the loop through the empty
                        // catch.
                        while (true)
                        using (TcpClient client = listener.AcceptTcpClient())
                        {
                            StreamReader reader = new StreamReader(client.GetStream());
                            // The second token of the request line is kept, so a line like "POST
                            // /TradeList HTTP/1.1" gives "/TradeList", and a query string stays
                            // part of it.
                            string path = reader.ReadLine().Split(' ')[1];
                            int length = 0;
                            // Headers are read up to the blank line; "Content-Length:" is 15
                            // characters, so Substring(15) leaves the number with its leading
                            // space, which int.Parse accepts.
                            for (string line; (line = reader.ReadLine()) != ""; )
                                if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                                    length = int.Parse(line.Substring(15));
                            char[] body = new char[length];
                            reader.ReadBlock(body, 0, length);
                            // Body starts null and each request's body is appended, so checks on
                            // it match any request made so far and the Pump conditions test it for
                            // null first.
                            Body += new string(body);
                            Path = path;
                            // Content-Length is the UTF-8 byte count of the reply, and
                            // "Connection: close" fits the one-request-per-connection loop.
                            byte[] bytes = Encoding.UTF8.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nContent-Length: " + Encoding.UTF8.GetByteCount(reply) + "\r\nConnection: close\r\n\r\n" + reply);
                            client.GetStream().Write(bytes, 0, bytes.Length);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }) { IsBackground = true }.Start();
            }

            public void Dispose()
            {
                // Stopping the listener ends the accept loop on the background thread.
                listener.Stop();
            }
        }

        // Program's state with the user DEMO, on a UI thread.
        private static void OnUi(Action body)
        {
            OnUiThread(() =>
            {
                Program.DSetTALRANIA.LoginData.UserId = "DEMO";
                body();
            });
        }

        private static void Pump(Func<bool> done)
        {
            Assert.True(Until(done));
        }

        // The main window of DEMO, with BBCA of the regular board in Stock.
        private static void OnMain(Action<FormMain> body)
        {
            OnUi(() =>
            {
                // Market and Trade are drained before the stock row is added and the main window
                // is fetched.
                Drain(Market);
                Drain(Trade);
                Program.DSetTALRANIA.Stock.Rows.Add("BBCA", "Bank Central Asia", "RG");
                body(Main());
            });
        }

        // The window a menu item opens when the user clicks it.
        private static Form Open(FormMain main, string menuItem)
        {
            // The menu item's field is passed to MenuItemClick as if clicked; Single fails unless
            // the click leaves exactly one MDI child, so no other child may be open.
            main.MenuItemClick(Field<ToolStripMenuItem>(main, menuItem), EventArgs.Empty);
            return main.MdiChildren.Single();
        }

        [Fact]
        public void PortfolioShowsThePickedClientsStockAndCashFromTheRepliesItAskedFor()
        {
            OnUi(() =>
            {
                using (StandIn())
                {
                    using (Form101 form = new Form101())
                    {
                        form.Show();
                        GridEX stock = Find<GridEX>(form, "grdStock"), cash = Find<GridEX>(form, "grdCash");
                        // DEMO trades for C001 (BBCA, TLKM) and C002 (BBRI, ASII); the first client is picked.
                        Pump(() => stock.RowCount == 2 && cash.RowCount == 1);
                        Assert.Equal("C001", Find<ComboBox>(form, "cboClientID").Text);
                        Assert.Equal("TLKM", stock.GetRow(1).Cells["StockID"].Text);
                        Assert.Equal("500000000", cash.GetRow(0).Cells["Deposit"].Text);
                        // 20000 shares bought at 3300 on average, at a market price of 3500.
                        Assert.Equal("66000000", stock.GetRow(1).Cells["StockVal"].Text);
                        Assert.Equal("70000000", stock.GetRow(1).Cells["MarketVal"].Text);
                        Assert.Equal("4000000", stock.GetRow(1).Cells["Unrealized"].Text);
                    }
                }
            });
        }

        [Fact]
        public void TradeListAsksTheTradesOfItsStockAndShowsThem()
        {
            OnUi(() =>
            {
                using (Web web = new Web("[{\"StockId\":\"BBCA\",\"Price\":8700,\"Volume\":300},{\"StockId\":\"BBCA\",\"Price\":8650,\"Volume\":100}]"))
                using (Form350 form = new Form350())
                {
                    form.Show();
                    Find<ComboBox>(form, "cboStockID").Text = "BBCA";
                    // RequestData is called directly rather than through a button.
                    form.RequestData();
                    Pump(() => Find<GridEX>(form, "theGrid").RowCount == 2);
                    Assert.Equal("/TradeList", web.Path);
                    // The request body is matched with a space after the colon, as the window
                    // writes it.
                    Assert.Contains("\"stockId\": \"BBCA\"", web.Body);
                }
            });
        }

        [Fact]
        public void TradeDoneByStockAsksItsStocksTradeSummaryAndFillsTheGrid()
        {
            OnUi(() =>
            {
                using (Web web = new Web("[{\"BrokerCode\":\"XA\",\"BuyLot\":3,\"SellLot\":3}]"))
                using (Form301 form = new Form301())
                {
                    form.Show();
                    Find<ComboBox>(form, "cboStockID").Text = "TLKM";
                    Find<Button>(form, "btnRequest").PerformClick();
                    Pump(() => Find<GridEX>(form, "theGrid").RowCount == 1);
                    Assert.Equal("/TradeSummaryByStock", web.Path);
                    Assert.Contains("\"stockId\": \"TLKM\"", web.Body);
                    Assert.Equal("XA", Find<GridEX>(form, "theGrid").GetRow(0).Cells["Code"].Text);
                }
            });
        }

        // The intraday and order queue windows as their menu items open them: the stock and broker
        // picked go to the window's endpoint and the reply's rows fill its grid.
        [Theory]
        [InlineData("mnuItem_NetBuySellBroker", "TradeSummaryByStock", "", "XA")]
        [InlineData("mnuitem_NetBuySellStockBroker", "TradeSummaryByStock", "BBCA", "")]
        [InlineData("mnuItem_BrokerTrxDetail", "TradeList", "", "XA")]
        [InlineData("mnuItem_BrokerTrxStock", "TradeList", "BBCA", "XA")]
        [InlineData("mnuItem_StockFilter", "OrderListByPage", "BBCA", "")]
        [InlineData("mnuItem_VolumeByPrice", "TotalTradeAtPrice", "BBCA", "")]
        [InlineData("mnuItem_NetBuySell", "TradeSummaryByStock", "", "XA")]
        [InlineData("mnuitem_OrderDetail", "OrderListByPage", "BBCA", "")]
        public void IntradayWindowAsksItsEndpointForThePickedStockAndBrokerAndShowsTheRows(string menuItem, string endpoint, string stock, string broker)
        {
            OnMain(main =>
            {
                using (Web web = new Web("[{\"Price\":8900}]"))
                {
                    Form form = Open(main, menuItem);
                    // An empty stock or broker leaves that combo box untouched.
                    if (stock != "")
                        Find<ComboBox>(form, "cboStockID").Text = stock;
                    if (broker != "")
                        Find<ComboBox>(form, "cboBrokerID").Text = broker;
                    Find<Button>(form, "btnRequest").PerformClick();
                    // An empty value gives "", and Contains("") is always true, so a stock or
                    // broker that was not picked is not checked in the body.
                    Func<string, string, string> asked = (key, value) => value == "" ? "" : "\"" + key + "\": \"" + value + "\"";
                    // The wait covers both the grid row and the request body, so the path check
                    // after it runs once the request has been answered.
                    Pump(() => Find<GridEX>(form, "theGrid").RowCount == 1 && web.Body != null && web.Body.Contains(asked("stockId", stock)) && web.Body.Contains(asked("brokerId", broker)));
                    Assert.Equal("/" + endpoint, web.Path);
                }
            });
        }

        [Fact]
        public void OneDayChartAsksTheMinuteBarsOfThePickedStockAndDrawsThem()
        {
            OnMain(main =>
            {
                using (Web web = new Web("[{\"AtHour\":9,\"AtMinute\":1,\"Open\":8900,\"High\":8950,\"Low\":8850,\"Close\":8925}]"))
                {
                    Form form = Open(main, "mnuitem_DailyChart");
                    // The Composite box is cleared before the wait, which then requires a request
                    // naming BBCA and a last price of 8925, the reply's close.
                    Find<CheckBox>(form, "cb_Composite").Checked = false;
                    Pump(() => web.Body != null && web.Body.Contains("\"stock\": \"BBCA\"") && Find<IntradayChart>(form, "chart1").GetLastPrice() == 8925);
                    Assert.Equal("/MinuteOHLCList", web.Path);
                }
            });
        }

        [Fact]
        public void OrderTrackingShowsTheQueueOfTheOrderAskedForWithItsTotals()
        {
            OnMain(main =>
            {
                using (Web web = new Web("{\"stockID\":\"BBCA\",\"side\":\"B\",\"price\":8900,\"cumOrds\":1,\"cumVol\":200,\"cumVal\":1780000,\"data\":[{\"orderID\":\"1000001\",\"volume\":200}]}"))
                {
                    Form form = Open(main, "mnuItem_OrderTracking");
                    Find<TextBox>(form, "txtMarketOrderID").Text = "1000001";
                    Find<Button>(form, "btnRequest").PerformClick();
                    // Nothing is awaited after the click, so the request and the grid fill must be
                    // done by the time PerformClick returns; the order id travels in the query
                    // string.
                    Assert.Equal("/OrderTracking2?marketOrderID=1000001", web.Path);
                    Assert.Equal("1000001", Find<GridEX>(form, "theGrid").GetRow(0).Cells["orderID"].Text);
                    // The price of 8900 is expected with a thousands separator, as 8,900, followed
                    // by the totals from cumOrds and cumVol.
                    Assert.StartsWith("BBCA B @ 8,900   Orders: 1   Volume: 200", Find<Label>(form, "lblTotal").Text);
                }
            });
        }

        [Fact]
        public void MarketSummaryShowsTheBoardsAndTheStocksFallenBelowTheirOpen()
        {
            OnMain(main =>
            {
                // BBCA opened at 9,000 and trades at 8,700 (-3.3%); TLKM is 0.6% down, within the 2%.
                foreach (object[] q in new[] { new object[] { "BBCA", 9000d, 8700d }, new object[] { "TLKM", 3500d, 3480d } })
                {
                    DataRow r = Program.DSetTALRANIA.Quote.NewRow();
                    r["Code"] = q[0];
                    r["OpenPrice"] = q[1];
                    r["LastTradedPrice"] = q[2];
                    Program.DSetTALRANIA.Quote.Rows.Add(r);
                }
                using (Web web = new Web("[{\"BoardCode\":\"RG\",\"Frequency\":3}]"))
                {
                    Form form = Open(main, "marketSummaryTestToolStripMenuItem");
                    GridEX movement = Find<GridEX>(form, "gridMovement");
                    Pump(() => movement.RowCount == 1);
                    Assert.Equal("/MarketSummary", web.Path);
                    Assert.Equal("RG", Find<GridEX>(form, "theGrid").GetRow(0).Cells["BoardCode"].Text);
                    Assert.Equal("BBCA", movement.GetRow(0).Cells["Code"].Text);
                }
            });
        }

        [Fact]
        public void CompanyProfilesOpensTheProfilePageOfThePickedStock()
        {
            OnMain(main =>
            {
                Form310 form = (Form310)Open(main, "mnuitem_CompanyProfiles");
                Find<ComboBox>(form, "cboStockID").SelectedItem = "BBCA";
                // The page address is the base URL stored under stock_compro with the stock code
                // appended.
                Assert.Equal(Program.CALDANOWebUrlLink.GetUrlByKeyID(Program.CALDANOWebUrlLink.stock_compro) + "BBCA", form.PageUrl);
            });
        }

        [Fact]
        public void AccountInfoListsTheClientsSentForTheMainWindowsRequest()
        {
            OnMain(main =>
            {
                // The main window asks for the user's clients as it opens; this is the answer.
                Send(Trade, 2, new RemoteTradingFraming().CreateFrame(new RTAllClientData { ClientId = "C001", ClientName = "Ani Wijaya", OfficeId = "HO", RecordNumber = "1", RecordCount = "1" }, 0));
                GridEX grid = Find<GridEX>(Open(main, "mnuitem_AccountInfo"), "grdClient");
                Pump(() => grid.RowCount == 1);
                Assert.Equal("Ani Wijaya", grid.GetRow(0).Cells["ClientName"].Text);
                Assert.Equal("HO", grid.GetRow(0).Cells["OfficeID"].Text);
            });
        }

        // The previous close is the close less the change, here for a fall.
        [Theory]
        [InlineData("mnuitem_RegionalIndex", "IND", "COMPOSITE", 7266.5, -14.25, 7280.75)]
        [InlineData("mnuitem_Forex", "CUR", "USD-IDR", 15648, -12, 15660)]
        public void RegionalIndexAndForexShowTheirRowsWithThePreviousClose(string menuItem, string kind, string code, double close, double change, double previous)
        {
            OnMain(main =>
            {
                // Close and change are written with the invariant culture so the JSON keeps "." as
                // its decimal point on any machine.
                string reply = "[{\"Code\":\"" + code + "\",\"Name\":\"" + code + "\",\"Type\":\"" + kind + "\",\"Open\":1,\"High\":1,\"Low\":1,\"Close\":"
                    + close.ToString(CultureInfo.InvariantCulture) + ",\"Change\":" + change.ToString(CultureInfo.InvariantCulture) + ",\"PercentageChange\":-0.2}]";
                using (Web web = new Web(reply))
                {
                    // The form's TheGrid field is a GridEXAdv whose inner GridEX1 holds the rows.
                    GridEX grid = Field<GridEXAdv>(Open(main, menuItem), "TheGrid").GridEX1;
                    Pump(() => grid.RowCount == 1);
                    Assert.Equal("/RegionalCurrency", web.Path);
                    Assert.Contains("\"Type\": \"" + kind + "\"", web.Body);
                    Assert.Equal(code, grid.GetRow(0).Cells["Code"].Text);
                    // Previous close is close minus change: 7266.5 − (−14.25) = 7280.75 and 15648
                    // − (−12) = 15660, compared as formatted in the current culture.
                    Assert.Equal(previous.ToString(), grid.GetRow(0).Cells["CloseIndex"].Text);
                }
            });
        }
    }
}
