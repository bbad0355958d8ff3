/*
 * Socket threads drop frames into one locked queue per kind (quote, trade, order, top 20, best
 * quote, RT, MI). Each Process method empties its queue in a single locked sweep, then does its
 * table work and raises its events with no lock held. Quote, order-book and top-20 frames
 * overwrite rows in Quote, OrderBook and Top20. Trade and order frames are only passed on, and
 * trades are also kept in the capped static QueueTrade. RT frames are dispatched on their packet
 * type to upsert reference, order, cash and portfolio rows, or to forward login, message and ratio
 * replies; MI frames fill RT_Order and RT_Trade. InitHelper must run before OrderChanged frames
 * can touch Order rows, and the lookups at the end supply lot sizes and prices, with fallbacks,
 * for the order code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using TALRANIA.Net.Common;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.ProtocolFraming.MIFrame;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.SecureMultiSocket;

namespace TALRANIA.Net.Data
{
    /// <summary>
    /// The client's data hub: the communication classes push frames from their socket threads, and
    /// the Process methods, called from Program's loops, move them into the tables and raise the
    /// On... events.
    /// </summary>
    public partial class S21DSet : IS21NetQueueData
    {
        /// <summary>
        /// ProcessQueueTrade sets FrameCount to the length of FrameData, one entry per trade frame
        /// drained in that call.
        /// </summary>
        public class LiveTradeEventArgs : EventArgs
        {
            public int FrameCount;
            public TradeFrameData[] FrameData;
        }

        /// <summary>
        /// Filled by ProcessQueueOrder after trimming, so FrameOrderCount is never above
        /// MAX_ORDER_ROW when that is positive.
        /// </summary>
        public class LiveOrderEventArgs : EventArgs
        {
            public int FrameOrderCount;
            public OrderFrameData[] FrameOrderData;
        }

        /// <summary>
        /// Carries the OrderChanged frame's note; it is raised even when no Order row matched the
        /// frame.
        /// </summary>
        public class RTOrderChangedEventArgs : EventArgs
        {
            public string Note;
        }

        public class HelperData
        {
            public OrderHelper Order;
        }

        /// <summary>
        /// DataSet is set only by InitHelper; until then GetSingleByOrderID has no table to search.
        /// </summary>
        public class OrderHelper
        {
            internal S21DSet DataSet;

            public OrderRow GetSingleByOrderID(string orderId)
            {
                // A linear scan through findRow: it skips deleted rows, returns the first match
                // and returns null when none matches.
                return (OrderRow)DataSet.findRow(DataSet.Order, "OrderID", orderId);
            }
        }

        /// <summary>
        /// Live trades, filled by ProcessQueueTrade on the worker thread; readers lock it.
        /// </summary>
        public static Queue<TradeFrameData> QueueTrade = new Queue<TradeFrameData>();
        /// <summary>
        /// Static, so it is shared by every instance; the last InitHelper call decides which
        /// instance's Order table it reads. Null until then.
        /// </summary>
        public static HelperData Helper;

        /// <summary>
        /// Each queue is locked on itself by push and drain, which lets a socket thread and the
        /// processing thread use it at the same time.
        /// </summary>
        private readonly Queue<IFramingData> queueQuote = new Queue<IFramingData>();
        private readonly Queue<IFramingData> queueTrade = new Queue<IFramingData>();
        private readonly Queue<IFramingData> queueOrder = new Queue<IFramingData>();
        private readonly Queue<IFramingData> queueTop20 = new Queue<IFramingData>();
        private readonly Queue<IFramingData> queueBestQuote = new Queue<IFramingData>();
        private readonly Queue<IFramingData> queueRT = new Queue<IFramingData>();
        private readonly Queue<IFramingData> queueMI = new Queue<IFramingData>();
        /// <summary>
        /// Counts AllOrder frames since the last complete list; it goes back to zero once it
        /// reaches the frame's record count.
        /// </summary>
        private int allOrderReceived;

        public CommonClipBoard CommonClipBoard = new CommonClipBoard();
        public RTLogOnData LoginData = new RTLogOnData();
        public RTInitBrokerInterfaceData InitBrokerInterfaceData;
        public SecureClientSocket ClientSocket;
        /// <summary>
        /// The sequence number of the most recent MI frame, recorded before the frame is processed.
        /// </summary>
        public int MISequenceNumberCheck { get; set; }
        /// <summary>
        /// Record number of the latest AllStock frame; together with TotalSendStock it gives
        /// progress, e.g. 150 of 900.
        /// </summary>
        public int ProgressSendStock { get; set; }
        public int TotalSendStock { get; set; }
        /// <summary>
        /// Zero or less turns off the trimming in ProcessQueueOrder.
        /// </summary>
        public int MAX_ORDER_ROW { get; set; }
        public int ClientOrderId { get; set; }
        public string MarketSession { get; private set; }

        public event EventHandler<EventArgs> OnAllClientLastData;
        public event EventHandler<EventArgs> OnAllOrderLastData;
        public event EventHandler<EventArgs> OnProcessCommandRT;
        public event EventHandler<EventArgs> OnRTInitBrokerInterface;
        public event EventHandler<EventArgs> OnRTInitUserData;
        public event EventHandler<BestQuoteEventArgs> OnBestQuoteDataChanged;
        public event EventHandler<RTCheckConnectStatusEventArgs> OnCheckConnectStatusData;
        public event EventHandler<ClientPorfolioDetailDataEventArgs> OnClientPortfolioDetailData;
        public event EventHandler<RTClientPortfolioHeaderEventArgs> OnClientPortfolioHeaderData;
        public event EventHandler<ClientPositionPorfolioDataEventArgs> OnClientPositionPortfolioData;
        public event EventHandler<CurrentRatioEventArgs> OnCurrentRatio;
        public event EventHandler<PotentialRatioEventArgs> OnPotentialRatio;
        public event EventHandler<RTLogOnPinEventArgs> OnLogPinAccepted;
        public event EventHandler<RTLogOnPinDeniedEventArgs> OnLogPinDenied;
        public event EventHandler<RTLogOnEventArgs> OnLoginData;
        public event EventHandler<RTLogOnDeniedEventArgs> OnLoginDenied;
        public event EventHandler<RTMessageEventArgs> OnMessage;
        public event EventHandler<LiveOrderEventArgs> OnOneDataLiveOrder;
        public event EventHandler<LiveTradeEventArgs> OnOneDataLiveTrade;
        public event EventHandler<QuoteCompositeDataEventArgs> OnQuoteCompositeData;
        public event EventHandler<QuoteDataEventArgs> OnQuoteDataChanged;
        public event EventHandler<QuoteIDRDataEventArgs> OnQuoteIDRData;
        public event EventHandler<QuoteLQ45DataEventArgs> OnQuoteLQ45Data;
        public event EventHandler<RTOrderChangedEventArgs> OnRTOrderChangedData;
        public event EventHandler<StockBalanceDataEventArgs> OnStockBalanceLastData;
        public event EventHandler<Top20DataEventArgs> OnTop20DataChanged;

        /// <summary>
        /// Must be called before OrderChanged frames arrive, otherwise they update no row and only
        /// raise their event.
        /// </summary>
        public void InitHelper()
        {
            Helper = new HelperData { Order = new OrderHelper { DataSet = this } };
        }

        #region Queue input (socket threads)

        /// <summary>
        /// Holds the lock only for the enqueue, so a socket thread is never blocked by table work.
        /// </summary>
        private static void push(Queue<IFramingData> queue, IFramingData data)
        {
            lock (queue)
            {
                queue.Enqueue(data);
            }
        }

        /// <summary>
        /// Copies the whole queue out under the lock and works on the copy, so pushes are not held
        /// up while tables and handlers run. Items that are not T become null through as and are
        /// removed, so a frame of the wrong type is dropped without notice.
        /// </summary>
        private static List<T> drain<T>(Queue<IFramingData> queue) where T : class
        {
            List<T> list = new List<T>();
            lock (queue)
            {
                while (queue.Count > 0)
                {
                    list.Add(queue.Dequeue() as T);
                }
            }
            list.RemoveAll(x => x == null);
            return list;
        }

        /// <summary>
        /// Thin entry points for the communication classes; each stores the frame as-is for the
        /// matching Process method.
        /// </summary>
        public void PushQueueQuote(IFramingData quoteData) { push(queueQuote, quoteData); }
        public void PushQueueTrade(IFramingData tradeData) { push(queueTrade, tradeData); }
        public void PushQueueOrder(IFramingData orderData) { push(queueOrder, orderData); }
        public void PushQueueTop20(IFramingData top20Data) { push(queueTop20, top20Data); }
        public void PushQueueBestQuoteOrderBook(IFramingData bestQuoteOrderBook) { push(queueBestQuote, bestQuoteOrderBook); }

        /// <summary>
        /// RT and MI replies queue for ProcessCommandRT/MI; other commands (RTBO) have no reader.
        /// </summary>
        public void PushCommand(IFramingData data)
        {
            // Anything that is neither RTData nor MIData is discarded here.
            if (data is RTData)
                push(queueRT, data);
            else if (data is MIData)
                push(queueMI, data);
        }

        public void SetMarketSession(string session)
        {
            MarketSession = session;
        }

        #endregion

        #region IQP processing

        /// <summary>
        /// Rows are created on a code's first appearance. Every frame adds to its row, and the
        /// codes are collected without repeats in arrival order, so one OnQuoteDataChanged per call
        /// lists every stock touched.
        /// </summary>
        public void ProcessQueueQuote()
        {
            List<string> codes = new List<string>();
            foreach (QuoteFrameData frame in drain<QuoteFrameData>(queueQuote))
            {
                QuoteRow row = Quote.FindByCode(frame.Code);
                if (row == null)
                {
                    row = Quote.NewQuoteRow();
                    row.Code = frame.Code;
                    Quote.AddQuoteRow(row);
                }
                // Field ids are EnumQuoteFieldIdCode values; those naming a Quote column fill it.
                foreach (QuoteUnitData unit in frame.QuoteData)
                {
                    int id;
                    // Unparsable ids and id 0 are skipped, e.g. FieldId "x1" changes nothing.
                    if (!int.TryParse(unit.FieldId, NumberStyles.Integer, CultureInfo.InvariantCulture, out id) || id == 0)
                        continue;
                    // The enum member's name must equal the column name. An id whose name has no
                    // column gives null here and is ignored.
                    DataColumn column = Quote.Columns[((EnumQuoteFieldIdCode)id).ToString()];
                    if (column != null)
                        row[column] = column.DataType == typeof(string) ? (object)unit.FieldValue : doubletryparse(unit.FieldValue);
                }
                // Counts frames per row, so a stock updated three times in one sweep advances by
                // three.
                row.ArrivalSequence++;
                if (!codes.Contains(frame.Code))
                    codes.Add(frame.Code);
                // Index events fire per frame, before the batched OnQuoteDataChanged for the whole
                // sweep.
                raiseIndexEvents(row);
            }
            if (codes.Count > 0 && OnQuoteDataChanged != null)
                OnQuoteDataChanged(this, new QuoteDataEventArgs { CodeList = codes });
        }

        /// <summary>
        /// Invariant culture gives "1234.5" whatever the machine's locale, so event strings have
        /// one format.
        /// </summary>
        private static string text(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Only the three codes matched below raise events; any other code raises none here.
        /// </summary>
        private void raiseIndexEvents(QuoteRow row)
        {
            if (row.Code == "COMPOSITE" && OnQuoteCompositeData != null)
                OnQuoteCompositeData(this, new QuoteCompositeDataEventArgs
                {
                    Open = text(row.OpenIndex), High = text(row.HighIndex), Low = text(row.LowIndex), Close = text(row.CloseIndex),
                    Last = text(row.LastIndex), Change = text(row.IndexChange), Totalfreqbroker = text(row.TotalFrequency),
                    Totalvolbroker = text(row.TradableVolume), Totalvalbroker = text(row.TradableValue)
                });
            else if (row.Code == "USD-IDR" && OnQuoteIDRData != null)
                OnQuoteIDRData(this, new QuoteIDRDataEventArgs { Last = text(row.LastIndex != 0 ? row.LastIndex : row.LastTradedPrice) });
            else if (row.Code == "LQ45" && OnQuoteLQ45Data != null)
                OnQuoteLQ45Data(this, new QuoteLQ45DataEventArgs { Last = text(row.LastIndex), Change = text(row.IndexChange), Percent = text(row.PercentageChange) });
        }

        /// <summary>
        /// Processed frame by frame, so a stock whose book arrived twice in one sweep raises
        /// OnBestQuoteDataChanged twice.
        /// </summary>
        public void ProcessQueueBestQuoteOrderBook()
        {
            foreach (BestQuoteOrderBookFrameData frame in drain<BestQuoteOrderBookFrameData>(queueBestQuote))
            {
                // A frame carries one whole side of a stock's book and replaces it.
                foreach (DataRow old in OrderBook.Select("StockCode = '" + frame.Code.Replace("'", "''") + "' AND BuySell = '" + frame.OrderBookType.Replace("'", "''") + "'"))
                    OrderBook.Rows.Remove(old);
                foreach (OrderBookUnitData unit in frame.BestQuoteOrderBookData)
                    OrderBook.Rows.Add(frame.Code, frame.OrderBookType, unit.Price, unit.Lot, unit.NumberOfOrders);
                if (OnBestQuoteDataChanged != null)
                    OnBestQuoteDataChanged(this, new BestQuoteEventArgs { Code = frame.Code });
            }
        }

        /// <summary>
        /// Every frame replaces all rows of its Top20Type; FullTop20 must hold at least 20 entries
        /// or the loop throws.
        /// </summary>
        public void ProcessQueueTop20()
        {
            foreach (Top20FrameData frame in drain<Top20FrameData>(queueTop20))
            {
                foreach (DataRow old in Top20.Select("Top20Type = '" + frame.Top20Type.Replace("'", "''") + "'"))
                    Top20.Rows.Remove(old);
                Top20Row[] rows = new Top20Row[20];
                // The list comes lowest first (the Top 20 windows show it from the last slot up), so Top20 is rank 1.
                for (int i = 0; i < 20; i++)
                    rows[i] = (Top20Row)Top20.Rows.Add(frame.Top20Type, 20 - i, frame.FullTop20[i]);
                if (OnTop20DataChanged != null)
                    OnTop20DataChanged(this, new Top20DataEventArgs { Top20Type = frame.Top20Type, Top20DataRows = rows });
            }
        }

        /// <summary>
        /// Runs on Program's worker thread: live trades go to QueueTrade and to OnOneDataLiveTrade,
        /// then the live orders, for which Program has no call of its own.
        /// </summary>
        public void ProcessQueueTrade()
        {
            List<TradeFrameData> trades = drain<TradeFrameData>(queueTrade);
            if (trades.Count > 0)
            {
                // QueueTrade is public and static, so any reader must lock the same object.
                lock (QueueTrade)
                {
                    foreach (TradeFrameData trade in trades)
                        QueueTrade.Enqueue(trade);
                    // Readers take what they need; past this the oldest trades are dropped so an
                    // unread queue does not grow all day.
                    while (QueueTrade.Count > 20000)
                        QueueTrade.Dequeue();
                }
                if (OnOneDataLiveTrade != null)
                    OnOneDataLiveTrade(this, new LiveTradeEventArgs { FrameCount = trades.Count, FrameData = trades.ToArray() });
            }
            // Runs on every call, even one with no trades.
            ProcessQueueOrder();
        }

        public void ProcessQueueOrder()
        {
            List<OrderFrameData> orders = drain<OrderFrameData>(queueOrder);
            // The live-order grid shows MAX_ORDER_ROW rows, so only the newest that many are passed on.
            if (MAX_ORDER_ROW > 0 && orders.Count > MAX_ORDER_ROW)
                orders.RemoveRange(0, orders.Count - MAX_ORDER_ROW);
            if (orders.Count > 0 && OnOneDataLiveOrder != null)
                OnOneDataLiveOrder(this, new LiveOrderEventArgs { FrameOrderCount = orders.Count, FrameOrderData = orders.ToArray() });
        }

        #endregion

        #region RT and MI processing

        /// <summary>
        /// Linear in the table size, first match wins. Deleted rows are skipped because reading
        /// their values throws. The column must hold strings, since a null value fails the cast.
        /// </summary>
        private DataRow findRow(DataTable table, string column, string value)
        {
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Deleted && (string)row[column] == value)
                    return row;
            }
            return null;
        }

        /// <summary>
        /// The row holding value, or a new one; a new row is added at once unless add is false,
        /// when the caller adds it once filled, so that a grid's filter and totals read it whole.
        /// </summary>
        private DataRow findOrAdd(DataTable table, string column, string value, bool add = true)
        {
            DataRow row = findRow(table, column, value);
            if (row == null)
            {
                row = table.NewRow();
                // Only the key column is set; the caller fills the rest.
                row[column] = value;
                // With add false a row that already exists is returned attached, so callers check
                // RowState before adding.
                if (add)
                    table.Rows.Add(row);
            }
            return row;
        }

        /// <summary>
        /// Failure is not reported: empty, null or unparsable text gives 0.
        /// </summary>
        private static int toInt(string value)
        {
            int result;
            int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
            return result;
        }

        /// <summary>
        /// OnProcessCommandRT fires after every frame, including those whose packet type matches no
        /// case.
        /// </summary>
        public void ProcessCommandRT()
        {
            foreach (RTData data in drain<RTData>(queueRT))
            {
                processRT(data);
                if (OnProcessCommandRT != null)
                    OnProcessCommandRT(this, EventArgs.Empty);
            }
        }

        private void processRT(RTData data)
        {
            // A packet type matching no case changes nothing.
            switch ((EnumRemoteTradingFrame)toInt(data.PacketType))
            {
                case EnumRemoteTradingFrame.AllStock:
                    {
                        // Upserted by StockID; a resent stock overwrites its row.
                        RTAllStockData s = new RTAllStockData(data);
                        StockRow row = (StockRow)findOrAdd(Stock, "StockID", s.StockId);
                        row.StockName = s.StockName;
                        row.StockType = s.StockType;
                        row.ClosePrice = s.ClosePrice;
                        row.Liquidity = s.Liquidity;
                        row.Lot = toInt(s.LotInShare);
                        row.Remarks2 = s.Remarks2;
                        row.IsSyariah = s.IsSyariah;
                        // Remarks2 is looked up with a ":" prefix added to the frame's text.
                        row.SectorID = Remarks2.GetIndex(":" + s.Remarks2);
                        row.Notifikasi = Remarks2.GetNotasiKhusus(":" + s.Remarks2);
                        // '|' in the remark text is turned into spaces.
                        row.NotifikasiDetail = Remarks2.GetNotasiKhususRemark(row.Notifikasi).Replace('|', ' ');
                        row.VersionRevision = toInt(s.VersionRevision);
                        // These columns are set by name with the parsed integer.
                        row["Margin"] = toInt(s.Margin);
                        row["ShortSell"] = toInt(s.Short);
                        row["PreOpening"] = toInt(s.PreOpening);
                        ProgressSendStock = toInt(s.RecordRowNumber);
                        TotalSendStock = toInt(s.RecordCount);
                        break;
                    }
                case EnumRemoteTradingFrame.AllBoard:
                    {
                        RTAllBoardData b = new RTAllBoardData(data);
                        BoardRow row = (BoardRow)findOrAdd(Board, "BoardID", b.BoardId);
                        row.BoardName = b.BoardName;
                        row.BoardType = b.BoardType;
                        break;
                    }
                case EnumRemoteTradingFrame.AllBroker:
                    {
                        RTAllBrokerData b = new RTAllBrokerData(data);
                        ((BrokerRow)findOrAdd(Broker, "BrokerID", b.BrokerId)).BrokerName = b.BrokerName;
                        break;
                    }
                // Upserted by ClientID. The last-data event fires on the frame whose record number
                // equals its record count.
                case EnumRemoteTradingFrame.AllClient:
                    {
                        RTAllClientData c = new RTAllClientData(data);
                        ClientRow row = (ClientRow)findOrAdd(Client, "ClientID", c.ClientId);
                        row.ClientName = c.ClientName;
                        row.ClientCategory = c.ClientCategory;
                        row.Nationality = c.Nationality;
                        row.OfficeID = c.OfficeId;
                        row.SalesPersonID = c.SalesId;
                        row.DealerID = c.DealerId;
                        row.ControllerID = c.ControllerId;
                        row.ComplianceID = c.ComplianceID;
                        row.CashMargin = c.CashMargin;
                        if (c.RecordNumber == c.RecordCount && OnAllClientLastData != null)
                            OnAllClientLastData(this, EventArgs.Empty);
                        break;
                    }
                case EnumRemoteTradingFrame.AllOrder:
                    {
                        RTAllOrderData o = new RTAllOrderData(data);
                        // add is false, so a new order is filled first and added once, letting
                        // grids see it complete; an existing row is updated in place.
                        OrderRow row = (OrderRow)findOrAdd(Order, "OrderID", o.OrderId, false);
                        row.MarketOrderID = o.MarketOrderId;
                        row.ClientID = o.ClientId;
                        row.StockID = o.StockId;
                        row.BoardID = o.BoardID;
                        row.MarketID = o.MarketId;
                        row.BuySell = o.BuySell;
                        row.OrderPrice = o.OrderPrice;
                        row.OrderLot = o.OrderLot;
                        row.OrderVolume = doubletryparse(o.OrderVolume);
                        row.DoneLot = o.DoneLot;
                        row.DoneVolume = doubletryparse(o.DoneVolume);
                        row.Amount = doubletryparse(o.Amount);
                        row.OrderStatus = o.OrderStatus;
                        row.OrderExpire = o.OrderExpire;
                        row.EntryBy = o.EntryBy;
                        row.EntryTime = o.EntryTime;
                        row.MatchTime = o.MatchTime;
                        row.LastUpdate = o.LastUpdate;
                        row.StockBalance = o.StockBalance;
                        row.Nationality = o.InvestorType;
                        if (row.RowState == DataRowState.Detached)
                            Order.Rows.Add(row);
                        // Commits the whole table after each frame, so Order rows go back to
                        // Unchanged.
                        Order.AcceptChanges();
                        // The reply is one frame per order, each carrying the total; the last one ends the list.
                        if (++allOrderReceived >= toInt(o.RecordCount))
                        {
                            allOrderReceived = 0;
                            if (OnAllOrderLastData != null)
                                OnAllOrderLastData(this, EventArgs.Empty);
                        }
                        break;
                    }
                case EnumRemoteTradingFrame.OrderChanged:
                    {
                        RTOrderChangedData o = new RTOrderChangedData(data);
                        // Goes through the static Helper, so it searches the Order table of the
                        // instance InitHelper bound.
                        OrderRow row = Helper == null ? null : Helper.Order.GetSingleByOrderID(o.OrderId);
                        if (row != null)
                        {
                            row.OrderStatus = o.OrderStatus;
                            row.LastUpdate = o.LastUpdate;
                            // MatchQty is the order's whole matched volume so far.
                            row.DoneVolume = doubletryparse(o.MatchQty);
                            // E.g. MatchQty 500 with a lot of 100 gives DoneLot "5"; 250 gives
                            // "2.5".
                            row.DoneLot = (row.DoneVolume / getLotSize(row.StockID)).ToString(CultureInfo.InvariantCulture);
                            // An empty market order id leaves the stored one in place.
                            if (o.MarketOrderId != "")
                                row.MarketOrderID = o.MarketOrderId;
                            Order.AcceptChanges();
                        }
                        if (OnRTOrderChangedData != null)
                            OnRTOrderChangedData(this, new RTOrderChangedEventArgs { Note = o.Note });
                        break;
                    }
                // Renames the row AddDataOrder keyed by the client order id to the server's
                // OrderID. If a row with that OrderID already exists, nothing is renamed.
                case EnumRemoteTradingFrame.OrderSave:
                    {
                        RTOrderSaveData saved = new RTOrderSaveData(data);
                        DataRow row = findRow(Order, "OrderID", saved.ClientOrderId);
                        if (row != null && findRow(Order, "OrderID", saved.OrderId) == null)
                        {
                            row["OrderID"] = saved.OrderId;
                            Order.AcceptChanges();
                        }
                        break;
                    }
                case EnumRemoteTradingFrame.InitUser:
                    {
                        RTInitUserData u = new RTInitUserData(data);
                        // Upserted by UserID and then announced.
                        RTUserRow row = (RTUserRow)findOrAdd(RTUser, "UserID", u.UserId);
                        row.AsClient = u.AsClient;
                        row.AsSales = u.AsSales;
                        row.AsDealer = u.AsDealer;
                        row.AsController = u.AsController;
                        row.OrderEntryBuy = u.OrderEntryBuy;
                        row.OrderEntrySell = u.OrderEntrySell;
                        row.AmmendOrderBuy = u.AmmendOrderBuy;
                        row.AmmendOrderSell = u.AmmendOrderSell;
                        row.WithdrawOrder = u.WithdrawOrder;
                        row.ArmEnabled = u.ArmEnabled;
                        row.ArmApprove = u.ArmApprove;
                        if (OnRTInitUserData != null)
                            OnRTInitUserData(this, EventArgs.Empty);
                        break;
                    }
                case EnumRemoteTradingFrame.InitBrokerInterface:
                    // Each frame replaces the previous interface data whole.
                    InitBrokerInterfaceData = new RTInitBrokerInterfaceData(data);
                    if (OnRTInitBrokerInterface != null)
                        OnRTInitBrokerInterface(this, EventArgs.Empty);
                    break;
                case EnumRemoteTradingFrame.PriceFraksi:
                    {
                        RTPriceFraksiData f = new RTPriceFraksiData(data);
                        // Only the exact text "1" clears the table, so a fresh list starts empty
                        // and later records append.
                        if (f.Record == "1")
                            PriceFraksi.Clear();
                        // Positional: price from, price to, tick.
                        PriceFraksi.Rows.Add(doubletryparse(f.PriceFrom), doubletryparse(f.PriceTo), doubletryparse(f.Fraksi));
                        break;
                    }
                case EnumRemoteTradingFrame.ClientCash:
                    {
                        RTClientCashData c = new RTClientCashData(data);
                        // ClientCash and ClientPositionPortfolio both write the same Client_Cash
                        // row per client, so the later frame wins.
                        setCash(c.ClientId, c.Deposit, c.AC, c.Buy, c.Sell, c.Bid, c.Interest);
                        break;
                    }
                case EnumRemoteTradingFrame.ClientPositionPortfolio:
                    {
                        RTClientPositionPortfolioData c = new RTClientPositionPortfolioData(data);
                        setCash(c.ClientId, c.Deposit, c.AC, c.Buy, c.Sell, c.Bid, c.Interset);
                        break;
                    }
                case EnumRemoteTradingFrame.ClientPortfolioDetail:
                    {
                        RTClientPortfolioDetailData d = new RTClientPortfolioDetailData(data);
                        // setStock stores the shared fields; this frame adds its own valuation
                        // figures.
                        Client_StockRow row = setStock(d.ClientId, d.StockId, d.AvgPrice, d.Balance, d.Buy, d.Sell, d.Offer, d.ClosePrice, d.Liquidity);
                        row.LqValue = doubletryparse(d.LQValue);
                        row.StockVal = doubletryparse(d.StockValue);
                        row.MarketVal = doubletryparse(d.MarketValue);
                        row.Unrealized = doubletryparse(d.Unrealized);
                        break;
                    }
                case EnumRemoteTradingFrame.ClientStock:
                    {
                        RTClientStockData d = new RTClientStockData(data);
                        Client_StockRow row = setStock(d.ClientId, d.StockId, d.AvgPrice, d.Balance, d.Buy, d.Sell, d.Offer, d.ClosePrice, d.Liquidity);
                        // The balance is in shares: what it cost at the average price, what it is
                        // worth at the market price, and the difference.
                        row.StockVal = row.Balance * row.AvgPrice;
                        row.MarketVal = row.Balance * doubletryparse(d.MarketPrice);
                        row.Unrealized = row.MarketVal - row.StockVal;
                        break;
                    }
                case EnumRemoteTradingFrame.ClientPortfolioHeader:
                    // Nothing is stored; the parsed header goes only to the handler.
                    if (OnClientPortfolioHeaderData != null)
                        OnClientPortfolioHeaderData(this, new RTClientPortfolioHeaderEventArgs { Data = new RTClientPortfolioHeaderData(data) });
                    break;
                case EnumRemoteTradingFrame.StockBalance:
                    {
                        // The balance, current ratio and potential ratio cases store nothing and
                        // only forward their values.
                        RTStockBalanceData b = new RTStockBalanceData(data);
                        if (OnStockBalanceLastData != null)
                            OnStockBalanceLastData(this, new StockBalanceDataEventArgs { ClientID = b.ClientId, StockID = b.StockId, Balance = b.StockBalance });
                        break;
                    }
                case EnumRemoteTradingFrame.CurrentRatio:
                    {
                        RTCurrentRatioData r = new RTCurrentRatioData(data);
                        if (OnCurrentRatio != null)
                            OnCurrentRatio(this, new CurrentRatioEventArgs { ClientID = r.ClientID, ClientRatio = r.CurrentRatio });
                        break;
                    }
                case EnumRemoteTradingFrame.NewCurrentRatio:
                    {
                        RTPotentialRatioData r = new RTPotentialRatioData(data);
                        if (OnPotentialRatio != null)
                            OnPotentialRatio(this, new PotentialRatioEventArgs { ClientID = r.ClientID, PotentialRatio = r.PotentialRatio });
                        break;
                    }
                case EnumRemoteTradingFrame.LogOn:
                    // The login and PIN replies are only parsed and forwarded.
                    if (OnLoginData != null)
                        OnLoginData(this, new RTLogOnEventArgs { Data = new RTLogOnAcceptedData(data) });
                    break;
                case EnumRemoteTradingFrame.LogOnDenied:
                    if (OnLoginDenied != null)
                        OnLoginDenied(this, new RTLogOnDeniedEventArgs { Data = new RTLogOnDeniedData(data) });
                    break;
                case EnumRemoteTradingFrame.LogOnPin:
                    if (OnLogPinAccepted != null)
                        OnLogPinAccepted(this, new RTLogOnPinEventArgs { Data = new RTLogOnPinAccepted(data) });
                    break;
                case EnumRemoteTradingFrame.LogOnPinDenied:
                    if (OnLogPinDenied != null)
                        OnLogPinDenied(this, new RTLogOnPinDeniedEventArgs { Data = new RTLogOnPinDenied(data) });
                    break;
                case EnumRemoteTradingFrame.Message:
                    if (OnMessage != null)
                        OnMessage(this, new RTMessageEventArgs { Message = new RTMessageData(data).Message });
                    break;
                case EnumRemoteTradingFrame.ChangePassword:
                    // Password and PIN change replies reach handlers through OnMessage, the same
                    // event as plain messages.
                    if (OnMessage != null)
                        OnMessage(this, new RTMessageEventArgs { Message = new RTChangePasswordData(data).Message });
                    break;
                case EnumRemoteTradingFrame.ChangePin:
                    if (OnMessage != null)
                        OnMessage(this, new RTMessageEventArgs { Message = new RTChangePINData(data).Message });
                    break;
                case EnumRemoteTradingFrame.CheckConnect:
                    if (OnCheckConnectStatusData != null)
                        OnCheckConnectStatusData(this, new RTCheckConnectStatusEventArgs());
                    break;
            }
        }

        /// <summary>
        /// Upserted by ClientID with the text kept as-is; the event carries no data, so handlers
        /// reread Client_Cash.
        /// </summary>
        private void setCash(string clientId, string deposit, string ac, string buy, string sell, string bid, string interest)
        {
            Client_CashRow row = (Client_CashRow)findOrAdd(Client_Cash, "ClientID", clientId);
            row.Deposit = deposit;
            row.AC = ac;
            row.Buy = buy;
            row.Sell = sell;
            row.Bid = bid;
            row.Interest = interest;
            if (OnClientPositionPortfolioData != null)
                OnClientPositionPortfolioData(this, new ClientPositionPorfolioDataEventArgs());
        }

        private Client_StockRow setStock(string clientId, string stockId, string avgPrice, string balance, string buy, string sell, string offer, string closePrice, string liquidity)
        {
            Client_StockRow row = null;
            // Keyed by ClientID and StockID. If several rows match, the last one found is used.
            foreach (Client_StockRow r in Client_Stock.Select("ClientID = '" + clientId.Replace("'", "''") + "' AND StockID = '" + stockId.Replace("'", "''") + "'"))
                row = r;
            if (row == null)
                row = (Client_StockRow)Client_Stock.Rows.Add(clientId, stockId);
            row.AvgPrice = doubletryparse(avgPrice);
            row.Balance = doubletryparse(balance);
            row.Buy = buy;
            row.Sell = sell;
            row.Offer = offer;
            // What is left to sell: the balance less what is sold or offered.
            row.NetBalance = row.Balance - doubletryparse(sell) - doubletryparse(offer);
            row.ClosePrice = doubletryparse(closePrice);
            row.Liquidity = liquidity;
            if (OnClientPortfolioDetailData != null)
                OnClientPortfolioDetailData(this, new ClientPorfolioDetailDataEventArgs());
            return row;
        }

        public void ProcessCommandMI()
        {
            foreach (MIData data in drain<MIData>(queueMI))
            {
                // Recorded for every frame, including types that match no case.
                MISequenceNumberCheck = toInt(data.SequenceNumber);
                switch ((EnumMIframe)toInt(data.PacketType))
                {
                    case EnumMIframe.AllOrderList:
                        // Only makes sure a row with this market order id exists; no other field
                        // is stored.
                        findOrAdd(RT_Order, "MarketOrderID", new MIDataAllRTOrder(data).MarketOrderId);
                        break;
                    case EnumMIframe.AllTradeList:
                        {
                            MIDataAllRTTrade t = new MIDataAllRTTrade(data);
                            // A trade between two of the user's clients comes once for each side.
                            RT_TradeRow[] found = (RT_TradeRow[])RT_Trade.Select("MarketTradeID = '" + t.MarketTradeId.Replace("'", "''") + "' AND BuySell = '" + t.BuySell.Replace("'", "''") + "'");
                            // Keyed by trade id and side, so both sides of one trade get their own
                            // rows and a resent side updates its row.
                            RT_TradeRow row = found.Length > 0 ? found[0] : (RT_TradeRow)RT_Trade.NewRow();
                            row.MarketTradeID = t.MarketTradeId;
                            row.OrderID = t.OrderID;
                            row.MarketOrderID = t.MarketOrderId;
                            row.MarketReference = t.MarketReference;
                            row.StockID = t.StockId;
                            row.BuySell = t.BuySell;
                            row.TradePrice = t.TradePrice;
                            row.TradeLot = t.TradeLot;
                            row.TradeVolume = t.TradeVolume;
                            row.Amount = doubletryparse(t.Amount);
                            row.TradeTime = t.TradeTime;
                            row.OrderTime = t.OrderTime;
                            // New rows are added only once filled, as in the AllOrder case.
                            if (row.RowState == DataRowState.Detached)
                                RT_Trade.Rows.Add(row);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Needs ClientSocket and LoginData set beforehand.
        /// </summary>
        public void SendMICheckConnect()
        {
            MIDataCheckConnect data = new MIDataCheckConnect { UserId = LoginData.UserId, TerminalId = LoginData.TerminalId };
            ClientSocket.SendDataMI(new MIFraming().CreateFrame(data, 0));
        }

        #endregion

        #region Lookups

        /// <summary>
        /// Uses the thread's current culture, unlike toInt. Null or unparsable text gives 0, so a
        /// bad field reads as zero rather than failing.
        /// </summary>
        public double doubletryparse(string text)
        {
            double value;
            double.TryParse(text, out value);
            return value;
        }

        /// <summary>
        /// Shares per lot; callers divide by it, so a stock without a lot size gets the market's 100.
        /// </summary>
        public double getLotSize(string stockId)
        {
            // A null id is looked up as "" so the find does not receive null.
            StockRow row = Stock.FindByStockID(stockId ?? "");
            return row != null && row.Lot > 0 ? row.Lot : 100;
        }

        /// <summary>
        /// Prefers a positive close from Quote, then the text close in Stock, and gives 0 when the
        /// stock is in neither.
        /// </summary>
        public double GetClosePrice(string stockId)
        {
            QuoteRow quote = Quote.FindByCode(stockId ?? "");
            if (quote != null && quote.ClosePrice > 0)
                return quote.ClosePrice;
            StockRow stock = Stock.FindByStockID(stockId ?? "");
            return stock == null ? 0 : doubletryparse(stock.ClosePrice);
        }

        /// <summary>
        /// E.g. no trade yet (LastTradedPrice 0) falls back to the close price chain.
        /// </summary>
        public double GetMarketPrice(string stockId)
        {
            QuoteRow quote = Quote.FindByCode(stockId ?? "");
            return quote != null && quote.LastTradedPrice > 0 ? quote.LastTradedPrice : GetClosePrice(stockId);
        }

        /// <summary>
        /// Puts an order just sent into Order, so it shows before the server's reply. Until the
        /// OrderSave reply gives its OrderID the row is keyed by the client order id (an amend
        /// carries the old order's id, which keeps its own row).
        /// </summary>
        public void AddDataOrder(RTOrderSaveDataRequest data)
        {
            // Keyed by the client order id until OrderSave renames it. add is false so the row
            // joins Order only once filled.
            OrderRow row = (OrderRow)findOrAdd(Order, "OrderID", data.ClientOrderId, false);
            row.MarketOrderID = data.MarketOrderId;
            row.ClientID = data.ClientId;
            row.StockID = data.StockId;
            row.BoardID = data.BoardId;
            row.MarketID = data.MarketId;
            row.BuySell = data.BuySell;
            row.OrderPrice = data.OrderPrice;
            row.OrderLot = data.OrderLot;
            // E.g. 5 lots at a lot size of 100 gives 500 shares; at price 1,000, Amount is
            // 500,000.
            row.OrderVolume = doubletryparse(data.OrderLot) * getLotSize(data.StockId);
            row.DoneLot = "0";
            row.Amount = doubletryparse(data.OrderPrice) * row.OrderVolume;
            row.Nationality = data.InvestorType;
            row.OrderStatus = data.OrderStatus;
            row.OrderExpire = data.OrderExpire;
            row.EntryBy = data.EntryBy;
            row.EntryTime = data.EntryTime;
            row.StockBalance = data.StockBalance;
            // The local clock, since no server time exists yet for this order.
            row.LastUpdate = DateTime.Now.ToString("HH:mm:ss");
            if (row.RowState == DataRowState.Detached)
                Order.Rows.Add(row);
            // Commits at once so the new row is Unchanged, like rows filled from the server.
            Order.AcceptChanges();
        }

        #endregion
    }
}
