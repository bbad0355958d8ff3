using System;
using System.Collections.Concurrent;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TALRANIA.Net;
using TALRANIA.Net.Communication;
using TALRANIA.Net.Data;
using TALRANIA.Net.FormChild;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.SecureMultiSocket;
using Xunit;

namespace TALRANIA.Tests
{
    // Program's static state as start-up and log-on leave it, made afresh for each window test:
    // market and trading sockets on loopback listeners (Market and Trade are the server ends),
    // Layouts and Temps in a new temp folder with the payload layouts, a new S21DSet joined to new
    // communication objects, user U1 with every right, server time at noon.
    internal static class TestProgram
    {
        public static NetworkStream Market, Trade;

        public static readonly string Repo = FindRepo();

        private static string FindRepo()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "TALRANIA.Net.NonExecutableUpdate")))
                dir = dir.Parent;
            return dir.FullName;
        }

        private static SecureClientSocket Connect(out NetworkStream server)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            SecureClientSocket socket = new SecureClientSocket(1, false, false);
            socket.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            Task<TcpClient> accept = listener.AcceptTcpClientAsync();
            Assert.True(accept.Wait(5000), "no connection");
            listener.Stop();
            server = accept.Result.GetStream();
            Assert.True(SpinWait.SpinUntil(() => socket.Connected, 5000), "not connected");
            return socket;
        }

        // Reads what the client sends and drops it.
        public static void Drain(Stream stream)
        {
            new Thread(() => { try { while (stream.Read(new byte[4096], 0, 4096) > 0) { } } catch (Exception) { } }) { IsBackground = true }.Start();
        }

        public static void Reset()
        {
            string root = Path.Combine(Path.GetTempPath(), "talrania-tests-" + Guid.NewGuid().ToString("N"));
            Program.TempsPath = Path.Combine(root, "Temps") + Path.DirectorySeparatorChar;
            Program.LayoutsPath = Path.Combine(root, "Layouts") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Program.TempsPath);
            Directory.CreateDirectory(Program.LayoutsPath);
            foreach (string gxl in Directory.GetFiles(Path.Combine(Repo, "TALRANIA.Net.NonExecutableUpdate", "Payload", "Layouts")))
                File.Copy(gxl, Program.LayoutsPath + Path.GetFileName(gxl));

            Program.AllComm = Connect(out Market);
            Program.AllCommTrd = Connect(out Trade);
            Program.DSetTALRANIA = new S21DSet();
            Program.DSetTALRANIA.InitHelper();
            Program.DSetTALRANIA.ClientSocket = Program.AllCommTrd;
            Program.RTradeComm = new RTCommunication();
            Program.RTradeComm.Initialize(Program.AllCommTrd);
            Program.RTradeComm.DataQueue = Program.DSetTALRANIA;
            Program.MInfoComm = new MICommunication();
            Program.MInfoComm.Initialize(Program.AllCommTrd);
            Program.MInfoComm.DataQueue = Program.DSetTALRANIA;
            Program.IqpInfoComm = new IqpCommunication();
            Program.IqpInfoComm.Initialize(Program.AllComm);
            Program.IqpInfoComm.DataQueue = Program.DSetTALRANIA;
            SubscribtionSemaphore.Clear();
            lock (S21DSet.QueueTrade)
                S21DSet.QueueTrade.Clear();
            Program.CALDANOWebUrlLink = new CALDANOWebUrl("");
            // A main window of an earlier test is still on these.
            foreach (EventInfo e in typeof(Program).GetEvents())
                typeof(Program).GetField(e.Name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Program.ProgramState = Program.eProgramState.eStStart;
            Program.PINState = Program.ePINState.eStLogoff;
            Program._boolConnectionLost = false;
            Program.LastActiveForm = null;
            Program.Bot.Clear();

            Program.DSetTALRANIA.ServerTime.AddServerTimeRow("", DateTime.Now, DateTime.Now, DateTime.Now - DateTime.Today.AddHours(12));
            Program.DSetTALRANIA.LoginData = new RTLogOnData { UserId = "U1", Password = "P1", TerminalId = "T1" };
            DataRow user = Program.DSetTALRANIA.RTUser.NewRow();
            foreach (DataColumn column in Program.DSetTALRANIA.RTUser.Columns)
                user[column] = "1";
            user["UserID"] = "U1";
            Program.DSetTALRANIA.RTUser.Rows.Add(user);
        }

        // The main window as Program shows it after the log-on.
        public static FormMain Main()
        {
            Program.AppFrmMain = new FormMain();
            Program.AppFrmMain.Show();
            Application.DoEvents();
            return Program.AppFrmMain;
        }

        // Program's market and trading sockets joined to the server stand-in on free ports instead
        // of the loopback listeners, as Program joins them to its servers, and DEMO logged on.
        public static TradingServer.Server StandIn()
        {
            TradingServer.Server server = new TradingServer.Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
            server.Start(0, 0, 0);
            Program.AllComm.Dispose();
            Program.AllCommTrd.Dispose();
            Program.AllComm = new SecureClientSocket(1, false, false);
            Program.AllCommTrd = new SecureClientSocket(1, false, false);
            Program.AllComm.Connect("127.0.0.1", server.MarketPort);
            Program.AllCommTrd.Connect("127.0.0.1", server.TradingPort);
            Assert.True(SpinWait.SpinUntil(() => Program.AllComm.Connected && Program.AllCommTrd.Connected, 5000), "not connected");
            Program.DSetTALRANIA.ClientSocket = Program.AllCommTrd;
            Program.RTradeComm.Initialize(Program.AllCommTrd);
            Program.MInfoComm.Initialize(Program.AllCommTrd);
            Program.IqpInfoComm.Initialize(Program.AllComm);
            bool logged = false;
            Program.DSetTALRANIA.OnLoginData += delegate { logged = true; };
            Program.DSetTALRANIA.LoginData.UserId = "DEMO";
            Program.AllCommTrd.SendDataRT(new RemoteTradingFraming().CreateFrame(new RTLogOnData { UserId = "DEMO", Password = "demo123", TerminalId = "T1", TradingChannel = "1", Version = "1", AppCode = "" }, 0));
            Assert.True(Until(() => logged), "not logged on");
            return server;
        }

        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static Exception uiError;

        // One UI thread for the whole run, started before any test makes a control: Mono's
        // WinForms makes one synchronization context control for the process on the thread of the
        // first control, and every Post (a BackgroundWorker's completion) runs on that thread
        // only. Between tests it keeps pumping; message boxes are answered Yes there.
        [ModuleInitializer]
        internal static void StartUiThread()
        {
            // The settings the tests save go to a user.config of this run's own, not the one all runs share.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "talrania-tests-" + Guid.NewGuid().ToString("N")));
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // An error in a window's event fails the test instead of opening a dialog.
                Application.ThreadException += (s, e) => uiError = uiError ?? e.Exception;
                System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 };
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToArray())
                        f.DialogResult = DialogResult.Yes;
                };
                answer.Start();
                ready.Set();
                for (Action next; ; )
                {
                    if (work.TryTake(out next, 10))
                        next();
                    // Program.Main's ThreadException handler throws a window's error on out of DoEvents.
                    try
                    {
                        Application.DoEvents();
                    }
                    catch (Exception e)
                    {
                        uiError = uiError ?? e;
                    }
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
        }

        // Runs body on the UI thread after Reset, closes every window after, and fails on an
        // error in body or in a window's event, or after the time limit.
        public static void OnUiThread(Action body, int seconds = 20)
        {
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            work.Add(() =>
            {
                uiError = null;
                try
                {
                    Reset();
                    body();
                }
                catch (Exception e)
                {
                    error = error ?? e;
                }
                try
                {
                    FormsCollectionManager.CloseAllForm();
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToArray())
                        form.Dispose();
                    Program.AppFrmMain = null;
                    Program.AllComm?.Dispose();
                    Program.AllCommTrd?.Dispose();
                }
                catch (Exception e)
                {
                    error = error ?? e;
                }
                error = error ?? uiError;
                done.Set();
            });
            Assert.True(done.WaitOne(seconds * 1000), "the UI thread did not finish");
            if (error != null)
                throw new Exception("UI thread failed", error);
        }

        // The error a test raised in a window's event on purpose.
        public static void ClearWindowError()
        {
            uiError = null;
        }

        // Program's run loop until done() or 5 s.
        public static bool Until(Func<bool> done)
        {
            for (DateTime end = DateTime.Now.AddSeconds(5); !done() && DateTime.Now < end; Thread.Sleep(10))
            {
                Program.DSetTALRANIA.ProcessQueueQuote();
                Program.DSetTALRANIA.ProcessQueueBestQuoteOrderBook();
                Program.DSetTALRANIA.ProcessQueueTop20();
                Program.DSetTALRANIA.ProcessCommandRT();
                Application.DoEvents();
            }
            return done();
        }

        public static T Field<T>(object owner, string name)
        {
            for (System.Type t = owner.GetType(); ; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
        }

        public static T Find<T>(Control owner, string name) where T : Control
        {
            return owner.Controls.Find(name, true).OfType<T>().First();
        }

        // Reads count bytes or throws IOException (also on timeout).
        public static byte[] Read(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int at = 0, n; at < count; at += n)
                if ((n = stream.Read(buffer, at, count - at)) <= 0)
                    throw new IOException();
            return buffer;
        }

        // The next envelope from the client: channel and payload.
        public static byte[] Next(Stream stream, out byte channel)
        {
            byte[] head = Read(stream, 5);
            channel = head[0];
            return Read(stream, (head[1] << 24) | (head[2] << 16) | (head[3] << 8) | head[4]);
        }

        public static void Send(Stream stream, byte channel, byte[] data)
        {
            stream.Write(new byte[] { channel, (byte)(data.Length >> 24), (byte)(data.Length >> 16), (byte)(data.Length >> 8), (byte)data.Length }.Concat(data).ToArray(), 0, data.Length + 5);
        }
    }
}

namespace System.Runtime.CompilerServices
{
    // The attribute the compiler looks for; net48 does not have it.
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
