/*
 * Bootstraps and runs the trading client: it enforces a single running instance, handles the
 * settings and uninstall command-line modes, builds the shared sockets, dataset and communication
 * objects, and then drives a state machine of connecting, login and running loops on the UI
 * thread. Two SecureClientSocket instances share one client ID. The trading socket carries the RT,
 * MI and password-manager traffic, the market socket carries the IQP traffic, and all of them feed
 * the same S21DSet. The running loop drains the dataset's quote, order book, top-20 and command
 * queues between Application.DoEvents calls, while a worker thread started by Start drains the
 * trade queue until ProgramState leaves eStRun. Server lists from settings are de-duplicated and
 * saved, rotated on a connect timeout, and reordered so the server that answered is tried first on
 * the next start. Static helpers cover layout and temp-file seeding, theme colour storage,
 * exception logging, web lookups and small UI utilities.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.IO;
using System.Resources;
using System.Security.Cryptography;
using System.Linq;
using System.Net.NetworkInformation;



using Microsoft.Win32;
using System.Text;
using System.Data;

using TALRANIA.SecureMultiSocket;
using TALRANIA.Net;
using TALRANIA.Net.Communication;
using TALRANIA.Net.Data;
using TALRANIA.Net.Properties;
using System.Windows.Forms.VisualStyles;

using TALRANIA.Net.NonExecutableUpdate;

namespace TALRANIA.Net
{
    static class Program
    {
        /// <summary>
        /// Market socket: IqpInfoComm runs on it, and its connect event raises MarketCommConnected
        /// and sends the first data requests through RTradeComm, which sits on the trading socket.
        /// </summary>
        public static SecureClientSocket AllComm;
        /// <summary>
        /// Trading socket: RTradeComm, MInfoComm, the password manager and the dataset's
        /// ClientSocket all use it, and Reconnect connects it to the listed port before the market
        /// socket.
        /// </summary>
        public static SecureClientSocket AllCommTrd;
        public static RTCommunication RTradeComm;
        public static IqpCommunication IqpInfoComm;
        public static MICommunication MInfoComm;

        /// <summary>
        /// Shared dataset that each communication object writes into as its DataQueue; Main's loops
        /// and the trade worker drain its queues.
        /// </summary>
        public static S21DSet DSetTALRANIA;

        public static Settings AppConfig;

        public static string OrderId;
        public static string BuySell;



        public static int StatusUser = 0;       // Indicator untuk penguna Dealer(0) atau Arms 
        public static int StatusUserArms = 0;   // apabila StatusUser == 1 atau Penguna Arms, StatusUserArms = 1 Administrator, 0 bukan  
        public static int StatusArmApprove = 0;   // apabila StatusUser == 1 atau Penguna Arms, StatusArmApprove= 1 CAmenu, 0 bukan  

        public static bool RestartRequest = false;
        public static string RestartParameter = "";

        public static Form LastActiveForm = null;

        public static FormLogOn AppFrmLogin;
        public static FormMain AppFrmMain;
        public static FormSplash AppSplash;

        public static bool _boolConnectionLost;
        public static bool _CPorfolioLoaded = false;
        public static string MyIPAddress = "";
        public static bool MyIPAddressThread = false;

        public static int paramPINIdleLogout = 50;
        public static int paramAppIdleExit = 30;

        private static bool has_raw_data;
        private static bool hasAskForDataBefore = false;

        public static string signalSoundFile = "";
        public static string signalPopUp = "";

        public static int IntervalTimerLimit = 2000;
        public static int CountRequest = 5;

        /// <summary>
        /// Static field initializers run in text order, so this must stay above LayoutsPath and
        /// TempsPath. Placed below them, it would still be null when they are built, and they would
        /// become relative paths such as "Layouts\".
        /// </summary>
        private static string DynamicFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                                     + System.IO.Path.DirectorySeparatorChar + "OnlineTrading" + System.IO.Path.DirectorySeparatorChar + "iTrade" + System.IO.Path.DirectorySeparatorChar;
        public static string LayoutsPath = DynamicFolder + "Layouts" + System.IO.Path.DirectorySeparatorChar;
        public static string TempsPath = DynamicFolder + "Temps" + System.IO.Path.DirectorySeparatorChar;

        public static string MySignalKey = "";

        // Max Lot by system
        public static int MaxLotPerOrder = 50000;   //--> Max 50000 lots

        // Changing profile param pin
        public static bool isChangePass = false;
        public static bool isChangePIN = false;

        public static CALDANOWebUrl CALDANOWebUrlLink;

        public static List<Bots> Bot = new List<Bots>();

        public static List<string> MyFavoriteCode = new List<string>();

        /// <summary>
        /// Parallel arrays of hosts and ports copied from the de-duplicated list in Main; idxServer
        /// picks the pair Reconnect uses and wraps to 0 at the shorter array's length.
        /// </summary>
        public static string[] servers = null;
        public static int[] ports = null;
        public static int idxServer = 0;

        class ServerConnection
        {
            public IPAddress ip { get; set; }
            public int port { get; set; }
        }

        public enum eColorType
        {
            BackColor, ForeColor
        }


        /// <summary>
        /// States of the loop in Main. Main moves Start to Connecting to Login itself, and it
        /// leaves the Login and Run loops only when ProgramState is changed from outside them or a
        /// restart is requested.
        /// </summary>
        public enum eProgramState
        {
            eStStart, eStConnecting, eStLogin, eStRun, eStStop
        };

        public enum ePINState
        {
            eStLogin, eStLogoff
        };

        public static eProgramState ProgramState = eProgramState.eStStart;
        public static ePINState PINState = ePINState.eStLogoff;

        /// <summary>
        /// Relays of the two sockets' connect and disconnect events, so forms can subscribe here
        /// without holding the socket objects; each is raised only when it has a handler.
        /// </summary>
        public static event EventHandler<ConnectedEventArgs> TradeCommConnected;
        public static event EventHandler<DisconnectedEventArgs> TradeCommDisconnected;

        public static event EventHandler<ConnectedEventArgs> MarketCommConnected;
        public static event EventHandler<DisconnectedEventArgs> MarketCommDisconnected;

        /// <summary>
        /// Raised by IsPINLogonCheck with a null sender.
        /// </summary>
        public static event EventHandler<LogonPINEventArg> OnLogonPINSuccess;

        /// <summary>
        /// Read once, when the Program type is initialized; later changes to the setting do not
        /// reach this field.
        /// </summary>
        public static string defaultWebServerIntraday = Properties.Settings.Default.WebServerIntraday;

        private static void AllComm_OnConnected(object sender, ConnectedEventArgs e)
        {
            if (MarketCommConnected != null)
            {
                MarketCommConnected(sender, e);
            }

            // Runs once per process: has_raw_data is set after the first connection, so a
            // reconnect after a failover does not request the board, broker and stock lists again.
            if (!has_raw_data)
            {
                // The stock request passes the VersionRevision of the first cached row (from the
                // Stock.XML read by loadStockLocal), or 0 when nothing was cached.
                int latestRevision = 0;

                if (DSetTALRANIA.Stock.Rows.Count > 0)
                {
                    latestRevision = ((TALRANIA.Net.Data.S21DSet.StockRow)DSetTALRANIA.Stock.Rows[0]).VersionRevision;
                }

                if (hasAskForDataBefore == false)
                {
                    hasAskForDataBefore = true;

                    RTradeComm.RequestAllBoard();
                    RTradeComm.RequestAllBroker(0);
                    System.Diagnostics.Trace.WriteLine("Revision FIRST = " + latestRevision.ToString());
                    RTradeComm.RequestAllStock(latestRevision);
                    latestRevision = 0;
                }
                has_raw_data = true;
            }
        }

        private static void AllComm_OnDisconnected(object sender, DisconnectedEventArgs e)
        {
            if (MarketCommDisconnected != null)
            {
                MarketCommDisconnected(sender, e);
            }
        }

        private static void AllCommTrd_OnDisconnected(object sender, DisconnectedEventArgs e)
        {
            if (TradeCommDisconnected != null)
            {
                TradeCommDisconnected(sender, e);
            }
        }

        private static void AllCommTrd_OnConnected(object sender, ConnectedEventArgs e)
        {
            if (TradeCommConnected != null)
            {
                TradeCommConnected(sender, e);
            }
        }

        /// <summary>
        /// Seeds the Stock and Quote tables from the cached Stock.XML in TempsPath. The file is
        /// read only while the Stock table is empty, so rows already present are kept.
        /// </summary>
        private static void loadStockLocal()
        {
            if (System.IO.File.Exists(TempsPath + "Stock.XML"))
            {
                if (DSetTALRANIA.Stock.Rows.Count <= 0)
                {
                    DSetTALRANIA.Stock.ReadXml(TempsPath + "Stock.XML");
                }
            }

            if (DSetTALRANIA.Stock.Rows.Count > 0)
            {
                for (int counter = 0; counter < DSetTALRANIA.Stock.Rows.Count; counter++)
                {
                    S21DSet.StockRow dataRow = DSetTALRANIA.Stock.Rows[counter] as S21DSet.StockRow;
                    // insertQuote adds a Quote row only for codes not yet present, so each cached
                    // stock gets a quote row carrying its close price.
                    insertQuote(dataRow.StockID, dataRow.StockName, dataRow.ClosePrice);

                    // Remarks2 is given a ':' prefix before parsing; the sector index, the
                    // special-notation code and that code's remark text are derived from it, with
                    // any '|' in the remark shown as a space.
                    dataRow.SectorID = Remarks2.GetIndex(":" + dataRow.Remarks2);
                    dataRow.Notifikasi = Remarks2.GetNotasiKhusus(":" + dataRow.Remarks2);
                    dataRow.NotifikasiDetail = Remarks2.GetNotasiKhususRemark(dataRow.Notifikasi).Replace('|', ' ');

                    
                    // DataTable.AcceptChanges marks the table's rows unchanged, so the derived
                    // columns set above do not count as pending edits.
                    DSetTALRANIA.Stock.AcceptChanges();
                }
            }
        }

        //------------------------------------------------------------
        // Utility/Sharing Function for Static Object/Global Variable            
        //------------------------------------------------------------

        public static void insertQuote(string Code, string Name, string ClosePrice)
        {
            // Looks up the row by its Code key; an existing row is left untouched, so a repeated
            // code never overwrites the price already held.
            TALRANIA.Net.Data.S21DSet.QuoteRow quoteRow = DSetTALRANIA.Quote.FindByCode(Code);
            if (quoteRow == null)
            {
                quoteRow = DSetTALRANIA.Quote.NewQuoteRow();
                quoteRow.Code = Code;
                quoteRow.Name = Name;
                // The parsed close price is cast to int, which drops any fraction the parse
                // returns.
                quoteRow.ClosePrice = (int)DSetTALRANIA.doubletryparse(ClosePrice);

                quoteRow.ArrivalSequence = 1;

                // A failed add is written to the console and the row is dropped; the caller is not
                // told.
                try
                {
                    DSetTALRANIA.Quote.AddQuoteRow(quoteRow);
                }
                catch (Exception exc)
                {
                    Console.WriteLine(exc.Message);
                    Console.WriteLine("Error Inserting Quote " + Code);
                }
            }
        }

        /// <summary>
        /// Generates a unique ID for a client
        /// </summary>
        /// <param name="cpuId">The 8-digit CPU identifier</param>
        /// <returns></returns>
        private static Int64 createUniqueId(Int64 cpuId)
        {
            // First 32 bit contain the CPU identifier
            Int64 uId = cpuId & unchecked((Int64)0xFFFFFFFF00000000);

            // Lower 32 bit are calculated from "now" and should provide for "enough" uniqueness
            Int64 timeBits = DateTime.Now.ToBinary() & 0x00000000FFFFFFFF;
            // The upper 32 bits come from the argument and the lower 32 from the clock. Because
            // the masked halves do not overlap, the addition acts as a bitwise OR:
            // 0x12345678_00000ABC with time bits 0x9ABCDEF0 gives 0x12345678_9ABCDEF0.
            // loadStaticObjects passes DateTime.Now.ToBinary(), so both halves come from the
            // clock.
            return uId + timeBits;
        }

        /// <summary>
        /// Looks for processes with this executable's process name up to 50 times, 100 ms apart,
        /// which gives an instance that is shutting down about 5 s to exit. It returns false as
        /// soon as only this process is found; otherwise it returns true, with curProcess holding
        /// the last list, this process included.
        /// </summary>
        private static bool isProcessAlreadyRunning(out Process[] curProcess)
        {

            int retry = 50;

            Process[] processes = null;

            while (retry > 0)
            {
                processes = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
                curProcess = processes;
                if (processes.Length == 1)
                    return false;

                Thread.Sleep(100);
                retry--;
            }
            curProcess = processes;
            return true;

        }

        /// <summary>
        /// Builds the shared objects in an order later steps rely on. Both sockets come first,
        /// sharing one client ID and the SSL and UDP flags from settings. The dataset follows,
        /// since it needs the trading socket and reads the cached stocks, then the communication
        /// objects that feed it, and last the file seeding. Event handlers are attached before Main
        /// calls Reconnect.
        /// </summary>
        private static void loadStaticObjects()
        {
            AppConfig = Settings.Default;

            // Assign unique client ID after application startup
            Int64 CID = createUniqueId(DateTime.Now.ToBinary());


            AllComm = new SecureClientSocket(CID, Settings.Default.UseSSL, AppConfig.UseUdp);
            AllComm.OnConnected += new EventHandler<ConnectedEventArgs>(AllComm_OnConnected);
            AllComm.OnDisconnected += new EventHandler<DisconnectedEventArgs>(AllComm_OnDisconnected);
            AllComm.AddSocket();

            AllCommTrd = new SecureClientSocket(CID, Settings.Default.UseSSL, AppConfig.UseUdp);
            AllCommTrd.OnConnected += new EventHandler<ConnectedEventArgs>(AllCommTrd_OnConnected);
            AllCommTrd.OnDisconnected += new EventHandler<DisconnectedEventArgs>(AllCommTrd_OnDisconnected);
            AllCommTrd.AddSocket();

            DSetTALRANIA = new TALRANIA.Net.Data.S21DSet();
            DSetTALRANIA.InitHelper();
            DSetTALRANIA.ClientSocket = AllCommTrd;
            // The stock cache is loaded here, so its revision is available to the first stock
            // request in AllComm_OnConnected.
            loadStockLocal();

            RTradeComm = new RTCommunication();
            RTradeComm.Initialize(AllCommTrd);
            RTradeComm.DataQueue = DSetTALRANIA;

            MInfoComm = new MICommunication();
            MInfoComm.Initialize(AllCommTrd);
            MInfoComm.DataQueue = DSetTALRANIA;

            IqpInfoComm = new IqpCommunication();
            // IqpInfoComm is attached to the market socket, while the RT and MI objects above use
            // the trading socket.
            IqpInfoComm.Initialize(AllComm);
            IqpInfoComm.DataQueue = DSetTALRANIA;

            ClientPasswordManager.Instance.Initialize(AllCommTrd);
            ClientPasswordManager.Instance.OnLogOnReplied += new EventHandler<TALRANIA.Net.Common.AdminResultEventArgs>(Instance_OnLoginReplied);

            // Runs after AppConfig is set, because most layout file names below are read from it.
            Program.makeSureFileExitst();

        }

        /// <summary>
        /// Runs NonExecutableUpdate on the program folder, then copies bundled defaults into the
        /// per-user Temps and Layouts folders. A file is copied only when the program folder has it
        /// and the user copy is missing, so a user's edited layouts and workspaces are never
        /// overwritten.
        /// </summary>
        public static void makeSureFileExitst()
        {
            NonExecutableUpdate.NonExecutableUpdate.Execute(System.IO.Path.GetDirectoryName(Application.ExecutablePath));

            Program.makeSureTempsContent("Broker.XML");
            Program.makeSureTempsContent("IDXIndex.XML");
            Program.makeSureTempsContent("Forex.XML");
            Program.makeSureTempsContent("Regional.XML");

            Program.makeSureTempsContent("workspace1.xml");
            Program.makeSureTempsContent("workspace2.xml");
            Program.makeSureTempsContent("workspace3.xml");
            Program.makeSureTempsContent("workspace4.xml");
            Program.makeSureTempsContent("workspace5.xml");
            Program.makeSureTempsContent("workspace6.xml");
            Program.makeSureTempsContent("logo.bmp");
            Program.makeSureTempsContent("waiting.gif");
            Program.makeSureTempsContent("help.chm");

            // Names from AppConfig are resolved at this call. An empty setting makes the existence
            // check look at the program folder itself, which File.Exists reports as false, so
            // nothing is copied.
            Program.makeSureLayoutsContent(AppConfig.AllOrder_FileSetting);
            Program.makeSureLayoutsContent("AllOrderBrowse.gxl");
            Program.makeSureLayoutsContent("SignalBuySell.gxl");
            Program.makeSureLayoutsContent(AppConfig.AllOrderControl_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.LiveOrder_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.LiveTrade_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.NetBuySellIntraday_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.OrderBook_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.OrderBookQuote_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.OrderBookQuoteNew_FileSetting);
            Program.makeSureLayoutsContent("OrderBookQuoteAdd.gxl");
            Program.makeSureLayoutsContent(AppConfig.OrderFormQuote_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.OrderListAmmendB_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.OrderListAmmendS_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.OrderListWithdraw_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.OrderSend_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.RT_NegDeal_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.RT_Order_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.RT_Trade_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.TradeListIntraday_FileSetting);

            // new file
            Program.makeSureLayoutsContent(AppConfig.ClientPosition_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.ClientStock_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.ClientStockOrder_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.OrderPortfolio_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.StockPosition_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.ClientARAP_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.StockView_FileSetting);

            //Iqplus
            Program.makeSureLayoutsContent(AppConfig.TotalVolumeByPrice_FileSetting);

            Program.makeSureLayoutsContent(AppConfig.Top20_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.Form311Top20VolRG_Stock);
            Program.makeSureLayoutsContent(AppConfig.Form312Top20ValRG_Stock);
            Program.makeSureLayoutsContent(AppConfig.Form313Top20ActRG_Stock);
            Program.makeSureLayoutsContent(AppConfig.Form314Top20GainerRG);
            Program.makeSureLayoutsContent(AppConfig.Form315Top20LoserRG);
            Program.makeSureLayoutsContent(AppConfig.Form316Top20PGainerRG);
            Program.makeSureLayoutsContent(AppConfig.Form317Top20PLoserRG);
            Program.makeSureLayoutsContent(AppConfig.Form318Top20VolNRG_Stock);
            Program.makeSureLayoutsContent(AppConfig.Form319Top20ValNRG_Stock);
            Program.makeSureLayoutsContent(AppConfig.Form320Top20ActNRG_Stock);
            Program.makeSureLayoutsContent(AppConfig.Form321Top20GainerNRG);
            Program.makeSureLayoutsContent(AppConfig.Form322Top20LoserNRG);
            Program.makeSureLayoutsContent(AppConfig.Form323Top20PGainerNRG);
            Program.makeSureLayoutsContent(AppConfig.Form324Top20PLoserNRG);

            Program.makeSureLayoutsContent(AppConfig.Form325Top20Vol_Broker);
            Program.makeSureLayoutsContent(AppConfig.Form326Top20Val_Broker);
            Program.makeSureLayoutsContent(AppConfig.Form327Top20Act_Broker);

            Program.makeSureLayoutsContent(AppConfig.AllBroker_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.AllStock_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.Index_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.IndexDetail_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.Forex_FileSetting);
            Program.makeSureLayoutsContent(AppConfig.Regional_FileSetting);


            Program.makeSureLayoutsContent("BotList.gxl");
        }

        /// <summary>
        /// Creates TempsPath on first use, skips names not shipped beside the executable, and
        /// copies without overwriting.
        /// </summary>
        private static void makeSureTempsContent(string fileName)
        {
            if (!Directory.Exists(TempsPath))
                Directory.CreateDirectory(TempsPath);

            if (!File.Exists(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\" + fileName))
                return;

            if (!File.Exists(TempsPath + fileName))
            {
                File.Copy(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\" + fileName, TempsPath + fileName);
            }
        }

        /// <summary>
        /// Follows the same rules as makeSureTempsContent, but targets LayoutsPath.
        /// </summary>
        private static void makeSureLayoutsContent(string fileName)
        {
            if (!Directory.Exists(LayoutsPath))
                Directory.CreateDirectory(LayoutsPath);

            if (!File.Exists(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\" + fileName))
                return;

            if (!File.Exists(LayoutsPath + fileName))
            {
                File.Copy(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\" + fileName, LayoutsPath + fileName);
            }
        }

        /// <summary>
        /// Disposes the communication wrappers before the two sockets they were initialized with.
        /// </summary>
        public static void destroyStaticObjects()
        {
            IqpInfoComm.Dispose();
            MInfoComm.Dispose();
            RTradeComm.Dispose();
            AllComm.Dispose();
            AllCommTrd.Dispose();
        }


        static
        void makeSureServersDomain(string[] domain)
        {
        }

        /// <summary>
        /// Rebuilds the saved server list from ServerDomains and ServerDomainPorts, both
        /// ';'-separated and paired by position. For example, domains "a;b;a" with ports "80;81;80"
        /// give ServerAddress "a;b" and ServerPort "80;81", because checkServer keeps only the
        /// first of each host-and-port pair. A port that is not a number throws FormatException
        /// from Convert.ToInt32.
        /// </summary>
        static
        void makeSureServers()
        {
            string sServerAddress = "";
            string sServerPort = "";

            string[] domains = Properties.Settings.Default.ServerDomains.Split(';');

            string[] RTServers = domains;
            int[] RTServerPorts = Array.ConvertAll(Properties.Settings.Default.ServerDomainPorts.Split(';'), Convert.ToInt32);

            for (int i = 0; i < RTServers.Length; i++)
            {
                checkServer(RTServers[i], RTServerPorts[i]);
            }

            // sServers keeps its contents between calls, and checkServer appends only pairs it has
            // not seen.
            for (int i = 0; i < sServers.Length; i++)
            {
                if (i > 0) sServerAddress += ";";
                sServerAddress += sServers[i];

                if (i > 0) sServerPort += ";";
                sServerPort += sPorts[i].ToString();
            }
            Properties.Settings.Default.ServerAddress = sServerAddress;
            Properties.Settings.Default.ServerPort = sServerPort;

            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Growing arrays of distinct host-and-port pairs in first-seen order; Main hands them to
        /// servers and ports.
        /// </summary>
        private static string[] sServers = null;
        private static int[] sPorts = null;

        /// <summary>
        /// Linear search for the exact pair, so a host repeated with a different port counts as
        /// new. A new pair grows both arrays by one and is stored at the end, which keeps them the
        /// same length.
        /// </summary>
        private static void checkServer(string theServer, int thePort)
        {
            bool serverPortFound = false;
            if (sServers != null)
            {
                for (int i = 0; i < sServers.Length; ++i)
                {
                    if (sServers[i] == theServer && sPorts[i] == thePort)
                    {
                        serverPortFound = true;
                        break;
                    }
                }
            }
            if (!serverPortFound)
            {
                int insertionPoint = 0;
                if (sServers != null)
                {
                    insertionPoint = sServers.Length;
                    Array.Resize(ref sServers, insertionPoint + 1);
                    Array.Resize(ref sPorts, insertionPoint + 1);
                }
                else
                {
                    sServers = new string[insertionPoint + 1];
                    sPorts = new int[insertionPoint + 1];
                }
                sServers[insertionPoint] = theServer;
                sPorts[insertionPoint] = thePort;
            }
        }

        /// <summary>
        /// Moves the given pair to the front of the saved ServerAddress and ServerPort lists,
        /// shifting the entries before it down by one; A;B;C with C promoted becomes C;A;B. The
        /// saved strings are split on ';', ',' or space, and a pair not in the list leaves the
        /// settings unsaved.
        /// </summary>
        private static void promoteServerPriority(string theServer, int thePort)
        {
            bool serverPortFound = false;
            char[] separators = { ';', ',', ' ' };
            // These locals hide the static sServers and sPorts fields of the same names.
            string[] sServers = Properties.Settings.Default.ServerAddress.Split(separators);
            int[] sPorts = Array.ConvertAll(Properties.Settings.Default.ServerPort.Split(separators), Convert.ToInt32);

            for (int idx = 0; idx < sServers.Length; ++idx)
            {
                if (sServers[idx] == theServer && sPorts[idx] == thePort)
                {
                    for (int move = idx; move > 0; --move)
                    {
                        sServers[move] = sServers[move - 1];
                        sPorts[move] = sPorts[move - 1];
                    }
                    sServers[0] = theServer;
                    sPorts[0] = thePort;
                    serverPortFound = true;
                    break;
                }
            }

            if (!serverPortFound) return;

            string sServerAddress = "";
            string sServerPort = "";

            for (int i = 0; i < Program.sServers.Length; i++)
            {
                if (i > 0) sServerAddress += ";";
                sServerAddress += sServers[i];

                if (i > 0) sServerPort += ";";
                sServerPort += sPorts[i].ToString();
            }
            Properties.Settings.Default.ServerAddress = sServerAddress;
            Properties.Settings.Default.ServerPort = sServerPort;

            Properties.Settings.Default.Save();
        }


        /// <summary>
        /// STAThread puts the UI thread in a single-threaded COM apartment, which Windows Forms
        /// needs for its dialogs and the clipboard.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Initializing multi instances applications control
            Process[] curProcess = null;

            // If another instance is still found after the polling, the user can choose: OK kills
            // the other instances and continues, and Cancel ends this start.
            if (Program.isProcessAlreadyRunning(out curProcess))
            {
                if (MessageBox.Show("This application  already running on this computer. Close Running Application?", "Confirm :", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // Assert for kill the current existing process that has not abort normally

                    if (curProcess != null)
                    {
                        // Kills every process in the returned array except this one;
                        // GetProcessesByName gives no order, so entries are matched by Id.
                        if (curProcess.Length > 1)
                        {
                            // remove current process "found in same name
                            int currentId = Process.GetCurrentProcess().Id;
                            foreach (Process p in curProcess)
                                if (p.Id != currentId)
                                    p.Kill();
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    //Assert for canceling of application 
                    return;
                }
            }


            //========================================

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // With ThrowException, an exception from a Windows Forms event handler propagates out
            // of Application.DoEvents() into the caller, where the try/catch around the loops
            // below reports it.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            // Mono ignores that mode and hands such an exception to ThreadException: thrown on from there,
            // it leaves Application.DoEvents() for the catch blocks below that show FormExceptionReport.
            Application.ThreadException += delegate (object sender, ThreadExceptionEventArgs e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.Exception).Throw(); };
            CALDANOWebUrlLink = new CALDANOWebUrl("");

            bool runApplication = true;

            // The "setting" argument shows FormSetting through Application.Run. When that form
            // closes, startup continues below, because runApplication stays true.
            if (args.Length > 0)
            {
                if (args[0] == "setting")
                {
                    System.Diagnostics.Trace.TraceInformation("Application Run in mode 'Setting'.");
                    Application.Run(new FormSetting());
                }
                else
                {
                    try
                    {
                        // GetCommandLineArgs lists the executable path first. Any argument whose
                        // part before '=' is "/u" (in any case) opens the uninstall prompt: Cancel
                        // exits, while OK deletes the chart log in Temps, runs msiexec /x with the
                        // text after '=' as the product code and reduced UI (/qr), and exits. A
                        // bare "/u" with no '=' makes the [1] index throw, and the catch shows
                        // that message.
                        string[] arrsArgs = Environment.GetCommandLineArgs();
                        foreach (string value in arrsArgs)
                        {
                            if (value.Split(new char[] { '=' })[0].ToLower() == "/u")
                            {
                                if (MessageBox.Show("Uninstall Apllication", "Uninstall", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                {
                                    Application.Exit();
                                    Environment.Exit(0);
                                }
                                else
                                {
                                    // Resolves to the same folder as TempsPath.
                                    string sTempsFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + System.IO.Path.DirectorySeparatorChar + "OnlineTrading" + System.IO.Path.DirectorySeparatorChar + "iTrade" + System.IO.Path.DirectorySeparatorChar + "Temps" + System.IO.Path.DirectorySeparatorChar;

                                    if (File.Exists(sTempsFolderPath + "newChartX.log"))
                                        File.Delete(sTempsFolderPath + "newChartX.log");

                                    string ProductCode = value.Split(new char[] { '=' })[1];
                                    ProcessStartInfo info = new ProcessStartInfo(Environment.GetFolderPath(System.Environment.SpecialFolder.System) + "\\msiexec.exe", "/x " + ProductCode + " /qr");
                                    System.Diagnostics.Process.Start(info);

                                    Environment.Exit(0);
                                }
                            }
                        }
                    }
                    catch (Exception Err)
                    {
                        MessageBox.Show(Err.Message);
                    }
                }
            }

            if (runApplication)
            {
                // loadStaticObjects creates the sockets Reconnect uses, and makeSureServers fills
                // the arrays copied into servers and ports; both must run before the loop.
                loadStaticObjects();

                makeSureServers();

                servers = sServers;
                ports = sPorts;

                char[] separators = { ';', ',', ' ' };
                ProgramState = eProgramState.eStStart;
                PINState = ePINState.eStLogoff;

                // Only positions present in both arrays are used: with 3 hosts and 2 ports,
                // idxServer cycles over 0 and 1.
                int serversCount = servers.Length > ports.Length ? ports.Length : servers.Length;

                // connectTimeout counts 10 ms sleeps, so the limit of 500 switches server after
                // roughly 5 s plus the time spent in DoEvents.
                int connectTimeout = 0;
                int connectTimeoutms = 500;

                // Runs before the splash appears, and each lookup address can block for its 5 s
                // timeout.
                Program.MyIPAddress = GetMyExternalIp();


                // Initializing Application Loop
                while (ProgramState != eProgramState.eStStop)
                {
                    switch (ProgramState)
                    {
                        case eProgramState.eStStart:
                            Reconnect();
                            ProgramState = eProgramState.eStConnecting;
                            break;
                        case eProgramState.eStConnecting:

                            AppSplash = new FormSplash();
                            AppSplash.Show();
                            // Waits on the market socket's Connected flag; the splash's Canceled
                            // flag ends the program from here.
                            while (!AllComm.Connected)
                            {
                                if (AppSplash.Canceled == false)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(10);
                                    connectTimeout++;
                                    // On timeout both sockets disconnect and the next server is
                                    // tried, wrapping to the first: with 3 servers, index 2 goes
                                    // to 0.
                                    if (connectTimeout > connectTimeoutms)
                                    {
                                        connectTimeout = 0;
                                        idxServer++;
                                        if (idxServer >= serversCount)
                                            idxServer = 0;

                                        AllComm.Disconnect();
                                        AllCommTrd.Disconnect();
                                        Thread.Sleep(10);
                                        Reconnect();
                                    }
                                }
                                else
                                {
                                    AppSplash.Dispose();
                                    IqpInfoComm.Dispose();
                                    AllComm.Dispose();
                                    AllCommTrd.Dispose();
                                    return;
                                }
                            }
                            AppSplash.Dispose();
                            ProgramState = eProgramState.eStLogin;
                            // Moves the server that answered to the front of the saved list, so
                            // the next start tries it first; the trading socket's host and port
                            // are the list's (the market socket's port is always 444).
                            promoteServerPriority(AllCommTrd.RemoteHost.ToString(), AllCommTrd.RemotePort);
                            break;


                        case eProgramState.eStLogin:
                            // Trading tables from any earlier session are emptied before the logon
                            // form shows.
                            AppFrmLogin = new FormLogOn();
                            DSetTALRANIA.Order.Clear();
                            DSetTALRANIA.RT_Neg_Deal.Clear();
                            DSetTALRANIA.RT_Order.Clear();
                            DSetTALRANIA.RT_Trade.Clear();
                            DSetTALRANIA.Client_Cash.Clear();
                            DSetTALRANIA.Client_Stock.Clear();
                            AppFrmLogin.Show();
                            // Only RT commands are processed while logging in; the loop ends once
                            // ProgramState is changed from outside it, for example to eStRun.
                            while (ProgramState == eProgramState.eStLogin)
                            {
                                try
                                {
                                    Application.DoEvents();
                                    DSetTALRANIA.ProcessCommandRT();
                                }
                                catch (Exception exc)
                                {
                                    // When FormExceptionReport.Execute returns false, the message
                                    // and stack trace go to a log file instead.
                                    if (FormExceptionReport.Execute("Login State " + DateTime.Now.ToString(), exc) == false)
                                        LogException(exc.Message + "\r\n" + exc.StackTrace);
                                }

                                Thread.Sleep(10);

                                // A restart request leaves the loop through eStStop and relaunches
                                // the program through Application.Restart.
                                if (RestartRequest)
                                {
                                    ProgramState = eProgramState.eStStop;
                                    Application.Restart();
                                }
                            }
                            AppFrmLogin.Dispose();
                            break;

                        case eProgramState.eStRun:
                            AppFrmMain = new FormMain();
                            AppFrmMain.Show();
                            // Start launches the worker that drains the trade queue, so trades are
                            // applied while this thread handles the other queues.
                            Program.Start();
                            while (ProgramState == eProgramState.eStRun)
                            {
                                try
                                {
                                    // Each queue step is followed by DoEvents so the UI stays
                                    // responsive between batches. An exception in any step skips
                                    // the rest of that pass and is reported below.
                                    DSetTALRANIA.ProcessQueueQuote();
                                    Application.DoEvents();

                                    DSetTALRANIA.ProcessQueueBestQuoteOrderBook();
                                    Application.DoEvents();

                                    DSetTALRANIA.ProcessQueueTop20();
                                    Application.DoEvents();

                                    DSetTALRANIA.ProcessCommandRT();
                                    Application.DoEvents();

                                    DSetTALRANIA.ProcessCommandMI();
                                    Application.DoEvents();

                                    Thread.Sleep(1);
                                }
                                catch (Exception exc)
                                {
                                    if (FormExceptionReport.Execute("Running State " + DSetTALRANIA.LoginData.UserId + "@" + DSetTALRANIA.LoginData.TerminalId + " " + DateTime.Now.ToString(), exc) == false)
                                        LogException(exc.Message + "\r\n" + exc.StackTrace);
                                }

                                // ProgramState must leave eStRun before Stop is called: the worker
                                // loop checks ProgramState, not the run flag, and Stop's Join
                                // waits for that loop to end. The new process receives
                                // RestartParameter as its command line.
                                if (RestartRequest)
                                {
                                    ProgramState = eProgramState.eStStop;
                                    Stop();
                                    System.Windows.Forms.Application.Exit();
                                    System.Threading.Thread.Sleep(10);
                                    Process.Start(System.Windows.Forms.Application.ExecutablePath, RestartParameter);
                                }
                            }

                            AppFrmMain.Dispose();
                            break;
                        case eProgramState.eStStop:
                            Program.Stop();
                            break;
                    }
                }
                destroyStaticObjects();
            }
        }

        public static void Reconnect()
        {
            {
                // The market socket always uses port 444, while the trading socket takes its port
                // from the server list. The trading socket is connecting first, so the requests
                // that the market socket's OnConnected sends on it wait for it and are not lost.
                AllCommTrd.Connect(servers[idxServer], ports[idxServer]);
                AllComm.Connect(servers[idxServer], 444);
            }
        }

        /// <summary>
        /// Although this field is named Thread, Thread.Sleep and new Thread(...) inside this class
        /// still bind to System.Threading.Thread, through the C# rule for a member whose name
        /// matches its type.
        /// </summary>
        private static Thread Thread = null;
        private static bool run = false;

        /// <summary>
        /// A second call does nothing, because the run flag stops it from starting another worker.
        /// </summary>
        public static void Start()
        {
            if (run == true)
                return;

            run = true;

            Thread = new Thread(processQuoteTrade);
            Thread.Start();
        }

        public static void Stop()
        {
            if (run == false)
                return;

            run = false;
            Thread.Join();
        }

        /// <summary>
        /// Runs on the worker thread, and reports exceptions the same way as Main's running loop,
        /// but from this thread.
        /// </summary>
        private static void processQuoteTrade()
        {
            while (ProgramState == eProgramState.eStRun)
            {
                try
                {
                    DSetTALRANIA.ProcessQueueTrade();
                    Thread.Sleep(1);
                }
                catch (Exception exc)
                {
                    if (FormExceptionReport.Execute("Running State " + DSetTALRANIA.LoginData.UserId + "@" + DSetTALRANIA.LoginData.TerminalId + " " + DateTime.Now.ToString(), exc) == false)
                        LogException(exc.Message + "\r\n" + exc.StackTrace);
                }
            }
        }

        private static void Instance_OnLoginReplied(object sender, TALRANIA.Net.Common.AdminResultEventArgs e)
        {
        }

        /// <summary>
        /// Reads a property named Tag by reflection, so any control or item type works. A type with
        /// no such property gives 0. Otherwise the value must be a string and is parsed with the
        /// invariant culture: Tag "12" gives 12, and a null string gives 0.
        /// </summary>
        public static int GetTag(object owner)
        {
            const string tagPropertyName = "Tag";

            PropertyInfo tagPropInfo = owner.GetType().GetProperty(tagPropertyName);
            if (tagPropInfo == null)
            {
                return 0;
            }

            return Convert.ToInt32((string)tagPropInfo.GetValue(owner, null), CultureInfo.InvariantCulture);
        }

        public static void LogException(string exceptionMessage)
        {

            // The log folder is a relative path, so it is created under the current working
            // directory. Each call writes a file named with the yyyyMMdd_HHmmss pattern, which has
            // one-second resolution.
            string dynamicPath = "log" + System.IO.Path.DirectorySeparatorChar;
            if (!System.IO.Directory.Exists(dynamicPath))
                System.IO.Directory.CreateDirectory(dynamicPath);

            dynamicPath += System.DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".log";
            using (System.IO.FileStream fs = new System.IO.FileStream(dynamicPath, System.IO.FileMode.OpenOrCreate))
            {
                System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
                sw.WriteLine(exceptionMessage);
                sw.Flush();
            }
        }

        public static void getBidOfferFromQuote(string _Code, bool stsBBidBOffer)
        {
            // The code is placed in the filter text between single quotes. Only the first matching
            // row is used, and an empty result sets nothing.
            S21DSet.QuoteRow[] foundRow = (TALRANIA.Net.Data.S21DSet.QuoteRow[])DSetTALRANIA.Quote.Select("Code='" + _Code + "'");
            if (foundRow != null)
            {
                if (foundRow.Length > 0)
                {
                    //set ClipBoard untuk Micro II
                    if (stsBBidBOffer)
                    {
                        // With true, bid goes to the bid slot and offer to the offer slot; with
                        // false, the two are swapped.
                        DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEntry_Bid, foundRow[0].BidPrice.ToString());
                        DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEntry_Offer, foundRow[0].OfferPrice.ToString());
                    }
                    else
                    {
                        DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEntry_Bid, foundRow[0].OfferPrice.ToString());
                        DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEntry_Offer, foundRow[0].BidPrice.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Stores the colour's ARGB integer as decimal text, written as a length-prefixed
        /// BinaryWriter string, in themeb.log for the back colour or themef.log for the fore colour
        /// under TempsPath. The old file is deleted first so no bytes of a longer earlier value
        /// remain, and write errors are swallowed.
        /// </summary>
        public static void SaveThemeColor(System.Drawing.Color _eColor, Program.eColorType cType)
        {
            string _strColor = _eColor.ToArgb().ToString();
            string _filePath = "";

            switch (cType)
            { 
                case eColorType.BackColor:
                    _filePath = Program.TempsPath + "\\themeb.log";
                    break;

                case eColorType.ForeColor:
                    _filePath = Program.TempsPath + "\\themef.log";
                    break;
            }

            if (File.Exists(_filePath))
                File.Delete(_filePath);

            using (FileStream fs = new FileStream(_filePath, FileMode.OpenOrCreate))
            {
                BinaryWriter wr = new BinaryWriter(fs);
                try
                {
                    wr.Write(_strColor);
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Returns black for the back colour and white for the fore colour when the file is absent
        /// or cannot be read or parsed. Red saved as "-65536" reads back as Color.FromArgb(-65536),
        /// which is opaque red.
        /// </summary>
        public static System.Drawing.Color GetThemeColor(Program.eColorType cType)
        {
            System.Drawing.Color result = System.Drawing.Color.Black;
            string _filePath = "";

            switch (cType)
            {
                case eColorType.BackColor:
                    _filePath = Program.TempsPath + "\\themeb.log";
                    result = System.Drawing.Color.Black;
                    break;

                case eColorType.ForeColor:
                    _filePath = Program.TempsPath + "\\themef.log";
                    result = System.Drawing.Color.White;
                    break;
            }

            if (!File.Exists(_filePath))
                return result;

            using (FileStream fs = new FileStream(_filePath, FileMode.OpenOrCreate))
            {
                BinaryReader wr = new BinaryReader(fs);
                try
                {
                    string _temp = wr.ReadString();
                    if (_temp != "")
                        result = System.Drawing.Color.FromArgb(Convert.ToInt32(_temp));
                }
                catch
                { }
            }
            
            return result;
        }

        /// <summary>
        /// Returns true for a key that is not a letter, digit or control character and differs from
        /// _OtherChar, compared as a one-character string. With "-" allowed, '-' gives false and
        /// '#' gives true.
        /// </summary>
        public static bool checkNotAlphanumericInput(System.Windows.Forms.KeyPressEventArgs _keyEvent, string _OtherChar)
        {
            bool result = false;

            if (!char.IsLetter(_keyEvent.KeyChar) && !char.IsDigit(_keyEvent.KeyChar) && !char.IsControl(_keyEvent.KeyChar))
            {
                if (_keyEvent.KeyChar.ToString() != _OtherChar)
                    result = true;
            }

            return result;
        }

        /// <summary>
        /// Tries each lookup address in order and returns the first non-empty response body as
        /// received, or "" when all fail. MyIPAddressThread is false during the lookup and true
        /// afterwards, whatever the outcome. Only WebException is caught, and the loop stops early
        /// once ProgramState is eStStop.
        /// </summary>
        public static string GetMyExternalIp()
        {
            Program.MyIPAddressThread = false;
            string[] listurl = { "https://www.brokerportal.example/myip.asp",
                                    "http://ipservice.example",
            };

            string urldataresult = "";
            for (int i = 0; i < listurl.Length; i++)
            {
                if (Program.ProgramState == Program.eProgramState.eStStop)
                    break;

                try
                {
                    HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(listurl[i]);
                    request.Timeout = 5000;    // 5 sec
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    urldataresult = new System.IO.StreamReader(response.GetResponseStream()).ReadToEnd();
                }
                catch (WebException we)
                {
                    urldataresult = "";
                }

                if (!String.IsNullOrEmpty(urldataresult))
                    break;
            }
            Program.MyIPAddressThread = true;

            return urldataresult;
        }

        /// <summary>
        /// Fetches a page as UTF-8 text with HttpWebRequest, and on any failure retries once with
        /// WebClient. If the retry throws a WebException, the error goes to the console and "" is
        /// returned.
        /// </summary>
        public static string GetwebString(string urlAddress)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(urlAddress);
                req.Method = "GET";
                WebResponse response = req.GetResponse();
                StreamReader sr = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
                string data = sr.ReadToEnd();
                sr.Close();
                response.Close();
                return data;
            }
            catch
            {
                WebClient Client = new WebClient();
                UTF8Encoding utf8 = new UTF8Encoding();
                string urldataresult = "";
                try
                {
                    urldataresult = utf8.GetString(Client.DownloadData(urlAddress));
                }
                catch (System.Net.WebException we)
                {
                    Console.Write(we.ToString());
                }
                return urldataresult;
            }
        }

        /// <summary>
        /// Passes the value through unchanged, so subscribers receive false as well as true.
        /// </summary>
        public static void IsPINLogonCheck(bool value)
        {
            if (OnLogonPINSuccess != null) 
            {
                OnLogonPINSuccess(null, new LogonPINEventArg(value));
            }
        }

        public static double GetStockLotSize(string stockID)
        {
            return DSetTALRANIA.getLotSize(stockID);
        }

        /// <summary>
        /// Maps the board codes ACX, DBX and MBX to their display names; any other value, null
        /// included, gives an empty string.
        /// </summary>
        public static string GetInfoPapan(string data)
        {
            string printInfoPapan = "";
            
            switch (data)
            {
                case "ACX":
                    printInfoPapan += "Papan Akselerasi";
                    break;
                case "DBX":
                    printInfoPapan += "Papan Pengembangan";
                    break;
                case "MBX":
                    printInfoPapan += "Papan Utama";
                    break;
            }

            return printInfoPapan;
        }

        /// <summary>
        /// Board codes followed by index names; the first three are the codes GetInfoPapan
        /// recognizes.
        /// </summary>
        public static string[] ListSector = new string[]
        {
            "MBX", "DBX", "ACX", "COMPOSITE", "LQ45",
            "JII", "KOMPAS100", "BISNIS-27", "PEFINDO25", "SRI-KEHATI", 
            "ISSI", "IDX30", "INFOBANK15", "SMinfra18", "MNC36", "Investor33", 
            "I-GRADE", "IDXSMC-COM", "IDXSMC-LIQ", "IDXHIDIV20", "IDXBUMN20", 
            "JII70", "IDX80", "IDXV30", "IDXG30", "IDXESGL", "IDXQ30", "IDXENERGY", 
            "IDXBASIC", "IDXINDUST", "IDXNONCYC", "IDXCYCLIC", "IDXHEALTH", "IDXFINANCE", 
            "IDXPROPERT", "IDXTECHNO", "IDXINFRAS", "IDXTRANS" , "IDXINVEST"
        };

    }
}
