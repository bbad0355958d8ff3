/*
 * The form is the program's main window. Its constructor builds the controls; the Load handler
 * then fills stock and board lists from Program.DSetTALRANIA, creates the workspace managers,
 * starts loading the portfolio, subscribes to connection and dataset events and restores the saved
 * window size. When the portfolio finishes loading, a handler finalizes the title and asks the
 * trade connection for broker, price and order data. For clients whose category contains
 * "SYARIAH", that handler also narrows the non-right stock lists. Menu handlers change theme
 * colors by raising static events that other forms can subscribe to, and they save the chosen
 * color through Program.SaveThemeColor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using TALRANIA.LayoutTools;
using TALRANIA.Net.Common;
using TALRANIA.Net.CustomizedControl;
using TALRANIA.Net.Data;
using TALRANIA.Net.FormChild;
using TALRANIA.Net.Properties;

namespace TALRANIA.Net
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Win32 import that fills the structure with the tick count of the most recent user input;
        /// the structure is passed by ref so the native call can write into the caller's copy.
        /// </summary>
        [DllImport("user32.dll")]
        // ReSharper disable once InconsistentNaming
        static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        #region =============== OnBackground ForeColor Event ==============
        /// <summary>
        /// Static color events let any form react to a theme change raised here; because they are
        /// static, handlers stay attached to the class, not to one FormMain instance, until they
        /// are removed.
        /// </summary>
        public delegate void ForeColorChangedEvent(object sender, ColorChangedEventArgs e);
        public static event ForeColorChangedEvent BaseForeColorChanged;
        public delegate void BackColorChangedEvent(object sender, ColorChangedEventArgs e);
        public static event BackColorChangedEvent BaseBackColorChanged;
        #endregion
        #region ================ System Function ================

        /// <summary>
        /// Applies a fixed near-black back color. The whole block, including saving the color, is
        /// skipped when no handler is attached to BaseBackColorChanged, so the choice is neither
        /// shown nor stored in that case.
        /// </summary>
        private void Black_BackColor_Setting_Click(object sender, EventArgs e)
        {
            if (BaseBackColorChanged != null)
            {
                // RGB 4,4,4, just above pure black.
                Color c = Color.FromArgb(4, 4, 4);
                BaseBackColorChanged(this, new ColorChangedEventArgs(c));
                Program.SaveThemeColor(c, Program.eColorType.BackColor);
            }
        }
        /// <summary>
        /// Same pattern as the black setting, with a mid grey of RGB 95,95,95; with no subscribers
        /// nothing is raised or saved.
        /// </summary>
        private void Grey_BackColor_Setting_Click(object sender, EventArgs e)
        {
            if (BaseBackColorChanged != null)
            {
                Color c = Color.FromArgb(95, 95, 95);
                BaseBackColorChanged(this, new ColorChangedEventArgs(c));
                Program.SaveThemeColor(c, Program.eColorType.BackColor);
            }
        }
        /// <summary>
        /// Lets the user pick any back color. Cancelling the dialog changes nothing, and an OK is
        /// ignored entirely when no handler is attached.
        /// </summary>
        private void BackColor_Setting_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                if (BaseBackColorChanged != null)
                {
                    BaseBackColorChanged(this, new ColorChangedEventArgs(colorDialog1.Color));
                    Program.SaveThemeColor(colorDialog1.Color, Program.eColorType.BackColor);

                    // Sets the dialog's starting color from the stored back color, read right
                    // after the save above, so the next time it opens it starts from that value.
                    colorDialog1.Color = Program.GetThemeColor(Program.eColorType.BackColor);
                }
            }

        }
        /// <summary>
        /// Fore color counterpart of the back color picker. Here the dialog's color is not reset
        /// from the stored theme afterwards, so it simply keeps the last picked value.
        /// </summary>
        private void ForeColor_Setting_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                if (BaseForeColorChanged != null)
                {
                    BaseForeColorChanged(this, new ColorChangedEventArgs(colorDialog1.Color));
                    Program.SaveThemeColor(colorDialog1.Color, Program.eColorType.ForeColor);
                }
            }
        }
        #endregion ========== System Function ==========
        #region ================ Control Design =================

        /// <summary>
        /// Static manager, reachable from other classes through sFormCollectionManager. It stays
        /// null until FormMain_Load creates it with the same workspace name and repository as the
        /// instance manager.
        /// </summary>
        private static FormsCollectionManager sFormCollection;
        public static FormsCollectionManager sFormCollectionManager
        {
            get { return sFormCollection; }
        }
        /// <summary>
        /// Instance manager, also null until FormMain_Load runs; code reading FormCollectionManager
        /// before the form loads gets null.
        /// </summary>
        private FormsCollectionManager mFormCollection;
        public FormsCollectionManager FormCollectionManager
        {
            get { return mFormCollection; }
        }
        #endregion ========== Control Design ==========

        #region ================ Controls ==================
        /// <summary>
        /// Control fields referenced by the handlers in this class; they must be assigned by
        /// InitializeComponent before any handler or Load code touches them.
        /// </summary>
        private IContainer components;
        private ToolStrip Toolbar;
        private ToolStripButton tsButton_Sell;
        private ToolStripButton tsButton_LiveTrade;
        private ToolStripButton tsButton_Buy;
        private ToolStripButton tsButton_Withdraw;
        private ToolStripButton tsButton_OrderList;
        private ToolStripButton tsButton_StockView;
        private ToolStripButton tsButton_Portfolio;
        private ToolStripButton tsButton_TradeList;
        private ToolStripButton tsButton_Chart;
        private ToolStripButton tsButton_Amend;
        private ToolStripButton tsButton_News;
        private ToolStripButton tsButton_Top20;
        private ToolStripButton tsButton_Research;
        private ToolStripButton tsButton_OrderSend;
        private ToolStripButton tsButton_Wsp3;
        private ToolStripButton tsButton_Wsp1;
        private ToolStripButton tsButton_Wsp2;
        private ToolStripLabel lblToolTipsIcon;
        private MenuStrip MainMenu;
        private ToolStripMenuItem mnuSession;
        private ToolStripMenuItem mnuitem_Login;
        private ToolStripMenuItem mnuitem_Logout;
        private ToolStripSeparator mnusepsession01;
        private ToolStripMenuItem mnuitem_Exit;
        private ToolStripMenuItem mnuWorkspace;
        private ContextMenuStrip ctxmn_View;
        private ToolStripMenuItem mnuItem_LoadWorkSpace;
        private ToolStripMenuItem mnuItem_LoadDefaultWsp;
        private ToolStripMenuItem mnuItem_LoadWspFromFile;
        private ToolStripMenuItem mnuItem_SaveWorkspace;
        private ToolStripMenuItem mnuItem_SaveDefaultWsp;
        private ToolStripMenuItem mnuItem_SaveWsptoFile;
        private ToolStripMenuItem mnuPortofolio;
        private ToolStripMenuItem mnuitem_AccountInfo;
        private ToolStripMenuItem mnuitem_ClientPortofolio;
        private ToolStripSeparator mnuitemSepAccount01;
        private ToolStripMenuItem mnuitem_ChangePassword;
        private ToolStripMenuItem mnuitem_ChangePin;
        private ToolStripMenuItem mnuOrder;
        private ToolStripMenuItem mnuItem_Order;
        private ToolStripSeparator mnuitemSep_Order01;
        private ToolStripMenuItem mnuitem_Resend;
        private ToolStripSeparator mnuitemSep_Order02;
        private ToolStripMenuItem mnuitem_Withdraw;
        private ToolStripSeparator mnuitemSep_Order03;
        private ToolStripMenuItem mnuitem_Allorder;
        private ToolStripMenuItem mnuItem_TradeList;
        private ToolStripMenuItem mnuQuotes;
        private ToolStripMenuItem mnuitem_BestQuote;
        private ToolStripMenuItem mnuitem_SelectedQuote;
        private ToolStripSeparator mnuitemSep_Quote01;
        private ToolStripMenuItem mnuitem_Index;
        private ToolStripMenuItem mnuitem_Forex;
        private ToolStripMenuItem mnuitem_AllBrokers;
        private ToolStripMenuItem mnuitem_AllStock;
        private ToolStripMenuItem mnuIntraday;
        private ToolStripMenuItem mnuitem_Top20;
        private ToolStripMenuItem mnuitem_Top20Stock;
        private ToolStripMenuItem mnuitem_Top20StockVol;
        private ToolStripMenuItem mnuitem_Top20StockVal;
        private ToolStripMenuItem mnuitem_Top20StockAct;
        private ToolStripSeparator mnuitemSep_Intraday02;
        private ToolStripMenuItem mnuitem_Top20StockGainer;
        private ToolStripMenuItem mnuitem_Top20StockLoser;
        private ToolStripMenuItem mnuitem_Top20Broker;
        private ToolStripMenuItem mnuitem_Top20BrokerVol;
        private ToolStripMenuItem mnuitem_Top20BrokerVal;
        private ToolStripMenuItem mnuitem_Top20BrokerAct;
        private ToolStripMenuItem mnuRunning;
        private ToolStripMenuItem mnuitem_LiveTrade;
        private ToolStripMenuItem mnuChart;
        private ToolStripMenuItem mnuitem_DailyChart;
        private ToolStripMenuItem mnuInformation;
        private ToolStripMenuItem mnuItem_Announcement;
        private ToolStripMenuItem mnuItem_Research;
        private ToolStripMenuItem mnuitem_News;
        private ToolStripMenuItem mnuitem_CompanyProfiles;
        private ToolStripMenuItem mnuWindow;
        private ToolStripMenuItem mnuHelp;
        private ContextMenuStrip ctxmn_Help;
        private ToolStripMenuItem mnuItem_Help;
        private ToolStripSeparator mnuitemSep_Help01;
        private ToolStripMenuItem mnuItem_About;
        private ToolStripMenuItem mnuInvisible;
        private ToolStripMenuItem mnuItem_AmendBuy;
        private ToolStripMenuItem mnuItem_AmendSell;
        private ToolStripMenuItem mnuItem_Hint;
        private Label lblTime;
        /// <summary>
        /// Clock timer whose interval Load sets to 1000 ms; Load also calls its tick handler once
        /// directly so the display is filled before the first tick.
        /// </summary>
        private System.Windows.Forms.Timer tmrTick;
        private Panel panelSplitToolbar;
        private SplitContainer stsBarSplitpanel;
        private SplitContainer splitToolbar;
        private ToolStripStatusLabel tsStatusServerTime;
        private ToolStripStatusLabel tsRTStatus;
        private ToolStripStatusLabel tsCompositeLast;
        private ToolStripStatusLabel tsCompositeChange;
        private ToolStripStatusLabel tsCompositePercent;
        private ToolStripStatusLabel tsCompositeOpen;
        private ToolStripStatusLabel tsCompositeHigh;
        private ToolStripStatusLabel tsCompositeLow;
        private ToolStripStatusLabel tsCompositeClose;
        private ToolStripStatusLabel tsBrokerFreq;
        private ToolStripStatusLabel tsBrokerVol;
        private ToolStripStatusLabel tsBrokerAmount;
        private ToolStripStatusLabel tsUSD;
        private StatusStrip statStrip;
        private CompositeTicker compositeTicker1;
        private ToolStripMenuItem mnuitem_IDXIndex;
        private ToolStripMenuItem mnuitem_IDXIndexDetail;
        private ToolStripMenuItem mnuitem_RegionalIndex;
        private ToolStripSeparator tsSeparatorWindow;
        private ToolStripMenuItem mnuItem_LoadWSPScreen2;
        private ToolStripButton tsButton_QOrder;
        private ToolStripButton tsButton_AmendHit;
        private ToolStripMenuItem mnuitem_Theme;
        private ToolStripMenuItem mnuitem_BlackTheme;
        private ToolStripMenuItem mnuitem_GrayTheme;
        private ColorDialog colorDialog1;
        private ToolStripMenuItem mnuitem_AmendHit;
        private ToolStripMenuItem mnuItem_LoguotApp;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuItem_LoadMyWorkspace;
        private PictureBox tsButton_Connection;
        private ToolStripMenuItem mnuitem_AmmendB;
        private ToolStripMenuItem mnuLogout;
        private ToolStripMenuItem mnuItem_LoadWSPScreen3;
        private ToolStripMenuItem mnuitem_Top20StockGainerP;
        private ToolStripMenuItem mnuitem_Top20StockLoserP;
        private ToolStripMenuItem mnuitem_Top20StockNR;
        private ToolStripMenuItem mnuitem_Top20StockNRVol;
        private ToolStripMenuItem mnuitem_Top20StockNRVal;
        private ToolStripMenuItem mnuitem_Top20StockNRAct;
        private ToolStripSeparator mnuitemSep_Intraday02_1;
        private ToolStripMenuItem mnuitem_Top20StockNRGainer;
        private ToolStripMenuItem mnuitem_Top20StockNRGainerP;
        private ToolStripMenuItem mnuitem_Top20StockNRLoser;
        private ToolStripMenuItem mnuitem_Top20StockNRLoserP;
        private System.Windows.Forms.Timer tmrIdle;
        private ToolStripMenuItem mnuItem_IPOSchedule;
        private ToolStripMenuItem mnuItem_PrintOrderList;
        private ToolStripMenuItem mnuItem_CorporateAction;
        private ToolStripMenuItem mnuItem_CorporateActionBonds;
        private ToolStripMenuItem mnuItem_CorporateActionRight;
        private ToolStripMenuItem mnuItem_CorporateActionReverse;
        private ToolStripMenuItem mnuItem_CorporateActionStockSplit;
        private ToolStripMenuItem mnuItem_CorporateActionWarrant;
        private ToolStripMenuItem mnuItem_CorporateActionDividen;
        private ToolStripTextBox mnuTextIdle;
        private ToolStripMenuItem mnuItem_AutoChartist;
        private ToolStripButton tsButton_AutoChartist;
        private ToolStripButton tsButton_StockSignal;
        private ToolStripMenuItem mnuItem_StockChartX;
        private ToolStripMenuItem mnuItem_CheckForUpdate;
        private ToolStripMenuItem mnuSmartOrder;
        private ToolStripMenuItem mnuItem_ArmList;
        private ToolStripMenuItem mnuSmartOrderDisclaimer;
        private ToolStripMenuItem mnuItem_PortfolioARMS;
        private ToolStripMenuItem intradayToolStripMenuItem;
        private ToolStripMenuItem mnuItem_SmartBuy;
        private ToolStripMenuItem mnuItem_SmartSell;
        private ToolStripMenuItem mnuitem_BuyReg;
        private ToolStripMenuItem mnuitem_SelReg;
        private ToolStripMenuItem mnuItem_OrderTracking;
        private ToolStripMenuItem mnuitem_tradeListNew;
        private ToolStripMenuItem mnuitem_tradeDonebyStock;
        private ToolStripMenuItem mnuitem_NetBuySellStockBroker;
        private ToolStripMenuItem mnuitem_OrderDetail;
        private Panel panel1;
        private Label txtLQ45_Menu;
        private Label txtIDX_Menu;
        private Label txtUsdIdr_Menu;
        private ToolStripMenuItem mnuItem_NetBuySellBroker;
        private ToolStripMenuItem mnuItem_AdvOrderBook;
        private ToolStripMenuItem mnuItem_BrokerTrxDetail;
        private ToolStripMenuItem mnuItem_BrokerTrxStock;
        private ToolStripMenuItem mnuItem_Setting;
        private ToolStripMenuItem mnuitem_CashWithdraw;
        private ToolStripMenuItem mnuitem_ForgotPIN;
        private ToolStripMenuItem marketSummaryTestToolStripMenuItem;
        private ToolStripMenuItem iDXSpecialNotationToolStripMenuItem;
        private ToolStripMenuItem iDXWatchlistToolStripMenuItem;
        private TableLayoutPanel tblToolbar;
        private Panel panel2;
        #endregion

        #region ================ Privates ==================
        
        /// <summary>
        /// Base text for the window title. Load appends the upper-cased user ID and a progress
        /// note, and the portfolio handler later rewrites it without the note, adding " Syariah"
        /// for sharia clients.
        /// </summary>
        private string defaultTitle = "Contoso iTrade ID";
        /// <summary>
        /// Repository file shared by both workspace managers. The file name is appended directly to
        /// Program.TempsPath, so that path needs its own trailing separator.
        /// </summary>
        private TALRANIA.LayoutTools.FileRepositoryManager FileRep = new FileRepositoryManager(Program.TempsPath + "TALRANIA.Net.xml");
        /// <summary>
        /// ListStockID, ListStockName and ListBoardID stay null until Load fills them; ListStockID
        /// and ListStockName are parallel, so the same index refers to the same stock row.
        /// </summary>
        public string[] ListStockID;
        public string[] ListStockName;
        public string[] ListBoardID;
        /// <summary>
        /// Receives every stock ID in dataset order during Load.
        /// </summary>
        public List<string> ListCodeFav = new List<string>();
        /// <summary>
        /// Stock IDs and names without "-R" or "-r", kept index-aligned with each other. For sharia
        /// clients the portfolio handler clears both lists and refills them with the narrower
        /// sector selection.
        /// </summary>
        public List<string> ListStockIDNonRight = new List<string>();
        public List<string> ListStockNameNonRight = new List<string>();
        /// <summary>
        /// Starts as "1"; Load replaces it with the text of SettingJATS.txt and falls back to "1"
        /// when that text is empty.
        /// </summary>
        public string MessageJATS = "1";
        /// <summary>
        /// Filled only for sharia clients, in the portfolio handler; that handler detaches itself
        /// after one run, which keeps it from adding the same IDs twice.
        /// </summary>
        public List<string> ListSharia = new List<string>();
        private PortfolioLoader portfolio;
        public bool isSharia;
        /// <summary>
        /// Holds local time until Load replaces it with getServerDatetime().
        /// </summary>
        private DateTime _CurrentServerDatetime = DateTime.Now;
        private bool forceClose = false;
        private bool closing = false ;
        private DateTime nNow = DateTime.Now;
        private int _RTHeartbeatMonitor = 0;
        private bool logonStatus = true;
        private bool socketStatus = false;
        private int lastPortfolioProgress = 0;
        private int heartBeatCounter = 0;
        private int ReconnectTick = 0;
        private DateTime LastRelogin = DateTime.Now;
        /// <summary>
        /// The form starts with no workspace chosen.
        /// </summary>
        private WorkspaceState currentWorkspace = WorkspaceState.None;
        private System.Collections.Hashtable htIcons;
        public bool ShowBotMessage = false;
        // ReSharper disable once InconsistentNaming
        public bool StateShowDisclaimer = false;
        #endregion

        /// <summary>
        /// The constructor only builds the controls; all data loading, event wiring and window
        /// placement wait for the Load event.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
        }
              
        // ReSharper disable once UnusedMember.Local
        private Size evaluateRatio()
        {       
            // Returns the client size as whole percentages of a 1024x768 reference; the int sizes
            // are divided by doubles, so no integer division happens before scaling.
            double fRatio = 1;
            const double defaultHeight = 768f;
            const double defaultWidth = 1024f;
                        
            var h = ClientSize.Height;
            var w = ClientSize.Width;
                        
            fRatio = (h / defaultHeight) * 100;
        
            // Casting to int truncates: a 1366x768 client area gives 1366/1024*100 = 133.39,
            // stored as 133, and a height ratio of exactly 100.
            return new Size((int)((w / defaultWidth)*100)  , (int)fRatio);
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Keeps only board rows whose BoardType is RG or TN and copies their BoardID values in
            // the order Select returns them.
            var board = (S21DSet.BoardRow[])Program.DSetTALRANIA.Board.Select("BoardType in('RG','TN')");
            ListBoardID = new string[board.Length];

            for (var i = 0; i < board.Length; i++)
            {
                ListBoardID[i] = board[i].BoardID;
            }

            // Both arrays are sized to the stock table's row count, so each stock fills the same
            // index in both.
            ListStockID = new string[Program.DSetTALRANIA.Stock.Count];
            ListStockName = new string[Program.DSetTALRANIA.Stock.Count];

            for (var i = 0; i < Program.DSetTALRANIA.Stock.Count; i++)
            {
                ListStockID[i] = Program.DSetTALRANIA.Stock[i].StockID;
                ListStockName[i] = Program.DSetTALRANIA.Stock[i].StockName;
                ListCodeFav.Add(Program.DSetTALRANIA.Stock[i].StockID);

                // Any ID containing "-R" or "-r" anywhere is left out of the non-right lists:
                // "ABCD-R" is skipped while "ABCD" is kept. ListStockID and ListCodeFav still
                // receive every stock.
                if (!Program.DSetTALRANIA.Stock[i].StockID.Contains("-R") && !Program.DSetTALRANIA.Stock[i].StockID.Contains("-r"))
                {
                    ListStockIDNonRight.Add(Program.DSetTALRANIA.Stock[i].StockID);
                    ListStockNameNonRight.Add(Program.DSetTALRANIA.Stock[i].StockName);
                }
            }

            // Cleared here and set to true only by portfolio_OnPortfolioLoaded, so other code can
            // tell whether loading is still in progress.
            Program._CPorfolioLoaded = false;

            // The progress note in the title stays until the portfolio handler rewrites the title.
            Text = defaultTitle + " - " + Program.DSetTALRANIA.LoginData.UserId.ToUpper() + " [Progress Portfolio Data...]";
            // Two managers are built for the same workspace name and repository file, one kept on
            // the instance and one in the static field, and Checkout is called on each right after
            // it is created.
            mFormCollection = new FormsCollectionManager("workspace0", FileRep, this);
            mFormCollection.Checkout();

            sFormCollection = new FormsCollectionManager("workspace0", FileRep, this);
            sFormCollection.Checkout();

            // The completion handler is attached before StartGettingPortfolio, so a completion
            // raised during the start call still reaches it.
            portfolio = new PortfolioLoader(Program.DSetTALRANIA.LoginData.UserId, Program.RTradeComm, Program.DSetTALRANIA);
            portfolio.OnPortfolioLoaded += portfolio_OnPortfolioLoaded;
            portfolio.StartGettingPortfolio();

            // These subscriptions are on Program and its shared dataset, so the handlers keep this
            // form referenced for as long as they stay attached.
            Program.MarketCommConnected += ClientSocket_OnConnected;
            Program.MarketCommDisconnected += ClientSocket_OnDisconnected;
            Program.TradeCommConnected += Program_TradeCommConnected;
            Program.TradeCommDisconnected += Program_TradeCommDisconnected;
            Program.DSetTALRANIA.OnAllOrderLastData += DSetTALRANIA_OnAllOrderLastData;
            Program.DSetTALRANIA.OnCheckConnectStatusData += on_checkconnectdata;
            Program.DSetTALRANIA.OnMessage += DSetTALRANIA_OnMessage;
            Program.DSetTALRANIA.OnQuoteCompositeData += DSetTALRANIA_OnQuoteCompositeData;
            Program.DSetTALRANIA.OnQuoteIDRData += DSetTALRANIA_OnQuoteIDRData;
            Program.DSetTALRANIA.OnQuoteLQ45Data += DSetTALRANIA_OnQuoteLQ45Data;
            Program.DSetTALRANIA.OnLoginDenied += DSetTALRANIA_OnLoginDenied;
            Program.OnLogonPINSuccess += Program_OnLogonPINSuccess;
            Program.DSetTALRANIA.OnRTInitBrokerInterface += DSetTALRANIA_OnRTInitBrokerInterface;
            Program.DSetTALRANIA.OnRTInitUserData += DSetTALRANIA_OnRTInitUserData;
            Program.DSetTALRANIA.OnLoginData += DSetTALRANIA_OnLoginData;
            Program.DSetTALRANIA.OnRTOrderChangedData += DSetTALRANIA_OnRTOrderChangedData;

            // Clears earlier quote interest first, then registers the three index codes the status
            // ticker and labels show, and sends a subscription for the same three codes.
            Program.IqpInfoComm.ClearInterestingOnQuote();
            Program.IqpInfoComm.InterestingOnQuote("COMPOSITE");
            Program.IqpInfoComm.InterestingOnQuote("USD-IDR");
            Program.IqpInfoComm.InterestingOnQuote("LQ45");
            send_Index_Subscribtion(new[] { "LQ45", "COMPOSITE", "USD-IDR" });
            // Hooks data from the trade connection to the handler for that data.
            Program.AllCommTrd.OnReceiveDataArm += AllComm_OnReceiveDataArm;

            // A saved size of 0x0 means nothing was stored yet, so the window opens maximized;
            // otherwise the saved size and location are restored in normal state.
            if (Settings.Default.WinSize.Height == 0 && Settings.Default.WinSize.Width == 0)
                WindowState = FormWindowState.Maximized;
            else
            {
                WindowState = FormWindowState.Normal;
                Size = Settings.Default.WinSize;
                Location = Settings.Default.WinLocation;
            }

            // Calls the toolbar handler directly, passing on Load's sender and arguments.
            toolStripButtonW6_Click(sender, e);                
            _initMouseHoverIcons();

            tsBrokerAmount.Visible = false;
            tsBrokerFreq.Visible = false;
            tsBrokerVol.Visible = false;

            lblToolTipsIcon.Text = "";
            // Runs one tick by hand so the clock text is filled before the timer first fires.
            tmrTick_Tick(sender, e);
            
            // When the RapidOrder clipboard entry is "1", it runs the same path as clicking the
            // hint menu item.
            if (Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.RapidOrder) == "1")
            {
                MenuItemClick(mnuItem_Hint, e);
            }

            // Fills the ticker from any cached composite quote, or with zero placeholders, before
            // live updates arrive.
            preInitCompositeData();

            // The server time is captured after the connection events are wired; the 1000 ms
            // interval makes the tick handler run once per second.
            _CurrentServerDatetime = getServerDatetime();
            tmrTick.Interval = 1000;
            
            // Command, PIN accepted and PIN denied handlers are attached last, after the ticker
            // and clock are set up.
            Program.DSetTALRANIA.OnProcessCommandRT += DSetTALRANIA_OnProcessCommandRT;
            Program.DSetTALRANIA.OnLogPinAccepted += DSetTALRANIA_OnLogPinAccepted;
            Program.DSetTALRANIA.OnLogPinDenied += DSetTALRANIA_OnLogPinDenied;

            // Reads SettingJATS.txt from the executable's folder.
            MessageJATS = WritetoText.ReadText(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\SettingJATS.txt");
            if (MessageJATS == "")
                MessageJATS = "1";

            // Permissions are applied at the end of Load and again whenever RT init user data
            // arrives.
            GetPermission();            
        }

        /// <summary>
        /// Forwards each order-change note to invokeMessage.
        /// </summary>
        private void DSetTALRANIA_OnRTOrderChangedData(object sender, S21DSet.RTOrderChangedEventArgs e)
        {
            invokeMessage(e.Note);
        }

        private void DSetTALRANIA_OnRTInitUserData(object sender, EventArgs e)
        {
            GetPermission();            
        }

        /// <summary>
        /// Updates Program.MaxLotPerOrder only when broker interface data is present. The parsed
        /// value is cast to int, which truncates, so a parsed 12.7 becomes 12.
        /// </summary>
        private void DSetTALRANIA_OnRTInitBrokerInterface(object sender, EventArgs e)
        {
            if (Program.DSetTALRANIA.InitBrokerInterfaceData != null)
            {
                Program.MaxLotPerOrder = (int)doubletryparse(Program.DSetTALRANIA.InitBrokerInterfaceData.DefaultMaxOrderLot);
            }
        }

        /// <summary>
        /// Writes nine labelled entries to the ticker. Change, open, high and low are shown with
        /// their difference from CloseIndex; with an open of 7010 and a close of 7000, Open shows
        /// 7010.00 with 10.00 beside it.
        /// </summary>
        private void preInitCompositeData()
        {
            // Looks up the cached quote for the COMPOSITE code, the same code registered in Load.
            var quote = Program.DSetTALRANIA.Quote.FindByCode("COMPOSITE");
            if (quote != null)
            {
                compositeTicker1.setTickerValue("IDX : ", quote.LastIndex.ToString("N2"), quote.IndexChange.ToString("N2"));
                // The percent shown is IndexChange as a percentage of CloseIndex, or zero when CloseIndex is zero.
                compositeTicker1.setTickerValue("Chg : ", quote.IndexChange.ToString("N2") + "(" + (quote.CloseIndex != 0 ? quote.IndexChange / quote.CloseIndex * 100 : 0).ToString("N2") + " %)", "");
                // Each difference is taken against the previous close, so a low below the close
                // gives a negative value.
                compositeTicker1.setTickerValue("Open : ", quote.OpenIndex.ToString("N2"), (quote.OpenIndex - quote.CloseIndex).ToString("N2"));
                compositeTicker1.setTickerValue("Hi : ", quote.HighIndex.ToString("N2"), (quote.HighIndex - quote.CloseIndex).ToString("N2"));
                compositeTicker1.setTickerValue("Lo : ", quote.LowIndex.ToString("N2"), (quote.LowIndex - quote.CloseIndex).ToString("N2"));
                compositeTicker1.setTickerValue("Close : ", quote.CloseIndex.ToString("N2"), "");
                compositeTicker1.setTickerValue("TFreq : ", quote.TotalFrequency.ToString("N2"), "");
                // Volume is divided by 10^9 and shown with a "B" suffix; value is divided by 10^12
                // and shown with a "T" suffix.
                compositeTicker1.setTickerValue("TVol : ", (quote.TradableVolume / 1000000000).ToString("N2") + " B", "");
                compositeTicker1.setTickerValue("TVal : ", (quote.TradableValue / 1000000000000).ToString("N2") + " T", "");
            }
            else
            {
                // Without a cached quote, all nine labels still get zero placeholders, so the
                // ticker's layout does not depend on data having arrived.
                compositeTicker1.setTickerValue("IDX : ", "0.00", "");
                compositeTicker1.setTickerValue("Chg : ", "0.00 (0.00 %)", "");
                compositeTicker1.setTickerValue("Open : ", "0.00", "");
                compositeTicker1.setTickerValue("Hi : ", "0.00", "");
                compositeTicker1.setTickerValue("Lo : ", "0.00", "");
                compositeTicker1.setTickerValue("Close : ", "0.00", "");
                compositeTicker1.setTickerValue("TFreq : ", "0", "");
                compositeTicker1.setTickerValue("TVol : ", "0.00 B", "");
                compositeTicker1.setTickerValue("TVal : ", "0.00 T", "");
            }

        }
        /// <summary>
        /// Keeps the login and logout menu items mutually exclusive: exactly one is enabled,
        /// depending on LogonStatus.
        /// </summary>
        private void Program_OnLogonPINSuccess(object sender, LogonPINEventArg e)
        {
            if (e.LogonStatus)
            {
                mnuitem_Login.Enabled = false;
                mnuitem_Logout.Enabled = true;
            }
            else
            {
                mnuitem_Login.Enabled = true;
                mnuitem_Logout.Enabled = false;
            }
        }
        /// <summary>
        /// On a denied login, it drops all quote interest and sets the program state to stop. A
        /// message box appears only when the reason is not blank after trimming.
        /// </summary>
        private void DSetTALRANIA_OnLoginDenied(object sender, RTLogOnDeniedEventArgs e)
        {
            Program.IqpInfoComm.ClearInterestingOnQuote();
            Program.ProgramState = Program.eProgramState.eStStop;
            if (e.Data.Reason.Trim() != "")
            {
                MessageBox.Show(e.Data.Reason);
            }
        }

        /// <summary>
        /// Runs when the loader reports completion. It finalizes the title, marks the portfolio as
        /// loaded, then requests broker interface, price data and all orders for the user and
        /// status before asking for the bot list.
        /// </summary>
        private void portfolio_OnPortfolioLoaded(object sender, EventArgs e)
        {
            Text = defaultTitle + " - " + Program.DSetTALRANIA.LoginData.UserId.ToUpper();
            Program._CPorfolioLoaded = true;
            Program.RTradeComm.RequestInitBrokerInterface();
            Program.RTradeComm.RequestPriceFraksiData();
            Program.RTradeComm.RequestAllOrder(Program.DSetTALRANIA.LoginData.UserId, Program.StatusUser);
            requestBotList();

            // The client row is found by the login user ID; a missing row or a category without
            // "SYARIAH" leaves the lists built in Load unchanged.
            var client = Program.DSetTALRANIA.Client.FindByClientID(Program.DSetTALRANIA.LoginData.UserId);
            if (client != null && client.ClientCategory.Contains("SYARIAH"))
            {
                isSharia = true;
                // Both non-right lists are cleared so they hold only sharia stocks afterwards,
                // even if the sector query returns none.
                ListStockIDNonRight.Clear();
                ListStockNameNonRight.Clear();
                // Selects stocks whose SectorID contains ISSI anywhere; rows with "-R" or "-r" in
                // the ID are again skipped, and each kept ID goes to ListSharia and the non-right
                // lists together.
                var rowStock = (S21DSet.StockRow[])Program.DSetTALRANIA.Stock.Select("SectorID Like '%ISSI%'");
                if (rowStock != null && rowStock.Length != 0)
                {
                    for (var i = 0; i < rowStock.Length; i++)
                    {
                        if (!rowStock[i].StockID.Contains("-R") &&
                            !rowStock[i].StockID.Contains("-r"))
                        {
                            ListSharia.Add(rowStock[i].StockID);
                            ListStockIDNonRight.Add(rowStock[i].StockID);
                            ListStockNameNonRight.Add(rowStock[i].StockName);                            
                        }
                    }
                }
                Text = defaultTitle + " Syariah - " + Program.DSetTALRANIA.LoginData.UserId.ToUpper();
            }
            // Detaching here means later completions from the same loader no longer reach this
            // handler, so the requests and list rebuild run once.
            portfolio.OnPortfolioLoaded -= portfolio_OnPortfolioLoaded;
        }
    }
}
