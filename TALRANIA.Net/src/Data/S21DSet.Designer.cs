// Typed tables and rows of S21DSet, written from S21DSet.xsd: the columns, keys and lookups the callers use.
using System;
using System.Collections;
using System.Data;

namespace TALRANIA.Net.Data
{
    public partial class S21DSet : DataSet
    {
        private readonly StockDataTable tableStock = new StockDataTable();
        private readonly OrderDataTable tableOrder = new OrderDataTable();
        private readonly ClientDataTable tableClient = new ClientDataTable();
        private readonly RTUserDataTable tableRTUser = new RTUserDataTable();
        private readonly QuoteDataTable tableQuote = new QuoteDataTable();
        private readonly Client_StockDataTable tableClient_Stock = new Client_StockDataTable();
        private readonly Client_CashDataTable tableClient_Cash = new Client_CashDataTable();
        private readonly RT_TradeDataTable tableRT_Trade = new RT_TradeDataTable();
        private readonly RT_OrderDataTable tableRT_Order = new RT_OrderDataTable();
        private readonly RT_Neg_DealDataTable tableRT_Neg_Deal = new RT_Neg_DealDataTable();
        private readonly PriceFraksiDataTable tablePriceFraksi = new PriceFraksiDataTable();
        private readonly BrokerDataTable tableBroker = new BrokerDataTable();
        private readonly OrderBookDataTable tableOrderBook = new OrderBookDataTable();
        private readonly ServerTimeDataTable tableServerTime = new ServerTimeDataTable();
        private readonly BoardDataTable tableBoard = new BoardDataTable();
        private readonly Top20DataTable tableTop20 = new Top20DataTable();

        public S21DSet()
        {
            DataSetName = "S21DSet";
            Namespace = "http://tempuri.org/S21DSet.xsd";
            Tables.AddRange(new DataTable[] { tableStock, tableOrder, tableClient, tableRTUser, tableQuote, tableClient_Stock, tableClient_Cash, tableRT_Trade, tableRT_Order, tableRT_Neg_Deal, tablePriceFraksi, tableBroker, tableOrderBook, tableServerTime, tableBoard, tableTop20 });
        }

        public StockDataTable Stock { get { return tableStock; } }
        public OrderDataTable Order { get { return tableOrder; } }
        public ClientDataTable Client { get { return tableClient; } }
        public RTUserDataTable RTUser { get { return tableRTUser; } }
        public QuoteDataTable Quote { get { return tableQuote; } }
        public Client_StockDataTable Client_Stock { get { return tableClient_Stock; } }
        public Client_CashDataTable Client_Cash { get { return tableClient_Cash; } }
        public RT_TradeDataTable RT_Trade { get { return tableRT_Trade; } }
        public RT_OrderDataTable RT_Order { get { return tableRT_Order; } }
        public RT_Neg_DealDataTable RT_Neg_Deal { get { return tableRT_Neg_Deal; } }
        public PriceFraksiDataTable PriceFraksi { get { return tablePriceFraksi; } }
        public BrokerDataTable Broker { get { return tableBroker; } }
        public OrderBookDataTable OrderBook { get { return tableOrderBook; } }
        public ServerTimeDataTable ServerTime { get { return tableServerTime; } }
        public BoardDataTable Board { get { return tableBoard; } }
        public Top20DataTable Top20 { get { return tableTop20; } }

        public class TypedTable<TRow> : DataTable, IEnumerable where TRow : DataRow
        {
            protected TypedTable(string name, string key, params object[] columns) : base(name)
            {
                for (int i = 0; i < columns.Length; i += 2)
                {
                    System.Type type = (System.Type)columns[i + 1];
                    Columns.Add((string)columns[i], type).DefaultValue = type == typeof(string) ? "" : Activator.CreateInstance(type);
                }
                if (key != null)
                {
                    PrimaryKey = new DataColumn[] { Columns[key] };
                }
            }

            public int Count { get { return Rows.Count; } }

            public TRow this[int index] { get { return (TRow)Rows[index]; } }

            public IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }

            protected override System.Type GetRowType() { return typeof(TRow); }
        }

