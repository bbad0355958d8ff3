/*
 * Runs Program's real start-up and log-on code against fake servers, checking what it sends and
 * how it reacts to replies. FakeServer accepts one connection on a background thread and unpacks
 * the envelopes with TestProgram's Next. It rebuilds channel 2 payloads into RT frames, records
 * them, and can answer with RT frames of its own. Window tests run through OnUiThread, which first
 * resets Program's static state. Until pumps Program's queues and window messages while a test
 * waits. Program's private members are reached by reflection with the Hidden flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using TALRANIA.Net;
using TALRANIA.Net.FormChild;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.ProtocolFraming.RemoteTrading;
using Xunit;
using static TALRANIA.Tests.TestProgram;

namespace TALRANIA.Tests
{
    // Program's start path as Main runs it: loadStaticObjects, Reconnect, the log-on window, and
    // the server list it keeps. The servers are loopback listeners on 127.0.0.2 (the market port
    // is fixed at 444 by Reconnect) that read and answer the RT frames themselves.
    public class StartupTests
    {
        /// <summary>
        /// Selects Program's private static fields and methods for the reflection calls below.
        /// </summary>
        private static readonly BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Static;

        private class FakeServer
        {
            /// <summary>
            /// Every RT frame the client sent, in order; it is written on the reader thread, so
            /// read it under its lock.
            /// </summary>
            public readonly List<RTData> Frames = new List<RTData>();
            /// <summary>
            /// Set by the reader thread once the client connects; Reply needs it, so call Reply
            /// only after a frame has been seen.
            /// </summary>
            public NetworkStream Stream;

            public FakeServer(TcpListener listener)
            {
                new Thread(() =>
                {
                    RemoteTradingFraming framing = new RemoteTradingFraming();
                    // The state machine must be initialised before characters are fed to it.
                    framing.InitStateMachine();
                    framing.OnNewFrame += (s, e) => { lock (Frames) Frames.Add((RTData)e.Data); };
                    try
                    {
                        Stream = listener.AcceptTcpClient().GetStream();
                        // Reads envelopes until the connection closes or the listener stops; Next
                        // then throws, and the empty catch ends the thread quietly.
                        for (byte channel; ; )
                        {
                            byte[] payload = Next(Stream, out channel);
                            // Only channel 2 carries RT frames; bytes on other channels, such as
                            // the hello on 0, are read and dropped.
                            if (channel == 2)
                                foreach (byte b in payload)
                                    framing.ProcessStream((char)b);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }) { IsBackground = true }.Start();
            }

            public void Reply(RTData data)
            {
                // Send writes the full four-byte length, so replies of any size fit.
                Send(Stream, 2, new RemoteTradingFraming().CreateFrame(data, 0));
            }

            public List<string> Types()
            {
                // Returns a copy, so callers can count and compare it while frames keep arriving.
                lock (Frames)
                    return Frames.ConvertAll(f => f.PacketType);
            }
        }

        private static TcpListener Listen(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Parse("127.0.0.2"), port);
            listener.Start();
            return listener;
        }

        [Fact]
        public void StartConnectsAsksForBoardsBrokersAndStocksThenLogsOnByTheServersReply()
        {
            // The 30 s limit covers the full 5 s that the empty-password step waits on purpose,
            // plus the log-on round trips.
            OnUiThread(() =>
            {
                // The market listener must use port 444, the one Reconnect dials. The trading
                // listener takes any free port, which is passed in through Program.ports.
                TcpListener market = Listen(444), trading = Listen(0);
                // The market end is only read, into its own frame list; no test checks that list.
                new FakeServer(market);
                FakeServer server = new FakeServer(trading);
                // A fresh folder, so nothing saved by an earlier run is loaded; both paths point
                // to it.
                Program.TempsPath = Program.LayoutsPath = System.IO.Path.GetTempPath() + "startup-" + Guid.NewGuid().ToString("N") + "/";
                // As in a new process, which asks for the lists once.
                typeof(Program).GetField("has_raw_data", Hidden).SetValue(null, false);
                typeof(Program).GetField("hasAskForDataBefore", Hidden).SetValue(null, false);
                // loadStaticObjects is private, so it is invoked by reflection once the two flags
                // are cleared.
                typeof(Program).GetMethod("loadStaticObjects", Hidden).Invoke(null, null);
                Program.servers = new[] { "127.0.0.2" };
                Program.ports = new[] { ((IPEndPoint)trading.LocalEndpoint).Port };
                Program.Reconnect();

                // Waits for the connection and the first three RT frames. The exact list then also
                // shows that no other frame came before them.
                Assert.True(Until(() => Program.AllComm.Connected && server.Types().Count >= 3));
                Assert.Equal(new[] { "33", "32", "34" }, server.Types());

                Program.ProgramState = Program.eProgramState.eStLogin;
                FormLogOn logOn = new FormLogOn();
                logOn.Show();
                // With no password typed, the click must send nothing: Until waits its full 5 s
                // and returns false, and the status label gets some message.
                logOn.txtUserId.Text = "U1";
                logOn.btnLogOn.PerformClick();
                Assert.False(Until(() => server.Types().Count > 3));
                Assert.NotEqual("", logOn.lblStatus.Text);

                logOn.txtPassword.Text = "bad";
                logOn.btnLogOn.PerformClick();
                Assert.True(Until(() => server.Types().Count == 4));
                // The fourth frame is parsed back into a log-on request so the password can be
                // checked as sent.
                RTLogOnData sent = new RTLogOnData(server.Frames[3]);
                Assert.Equal("bad", sent.Password);
                // The denial's Reason must appear in the status label, and the program must stay
                // in the log-on state.
                server.Reply(new RTLogOnDeniedData { UserId = "U1", Reason = "Invalid password" });
                Assert.True(Until(() => logOn.lblStatus.Text == "Invalid password"));
                Assert.Equal(Program.eProgramState.eStLogin, Program.ProgramState);

                logOn.txtPassword.Text = "good";
                logOn.btnLogOn.PerformClick();
                Assert.True(Until(() => server.Types().Count == 5));
                // On acceptance the program moves to eStRun and keeps the typed user and password
                // as its login data.
                server.Reply(new RTLogOnAcceptedData { UserId = "U1", Reason = "OK" });
                Assert.True(Until(() => Program.ProgramState == Program.eProgramState.eStRun));
                Assert.Equal("U1", Program.DSetTALRANIA.LoginData.UserId);
                Assert.Equal("good", Program.DSetTALRANIA.LoginData.Password);
                logOn.Dispose();
                market.Stop();
                trading.Stop();
            }, 30);
        }

        [Fact]
        public void PromoteServerPriorityMovesTheAnsweringServerFirst()
        {
            // Seeds the private server list and the saved address and port strings in the same
            // order, A, B, C with ports 1, 2, 3.
            typeof(Program).GetField("sServers", Hidden).SetValue(null, new[] { "A", "B", "C" });
            TALRANIA.Net.Properties.Settings.Default.ServerAddress = "A;B;C";
            TALRANIA.Net.Properties.Settings.Default.ServerPort = "1;2;3";

            // Promoting C with port 3 moves that pair to the front and keeps the rest in order:
            // A;B;C becomes C;A;B, and 1;2;3 becomes 3;1;2.
            typeof(Program).GetMethod("promoteServerPriority", Hidden).Invoke(null, new object[] { "C", 3 });

            Assert.Equal("C;A;B", TALRANIA.Net.Properties.Settings.Default.ServerAddress);
            Assert.Equal("3;1;2", TALRANIA.Net.Properties.Settings.Default.ServerPort);
        }

        [Fact]
        public void ConnectionSettingsSavedFromTheMenuAreWhatTheNextStartShows()
        {
            OnUiThread(() =>
            {
                using (Form834 menuWindow = new Form834())
                {
                    menuWindow.Show();
                    menuWindow.txtServers.Text = "127.0.0.1;localhost";
                    menuWindow.txtPorts.Text = "5443;5444";
                    menuWindow.btnSave.PerformClick();
                }
                // Reload throws away the in-memory values and reads the saved ones. So the next
                // window shows the strings only if the save reached storage, which TestProgram
                // points at a folder of this run.
                TALRANIA.Net.Properties.Settings.Default.Reload();
                using (FormSetting next = new FormSetting())
                {
                    Assert.Equal("127.0.0.1;localhost", next.txtServers.Text);
                    Assert.Equal("5443;5444", next.txtPorts.Text);
                }
            });
        }

        [Fact]
        public void AnErrorInAWindowsEventShowsTheCrashReportWithItsText()
        {
            OnUiThread(() =>
            {
                TcpListener market = Listen(444), trading = Listen(0);
                new FakeServer(market);
                new FakeServer(trading);
                // These settings point Main at the fake trading server.
                TALRANIA.Net.Properties.Settings.Default.ServerDomains = "127.0.0.2";
                TALRANIA.Net.Properties.Settings.Default.ServerDomainPorts = ((IPEndPoint)trading.LocalEndpoint).Port.ToString();
                // The log-on window's paint fails inside the log-on loop's DoEvents.
                Timer window = new Timer { Interval = 50 };
                // Polls for the log-on window and stops itself on finding it, so the failing
                // handler is added once; Invalidate then forces the paint that throws.
                window.Tick += delegate
                {
                    foreach (FormLogOn logOn in Application.OpenForms.OfType<FormLogOn>().ToArray())
                    {
                        window.Stop();
                        logOn.Paint += delegate { throw new InvalidOperationException("log-on window failed"); };
                        logOn.Invalidate();
                    }
                };
                window.Start();
                string shown = null;
                // The user reads the report and closes it, then the program is stopped; or after 30 s.
                Timer user = new Timer { Interval = 50 };
                // Reads the report's message from its private text box and closes the modal report
                // by setting its DialogResult. Once the text is read, the program is told to stop
                // so that Main returns.
                user.Tick += delegate
                {
                    foreach (FormExceptionReport report in Application.OpenForms.OfType<FormExceptionReport>().ToArray())
                    {
                        shown = Field<TextBox>(report, "textBoxMessage").Text;
                        report.DialogResult = DialogResult.Cancel;
                    }
                    if (shown != null)
                        Program.ProgramState = Program.eProgramState.eStStop;
                };
                user.Start();
                // A thread-pool timer stops the program after 30 s if no report appears, keeping
                // Main well inside the test's 45 s limit.
                using (new System.Threading.Timer(delegate { Program.ProgramState = Program.eProgramState.eStStop; }, null, 30000, Timeout.Infinite))
                    typeof(Program).GetMethod("Main", Hidden).Invoke(null, new object[] { new string[0] });
                user.Dispose();
                window.Dispose();
                market.Stop();
                trading.Stop();
                // The paint error was raised on purpose; without clearing it, OnUiThread would
                // report it as the test's failure.
                ClearWindowError();
                // The assertion comes after cleanup, so the listeners and timers are already
                // released if it fails.
                Assert.Contains("log-on window failed", shown);
            }, 45);
        }
    }
}
