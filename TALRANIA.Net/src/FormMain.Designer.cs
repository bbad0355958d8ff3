using System.Drawing;
using System.Windows.Forms;
using TALRANIA.Net.Properties;

namespace TALRANIA.Net
{
    partial class FormMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// A menu item; the Tag is the number of the form MenuItemClick opens for it.
        /// </summary>
        private ToolStripMenuItem menuItem(string name, string text, string tag, System.EventHandler click, params ToolStripItem[] items)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text, null, click, name);
            item.Tag = tag;
            item.DropDownItems.AddRange(items);
            return item;
        }

        private ToolStripMenuItem topMenu(string name, string text, params ToolStripItem[] items)
        {
            ToolStripMenuItem item = menuItem(name, text, null, null, items);
            item.MouseEnter += new System.EventHandler(this.menu_MouseEnter);
            item.MouseLeave += new System.EventHandler(this.menu_MouseLeave);
            return item;
        }

        private ToolStripButton toolButton(string name, string text, string toolTip, string tag, Image image, System.EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text, image, click, name);
            button.Tag = tag;
            button.ToolTipText = toolTip;
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            button.MouseEnter += new System.EventHandler(this.toolStripButton_MouseEnter);
            button.MouseLeave += new System.EventHandler(this.toolStripButton_MouseLeave);
            button.MouseDown += new MouseEventHandler(this.toolStripButton_MouseDown);
            return button;
        }

        private ToolStripSeparator separator(string name)
        {
            ToolStripSeparator item = new ToolStripSeparator();
            item.Name = name;
            return item;
        }

        private ToolStripStatusLabel statusLabel(string name, bool visible)
        {
            ToolStripStatusLabel label = new ToolStripStatusLabel();
            label.Name = name;
            label.Visible = visible;
            return label;
        }

        private Label indexLabel(string name, DockStyle dock)
        {
            Label label = new Label();
            label.Dock = dock;
            label.ForeColor = Color.Yellow;
            label.Name = name;
            label.Size = new Size(250, 19);
            label.TextAlign = ContentAlignment.MiddleLeft;
            return label;
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.EventHandler show = new System.EventHandler(this.MenuItemClick);
            this.MainMenu = new MenuStrip();
            this.ctxmn_View = new ContextMenuStrip(this.components);
            this.ctxmn_Help = new ContextMenuStrip(this.components);
            this.Toolbar = new ToolStrip();
            this.statStrip = new StatusStrip();
            this.tblToolbar = new TableLayoutPanel();
            this.splitToolbar = new SplitContainer();
            this.stsBarSplitpanel = new SplitContainer();
            this.panelSplitToolbar = new Panel();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.tsButton_Connection = new PictureBox();
            this.lblTime = new Label();
            this.compositeTicker1 = new TALRANIA.Net.CustomizedControl.CompositeTicker();
            this.colorDialog1 = new ColorDialog();
            this.tmrTick = new Timer(this.components);
            this.tmrIdle = new Timer(this.components);
            this.MainMenu.SuspendLayout();
            this.Toolbar.SuspendLayout();
            this.statStrip.SuspendLayout();
            this.tblToolbar.SuspendLayout();
            this.splitToolbar.Panel1.SuspendLayout();
            this.splitToolbar.Panel2.SuspendLayout();
            this.splitToolbar.SuspendLayout();
            this.stsBarSplitpanel.Panel1.SuspendLayout();
            this.stsBarSplitpanel.Panel2.SuspendLayout();
            this.stsBarSplitpanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tsButton_Connection)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuSession
            // 
            this.mnuitem_Login = menuItem("mnuitem_Login", "Login PIN", null, new System.EventHandler(this.mnuitemLogin_Click));
            this.mnuitem_Logout = menuItem("mnuitem_Logout", "Logout PIN", null, new System.EventHandler(this.mnuitemLogout_Click));
            this.mnuitem_Logout.Enabled = false;
            this.mnuitem_ForgotPIN = menuItem("mnuitem_ForgotPIN", "Forgot PIN", "3", show);
            this.mnusepsession01 = separator("mnusepsession01");
            this.mnuItem_Setting = menuItem("mnuItem_Setting", "Setting", "834", show);
            this.mnuItem_LoguotApp = menuItem("mnuItem_LoguotApp", "Logout Application", null, new System.EventHandler(this.mnuItem_LoguotApp_Click));
            this.mnuitem_Exit = menuItem("mnuitem_Exit", "Exit", null, new System.EventHandler(this.mnuitemExit_Click));
            this.mnuSession = topMenu("mnuSession", "&Session", this.mnuitem_Login, this.mnuitem_Logout, this.mnuitem_ForgotPIN, this.mnusepsession01, this.mnuItem_Setting, this.mnuItem_LoguotApp, this.mnuitem_Exit);
            // 
            // mnuWorkspace
            // 
            this.mnuItem_LoadDefaultWsp = menuItem("mnuItem_LoadDefaultWsp", "Default Workspace", null, new System.EventHandler(this.toolStripButtonW6_Click));
            this.mnuItem_LoadMyWorkspace = menuItem("mnuItem_LoadMyWorkspace", "My Workspace", null, new System.EventHandler(this.toolStripButtonW1_Click));
            this.mnuItem_LoadWSPScreen2 = menuItem("mnuItem_LoadWSPScreen2", "Workspace Screen 2", null, new System.EventHandler(this.toolStripButtonW2_Click));
            this.mnuItem_LoadWSPScreen3 = menuItem("mnuItem_LoadWSPScreen3", "Workspace Screen 3", null, new System.EventHandler(this.toolStripButtonW3_Click));
            this.mnuItem_LoadWspFromFile = menuItem("mnuItem_LoadWspFromFile", "From File...", null, new System.EventHandler(this.mnuItem_LoadWspFromFile_Click));
            this.mnuItem_LoadWorkSpace = menuItem("mnuItem_LoadWorkSpace", "Load Workspace", null, null, this.mnuItem_LoadDefaultWsp, this.mnuItem_LoadMyWorkspace, this.mnuItem_LoadWSPScreen2, this.mnuItem_LoadWSPScreen3, this.mnuItem_LoadWspFromFile);
            this.mnuItem_SaveWorkspace = menuItem("mnuItem_SaveWorkspace", "Save My Workspace", null, new System.EventHandler(this.toolStripButtonW1_SaveClick));
            this.mnuItem_SaveDefaultWsp = menuItem("mnuItem_SaveDefaultWsp", "Save Default Workspace", null, new System.EventHandler(this.mnuitemWorkspace_Click));
            this.mnuItem_SaveWsptoFile = menuItem("mnuItem_SaveWsptoFile", "Save Workspace to File...", null, new System.EventHandler(this.mnuItem_SaveWsptoFile_Click));
            this.ctxmn_View.Items.AddRange(new ToolStripItem[] { this.mnuItem_LoadWorkSpace, this.mnuItem_SaveWorkspace, this.mnuItem_SaveDefaultWsp, this.mnuItem_SaveWsptoFile });
            this.ctxmn_View.Name = "ctxmn_View";
            this.mnuWorkspace = topMenu("mnuWorkspace", "&Workspace");
            this.mnuWorkspace.DropDown = this.ctxmn_View;
            // 
            // mnuPortofolio
            // 
            this.mnuitem_AccountInfo = menuItem("mnuitem_AccountInfo", "Account Info", "814", show);
            this.mnuitem_ClientPortofolio = menuItem("mnuitem_ClientPortofolio", "Portfolio", "101", new System.EventHandler(this.tsButton_Portfolio_Click));
            this.mnuitem_CashWithdraw = menuItem("mnuitem_CashWithdraw", "Withdraw Cash", "69", new System.EventHandler(this.mnuitem_CashWithdraw_Click));
            this.mnuitemSepAccount01 = separator("mnuitemSepAccount01");
            this.mnuitem_ChangePassword = menuItem("mnuitem_ChangePassword", "Change Password", "1", show);
            this.mnuitem_ChangePin = menuItem("mnuitem_ChangePin", "Change PIN", null, new System.EventHandler(this.mnuitemChangePin_Click));
            this.mnuPortofolio = topMenu("mnuPortofolio", "&Account", this.mnuitem_AccountInfo, this.mnuitem_ClientPortofolio, this.mnuitem_CashWithdraw, this.mnuitemSepAccount01, this.mnuitem_ChangePassword, this.mnuitem_ChangePin);
            // 
            // mnuOrder
            // 
            this.mnuitem_BuyReg = menuItem("mnuitem_BuyReg", "Buy", "9", new System.EventHandler(this.mnuitemBuyReg_Click));
            this.mnuitem_SelReg = menuItem("mnuitem_SelReg", "Sell", "10", new System.EventHandler(this.mnuitemSelReg_Click));
            this.mnuItem_Order = menuItem("mnuItem_Order", "Quick Order", "8", new System.EventHandler(this.mnuitemQuickOrder_Click));
            this.mnuitemSep_Order01 = separator("mnuitemSep_Order01");
            this.mnuitem_AmmendB = menuItem("mnuitem_AmmendB", "Amend", "11", new System.EventHandler(this.mnuitemAmmendB_Click));
            this.mnuitem_AmendHit = menuItem("mnuitem_AmendHit", "Amend Hit", "7", new System.EventHandler(this.mnuitem_AmendHit_Click));
            this.mnuitem_Withdraw = menuItem("mnuitem_Withdraw", "Withdraw", "21", new System.EventHandler(this.mnuitemWithdraw_Click));
            this.mnuitem_Resend = menuItem("mnuitem_Resend", "Send Order", "20", new System.EventHandler(this.mnuResend_Click));
            this.mnuitemSep_Order02 = separator("mnuitemSep_Order02");
            this.mnuitem_Allorder = menuItem("mnuitem_Allorder", "Order List", "200", new System.EventHandler(this.mnuitemAllorder_Click));
            this.mnuItem_TradeList = menuItem("mnuItem_TradeList", "Trade List", "204", show);
            this.mnuitem_OrderDetail = menuItem("mnuitem_OrderDetail", "Order Detail", "832", show);
            this.mnuItem_OrderTracking = menuItem("mnuItem_OrderTracking", "Order Tracking", "355", show);
            this.mnuitemSep_Order03 = separator("mnuitemSep_Order03");
            this.mnuItem_PrintOrderList = menuItem("mnuItem_PrintOrderList", "Print Order List", null, new System.EventHandler(this.mnuItem_PrintOrderList_Click));
            this.mnuOrder = topMenu("mnuOrder", "&Order", this.mnuitem_BuyReg, this.mnuitem_SelReg, this.mnuItem_Order, this.mnuitemSep_Order01, this.mnuitem_AmmendB, this.mnuitem_AmendHit, this.mnuitem_Withdraw, this.mnuitem_Resend, this.mnuitemSep_Order02, this.mnuitem_Allorder, this.mnuItem_TradeList, this.mnuitem_OrderDetail, this.mnuItem_OrderTracking, this.mnuitemSep_Order03, this.mnuItem_PrintOrderList);
            // 
            // mnuSmartOrder
            // 
            this.mnuItem_SmartBuy = menuItem("mnuItem_SmartBuy", "Smart Order Buy", "22", new System.EventHandler(this.mnuItem_SmartBuy_Click));
            this.mnuItem_SmartSell = menuItem("mnuItem_SmartSell", "Smart Order Sell", "23", new System.EventHandler(this.mnuItem_SmartSell_Click));
            this.mnuItem_PortfolioARMS = menuItem("mnuItem_PortfolioARMS", "Smart Order Portfolio Sell", "25", new System.EventHandler(this.mnuItem_PortfolioARMS_Click));
            this.mnuItem_ArmList = menuItem("mnuItem_ArmList", "Smart Order List", "299", show);
            this.mnuSmartOrderDisclaimer = menuItem("mnuSmartOrderDisclaimer", "Disclaimer", null, new System.EventHandler(this.mnuSmartOrderDisclaimer_Click));
            this.mnuSmartOrder = topMenu("mnuSmartOrder", "S&mart Order", this.mnuItem_SmartBuy, this.mnuItem_SmartSell, this.mnuItem_PortfolioARMS, this.mnuItem_ArmList, this.mnuSmartOrderDisclaimer);
            // 
            // mnuQuotes
            // 
            this.mnuitem_SelectedQuote = menuItem("mnuitem_SelectedQuote", "Favorite Stocks", "0", show);
            this.mnuitem_BestQuote = menuItem("mnuitem_BestQuote", "Order Book", "600", show);
            this.mnuItem_AdvOrderBook = menuItem("mnuItem_AdvOrderBook", "Advanced Order Book", "601", show);
            this.mnuItem_StockFilter = menuItem("mnuItem_StockFilter", "Stock Filter", "306", show);
            this.mnuitem_AllStock = menuItem("mnuitem_AllStock", "All Stocks", "808", show);
            this.mnuitem_AllBrokers = menuItem("mnuitem_AllBrokers", "All Brokers", "805", show);
            this.mnuitemSep_Quote01 = separator("mnuitemSep_Quote01");
            this.mnuitem_IDXIndex = menuItem("mnuitem_IDXIndex", "IDX Index", "801", show);
            this.mnuitem_IDXIndexDetail = menuItem("mnuitem_IDXIndexDetail", "IDX Index Detail", "806", show);
            this.mnuitem_RegionalIndex = menuItem("mnuitem_RegionalIndex", "Regional Index", "804", show);
            this.mnuitem_Index = menuItem("mnuitem_Index", "Index", null, null, this.mnuitem_IDXIndex, this.mnuitem_IDXIndexDetail, this.mnuitem_RegionalIndex);
            this.mnuitem_Forex = menuItem("mnuitem_Forex", "Foreign Exchange", "802", show);
            this.iDXSpecialNotationToolStripMenuItem = menuItem("iDXSpecialNotationToolStripMenuItem", "IDX Special Notation", "308", show);
            this.iDXWatchlistToolStripMenuItem = menuItem("iDXWatchlistToolStripMenuItem", "IDX Watchlist", "309", show);
            this.marketSummaryTestToolStripMenuItem = menuItem("marketSummaryTestToolStripMenuItem", "Market Summary", "833", show);
            this.mnuQuotes = topMenu("mnuQuotes", "&Quotes", this.mnuitem_SelectedQuote, this.mnuitem_BestQuote, this.mnuItem_AdvOrderBook, this.mnuItem_StockFilter, this.mnuitem_AllStock, this.mnuitem_AllBrokers, this.mnuitemSep_Quote01, this.mnuitem_Index, this.mnuitem_Forex, this.iDXSpecialNotationToolStripMenuItem, this.iDXWatchlistToolStripMenuItem, this.marketSummaryTestToolStripMenuItem);
            // 
            // mnuIntraday
            // 
            this.mnuitem_Top20StockVol = menuItem("mnuitem_Top20StockVol", "Volume", "311", show);
            this.mnuitem_Top20StockVal = menuItem("mnuitem_Top20StockVal", "Value", "312", show);
            this.mnuitem_Top20StockAct = menuItem("mnuitem_Top20StockAct", "Frequency", "313", show);
            this.mnuitemSep_Intraday02 = separator("mnuitemSep_Intraday02");
            this.mnuitem_Top20StockGainer = menuItem("mnuitem_Top20StockGainer", "Gainer", "314", show);
            this.mnuitem_Top20StockLoser = menuItem("mnuitem_Top20StockLoser", "Loser", "315", show);
            this.mnuitem_Top20StockGainerP = menuItem("mnuitem_Top20StockGainerP", "Potential Gainer", "316", show);
            this.mnuitem_Top20StockLoserP = menuItem("mnuitem_Top20StockLoserP", "Potential Loser", "317", show);
            this.mnuitem_Top20Stock = menuItem("mnuitem_Top20Stock", "Stock - Regular", null, null, this.mnuitem_Top20StockVol, this.mnuitem_Top20StockVal, this.mnuitem_Top20StockAct, this.mnuitemSep_Intraday02, this.mnuitem_Top20StockGainer, this.mnuitem_Top20StockLoser, this.mnuitem_Top20StockGainerP, this.mnuitem_Top20StockLoserP);
            this.mnuitem_Top20StockNRVol = menuItem("mnuitem_Top20StockNRVol", "Volume", "318", show);
            this.mnuitem_Top20StockNRVal = menuItem("mnuitem_Top20StockNRVal", "Value", "319", show);
            this.mnuitem_Top20StockNRAct = menuItem("mnuitem_Top20StockNRAct", "Frequency", "320", show);
            this.mnuitemSep_Intraday02_1 = separator("mnuitemSep_Intraday02_1");
            this.mnuitem_Top20StockNRGainer = menuItem("mnuitem_Top20StockNRGainer", "Gainer", "321", show);
            this.mnuitem_Top20StockNRLoser = menuItem("mnuitem_Top20StockNRLoser", "Loser", "322", show);
            this.mnuitem_Top20StockNRGainerP = menuItem("mnuitem_Top20StockNRGainerP", "Potential Gainer", "323", show);
            this.mnuitem_Top20StockNRLoserP = menuItem("mnuitem_Top20StockNRLoserP", "Potential Loser", "324", show);
            this.mnuitem_Top20StockNR = menuItem("mnuitem_Top20StockNR", "Stock - Non-Regular", null, null, this.mnuitem_Top20StockNRVol, this.mnuitem_Top20StockNRVal, this.mnuitem_Top20StockNRAct, this.mnuitemSep_Intraday02_1, this.mnuitem_Top20StockNRGainer, this.mnuitem_Top20StockNRLoser, this.mnuitem_Top20StockNRGainerP, this.mnuitem_Top20StockNRLoserP);
            this.mnuitem_Top20BrokerVol = menuItem("mnuitem_Top20BrokerVol", "Volume", "325", show);
            this.mnuitem_Top20BrokerVal = menuItem("mnuitem_Top20BrokerVal", "Value", "326", show);
            this.mnuitem_Top20BrokerAct = menuItem("mnuitem_Top20BrokerAct", "Frequency", "327", show);
            this.mnuitem_Top20Broker = menuItem("mnuitem_Top20Broker", "Broker", null, null, this.mnuitem_Top20BrokerVol, this.mnuitem_Top20BrokerVal, this.mnuitem_Top20BrokerAct);
            this.mnuitem_Top20 = menuItem("mnuitem_Top20", "Top 20", null, null, this.mnuitem_Top20Stock, this.mnuitem_Top20StockNR, this.mnuitem_Top20Broker);
            this.mnuitem_tradeListNew = menuItem("mnuitem_tradeListNew", "Trade List", "350", show);
            this.mnuitem_tradeDonebyStock = menuItem("mnuitem_tradeDonebyStock", "Trade Done by Stock", "301", show);
            this.mnuItem_NetBuySellBroker = menuItem("mnuItem_NetBuySellBroker", "Net Buy Sell Broker", "300", show);
            this.mnuitem_NetBuySellStockBroker = menuItem("mnuitem_NetBuySellStockBroker", "Net Buy Sell Stock", "303", show);
            this.mnuItem_BrokerTrxDetail = menuItem("mnuItem_BrokerTrxDetail", "Broker Transaction Detail", "304", show);
            this.mnuItem_BrokerTrxStock = menuItem("mnuItem_BrokerTrxStock", "Broker Transaction by Stock", "305", show);
            this.mnuItem_VolumeByPrice = menuItem("mnuItem_VolumeByPrice", "Volume by Price", "351", show);
            this.mnuItem_NetBuySell = menuItem("mnuItem_NetBuySell", "Net Buy Sell", "352", show);
            this.mnuItem_NetBuySellStock = menuItem("mnuItem_NetBuySellStock", "Net Buy Sell Stock", "353", show);
            this.mnuItem_BrokerTransactionDetail = menuItem("mnuItem_BrokerTransactionDetail", "Broker Transaction Detail", "356", show);
            this.mnuItem_BrokerTransactionByStock = menuItem("mnuItem_BrokerTransactionByStock", "Broker Transaction by Stock", "357", show);
            this.intradayToolStripMenuItem = menuItem("intradayToolStripMenuItem", "Intraday", null, null, this.mnuitem_tradeListNew, this.mnuitem_tradeDonebyStock, this.mnuItem_NetBuySellBroker, this.mnuitem_NetBuySellStockBroker, this.mnuItem_BrokerTrxDetail, this.mnuItem_BrokerTrxStock, this.mnuItem_VolumeByPrice, this.mnuItem_NetBuySell, this.mnuItem_NetBuySellStock, this.mnuItem_BrokerTransactionDetail, this.mnuItem_BrokerTransactionByStock);
            this.mnuIntraday = topMenu("mnuIntraday", "&Intraday", this.mnuitem_Top20, this.intradayToolStripMenuItem);
            // 
            // mnuRunning, mnuChart
            // 
            this.mnuitem_LiveTrade = menuItem("mnuitem_LiveTrade", "Running Trade", "704", show);
            this.mnuItem_LiveOrder = menuItem("mnuItem_LiveOrder", "Live Order", "700", show);
            this.mnuRunning = topMenu("mnuRunning", "&Running", this.mnuitem_LiveTrade, this.mnuItem_LiveOrder);
            this.mnuitem_DailyChart = menuItem("mnuitem_DailyChart", "One Day Chart", "302", show);
            this.mnuItem_StockChartX = menuItem("mnuItem_StockChartX", "Technical Chart", "398", show);
            this.mnuItem_AutoChartist = menuItem("mnuItem_AutoChartist", "AutoChartist", "831", show);
            this.mnuChart = topMenu("mnuChart", "&Chart", this.mnuitem_DailyChart, this.mnuItem_StockChartX, this.mnuItem_AutoChartist);
            // 
            // mnuInformation
            // 
            this.mnuItem_Announcement = menuItem("mnuItem_Announcement", "Announcement", "811", show);
            this.mnuItem_Research = menuItem("mnuItem_Research", "Research", null, new System.EventHandler(this.mnuItem_Research_Click));
            this.mnuitem_News = menuItem("mnuitem_News", "News", "813", show);
            this.mnuitem_CompanyProfiles = menuItem("mnuitem_CompanyProfiles", "Company Profiles", "310", show);
            this.mnuItem_IPOSchedule = menuItem("mnuItem_IPOSchedule", "IPO Schedule", "817", show);
            this.mnuItem_CorporateActionBonds = menuItem("mnuItem_CorporateActionBonds", "Bonds", "818", show);
            this.mnuItem_CorporateActionDividen = menuItem("mnuItem_CorporateActionDividen", "Dividend", "819", show);
            this.mnuItem_CorporateActionRight = menuItem("mnuItem_CorporateActionRight", "Right", "820", show);
            this.mnuItem_CorporateActionReverse = menuItem("mnuItem_CorporateActionReverse", "Reverse Stock", "821", show);
            this.mnuItem_CorporateActionStockSplit = menuItem("mnuItem_CorporateActionStockSplit", "Stock Split", "822", show);
            this.mnuItem_CorporateActionWarrant = menuItem("mnuItem_CorporateActionWarrant", "Warrant", "823", show);
            this.mnuItem_CorporateAction = menuItem("mnuItem_CorporateAction", "Corporate Action", null, null, this.mnuItem_CorporateActionBonds, this.mnuItem_CorporateActionDividen, this.mnuItem_CorporateActionRight, this.mnuItem_CorporateActionReverse, this.mnuItem_CorporateActionStockSplit, this.mnuItem_CorporateActionWarrant);
            this.mnuInformation = topMenu("mnuInformation", "I&nformation", this.mnuItem_Announcement, this.mnuItem_Research, this.mnuitem_News, this.mnuitem_CompanyProfiles, this.mnuItem_IPOSchedule, this.mnuItem_CorporateAction);
            // 
            // mnuWindow
            // 
            this.mnuitem_Theme = menuItem("mnuitem_Theme", "Background Colour...", null, new System.EventHandler(this.BackColor_Setting_Click));
            this.mnuitem_BlackTheme = menuItem("mnuitem_BlackTheme", "Black Theme", null, new System.EventHandler(this.Black_BackColor_Setting_Click));
            this.mnuitem_GrayTheme = menuItem("mnuitem_GrayTheme", "Gray Theme", null, new System.EventHandler(this.Grey_BackColor_Setting_Click));
            this.tsSeparatorWindow = separator("tsSeparatorWindow");
            this.mnuWindow = topMenu("mnuWindow", "W&indow", this.mnuitem_Theme, this.mnuitem_BlackTheme, this.mnuitem_GrayTheme, this.tsSeparatorWindow);
            // 
            // mnuHelp
            // 
            this.mnuItem_Help = menuItem("mnuItem_Help", "Help", null, new System.EventHandler(this.mnuItem_Help_Click));
            this.mnuItem_CheckForUpdate = menuItem("mnuItem_CheckForUpdate", "Check for Update", null, new System.EventHandler(this.mnuItem_CheckForUpdate_Click));
            this.mnuitemSep_Help01 = separator("mnuitemSep_Help01");
            this.mnuItem_About = menuItem("mnuItem_About", "About", null, new System.EventHandler(this.mnuItem_About_Click));
            this.mnuTextIdle = new ToolStripTextBox();
            this.mnuTextIdle.Name = "mnuTextIdle";
            this.mnuTextIdle.ReadOnly = true;
            this.ctxmn_Help.Items.AddRange(new ToolStripItem[] { this.mnuItem_Help, this.mnuItem_CheckForUpdate, this.mnuitemSep_Help01, this.mnuItem_About, this.mnuTextIdle });
            this.ctxmn_Help.Name = "ctxmn_Help";
            this.mnuHelp = topMenu("mnuHelp", "&Help");
            this.mnuHelp.DropDown = this.ctxmn_Help;
            // 
            // mnuInvisible: commands that child forms and the toolbar reach by their Tag
            // 
            this.mnuItem_AmendBuy = menuItem("mnuItem_AmendBuy", "Amend Buy", "11", show);
            this.mnuItem_AmendSell = menuItem("mnuItem_AmendSell", "Amend Sell", "12", new System.EventHandler(this.mnuitemAmmendS_Click));
            this.mnuItem_Hint = menuItem("mnuItem_Hint", "Hint", "812", show);
            this.mnuInvisible = topMenu("mnuInvisible", "Invisible", this.mnuItem_AmendBuy, this.mnuItem_AmendSell, this.mnuItem_Hint);
            this.mnuInvisible.Visible = false;
            this.mnuLogout = topMenu("mnuLogout", "&Logout");
            this.mnuLogout.Alignment = ToolStripItemAlignment.Right;
            this.mnuLogout.Click += new System.EventHandler(this.mnuItem_LoguotApp_Click);
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new ToolStripItem[] { this.mnuSession, this.mnuWorkspace, this.mnuPortofolio, this.mnuOrder, this.mnuSmartOrder, this.mnuQuotes, this.mnuIntraday, this.mnuRunning, this.mnuChart, this.mnuInformation, this.mnuWindow, this.mnuHelp, this.mnuInvisible, this.mnuLogout });
            this.MainMenu.MdiWindowListItem = this.mnuWindow;
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.TabIndex = 0;
            // 
            // Toolbar
            // 
            this.tsButton_Buy = toolButton("tsButton_Buy", "Buy", "Order Buy", "9", Resources.buy_normal, new System.EventHandler(this.mnuitemBuyReg_Click));
            this.tsButton_Sell = toolButton("tsButton_Sell", "Sell", "Order Sell", "10", Resources.sell_normal, new System.EventHandler(this.mnuitemSelReg_Click));
            this.tsButton_QOrder = toolButton("tsButton_QOrder", "Quick", "Quick Order", "8", Resources.qorder_normal, new System.EventHandler(this.mnuitemQuickOrder_Click));
            this.tsButton_Amend = toolButton("tsButton_Amend", "Amend", "Amend Order", "11", Resources.amd_normal, new System.EventHandler(this.mnuitemAmmendB_Click));
            this.tsButton_AmendHit = toolButton("tsButton_AmendHit", "Amend Hit", "Amend Hit", "7", Resources.amdhit_normal, new System.EventHandler(this.mnuitem_AmendHit_Click));
            this.tsButton_Withdraw = toolButton("tsButton_Withdraw", "Withdraw", "Withdraw Order", "21", Resources.wdr_normal, new System.EventHandler(this.mnuitemWithdraw_Click));
            this.tsButton_OrderSend = toolButton("tsButton_OrderSend", "Send", "Send Order", "20", Resources.ordersend_normal, new System.EventHandler(this.mnuResend_Click));
            this.tsButton_OrderList = toolButton("tsButton_OrderList", "Orders", "Order List", "200", Resources.orderlist_normal, new System.EventHandler(this.mnuitemAllorder_Click));
            this.tsButton_TradeList = toolButton("tsButton_TradeList", "Trades", "Trade List", "204", Resources.tradelist_normal, show);
            this.tsButton_Portfolio = toolButton("tsButton_Portfolio", "Portfolio", "Portfolio", "101", Resources.portfolio_normal, new System.EventHandler(this.tsButton_Portfolio_Click));
            this.tsButton_StockView = toolButton("tsButton_StockView", "Stocks", "Favorite Stocks", "0", Resources.stockview_normal, show);
            this.tsButton_LiveTrade = toolButton("tsButton_LiveTrade", "Running", "Running Trade", "704", Resources.livetrade_normal, show);
            this.tsButton_Top20 = toolButton("tsButton_Top20", "Top 20", "Top 20", "307", Resources.top20_normal, show);
            this.tsButton_Chart = toolButton("tsButton_Chart", "Chart", "Technical Chart", "398", Resources.chart_normal, show);
            this.tsButton_News = toolButton("tsButton_News", "News", "News", "813", Resources.news_normal, show);
            this.tsButton_Research = toolButton("tsButton_Research", "Research", "Research", null, Resources.researchNew_normal, new System.EventHandler(this.mnuItem_Research_Click));
            this.tsButton_AutoChartist = toolButton("tsButton_AutoChartist", "AutoChart", "AutoChartist", "831", Resources.autochart_normal, show);
            this.tsButton_StockSignal = toolButton("tsButton_StockSignal", "Signal", "Stock Signal", "830", Resources.signal_normal, show);
            this.toolStripSeparator1 = separator("toolStripSeparator1");
            this.tsButton_Wsp1 = toolButton("tsButton_Wsp1", "WS 1", "My Workspace", null, Resources.wsp1_normal, new System.EventHandler(this.toolStripButtonW1_Click));
            this.tsButton_Wsp2 = toolButton("tsButton_Wsp2", "WS 2", "Workspace Screen 2", null, Resources.wsp2_normal, new System.EventHandler(this.toolStripButtonW2_Click));
            this.tsButton_Wsp3 = toolButton("tsButton_Wsp3", "WS 3", "Workspace Screen 3", null, Resources.wsp3_normal, new System.EventHandler(this.toolStripButtonW3_Click));
            this.lblToolTipsIcon = new ToolStripLabel();
            this.lblToolTipsIcon.ForeColor = Color.White;
            this.lblToolTipsIcon.Name = "lblToolTipsIcon";
            this.Toolbar.BackgroundImage = Resources.toolstripback;
            this.Toolbar.Dock = DockStyle.Fill;
            this.Toolbar.GripStyle = ToolStripGripStyle.Hidden;
            this.Toolbar.ImageScalingSize = new Size(32, 32);
            this.Toolbar.Items.AddRange(new ToolStripItem[] { this.tsButton_Buy, this.tsButton_Sell, this.tsButton_QOrder, this.tsButton_Amend, this.tsButton_AmendHit, this.tsButton_Withdraw, this.tsButton_OrderSend, this.tsButton_OrderList, this.tsButton_TradeList, this.tsButton_Portfolio, this.tsButton_StockView, this.tsButton_LiveTrade, this.tsButton_Top20, this.tsButton_Chart, this.tsButton_News, this.tsButton_Research, this.tsButton_AutoChartist, this.tsButton_StockSignal, this.toolStripSeparator1, this.tsButton_Wsp1, this.tsButton_Wsp2, this.tsButton_Wsp3, this.lblToolTipsIcon });
            this.Toolbar.Name = "Toolbar";
            this.Toolbar.ShowItemToolTips = false;
            this.Toolbar.TabIndex = 0;
            // 
            // panel1: the index values
            // 
            this.txtIDX_Menu = indexLabel("txtIDX_Menu", DockStyle.Top);
            this.txtLQ45_Menu = indexLabel("txtLQ45_Menu", DockStyle.Top);
            this.txtUsdIdr_Menu = indexLabel("txtUsdIdr_Menu", DockStyle.Fill);
            this.panel1.BackColor = Color.Black;
            this.panel1.Controls.Add(this.txtUsdIdr_Menu);
            this.panel1.Controls.Add(this.txtLQ45_Menu);
            this.panel1.Controls.Add(this.txtIDX_Menu);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // panel2: the server clock and the connection light
            // 
            this.lblTime.Dock = DockStyle.Fill;
            this.lblTime.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold);
            this.lblTime.ForeColor = Color.White;
            this.lblTime.Name = "lblTime";
            this.lblTime.TextAlign = ContentAlignment.MiddleCenter;
            this.tsButton_Connection.Dock = DockStyle.Right;
            this.tsButton_Connection.Image = Resources.conn_red;
            this.tsButton_Connection.Name = "tsButton_Connection";
            this.tsButton_Connection.Size = new Size(20, 57);
            this.tsButton_Connection.SizeMode = PictureBoxSizeMode.CenterImage;
            this.panel2.BackColor = Color.Black;
            this.panel2.Controls.Add(this.lblTime);
            this.panel2.Controls.Add(this.tsButton_Connection);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Name = "panel2";
            // 
            // splitToolbar
            // 
            this.splitToolbar.Dock = DockStyle.Fill;
            this.splitToolbar.FixedPanel = FixedPanel.Panel2;
            this.splitToolbar.IsSplitterFixed = true;
            this.splitToolbar.Margin = new Padding(0);
            this.splitToolbar.Name = "splitToolbar";
            this.splitToolbar.Panel1.Controls.Add(this.panel1);
            this.splitToolbar.Panel2.Controls.Add(this.panel2);
            this.splitToolbar.Size = new Size(360, 57);
            this.splitToolbar.SplitterDistance = 250;
            this.splitToolbar.SplitterWidth = 1;
            // 
            // tblToolbar
            // 
            this.tblToolbar.ColumnCount = 2;
            this.tblToolbar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblToolbar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 360F));
            this.tblToolbar.Controls.Add(this.Toolbar, 0, 0);
            this.tblToolbar.Controls.Add(this.splitToolbar, 1, 0);
            this.tblToolbar.Dock = DockStyle.Top;
            this.tblToolbar.Name = "tblToolbar";
            this.tblToolbar.RowCount = 1;
            this.tblToolbar.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblToolbar.Size = new Size(1024, 57);
            this.tblToolbar.TabIndex = 1;
            // 
            // panelSplitToolbar
            // 
            this.panelSplitToolbar.BackColor = Color.DimGray;
            this.panelSplitToolbar.Name = "panelSplitToolbar";
            this.panelSplitToolbar.Size = new Size(4, 57);
            // 
            // statStrip
            // 
            this.tsRTStatus = statusLabel("tsRTStatus", true);
            this.tsStatusServerTime = statusLabel("tsStatusServerTime", true);
            this.tsCompositeLast = statusLabel("tsCompositeLast", false);
            this.tsCompositeChange = statusLabel("tsCompositeChange", false);
            this.tsCompositePercent = statusLabel("tsCompositePercent", false);
            this.tsCompositeOpen = statusLabel("tsCompositeOpen", false);
            this.tsCompositeHigh = statusLabel("tsCompositeHigh", false);
            this.tsCompositeLow = statusLabel("tsCompositeLow", false);
            this.tsCompositeClose = statusLabel("tsCompositeClose", false);
            this.tsBrokerFreq = statusLabel("tsBrokerFreq", true);
            this.tsBrokerVol = statusLabel("tsBrokerVol", true);
            this.tsBrokerAmount = statusLabel("tsBrokerAmount", true);
            this.tsUSD = statusLabel("tsUSD", true);
            this.statStrip.BackColor = Color.Black;
            this.statStrip.Dock = DockStyle.Fill;
            this.statStrip.ForeColor = Color.White;
            this.statStrip.Items.AddRange(new ToolStripItem[] { this.tsRTStatus, this.tsStatusServerTime, this.tsCompositeLast, this.tsCompositeChange, this.tsCompositePercent, this.tsCompositeOpen, this.tsCompositeHigh, this.tsCompositeLow, this.tsCompositeClose, this.tsBrokerFreq, this.tsBrokerVol, this.tsBrokerAmount, this.tsUSD });
            this.statStrip.Name = "statStrip";
            this.statStrip.SizingGrip = false;
            // 
            // stsBarSplitpanel: the ticker beside the status strip
            // 
            this.compositeTicker1.Dock = DockStyle.Fill;
            this.compositeTicker1.Name = "compositeTicker1";
            this.stsBarSplitpanel.Dock = DockStyle.Bottom;
            this.stsBarSplitpanel.FixedPanel = FixedPanel.Panel2;
            this.stsBarSplitpanel.Name = "stsBarSplitpanel";
            this.stsBarSplitpanel.Panel1.Controls.Add(this.compositeTicker1);
            this.stsBarSplitpanel.Panel2.Controls.Add(this.statStrip);
            this.stsBarSplitpanel.Size = new Size(1024, 25);
            this.stsBarSplitpanel.SplitterDistance = 644;
            this.stsBarSplitpanel.SplitterWidth = 1;
            this.stsBarSplitpanel.TabIndex = 2;
            // 
            // tmrTick, tmrIdle
            // 
            this.tmrTick.Enabled = true;
            this.tmrTick.Interval = 1000;
            this.tmrTick.Tick += new System.EventHandler(this.tmrTick_Tick);
            this.tmrIdle.Enabled = true;
            this.tmrIdle.Interval = 1000;
            this.tmrIdle.Tick += new System.EventHandler(this.tmrIdle_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 700);
            this.Controls.Add(this.panelSplitToolbar);
            this.Controls.Add(this.stsBarSplitpanel);
            this.Controls.Add(this.tblToolbar);
            this.Controls.Add(this.MainMenu);
            this.Icon = Resources.Form;
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.MainMenu;
            this.Name = "FormMain";
            this.Text = "Contoso iTrade ID";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmMain_FormClosing);
            this.KeyDown += new KeyEventHandler(this.frmMain_KeyDown);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.Shown += new System.EventHandler(this.FormMain_Resize);
            this.MdiChildActivate += delegate { Program.LastActiveForm = this.ActiveMdiChild; };
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.Toolbar.ResumeLayout(false);
            this.Toolbar.PerformLayout();
            this.statStrip.ResumeLayout(false);
            this.statStrip.PerformLayout();
            this.tblToolbar.ResumeLayout(false);
            this.tblToolbar.PerformLayout();
            this.splitToolbar.Panel1.ResumeLayout(false);
            this.splitToolbar.Panel2.ResumeLayout(false);
            this.splitToolbar.ResumeLayout(false);
            this.stsBarSplitpanel.Panel1.ResumeLayout(false);
            this.stsBarSplitpanel.Panel2.ResumeLayout(false);
            this.stsBarSplitpanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tsButton_Connection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ToolStripMenuItem mnuItem_LiveOrder;
        private ToolStripMenuItem mnuItem_StockFilter;
        private ToolStripMenuItem mnuItem_VolumeByPrice;
        private ToolStripMenuItem mnuItem_NetBuySell;
        private ToolStripMenuItem mnuItem_NetBuySellStock;
        private ToolStripMenuItem mnuItem_BrokerTransactionDetail;
        private ToolStripMenuItem mnuItem_BrokerTransactionByStock;
    }
}
