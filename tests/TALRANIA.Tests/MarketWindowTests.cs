using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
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
using Xunit;

namespace TALRANIA.Tests
{
    // Issue 12: the order book, Top 20 and broker windows, opened by number as FormMain opens them,
    // fed by frames that a loopback server sends through the socket and 006's DataQueue.
    public class MarketWindowTests
    {
        // One loopback connection speaking the envelope; it keeps what the client sends.
        private sealed class Server
        {
            public readonly SecureClientSocket Socket = new SecureClientSocket(1, false, false);
            private readonly NetworkStream stream;
            private readonly List<string> received = new List<string>();

            public Server()
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                Socket.AddSocket();
                Socket.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
                var accept = listener.AcceptTcpClientAsync();
                Assert.True(accept.Wait(5000));
                listener.Stop();
                stream = accept.Result.GetStream();
                new Thread(Read) { IsBackground = true }.Start();
                Assert.True(SpinWait.SpinUntil(() => Socket.Connected, 5000));
            }

            private void Read()
            {
                try
                {
                    while (true)
                    {
                        byte[] header = ReadN(5);
                        byte[] payload = ReadN((header[1] << 24) | (header[2] << 16) | (header[3] << 8) | header[4]);
                        lock (received)
                            received.Add(Encoding.UTF8.GetString(payload));
                    }
                }
                catch (Exception)
                {
                }
            }

            private byte[] ReadN(int count)
            {
                byte[] buffer = new byte[count];
                for (int offset = 0; offset < count; )
                {
                    int read = stream.Read(buffer, offset, count - offset);
                    if (read <= 0)
                        throw new IOException();
                    offset += read;
                }
                return buffer;
            }

            public bool Got(string text)
            {
                return SpinWait.SpinUntil(() => { lock (received) return received.Any(r => r.Contains(text)); }, 5000);
            }

            public void Send(byte channel, byte[] data)
            {
                stream.Write(new byte[] { channel, (byte)(data.Length >> 24), (byte)(data.Length >> 16), (byte)(data.Length >> 8), (byte)data.Length }, 0, 5);
                stream.Write(data, 0, data.Length);
            }

            public void Iqp(IFramingData frame)
            {
                Send(1, Encoding.UTF8.GetBytes(new IqpProtocolFraming().CreateFrame(frame)));
            }

            public void Rt(RTData frame)
            {
                Send(2, new RemoteTradingFraming().CreateFrame(frame, 0));
            }
        }