        public class StockDataTable : TypedTable<StockRow>
        {
            public StockDataTable() : base("Stock", "StockID", "StockID", typeof(string), "StockName", typeof(string), "StockType", typeof(string), "ClosePrice", typeof(string), "Liquidity", typeof(string), "Lot", typeof(int), "SectorID", typeof(string), "Remarks2", typeof(string), "IsSyariah", typeof(string), "Notifikasi", typeof(string), "NotifikasiDetail", typeof(string), "VersionRevision", typeof(int), "Margin", typeof(int), "ShortSell", typeof(int), "PreOpening", typeof(int)) { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new StockRow(builder); }

            public StockRow FindByStockID(string StockID) { return (StockRow)Rows.Find(StockID); }
        }

        public class StockRow : DataRow
        {
            internal StockRow(DataRowBuilder builder) : base(builder) { }

            public string StockID { get { return (string)this["StockID"]; } set { this["StockID"] = value; } }
            public string StockName { get { return (string)this["StockName"]; } set { this["StockName"] = value; } }
            public string StockType { get { return (string)this["StockType"]; } set { this["StockType"] = value; } }
            public string ClosePrice { get { return (string)this["ClosePrice"]; } set { this["ClosePrice"] = value; } }
            public string Liquidity { get { return (string)this["Liquidity"]; } set { this["Liquidity"] = value; } }
            public int Lot { get { return (int)this["Lot"]; } set { this["Lot"] = value; } }
            public string SectorID { get { return (string)this["SectorID"]; } set { this["SectorID"] = value; } }
            public string Remarks2 { get { return (string)this["Remarks2"]; } set { this["Remarks2"] = value; } }
            public string IsSyariah { get { return (string)this["IsSyariah"]; } set { this["IsSyariah"] = value; } }
            public string Notifikasi { get { return (string)this["Notifikasi"]; } set { this["Notifikasi"] = value; } }
            public string NotifikasiDetail { get { return (string)this["NotifikasiDetail"]; } set { this["NotifikasiDetail"] = value; } }
            public int VersionRevision { get { return (int)this["VersionRevision"]; } set { this["VersionRevision"] = value; } }
        }

        public class OrderDataTable : TypedTable<OrderRow>
        {
            public OrderDataTable() : base("Order", null, "OrderID", typeof(string), "MarketOrderID", typeof(string), "ClientID", typeof(string), "StockID", typeof(string), "BoardID", typeof(string), "MarketID", typeof(string), "BuySell", typeof(string), "OrderPrice", typeof(string), "OrderLot", typeof(string), "OrderVolume", typeof(double), "DoneLot", typeof(string), "DoneVolume", typeof(double), "Amount", typeof(double), "OrderStatus", typeof(string), "OrderExpire", typeof(string), "EntryBy", typeof(string), "EntryTime", typeof(string), "MatchTime", typeof(string), "LastUpdate", typeof(string), "Nationality", typeof(string), "StockBalance", typeof(string), "Selected", typeof(bool)) { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new OrderRow(builder); }
        }

        public class OrderRow : DataRow
        {
            internal OrderRow(DataRowBuilder builder) : base(builder) { }

            public string OrderID { get { return (string)this["OrderID"]; } set { this["OrderID"] = value; } }
            public string MarketOrderID { get { return (string)this["MarketOrderID"]; } set { this["MarketOrderID"] = value; } }
            public string ClientID { get { return (string)this["ClientID"]; } set { this["ClientID"] = value; } }
            public string StockID { get { return (string)this["StockID"]; } set { this["StockID"] = value; } }
            public string BoardID { get { return (string)this["BoardID"]; } set { this["BoardID"] = value; } }
            public string MarketID { get { return (string)this["MarketID"]; } set { this["MarketID"] = value; } }
            public string BuySell { get { return (string)this["BuySell"]; } set { this["BuySell"] = value; } }
            public string OrderPrice { get { return (string)this["OrderPrice"]; } set { this["OrderPrice"] = value; } }
            public string OrderLot { get { return (string)this["OrderLot"]; } set { this["OrderLot"] = value; } }
            public double OrderVolume { get { return (double)this["OrderVolume"]; } set { this["OrderVolume"] = value; } }
            public string DoneLot { get { return (string)this["DoneLot"]; } set { this["DoneLot"] = value; } }
            public double DoneVolume { get { return (double)this["DoneVolume"]; } set { this["DoneVolume"] = value; } }
            public double Amount { get { return (double)this["Amount"]; } set { this["Amount"] = value; } }
            public string OrderStatus { get { return (string)this["OrderStatus"]; } set { this["OrderStatus"] = value; } }
            public string OrderExpire { get { return (string)this["OrderExpire"]; } set { this["OrderExpire"] = value; } }
            public string EntryBy { get { return (string)this["EntryBy"]; } set { this["EntryBy"] = value; } }
            public string EntryTime { get { return (string)this["EntryTime"]; } set { this["EntryTime"] = value; } }
            public string MatchTime { get { return (string)this["MatchTime"]; } set { this["MatchTime"] = value; } }
            public string LastUpdate { get { return (string)this["LastUpdate"]; } set { this["LastUpdate"] = value; } }
            public string Nationality { get { return (string)this["Nationality"]; } set { this["Nationality"] = value; } }
            public string StockBalance { get { return (string)this["StockBalance"]; } set { this["StockBalance"] = value; } }
            public bool Selected { get { return (bool)this["Selected"]; } set { this["Selected"] = value; } }
        }

