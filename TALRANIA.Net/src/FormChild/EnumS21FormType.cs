namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Members without a value take the previous value plus one, so each run matches the number in
    /// its names: Form008 is 8 up to Form025 at 25, and Form301 is 301 up to Form327 at 327.
    /// </summary>
    public enum EnumS21FormType
    {
        Form000StockView,
        Form001ChangePassword,
        /// <summary>
        /// This value is set explicitly because 2 is skipped.
        /// </summary>
        Form003ForgotPIN = 3,
        Form007AmendHit = 7,
        Form008BuySellAmendWithdraw,
        Form009Buy,
        Form010Sell,
        Form011AmmendBuy,
        Form012AmmendSell,
        Form013AdvertisingBuy,
        Form014AdvertisingSell,
        Form015NegDealInput,
        Form016NegDealConfirm,
        Frm017NegDealTS,
        Form018SplitBuy,
        Form019SplitSell,
        Form020OrderSend,
        Form021Withdraw,
        Form022BuyArms,
        Form023SellArms,
        Form024PortfolioArms,
        Form025PortfolioSell,
        
        /// <summary>
        /// Every member that starts a new number range must set its value, or it would follow on
        /// from the range before.
        /// </summary>
        Form69WithdrawCashStock = 69,
        
        Form101Portfolio = 101,
        Form102ClientPosition,

        Form200AllOrder = 200,
        Form203RTOrder = 203,
        Form204TradeList,
        Form205NegDealList,
        
        Form299ArmsList = 299,
        
        /// <summary>
        /// Inserting a member inside this run shifts every later value, so the names would no
        /// longer match their numbers.
        /// </summary>
        Form300NetBuySellBroker = 300,//Transaksi
        Form301TradeDoneByStock,//Stock Summary
        Form302PriceByTime,//Price By Time
        Form303NetBuySellStock,//Net By Stock
        Form304BrokerTrxDetail,//BRBSDetail
        Form305BrokerTrxByStock,//Broker Transaction By Stock
        Form306StockFilter,//Stock Filter
        Form307Top20,//Top20
        Form308IDXSpecialNotation,//IDX Special Notation
        Form309IDXWatchlist,//IDX Watchlist
        Form310CompanyProfiles,//Company Profiles
        Form311Top20VolRG_Stock,//Volume - Regular - Stock
        Form312Top20ValRG_Stock,//Value - Regular - Stock
        Form313Top20ActRG_Stock,//Frequency - Regular - Stock
        Form314Top20GainerRG,//Gainer - Regular
        Form315Top20LoserRG,//Loser - Regular
        Form316Top20PGainerRG,//Potential Gainer - Regular
        Form317Top20PLoserRG,//Potential Loser - Regular
        Form318Top20VolNRG_Stock,//Volume - Non-Regular - Stock
        Form319Top20ValNRG_Stock,//Value - Non-Regular - Stock
        Form320Top20ActNRG_Stock,//Frequency - Non-Regular - Stock
        Form321Top20GainerNRG,//Gainer - Non-Regular
        Form322Top20LoserNRG,//Loser - Non-Regular
        Form323Top20PGainerNRG,//Potential Gainer - Non-Regular
        Form324Top20PLoserNRG,//Potential Loser - Non-Regular
        Form325Top20Vol_Broker,//Volume - Broker
        Form326Top20Val_Broker,//Nilai - Broker
        Form327Top20Act_Broker,//Frekuensi - Broker

        Form350TradeList = 350,
        Form351VolumeByPrice,
        Form352NetBuySell,
        Form353NetBuySellStock,
        
        Form355OrderTracking = 355,
        Form356BrokerTransactionDetail,
        Form357BrokerTransactionByStock,

        /// <summary>
        /// Form399NewChart follows as 399.
        /// </summary>
        Form398BrandNewChart = 398,
        Form399NewChart,
        
        Form600OrderBook = 600,
        Form601AdvOrderBook,

        Form700LiveOrder = 700,
        Form704LiveTrade = 704,

        Form800BrowserWeb = 800,
        Form801JSXIndex,
        Form802ForexIndex,
        /// <summary>
        /// This value is set because 803 is skipped; 805 and 806 follow from it.
        /// </summary>
        Form804RegionalIndex = 804,
        Form805AllBrokers,
        Form806JSXIndexDetail,
        /// <summary>
        /// 807 and 809 are skipped, so 808 and 810 are set explicitly.
        /// </summary>
        Form808AllStockView = 808,
        Form810Research = 810,
        Form811Announcement,
        Form812Hint,
        Form813News,
        Form814AccountInfo,
        Form815ForgotPassword,
        Form816SignUp,
        Form817IPOSchedule,
        Form818CorpActBonds,
        Form819CorpActDeviden,
        Form820CorpActRight,
        Form821CorpActReverse,
        Form822CorpActStockSplit,
        Form823CorpActWarrant,
        /// <summary>
        /// 824 to 828 are skipped; 830 to 834 follow from this value.
        /// </summary>
        Form829SignalDisclaimer = 829,
        Form830SignalDetail,
        Form831AutoChartist, 
        Form832OrderDetail,
        Form833MarketSummary,
        Form834Setting,

        Form999Message = 999,
    }
}