        private static string RepoDir()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "007_TALRANIANetNonExecutableUpdate")))
                dir = dir.Parent;
            return dir.FullName;
        }

        // What the start-up and log-on leave behind, then FormMain shown, on an STA thread.
        private static void OnUiThread(Action<FormMain, Server> body)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                FormMain main = null;
                // An error in a window's event would otherwise open a message box and hang here.
                System.Threading.ThreadExceptionEventHandler failed = (s, e) => error = e.Exception;
                Application.ThreadException += failed;
                try
                {
                    Server server = new Server();
                    string root = Path.Combine(Path.GetTempPath(), "market-" + Guid.NewGuid().ToString("N"));
                    Program.TempsPath = Path.Combine(root, "Temps") + Path.DirectorySeparatorChar;
                    Program.LayoutsPath = Path.Combine(root, "Layouts") + Path.DirectorySeparatorChar;
                    Directory.CreateDirectory(Program.TempsPath);
                    Directory.CreateDirectory(Program.LayoutsPath);
                    foreach (string gxl in Directory.GetFiles(Path.Combine(RepoDir(), "007_TALRANIANetNonExecutableUpdate", "Payload", "Layouts")))
                        File.Copy(gxl, Program.LayoutsPath + Path.GetFileName(gxl));

                    Program.AllComm = server.Socket;
                    Program.AllCommTrd = server.Socket;
                    Program.DSetTALRANIA = new S21DSet();
                    Program.DSetTALRANIA.InitHelper();
                    Program.DSetTALRANIA.ClientSocket = server.Socket;
                    Program.RTradeComm = new RTCommunication();
                    Program.RTradeComm.Initialize(server.Socket);
                    Program.RTradeComm.DataQueue = Program.DSetTALRANIA;
                    Program.MInfoComm = new MICommunication();
                    Program.MInfoComm.Initialize(server.Socket);
                    Program.MInfoComm.DataQueue = Program.DSetTALRANIA;
                    Program.IqpInfoComm = new IqpCommunication();
                    Program.IqpInfoComm.Initialize(server.Socket);
                    Program.IqpInfoComm.DataQueue = Program.DSetTALRANIA;
                    Program.CALDANOWebUrlLink = new CALDANOWebUrl("");
                    Program.PINState = Program.ePINState.eStLogoff;
                    Program.DSetTALRANIA.LoginData = new RTLogOnData { UserId = "U1", Password = "P1", TerminalId = "T1" };
                    DataRow user = Program.DSetTALRANIA.RTUser.NewRow();
                    foreach (DataColumn column in Program.DSetTALRANIA.RTUser.Columns)
                        if (column.DataType == typeof(string))
                            user[column] = "1";
                    user["UserID"] = "U1";
                    Program.DSetTALRANIA.RTUser.Rows.Add(user);

                    main = Program.AppFrmMain = new FormMain();
                    main.Show();
                    Application.DoEvents();
                    body(main, server);
                }
                catch (Exception e)
                {
                    error = error ?? e;
                }
                finally
                {
                    FormsCollectionManager.CloseAllForm();
                    if (main != null)
                        main.Dispose();
                    Application.ThreadException -= failed;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(20000), "the window test did not finish");
            if (error != null)
                throw new Exception("UI thread failed", error);
        }

        // Program's run loop, until done() or 5 s.
        private static bool Pump(Func<bool> done)
        {
            for (DateTime end = DateTime.Now.AddSeconds(5); DateTime.Now < end; Thread.Sleep(10))
            {
                Program.DSetTALRANIA.ProcessQueueQuote();
                Program.DSetTALRANIA.ProcessQueueBestQuoteOrderBook();
                Program.DSetTALRANIA.ProcessQueueTop20();
                Program.DSetTALRANIA.ProcessCommandRT();
                Application.DoEvents();
                if (done())
                    return true;
            }
            return false;
        }

        private static T Field<T>(object owner, string name)
        {
            for (System.Type t = owner.GetType(); ; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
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
        private static GridEX OpenBook(FormMain main, Server server, out Form600 book)
        {
            book = (Form600)main.FormCollectionManager.DisplayForm(600);
            book.StockId = "BBCA";
            Assert.True(server.Got("IQP|5|BBCA"), "no order-book request");
            server.Iqp(Side("BBCA", "B", "1250;10;3", "1245;4;1"));
            server.Iqp(Side("BBCA", "S", "1255;7;2"));
            GridEX grid = Field<OrderBook>(book, "orderBook1").GridEXAdvOrderBook.GridEX1;
            Assert.True(Pump(() => grid.RowCount == 2 && grid.GetRow(0).Cells["OfferPrice"].Text != ""), "book not shown");
            return grid;
        }

        [Fact]
        public void OrderBookShowsTheStocksLevelsFromTheServer()
        {
            OnUiThread((main, server) =>
            {
                Form600 book;
                GridEX grid = OpenBook(main, server, out book);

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
            OnUiThread((main, server) =>
            {
                Form600 book;
                GridEX grid = OpenBook(main, server, out book);

                grid.CurrentCell = grid.Rows[0].Cells["OfferPrice"];

                Assert.Equal(1255.ToString("N0"), Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.SelectedPrice));
                Assert.Equal(1255.ToString("N0"), book.SelectedPrice);
            });
        }

        [Fact]
        public void Top20WindowAsksForItsTypeAndFillsTwentyRows()
        {
            OnUiThread((main, server) =>
            {
                Form form = main.FormCollectionManager.DisplayForm(313);
                Assert.True(server.Got("IQP|4|C"), "no Top 20 request of type C");

                Top20FrameData top = new Top20FrameData();
                top.Clear();
                top.Top20Type = "C";
                top.Top20Status = "0";
                for (int i = 1; i <= 20; i++)
                    typeof(Top20FrameData).GetProperty("Top" + i).SetValue(top, "S" + i, null);
                server.Iqp(top);

                GridEX grid = Field<GridEXAdv>(form, "grdxTop20").GridEX1;
                Assert.True(Pump(() => grid.RowCount == 20), "rows: " + grid.RowCount);
            });
        }

        [Fact]
        public void BrokersSortedByValueListInThatOrder()
        {
            OnUiThread((main, server) =>
            {
                Form form = main.FormCollectionManager.DisplayForm(326);
                foreach (string[] b in new[] { new[] { "AA", "100" }, new[] { "BB", "300" }, new[] { "CC", "200" } })
                {
                    server.Rt(new RTAllBrokerData { BrokerId = b[0], BrokerName = b[0] + " Sekuritas", RecordCount = "3", VersionRevision = "1" });
                    QuoteFrameData quote = new QuoteFrameData();
                    quote.QuoteData.Add(new QuoteUnitData("0", b[0]));
                    quote.QuoteData.Add(new QuoteUnitData(((int)EnumQuoteFieldIdCode.TradableValue).ToString(), b[1]));
                    server.Iqp(quote);
                }

                GridEX grid = Field<GridEXAdv>(form.Controls.OfType<All_Brokers>().Single(), "gridEXAdv1").GridEX1;
                Func<string> codes = () => string.Join(",", Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRow(i).Cells["Code"].Text));
                Assert.True(Pump(() => codes() == "BB,CC,AA"), codes());
            });
        }
    }
}