        public class ClientDataTable : TypedTable<ClientRow>
        {
            public ClientDataTable() : base("Client", "ClientID", "ClientID", typeof(string), "ClientName", typeof(string), "ClientCategory", typeof(string), "Nationality", typeof(string), "OfficeID", typeof(string), "SalesPersonID", typeof(string), "DealerID", typeof(string), "ControllerID", typeof(string), "ComplianceID", typeof(string), "CashMargin", typeof(string)) { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ClientRow(builder); }

            public ClientRow FindByClientID(string ClientID) { return (ClientRow)Rows.Find(ClientID); }
        }

        public class ClientRow : DataRow
        {
            internal ClientRow(DataRowBuilder builder) : base(builder) { }

            public string ClientID { get { return (string)this["ClientID"]; } set { this["ClientID"] = value; } }
            public string ClientName { get { return (string)this["ClientName"]; } set { this["ClientName"] = value; } }
            public string ClientCategory { get { return (string)this["ClientCategory"]; } set { this["ClientCategory"] = value; } }
            public string Nationality { get { return (string)this["Nationality"]; } set { this["Nationality"] = value; } }
            public string OfficeID { get { return (string)this["OfficeID"]; } set { this["OfficeID"] = value; } }
            public string SalesPersonID { get { return (string)this["SalesPersonID"]; } set { this["SalesPersonID"] = value; } }
            public string DealerID { get { return (string)this["DealerID"]; } set { this["DealerID"] = value; } }
            public string ControllerID { get { return (string)this["ControllerID"]; } set { this["ControllerID"] = value; } }
            public string ComplianceID { get { return (string)this["ComplianceID"]; } set { this["ComplianceID"] = value; } }
            public string CashMargin { get { return (string)this["CashMargin"]; } set { this["CashMargin"] = value; } }
        }

        public class RTUserDataTable : TypedTable<RTUserRow>
        {
            public RTUserDataTable() : base("RTUser", "UserID", "UserID", typeof(string), "AsClient", typeof(string), "AsSales", typeof(string), "AsDealer", typeof(string), "AsController", typeof(string), "OrderEntryBuy", typeof(string), "OrderEntrySell", typeof(string), "AmmendOrderBuy", typeof(string), "AmmendOrderSell", typeof(string), "WithdrawOrder", typeof(string), "ArmEnabled", typeof(string), "ArmApprove", typeof(string)) { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new RTUserRow(builder); }

            public RTUserRow FindByUserID(string UserID) { return (RTUserRow)Rows.Find(UserID); }
        }

        public class RTUserRow : DataRow
        {
            internal RTUserRow(DataRowBuilder builder) : base(builder) { }

            public string UserID { get { return (string)this["UserID"]; } set { this["UserID"] = value; } }
            public string AsClient { get { return (string)this["AsClient"]; } set { this["AsClient"] = value; } }
            public string AsSales { get { return (string)this["AsSales"]; } set { this["AsSales"] = value; } }
            public string AsDealer { get { return (string)this["AsDealer"]; } set { this["AsDealer"] = value; } }
            public string AsController { get { return (string)this["AsController"]; } set { this["AsController"] = value; } }
            public string OrderEntryBuy { get { return (string)this["OrderEntryBuy"]; } set { this["OrderEntryBuy"] = value; } }
            public string OrderEntrySell { get { return (string)this["OrderEntrySell"]; } set { this["OrderEntrySell"] = value; } }
            public string AmmendOrderBuy { get { return (string)this["AmmendOrderBuy"]; } set { this["AmmendOrderBuy"] = value; } }
            public string AmmendOrderSell { get { return (string)this["AmmendOrderSell"]; } set { this["AmmendOrderSell"] = value; } }
            public string WithdrawOrder { get { return (string)this["WithdrawOrder"]; } set { this["WithdrawOrder"] = value; } }
            public string ArmEnabled { get { return (string)this["ArmEnabled"]; } set { this["ArmEnabled"] = value; } }
            public string ArmApprove { get { return (string)this["ArmApprove"]; } set { this["ArmApprove"] = value; } }
        }

