using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using TALRANIA.Net;
using TALRANIA.Net.Communication;
using TALRANIA.Net.FormChild;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.SecureMultiSocket;
using Server = TradingServer.Server;
using Xunit;
using static TALRANIA.Tests.TestProgram;

namespace TALRANIA.Tests
{
    // Issue 13: the portfolio, intraday and web page windows, against the stand-in or a loopback web server.
    public class InfoWindowTests
    {
        // Answers one request with one JSON body and keeps the path and body asked for.
        private class Web : IDisposable
        {
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            public string Path, Body;

            public Web(string reply)
            {
                listener.Start();
                Intraday.Server = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
                new Thread(() =>
                {
                    try
                    {
                        using (TcpClient client = listener.AcceptTcpClient())
                        {
                            StreamReader reader = new StreamReader(client.GetStream());
                            string path = reader.ReadLine().Split(' ')[1];
                            int length = 0;
                            for (string line; (line = reader.ReadLine()) != ""; )
                                if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                                    length = int.Parse(line.Substring(15));
                            char[] body = new char[length];
                            reader.ReadBlock(body, 0, length);
                            Body = new string(body);
                            Path = path;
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

        [Fact]
        public void PortfolioShowsThePickedClientsStockAndCashFromTheRepliesItAskedFor()
        {
            OnUi(() =>
            {
                using (Server server = new Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data")))
                using (SecureClientSocket trading = new SecureClientSocket(7, false, false))
                {
                    server.Start(0, 0, 0);
                    trading.Connect("127.0.0.1", server.TradingPort);
                    Assert.True(SpinWait.SpinUntil(() => trading.Connected, 5000));
                    Program.RTradeComm = new RTCommunication();
                    Program.RTradeComm.Initialize(trading);
                    Program.RTradeComm.DataQueue = Program.DSetTALRANIA;
                    bool logged = false;
                    Program.DSetTALRANIA.OnLoginData += delegate { logged = true; };
                    trading.SendDataRT(new RemoteTradingFraming().CreateFrame(new RTLogOnData { UserId = "DEMO", Password = "demo123", TerminalId = "T1", TradingChannel = "1", Version = "1", AppCode = "" }, 0));
                    Pump(() => logged);

                    using (Form101 form = new Form101())
                    {
                        form.Show();
                        GridEX stock = Find<GridEX>(form, "grdStock"), cash = Find<GridEX>(form, "grdCash");
                        // DEMO trades for C001 (BBCA, TLKM) and C002 (BBRI, ASII); the first client is picked.
                        Pump(() => stock.RowCount == 2 && cash.RowCount == 1);
                        Assert.Equal("C001", Find<ComboBox>(form, "cboClientID").Text);
                        Assert.Equal("TLKM", stock.GetRow(1).Cells["StockID"].Text);
                        Assert.Equal("500000000", cash.GetRow(0).Cells["Deposit"].Text);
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
                    form.RequestData();
                    Pump(() => Find<GridEX>(form, "theGrid").RowCount == 2);
                    Assert.Equal("/TradeList", web.Path);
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

        [Fact]
        public void ResearchOpensTheResearchPageForTheUser()
        {
            OnUi(() =>
            {
                using (Form810 form = new Form810())
                {
                    form.Show();
                    CALDANOWebUrl urls = new CALDANOWebUrl(null);
                    Assert.Equal(urls.GetUrlByKeyID(urls.research) + "DEMO", form.PageUrl);
                }
            });
        }
    }
}
