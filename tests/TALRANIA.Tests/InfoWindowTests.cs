using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using TALRANIA.Net;
using TALRANIA.Net.Communication;
using TALRANIA.Net.Data;
using TALRANIA.Net.FormChild;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.SecureMultiSocket;
using Server = TradingServer.Server;
using Xunit;

namespace TALRANIA.Tests
{
    // Issue 13: the portfolio, intraday and web page windows, against the stand-in or a loopback web server.
    public class InfoWindowTests
    {
        // Answers every request with one JSON body and keeps the last path and body asked for.
        private class Web : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            public string Path, Body;

            public Web(string reply)
            {
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                int port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                Intraday.Server = "http://127.0.0.1:" + port + "/";
                new Thread(() =>
                {
                    try
                    {
                        HttpListenerContext ctx = listener.GetContext();
                        Body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                        Path = ctx.Request.Url.AbsolutePath;
                        byte[] bytes = Encoding.UTF8.GetBytes(reply);
                        ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        ctx.Response.Close();
                    }
                    catch (Exception)
                    {
                    }
                }) { IsBackground = true }.Start();
            }

            public void Dispose()
            {
                listener.Close();
            }
        }

        private static void Setup()
        {
            Program.LayoutsPath = Path.Combine(Path.GetTempPath(), "infowindows-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Program.LayoutsPath);
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "007_TALRANIANetNonExecutableUpdate")))
                dir = dir.Parent;
            foreach (string gxl in Directory.GetFiles(Path.Combine(dir.FullName, "007_TALRANIANetNonExecutableUpdate", "Payload", "Layouts")))
                File.Copy(gxl, Program.LayoutsPath + Path.GetFileName(gxl));
            Program.DSetTALRANIA = new S21DSet();
            Program.DSetTALRANIA.InitHelper();
            Program.DSetTALRANIA.LoginData.UserId = "DEMO";
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        private static void Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 5000)
            {
                Program.DSetTALRANIA.ProcessCommandRT();
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        [Fact]
        public void PortfolioShowsThePickedClientsStockAndCashFromTheRepliesItAskedFor()
        {
            Setup();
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
        }

        [Fact]
        public void TradeListAsksTheTradesOfItsStockAndShowsThem()
        {
            Setup();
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
        }

        [Fact]
        public void TradeDoneByStockAsksItsStocksTradeSummaryAndFillsTheGrid()
        {
            Setup();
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
        }

        [Fact]
        public void ResearchOpensTheResearchPageForTheUser()
        {
            Setup();
            using (Form810 form = new Form810())
            {
                form.Show();
                CALDANOWebUrl urls = new CALDANOWebUrl(null);
                Assert.Equal(urls.GetUrlByKeyID(urls.research) + "DEMO", form.PageUrl);
            }
        }
    }
}