        public class QuoteDataTable : TypedTable<QuoteRow>
        {
            public QuoteDataTable() : base("Quote", "Code", "Code", typeof(string), "Name", typeof(string), "ArrivalSequence", typeof(int), "BidPrice", typeof(double), "BidLot", typeof(double), "BidVolume", typeof(double), "LowBidPrice", typeof(double), "OfferPrice", typeof(double), "OfferLot", typeof(double), "OfferVolume", typeof(double), "OpenPrice", typeof(double), "LastTradedPrice", typeof(double), "HighTradedPrice", typeof(double), "LowTradePrice", typeof(double), "ClosePrice", typeof(double), "AveragePrice", typeof(double), "PriceChange", typeof(double), "PercentageChange", typeof(double), "TradableVolume", typeof(double), "TradableValue", typeof(double), "TotalFrequency", typeof(double), "LastIndex", typeof(double), "OpenIndex", typeof(double), "HighIndex", typeof(double), "LowIndex", typeof(double), "CloseIndex", typeof(double), "IndexChange", typeof(double), "BrokerForeignBuyerValue", typeof(double), "BrokerForeignSellerValue", typeof(double), "BrokerDomesticBuyerValue", typeof(double), "BrokerDomesticSellerValue", typeof(double)) { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new QuoteRow(builder); }

            public QuoteRow FindByCode(string Code) { return (QuoteRow)Rows.Find(Code); }

            public QuoteRow NewQuoteRow() { return (QuoteRow)NewRow(); }

            public void AddQuoteRow(QuoteRow row) { Rows.Add(row); }

            public void RemoveQuoteRow(QuoteRow row) { Rows.Remove(row); }
        }

        public class QuoteRow : DataRow
        {
            internal QuoteRow(DataRowBuilder builder) : base(builder) { }

