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
    // Issue 9: the main window as Program builds it after a log-on, on its own UI thread.
    public class MainWindowTests
    {
        private static readonly TcpListener listener = Listen();
        private static readonly SecureClientSocket market = Connect();
        private static readonly SecureClientSocket trade = Connect();

        private static TcpListener Listen()
        {
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            new Thread(() =>
            {
                while (true)
                {
                    Stream stream = server.AcceptTcpClient().GetStream();
                    new Thread(() => { try { while (stream.Read(new byte[4096], 0, 4096) > 0) { } } catch (IOException) { } }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            return server;
        }

        private static SecureClientSocket Connect()
        {
            SecureClientSocket socket = new SecureClientSocket(1, false, false);
            socket.AddSocket();
            socket.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            for (int i = 0; i < 50 && !socket.Connected; i++)
                Thread.Sleep(100);
            return socket;
        }

        private static string RepoDir()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "007_TALRANIANetNonExecutableUpdate")))
                dir = dir.Parent;
            return dir.FullName;
        }

        // What Program.loadStaticObjects and the log-on leave behind, then FormMain shown as in eStRun.
        private static FormMain StartMain()
        {
            string root = Path.Combine(Path.GetTempPath(), "mainwindow-" + Guid.NewGuid().ToString("N"));
            Program.TempsPath = Path.Combine(root, "Temps") + Path.DirectorySeparatorChar;
            Program.LayoutsPath = Path.Combine(root, "Layouts") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Program.TempsPath);
            Directory.CreateDirectory(Program.LayoutsPath);
            foreach (string gxl in Directory.GetFiles(Path.Combine(RepoDir(), "007_TALRANIANetNonExecutableUpdate", "Payload", "Layouts")))
                File.Copy(gxl, Program.LayoutsPath + Path.GetFileName(gxl));

            Program.AllComm = market;
            Program.AllCommTrd = trade;
            Program.DSetTALRANIA = new S21DSet();
            Program.DSetTALRANIA.InitHelper();
            Program.DSetTALRANIA.ClientSocket = trade;
            Program.RTradeComm = new RTCommunication();
            Program.RTradeComm.Initialize(trade);
            Program.RTradeComm.DataQueue = Program.DSetTALRANIA;
            Program.MInfoComm = new MICommunication();
            Program.MInfoComm.Initialize(trade);
            Program.MInfoComm.DataQueue = Program.DSetTALRANIA;
            Program.IqpInfoComm = new IqpCommunication();
            Program.IqpInfoComm.Initialize(market);
            Program.IqpInfoComm.DataQueue = Program.DSetTALRANIA;
            Program.CALDANOWebUrlLink = new CALDANOWebUrl("");
            Program.PINState = Program.ePINState.eStLogoff;

            // Server time at noon, away from the 23:00 close.
            Program.DSetTALRANIA.ServerTime.AddServerTimeRow("", DateTime.Now, DateTime.Now, DateTime.Now - DateTime.Today.AddHours(12));
            Program.DSetTALRANIA.LoginData = new RTLogOnData { UserId = "U1", Password = "P1", TerminalId = "T1" };
            S21DSet.RTUserRow user = (S21DSet.RTUserRow)Program.DSetTALRANIA.RTUser.NewRow();
            foreach (DataColumn column in Program.DSetTALRANIA.RTUser.Columns)
                if (column.DataType == typeof(string))
                    user[column] = "1";
            user.UserID = "U1";
            Program.DSetTALRANIA.RTUser.Rows.Add(user);

            Program.AppFrmMain = new FormMain();
            Program.AppFrmMain.Show();
            Application.DoEvents();
            return Program.AppFrmMain;
        }

        private static void OnUiThread(Action<FormMain> body)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                FormMain main = null;
                try
                {
                    main = StartMain();
                    body(main);
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    if (main != null)
                        main.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(15000), "the main window did not finish");
            if (error != null)
                throw new Exception("UI thread failed", error);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                if (item is ToolStripMenuItem)
                    foreach (ToolStripItem child in Items(((ToolStripMenuItem)item).DropDownItems))
                        yield return child;
            }
        }

        private static void Rt(RTData frame)
        {
            foreach (byte b in new RemoteTradingFraming().CreateFrame(frame, 0))
                Program.RTradeComm.RTFraming.ProcessStream((char)b);
            Program.DSetTALRANIA.ProcessCommandRT();
        }

        [Fact]
        public void MenuTagsNameTheirFormsAndTheOrderListOpensAsChild()
        {
            OnUiThread(main =>
            {
                Dictionary<string, string> tags = Items(main.MainMenuStrip.Items).Concat(Items(Field<ToolStrip>(main, "Toolbar").Items))
                    .Where(i => i.Tag != null).ToDictionary(i => i.Name, i => (string)i.Tag);
                Assert.All(tags.Values, t => Assert.True(Enum.IsDefined(typeof(EnumS21FormType), int.Parse(t)), t));
                Assert.Equal("200", tags["mnuitem_Allorder"]);
                Assert.Equal("9", tags["tsButton_Buy"]);
                Assert.Equal("311", tags["mnuitem_Top20StockVol"]);
                Assert.Equal("704", tags["mnuitem_LiveTrade"]);

                main.MenuItemClick(Field<ToolStripMenuItem>(main, "mnuitem_Allorder"), EventArgs.Empty);

                Assert.Same(main, main.MdiChildren.OfType<Form200>().Single().MdiParent);
            });
        }

        [Fact]
        public void CompositeQuoteReachesTheTicker()
        {
            OnUiThread(main =>
            {
                QuoteFrameData quote = new QuoteFrameData();
                quote.QuoteData.Add(new QuoteUnitData("0", "COMPOSITE"));
                quote.QuoteData.Add(new QuoteUnitData(((int)EnumQuoteFieldIdCode.LastIndex).ToString(), "7000.5"));
                foreach (byte b in Encoding.UTF8.GetBytes(new IqpProtocolFraming().CreateFrame(quote)))
                    Program.IqpInfoComm.IQPlusFraming.ProcessStream((char)b);
                Program.DSetTALRANIA.ProcessQueueQuote();

                Control ticker = Field<CompositeTicker>(main, "compositeTicker1").Controls[0];
                Assert.Contains("IDX : " + 7000.5.ToString("#,##0.00#"), ticker.Text);
            });
        }

        [Fact]
        public void SavedWorkspaceReopensTheSameFormsInPlace()
        {
            OnUiThread(main =>
            {
                Form orders = main.FormCollectionManager.DisplayForm(200);
                orders.SetBounds(40, 30, 500, 300);
                Field<ToolStripMenuItem>(main, "mnuItem_SaveDefaultWsp").PerformClick();
                orders.Close();

                Field<ToolStripMenuItem>(main, "mnuItem_LoadDefaultWsp").PerformClick();

                // Positions are kept as whole percentages of the window, so a pixel or two may go.
                Form again = main.MdiChildren.OfType<Form200>().Single();
                Assert.NotSame(orders, again);
                Assert.InRange(again.Left, 37, 40);
                Assert.InRange(again.Top, 27, 30);
                Assert.InRange(again.Width, 497, 500);
            });
        }

        [Fact]
        public void PinLogOnFollowsTheReply()
        {
            OnUiThread(main =>
            {
                FormLogOnPIN pin = new FormLogOnPIN { MdiParent = main };
                pin.Show();
                Field<TextBox>(pin, "txtPIN").Text = "123456";
                Field<Button>(pin, "btnOK").PerformClick();

                Rt(new RTLogOnPinDenied { UserId = "U1", Reason = "Wrong PIN" });
                Assert.Equal(Program.ePINState.eStLogoff, Program.PINState);
                Assert.Equal("Wrong PIN", Field<Label>(pin, "lblStatus").Text);

                Rt(new RTLogOnPinAccepted { UserId = "U1", Reason = "", DataCreatedTime = "" });
                Assert.Equal(Program.ePINState.eStLogin, Program.PINState);
                Assert.True(pin.IsDisposed);
            });
        }
    }
}
