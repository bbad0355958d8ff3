namespace TALRANIA.Net.Properties {
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("203.0.113.22;203.0.113.109")]
        public string ServerAddress {
            get {
                return ((string)(this["ServerAddress"]));
            }
            set {
                this["ServerAddress"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("443;443")]
        public string ServerPort {
            get {
                return ((string)(this["ServerPort"]));
            }
            set {
                this["ServerPort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Size WinSize {
            get {
                return ((global::System.Drawing.Size)(this["WinSize"]));
            }
            set {
                this["WinSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point WinLocation {
            get {
                return ((global::System.Drawing.Point)(this["WinLocation"]));
            }
            set {
                this["WinLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseSSL {
            get {
                return ((bool)(this["UseSSL"]));
            }
            set {
                this["UseSSL"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseUdp {
            get {
                return ((bool)(this["UseUdp"]));
            }
            set {
                this["UseUdp"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("203.0.113.22;203.0.113.109")]
        public string ServerDomains {
            get {
                return ((string)(this["ServerDomains"]));
            }
            set {
                this["ServerDomains"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("443;443")]
        public string ServerDomainPorts {
            get {
                return ((string)(this["ServerDomainPorts"]));
            }
            set {
                this["ServerDomainPorts"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://203.0.113.24:7777/")]
        public string WebServerIntraday {
            get {
                return ((string)(this["WebServerIntraday"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://m2.trading.example/Intraday/")]
        public string WebServerIntradayWeb {
            get {
                return ((string)(this["WebServerIntradayWeb"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://watchlist.example/Watchlist/WatchlistService.svc/")]
        public string WebServerWatchlist {
            get {
                return ((string)(this["WebServerWatchlist"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AllOrder.gxl")]
        public string AllOrder_FileSetting {
            get {
                return ((string)(this["AllOrder_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AllOrderControl.gxl")]
        public string AllOrderControl_FileSetting {
            get {
                return ((string)(this["AllOrderControl_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LiveOrder.gxl")]
        public string LiveOrder_FileSetting {
            get {
                return ((string)(this["LiveOrder_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LiveTrade.gxl")]
        public string LiveTrade_FileSetting {
            get {
                return ((string)(this["LiveTrade_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NetBuySellIntraday.gxl")]
        public string NetBuySellIntraday_FileSetting {
            get {
                return ((string)(this["NetBuySellIntraday_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OrderBook.gxl")]
        public string OrderBook_FileSetting {
            get {
                return ((string)(this["OrderBook_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OrderBookQuote.gxl")]
        public string OrderBookQuote_FileSetting {
            get {
                return ((string)(this["OrderBookQuote_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OrderBookQuoteNew.gxl")]
        public string OrderBookQuoteNew_FileSetting {
            get {
                return ((string)(this["OrderBookQuoteNew_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OrderFormQuote.gxl")]
        public string OrderFormQuote_FileSetting {
            get {
                return ((string)(this["OrderFormQuote_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OrderListAmmendB.gxl")]
        public string OrderListAmmendB_FileSetting {
            get {
                return ((string)(this["OrderListAmmendB_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OrderListAmmendS.gxl")]
        public string OrderListAmmendS_FileSetting {
            get {
                return ((string)(this["OrderListAmmendS_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OrderListWithdraw.gxl")]
        public string OrderListWithdraw_FileSetting {
            get {
                return ((string)(this["OrderListWithdraw_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OrderSend.gxl")]
        public string OrderSend_FileSetting {
            get {
                return ((string)(this["OrderSend_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RT_NegDeal.gxl")]
        public string RT_NegDeal_FileSetting {
            get {
                return ((string)(this["RT_NegDeal_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RT_Order.gxl")]
        public string RT_Order_FileSetting {
            get {
                return ((string)(this["RT_Order_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RT_Trade.gxl")]
        public string RT_Trade_FileSetting {
            get {
                return ((string)(this["RT_Trade_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TradeListIntraday.gxl")]
        public string TradeListIntraday_FileSetting {
            get {
                return ((string)(this["TradeListIntraday_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ClientPosition.gxl")]
        public string ClientPosition_FileSetting {
            get {
                return ((string)(this["ClientPosition_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ClientStock.gxl")]
        public string ClientStock_FileSetting {
            get {
                return ((string)(this["ClientStock_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ClientStockOrder.gxl")]
        public string ClientStockOrder_FileSetting {
            get {
                return ((string)(this["ClientStockOrder_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OrderPortfolio.gxl")]
        public string OrderPortfolio_FileSetting {
            get {
                return ((string)(this["OrderPortfolio_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("StockPosition.gxl")]
        public string StockPosition_FileSetting {
            get {
                return ((string)(this["StockPosition_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ClientARAP.gxl")]
        public string ClientARAP_FileSetting {
            get {
                return ((string)(this["ClientARAP_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("StockView.gxl")]
        public string StockView_FileSetting {
            get {
                return ((string)(this["StockView_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TotVolByPrice.gxl")]
        public string TotalVolumeByPrice_FileSetting {
            get {
                return ((string)(this["TotalVolumeByPrice_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20.gxl")]
        public string Top20_FileSetting {
            get {
                return ((string)(this["Top20_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AllBrokers.gxl")]
        public string AllBroker_FileSetting {
            get {
                return ((string)(this["AllBroker_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AllStock.gxl")]
        public string AllStock_FileSetting {
            get {
                return ((string)(this["AllStock_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("IndexView.gxl")]
        public string Index_FileSetting {
            get {
                return ((string)(this["Index_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("JSXIndexDetail.gxl")]
        public string IndexDetail_FileSetting {
            get {
                return ((string)(this["IndexDetail_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Forex.gxl")]
        public string Forex_FileSetting {
            get {
                return ((string)(this["Forex_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RegionalIndex.gxl")]
        public string Regional_FileSetting {
            get {
                return ((string)(this["Regional_FileSetting"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20VolRG_Stock.gxl")]
        public string Form311Top20VolRG_Stock {
            get {
                return ((string)(this["Form311Top20VolRG_Stock"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20ValRG_Stock.gxl")]
        public string Form312Top20ValRG_Stock {
            get {
                return ((string)(this["Form312Top20ValRG_Stock"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20ActRG_Stock.gxl")]
        public string Form313Top20ActRG_Stock {
            get {
                return ((string)(this["Form313Top20ActRG_Stock"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20GainerRG.gxl")]
        public string Form314Top20GainerRG {
            get {
                return ((string)(this["Form314Top20GainerRG"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20LoserRG.gxl")]
        public string Form315Top20LoserRG {
            get {
                return ((string)(this["Form315Top20LoserRG"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20PGainerRG.gxl")]
        public string Form316Top20PGainerRG {
            get {
                return ((string)(this["Form316Top20PGainerRG"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20PLoserRG.gxl")]
        public string Form317Top20PLoserRG {
            get {
                return ((string)(this["Form317Top20PLoserRG"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20VolNRG_Stock.gxl")]
        public string Form318Top20VolNRG_Stock {
            get {
                return ((string)(this["Form318Top20VolNRG_Stock"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20ValNRG_Stock.gxl")]
        public string Form319Top20ValNRG_Stock {
            get {
                return ((string)(this["Form319Top20ValNRG_Stock"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20ActNRG_Stock.gxl")]
        public string Form320Top20ActNRG_Stock {
            get {
                return ((string)(this["Form320Top20ActNRG_Stock"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20GainerNRG.gxl")]
        public string Form321Top20GainerNRG {
            get {
                return ((string)(this["Form321Top20GainerNRG"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20LoserNRG.gxl")]
        public string Form322Top20LoserNRG {
            get {
                return ((string)(this["Form322Top20LoserNRG"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20PGainerNRG.gxl")]
        public string Form323Top20PGainerNRG {
            get {
                return ((string)(this["Form323Top20PGainerNRG"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20PLoserNRG.gxl")]
        public string Form324Top20PLoserNRG {
            get {
                return ((string)(this["Form324Top20PLoserNRG"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20Vol_Broker.gxl")]
        public string Form325Top20Vol_Broker {
            get {
                return ((string)(this["Form325Top20Vol_Broker"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20Val_Broker.gxl")]
        public string Form326Top20Val_Broker {
            get {
                return ((string)(this["Form326Top20Val_Broker"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Top20Act_Broker.gxl")]
        public string Form327Top20Act_Broker {
            get {
                return ((string)(this["Form327Top20Act_Broker"]));
            }
        }
    }
}