            public string Code { get { return (string)this["Code"]; } set { this["Code"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public int ArrivalSequence { get { return (int)this["ArrivalSequence"]; } set { this["ArrivalSequence"] = value; } }
            public double BidPrice { get { return (double)this["BidPrice"]; } set { this["BidPrice"] = value; } }
            public double BidLot { get { return (double)this["BidLot"]; } set { this["BidLot"] = value; } }
            public double BidVolume { get { return (double)this["BidVolume"]; } set { this["BidVolume"] = value; } }
            public double LowBidPrice { get { return (double)this["LowBidPrice"]; } set { this["LowBidPrice"] = value; } }
            public double OfferPrice { get { return (double)this["OfferPrice"]; } set { this["OfferPrice"] = value; } }
            public double OfferLot { get { return (double)this["OfferLot"]; } set { this["OfferLot"] = value; } }
            public double OfferVolume { get { return (double)this["OfferVolume"]; } set { this["OfferVolume"] = value; } }
            public double OpenPrice { get { return (double)this["OpenPrice"]; } set { this["OpenPrice"] = value; } }
            public double LastTradedPrice { get { return (double)this["LastTradedPrice"]; } set { this["LastTradedPrice"] = value; } }
            public double HighTradedPrice { get { return (double)this["HighTradedPrice"]; } set { this["HighTradedPrice"] = value; } }
            public double LowTradePrice { get { return (double)this["LowTradePrice"]; } set { this["LowTradePrice"] = value; } }
            public double ClosePrice { get { return (double)this["ClosePrice"]; } set { this["ClosePrice"] = value; } }
            public double AveragePrice { get { return (double)this["AveragePrice"]; } set { this["AveragePrice"] = value; } }
            public double PriceChange { get { return (double)this["PriceChange"]; } set { this["PriceChange"] = value; } }
            public double PercentageChange { get { return (double)this["PercentageChange"]; } set { this["PercentageChange"] = value; } }
            public double TradableVolume { get { return (double)this["TradableVolume"]; } set { this["TradableVolume"] = value; } }
            public double TradableValue { get { return (double)this["TradableValue"]; } set { this["TradableValue"] = value; } }
            public double TotalFrequency { get { return (double)this["TotalFrequency"]; } set { this["TotalFrequency"] = value; } }
            public double LastIndex { get { return (double)this["LastIndex"]; } set { this["LastIndex"] = value; } }
            public double OpenIndex { get { return (double)this["OpenIndex"]; } set { this["OpenIndex"] = value; } }
            public double HighIndex { get { return (double)this["HighIndex"]; } set { this["HighIndex"] = value; } }
            public double LowIndex { get { return (double)this["LowIndex"]; } set { this["LowIndex"] = value; } }
            public double CloseIndex { get { return (double)this["CloseIndex"]; } set { this["CloseIndex"] = value; } }
            public double IndexChange { get { return (double)this["IndexChange"]; } set { this["IndexChange"] = value; } }
            public double BrokerForeignBuyerValue { get { return (double)this["BrokerForeignBuyerValue"]; } set { this["BrokerForeignBuyerValue"] = value; } }
            public double BrokerForeignSellerValue { get { return (double)this["BrokerForeignSellerValue"]; } set { this["BrokerForeignSellerValue"] = value; } }
            public double BrokerDomesticBuyerValue { get { return (double)this["BrokerDomesticBuyerValue"]; } set { this["BrokerDomesticBuyerValue"] = value; } }
            public double BrokerDomesticSellerValue { get { return (double)this["BrokerDomesticSellerValue"]; } set { this["BrokerDomesticSellerValue"] = value; } }
        }

        public class Client_StockDataTable : TypedTable<Client_StockRow>
        {
            public Client_StockDataTable() : base("Client_Stock", null, "ClientID", typeof(string), "StockID", typeof(string), "AvgPrice", typeof(double), "Balance", typeof(double), "NetBalance", typeof(double), "Buy", typeof(string), "Sell", typeof(string), "Offer", typeof(string), "ClosePrice", typeof(double), "Liquidity", typeof(string), "LqValue", typeof(double), "StockVal", typeof(double), "MarketVal", typeof(double), "Unrealized", typeof(double)) { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new Client_StockRow(builder); }
        }

        public class Client_StockRow : DataRow
        {
            internal Client_StockRow(DataRowBuilder builder) : base(builder) { }

            public string ClientID { get { return (string)this["ClientID"]; } set { this["ClientID"] = value; } }
            public string StockID { get { return (string)this["StockID"]; } set { this["StockID"] = value; } }
            public double AvgPrice { get { return (double)this["AvgPrice"]; } set { this["AvgPrice"] = value; } }
            public double Balance { get { return (double)this["Balance"]; } set { this["Balance"] = value; } }
            public double NetBalance { get { return (double)this["NetBalance"]; } set { this["NetBalance"] = value; } }
            public string Buy { get { return (string)this["Buy"]; } set { this["Buy"] = value; } }
            public string Sell { get { return (string)this["Sell"]; } set { this["Sell"] = value; } }
            public string Offer { get { return (string)this["Offer"]; } set { this["Offer"] = value; } }
            public double ClosePrice { get { return (double)this["ClosePrice"]; } set { this["ClosePrice"] = value; } }
            public string Liquidity { get { return (string)this["Liquidity"]; } set { this["Liquidity"] = value; } }
            public double LqValue { get { return (double)this["LqValue"]; } set { this["LqValue"] = value; } }
            public double StockVal { get { return (double)this["StockVal"]; } set { this["StockVal"] = value; } }
            public double MarketVal { get { return (double)this["MarketVal"]; } set { this["MarketVal"] = value; } }
            public double Unrealized { get { return (double)this["Unrealized"]; } set { this["Unrealized"] = value; } }
        }

        public class Client_CashDataTable : TypedTable<Client_CashRow>
        {
            public Client_CashDataTable() : base("Client_Cash", "ClientID", "ClientID", typeof(string), "Deposit", typeof(string), "AC", typeof(string), "Buy", typeof(string), "Sell", typeof(string), "Bid", typeof(string), "Interest", typeof(string)) { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new Client_CashRow(builder); }

            public Client_CashRow FindByClientID(string ClientID) { return (Client_CashRow)Rows.Find(ClientID); }
        }

        public class Client_CashRow : DataRow
        {
            internal Client_CashRow(DataRowBuilder builder) : base(builder) { }

            public string ClientID { get { return (string)this["ClientID"]; } set { this["ClientID"] = value; } }
            public string Deposit { get { return (string)this["Deposit"]; } set { this["Deposit"] = value; } }
            public string AC { get { return (string)this["AC"]; } set { this["AC"] = value; } }
            public string Buy { get { return (string)this["Buy"]; } set { this["Buy"] = value; } }
            public string Sell { get { return (string)this["Sell"]; } set { this["Sell"] = value; } }
            public string Bid { get { return (string)this["Bid"]; } set { this["Bid"] = value; } }
            public string Interest { get { return (string)this["Interest"]; } set { this["Interest"] = value; } }
        }

        public class RT_TradeDataTable : TypedTable<RT_TradeRow>
        {
            public RT_TradeDataTable() : base("RT_Trade", null, "MarketTradeID", typeof(string), "OrderID", typeof(string), "MarketOrderID", typeof(string), "MarketReference", typeof(string), "StockID", typeof(string), "BuySell", typeof(string), "TradePrice", typeof(string), "TradeLot", typeof(string), "TradeVolume", typeof(string), "Amount", typeof(double), "TradeTime", typeof(string), "OrderTime", typeof(string)) { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new RT_TradeRow(builder); }
        }

        public class RT_TradeRow : DataRow
        {
            internal RT_TradeRow(DataRowBuilder builder) : base(builder) { }

            public string MarketTradeID { get { return (string)this["MarketTradeID"]; } set { this["MarketTradeID"] = value; } }
            public string OrderID { get { return (string)this["OrderID"]; } set { this["OrderID"] = value; } }
            public string MarketOrderID { get { return (string)this["MarketOrderID"]; } set { this["MarketOrderID"] = value; } }
            public string MarketReference { get { return (string)this["MarketReference"]; } set { this["MarketReference"] = value; } }
            public string StockID { get { return (string)this["StockID"]; } set { this["StockID"] = value; } }
            public string BuySell { get { return (string)this["BuySell"]; } set { this["BuySell"] = value; } }
            public string TradePrice { get { return (string)this["TradePrice"]; } set { this["TradePrice"] = value; } }
            public string TradeLot { get { return (string)this["TradeLot"]; } set { this["TradeLot"] = value; } }
            public string TradeVolume { get { return (string)this["TradeVolume"]; } set { this["TradeVolume"] = value; } }
            public double Amount { get { return (double)this["Amount"]; } set { this["Amount"] = value; } }
            public string TradeTime { get { return (string)this["TradeTime"]; } set { this["TradeTime"] = value; } }
            public string OrderTime { get { return (string)this["OrderTime"]; } set { this["OrderTime"] = value; } }
        }

        public class RT_OrderDataTable : TypedTable<RT_OrderRow>
        {
            public RT_OrderDataTable() : base("RT_Order", null, "MarketOrderID", typeof(string)) { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new RT_OrderRow(builder); }
        }

        public class RT_OrderRow : DataRow
        {
            internal RT_OrderRow(DataRowBuilder builder) : base(builder) { }

            public string MarketOrderID { get { return (string)this["MarketOrderID"]; } set { this["MarketOrderID"] = value; } }
        }

        public class RT_Neg_DealDataTable : TypedTable<RT_Neg_DealRow>
        {
            public RT_Neg_DealDataTable() : base("RT_Neg_Deal", null, "MarketOrderID", typeof(string)) { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new RT_Neg_DealRow(builder); }
        }

        public class RT_Neg_DealRow : DataRow
        {
            internal RT_Neg_DealRow(DataRowBuilder builder) : base(builder) { }

            public string MarketOrderID { get { return (string)this["MarketOrderID"]; } set { this["MarketOrderID"] = value; } }
        }

        public class PriceFraksiDataTable : TypedTable<PriceFraksiRow>
        {
            public PriceFraksiDataTable() : base("PriceFraksi", null, "PriceFrom", typeof(double), "PriceTo", typeof(double), "Fraksi", typeof(double)) { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PriceFraksiRow(builder); }
        }

        public class PriceFraksiRow : DataRow
        {
            internal PriceFraksiRow(DataRowBuilder builder) : base(builder) { }

            public double PriceFrom { get { return (double)this["PriceFrom"]; } set { this["PriceFrom"] = value; } }
            public double PriceTo { get { return (double)this["PriceTo"]; } set { this["PriceTo"] = value; } }
            public double Fraksi { get { return (double)this["Fraksi"]; } set { this["Fraksi"] = value; } }
        }

        public class BrokerDataTable : TypedTable<BrokerRow>
        {
            public BrokerDataTable() : base("Broker", null, "BrokerID", typeof(string), "BrokerName", typeof(string)) { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new BrokerRow(builder); }
        }

        public class BrokerRow : DataRow
        {
            internal BrokerRow(DataRowBuilder builder) : base(builder) { }

            public string BrokerID { get { return (string)this["BrokerID"]; } set { this["BrokerID"] = value; } }
            public string BrokerName { get { return (string)this["BrokerName"]; } set { this["BrokerName"] = value; } }
        }

        public class OrderBookDataTable : TypedTable<OrderBookRow>
        {
            public OrderBookDataTable() : base("OrderBook", null, "StockCode", typeof(string), "BuySell", typeof(string), "Price", typeof(string), "Lot", typeof(string), "Number", typeof(string)) { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new OrderBookRow(builder); }
        }

        public class OrderBookRow : DataRow
        {
            internal OrderBookRow(DataRowBuilder builder) : base(builder) { }

            public string StockCode { get { return (string)this["StockCode"]; } set { this["StockCode"] = value; } }
            public string BuySell { get { return (string)this["BuySell"]; } set { this["BuySell"] = value; } }
            public string Price { get { return (string)this["Price"]; } set { this["Price"] = value; } }
            public string Lot { get { return (string)this["Lot"]; } set { this["Lot"] = value; } }
            public string Number { get { return (string)this["Number"]; } set { this["Number"] = value; } }
        }

        public class ServerTimeDataTable : TypedTable<ServerTimeRow>
        {
            public ServerTimeDataTable() : base("ServerTime", null, "ID", typeof(string), "ServerTime", typeof(DateTime), "LocalTime", typeof(DateTime), "Difference", typeof(TimeSpan)) { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ServerTimeRow(builder); }

            public void AddServerTimeRow(string ID, DateTime ServerTime, DateTime LocalTime, TimeSpan Difference) { Rows.Add(ID, ServerTime, LocalTime, Difference); }
        }

        public class ServerTimeRow : DataRow
        {
            internal ServerTimeRow(DataRowBuilder builder) : base(builder) { }

            public string ID { get { return (string)this["ID"]; } set { this["ID"] = value; } }
            public DateTime ServerTime { get { return (DateTime)this["ServerTime"]; } set { this["ServerTime"] = value; } }
            public DateTime LocalTime { get { return (DateTime)this["LocalTime"]; } set { this["LocalTime"] = value; } }
            public TimeSpan Difference { get { return (TimeSpan)this["Difference"]; } set { this["Difference"] = value; } }
        }

        public class BoardDataTable : TypedTable<BoardRow>
        {
            public BoardDataTable() : base("Board", null, "BoardID", typeof(string), "BoardName", typeof(string), "BoardType", typeof(string)) { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new BoardRow(builder); }
        }

        public class BoardRow : DataRow
        {
            internal BoardRow(DataRowBuilder builder) : base(builder) { }

            public string BoardID { get { return (string)this["BoardID"]; } set { this["BoardID"] = value; } }
            public string BoardName { get { return (string)this["BoardName"]; } set { this["BoardName"] = value; } }
            public string BoardType { get { return (string)this["BoardType"]; } set { this["BoardType"] = value; } }
        }

        public class Top20DataTable : TypedTable<Top20Row>
        {
            public Top20DataTable() : base("Top20", null, "Top20Type", typeof(string), "Rank", typeof(int), "StockCode", typeof(string)) { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new Top20Row(builder); }
        }

        public class Top20Row : DataRow
        {
            internal Top20Row(DataRowBuilder builder) : base(builder) { }

            public string Top20Type { get { return (string)this["Top20Type"]; } set { this["Top20Type"] = value; } }
            public int Rank { get { return (int)this["Rank"]; } set { this["Rank"] = value; } }
            public string StockCode { get { return (string)this["StockCode"]; } set { this["StockCode"] = value; } }
        }
    }
}
