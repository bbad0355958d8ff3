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
using TALRANIA.Net.Data;
using TALRANIA.Net.FormChild;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.SecureMultiSocket;
using Xunit;

namespace TALRANIA.Tests
{
    // Issue 11: smart orders (ARMS) from Form022 to Form299 over the ARM channel.
    public class SmartOrderTests
    {
        // ARM requests received, in order. The server keeps the bots created and answers as the
        // trading server does: CreateBot/DeleteBot True, GetBotList rows then EndBotList.
        private static readonly List<string[]> arm = new List<string[]>();
        private static readonly List<string[]> bots = new List<string[]>();
        private static readonly TcpListener listener = Listen();

        private static TcpListener Listen()
        {
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            new Thread(() =>
            {
                while (true)
                {
                    NetworkStream stream = server.AcceptTcpClient().GetStream();
                    new Thread(() => Serve(stream)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            return server;
        }

        private static void Serve(NetworkStream stream)
        {
            try
            {
                byte[] head = new byte[5];
                while (Read(stream, head))
                {
                    byte[] payload = new byte[(head[1] << 24) | (head[2] << 16) | (head[3] << 8) | head[4]];
                    if (!Read(stream, payload) || head[0] != 5)
                        continue;
                    string[] f = Encoding.UTF8.GetString(payload).Split('\x02');
                    string reply;
                    lock (arm)
                    {
                        arm.Add(f);
                        if (f[0] == "CreateBot")
                            bots.Add(new[] { (bots.Count + 1).ToString(), f[2], f[1], f[3], "Active", f[4], f[5], f[6], f[7], f[8], "", "", "", f[9], f[10], "", "", "", "", "", "" });
                        reply = f[0] == "GetBotList" ? string.Concat(bots.Select(b => string.Join("\x02", b) + "\x03")) + "EndBotList\x03" : f[0] + "\x02True\x03";
                    }
                    byte[] data = Encoding.UTF8.GetBytes(reply);
                    stream.Write(new byte[] { 5, (byte)(data.Length >> 24), (byte)(data.Length >> 16), (byte)(data.Length >> 8), (byte)data.Length }.Concat(data).ToArray(), 0, data.Length + 5);
                }
            }
            catch (IOException)
            {
            }
        }

        private static bool Read(Stream stream, byte[] buffer)
        {
            for (int at = 0, n; at < buffer.Length; at += n)
                if ((n = stream.Read(buffer, at, buffer.Length - at)) <= 0)
                    return false;
            return true;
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

        // The state after a log-on of user U1 (every right "1", ARM enabled and approved, PIN
        // logged in) with client C1 and stock ABCD, then the main window, on its own UI thread.
        // Message boxes are answered Yes.
        private static void OnUiThread(Action<FormMain> body)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                FormMain main = null;
                try
                {
                    string root = Path.Combine(Path.GetTempPath(), "smartorder-" + Guid.NewGuid().ToString("N"));
                    Program.TempsPath = Path.Combine(root, "Temps") + Path.DirectorySeparatorChar;
                    Program.LayoutsPath = Path.Combine(root, "Layouts") + Path.DirectorySeparatorChar;
                    Directory.CreateDirectory(Program.TempsPath);
                    Directory.CreateDirectory(Program.LayoutsPath);
                    DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                    while (!Directory.Exists(Path.Combine(dir.FullName, "007_TALRANIANetNonExecutableUpdate")))
                        dir = dir.Parent;
                    File.Copy(Path.Combine(dir.FullName, "007_TALRANIANetNonExecutableUpdate", "Payload", "Layouts", "BotList.gxl"), Program.LayoutsPath + "BotList.gxl");

                    SecureClientSocket trade = Connect();
                    Program.AllComm = Program.AllCommTrd = trade;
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
                    Program.IqpInfoComm.Initialize(trade);
                    Program.IqpInfoComm.DataQueue = Program.DSetTALRANIA;
                    Program.CALDANOWebUrlLink = new CALDANOWebUrl("");
                    Program.PINState = Program.ePINState.eStLogin;
                    Program._boolConnectionLost = false;
                    Program.Bot.Clear();
                    lock (arm)
                    {
                        arm.Clear();
                        bots.Clear();
                    }
                    Program.DSetTALRANIA.ServerTime.AddServerTimeRow("", DateTime.Now, DateTime.Now, DateTime.Now - DateTime.Today.AddHours(12));
                    Program.DSetTALRANIA.LoginData = new RTLogOnData { UserId = "U1", Password = "P1", TerminalId = "T1" };
                    S21DSet.RTUserRow user = (S21DSet.RTUserRow)Program.DSetTALRANIA.RTUser.NewRow();
                    foreach (DataColumn column in Program.DSetTALRANIA.RTUser.Columns)
                        user[column] = "1";
                    user.UserID = "U1";
                    Program.DSetTALRANIA.RTUser.Rows.Add(user);
                    S21DSet.ClientRow client = (S21DSet.ClientRow)Program.DSetTALRANIA.Client.NewRow();
                    client.ClientID = "C1";
                    Program.DSetTALRANIA.Client.Rows.Add(client);
                    S21DSet.StockRow stock = (S21DSet.StockRow)Program.DSetTALRANIA.Stock.NewRow();
                    stock.StockID = "ABCD";
                    stock.Lot = 100;
                    Program.DSetTALRANIA.Stock.Rows.Add(stock);

                    System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 };
                    answer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                            f.DialogResult = DialogResult.Yes;
                    };
                    answer.Start();
                    Program.AppFrmMain = main = new FormMain();
                    main.Show();
                    Application.DoEvents();
                    body(main);
                    answer.Stop();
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
            Assert.True(thread.Join(20000), "the smart order windows did not finish");
            if (error != null)
                throw new Exception("UI thread failed", error);
        }

        private static void Until(Func<bool> done)
        {
            for (int i = 0; i < 250 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done(), "no answer within 5 s");
        }

        private static string[][] Sent(string request)
        {
            lock (arm)
                return arm.Where(f => f[0] == request).ToArray();
        }

        private static ToolStripMenuItem Menu(FormMain main, string name)
        {
            return (ToolStripMenuItem)typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
        }

        private static T Find<T>(Control owner, string name) where T : Control
        {
            return owner.Controls.Find(name, true).OfType<T>().Single();
        }

        // Through the Smart Order Buy menu (ARM rights) to Form022; the rule value left empty
        // first, then filled.
        private static Form022 SmartBuy(FormMain main, string ruleValue)
        {
            Menu(main, "mnuItem_SmartBuy").PerformClick();
            Form022 form = main.MdiChildren.OfType<Form022>().Single();
            Control order = Find<Control>(form, "orderBuyArms1");
            Find<ComboBox>(order, "cboClientID").Text = "C1";
            ((TALRANIA.Net.CustomizedControl.OrderBuyArms)order).StockId = "ABCD";
            ((TALRANIA.Net.CustomizedControl.OrderBuyArms)order).Price = "1050";
            Find<TextBox>(order, "txtLot").Text = "2";
            Find<TextBox>(order, "txtRuleValue").Text = ruleValue;
            ((TALRANIA.Net.CustomizedControl.OrderBuyArms)order).BtnAddOrderRGBuyClick(null, EventArgs.Empty);
            return form;
        }

        [Fact]
        public void SmartBuySendsOneCreateBotWithTheRuleAndNothingWithoutRule()
        {
            OnUiThread(main =>
            {
                Form022 form = SmartBuy(main, "");
                Assert.True(form.Visible);
                Find<TextBox>(form, "txtRuleValue").Text = "1000";
                ((TALRANIA.Net.CustomizedControl.OrderBuyArms)Find<Control>(form, "orderBuyArms1")).BtnAddOrderRGBuyClick(null, EventArgs.Empty);
                Until(() => Sent("CreateBot").Length > 0);

                string[] create = Sent("CreateBot").Single();
                Assert.Equal(new[] { "C1", "SmartBuy" }, create.Skip(1).Take(2));
                Assert.Equal(new[] { "ABCD", "B", "Q.ABCD.56>1000", "1050", "200" }, create.Skip(4).Take(5));
                Assert.Equal("U1", create[10]);
                Assert.False(form.Visible);
            });
        }

        [Fact]
        public void CreateBotReplyListsTheBotInForm299AndDeleteSendsDeleteBot()
        {
            OnUiThread(main =>
            {
                Menu(main, "mnuItem_ArmList").PerformClick();
                Form299 list = main.MdiChildren.OfType<Form299>().Single();
                GridEX grid = Find<GridEXAdv>(list, "grdxBotList").GridEXObject;
                Until(() => Sent("GetBotList").Length == 1 && Find<Button>(list, "btnRefresh").Enabled);

                SmartBuy(main, "1000");
                Until(() => grid.RowCount == 1);
                GridEXRow row = grid.GetRow(0);
                Assert.Equal("ABCD", row.Cells["StockID"].Value.ToString());
                Assert.Equal("Last Trade Price> 1000", row.Cells["Rule"].Value.ToString());

                row.BeginEdit();
                row.Cells["Selected"].Value = true;
                row.EndEdit();
                Find<Button>(list, "btnDelete").PerformClick();
                Until(() => Sent("DeleteBot").Length > 0);
                Assert.Equal(new[] { "DeleteBot", "C1", "1", Sent("CreateBot").Single()[3], "U1", "" }, Sent("DeleteBot").Single());
            });
        }
    }
}
