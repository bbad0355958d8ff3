/*
 * Connects an IQP byte stream from a SecureClientSocket to a queue of parsed market data, and
 * builds the outgoing request and subscription frames. Incoming bytes pass one at a time into
 * IqpProtocolFraming. Its per-frame events push top-20, trade, order, quote, best-quote order book
 * and session control data into the IS21NetQueueData set through DataQueue. Outgoing messages are
 * built as frame strings by the same framing object, UTF-8 encoded and sent over the same socket.
 * Subscriptions are counted per name in the static SubscribtionSemaphore list, so subscribe frames
 * go out only when a name's count goes from 0 to 1, and unsubscribe frames only when it drops back
 * to 0.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TALRANIA.Net.Common;
using TALRANIA.SecureMultiSocket;
using TALRANIA.ProtocolFraming.IqpFraming;

namespace TALRANIA.Net.Communication
{
    /// <summary>
    /// Holds one socket and one framing parser. Every request method uses both _socket and
    /// _iqp_framing, so Initialize has to run before any of them.
    /// </summary>
    public class IqpCommunication : IS21NetCommunication, IDisposable
    {
        SecureClientSocket _socket;
        IqpProtocolFraming _iqp_framing = null;
        IS21NetQueueData _iqp_dataqueue = null;

        /// <summary>
        /// Keeps the given socket, creates a fresh parser, routes the socket's IQP receive event to
        /// the byte feeder, and routes each of the six framing events to its queue push.
        /// </summary>
        public void Initialize(SecureClientSocket clientSocket)
        {
            _socket = clientSocket;
            _iqp_framing = new IqpProtocolFraming();

            _socket.OnReceiveDataIqp += new EventHandler<ReceiveEventArgs>(_socket_OnRxDataIQP);

            _iqp_framing.OnControlFrame += new EventHandler<ControlEventArgs>(_iqp_framing_OnControlFrame);
            _iqp_framing.OnQuoteFrame += new EventHandler<QuoteEventArgs>(_iqp_framing_OnQuoteFrame);
            _iqp_framing.OnOrderFrame += new EventHandler<OrderEventArgs>(_iqp_framing_OnOrderFrame);
            _iqp_framing.OnTradeFrame += new EventHandler<TradeEventArgs>(_iqp_framing_OnTradeFrame);
            _iqp_framing.OnTop20Frame += new EventHandler<Top20EventArgs>(_iqp_framing_OnTop20Frame);
            _iqp_framing.OnBestQuoteOrderBookFrame += new EventHandler<BestQuoteOrderBookEventArgs>(_iqp_framing_OnBestQuoteOrderBookFrame);
        }

        /// <summary>
        /// The finalizer and Dispose both end in Dispose(bool), which only drops the parser
        /// reference.
        /// </summary>
        ~IqpCommunication()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Setting _iqp_framing to null is what stops parsing: _socket_OnRxDataIQP checks for null
        /// and returns early, so data received after this is dropped.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            _iqp_framing = null;
        }

        /// <summary>
        /// Every framing handler below calls this queue without a null check, so it must be
        /// assigned before the socket delivers IQP data.
        /// </summary>
        public IS21NetQueueData DataQueue
        {
            get { return _iqp_dataqueue; }
            set { _iqp_dataqueue = value; }
        }

        public SecureClientSocket ClientSocket
        {
            get { return _socket; }
        }

        // -------------------------------------------------------------------
        public IqpProtocolFraming IQPlusFraming
        {
            get { return _iqp_framing; }
        }

        /// <summary>
        /// Lets only one receive callback at a time run the feeding loop, so the bytes of one
        /// packet reach the framing state machine together and in order.
        /// </summary>
        private object iqpDataLock = new object();

        // ----------------------------------------------------------
        void _socket_OnRxDataIQP(object sender, ReceiveEventArgs e)
        {
            // After Dispose the parser is null, and incoming packets are ignored here.
            if (_iqp_framing == null)
                return;

            lock (iqpDataLock)
            {
                // Each byte is widened to a char in the range 0–255 and handed over on its own. No
                // text decoding happens here, so a multi-byte UTF-8 sequence reaches the parser as
                // separate byte values.
                for (int i = 0; i < e.ReceivedData.Count; i++)
                    _iqp_framing.ProcessStream((char)e.ReceivedData[i]);
            }
        }

        // ----------------------------------------------------------
        void _iqp_framing_OnTop20Frame(object sender, Top20EventArgs e)
        {
            // Each framing handler passes the parsed payload to the matching queue method without
            // changing it.
            _iqp_dataqueue.PushQueueTop20(e.Top20Data);
        }

        void _iqp_framing_OnTradeFrame(object sender, TradeEventArgs e)
        {
            _iqp_dataqueue.PushQueueTrade(e.TradeData);
        }

        void _iqp_framing_OnOrderFrame(object sender, OrderEventArgs e)
        {
            _iqp_dataqueue.PushQueueOrder(e.OrderData);
        }

        void _iqp_framing_OnQuoteFrame(object sender, QuoteEventArgs e)
        {
            _iqp_dataqueue.PushQueueQuote(e.QuoteData);
        }

        void _iqp_framing_OnControlFrame(object sender, ControlEventArgs e)
        {
            // Control frames update the market session; only ControlMessage.Data is passed on.
            _iqp_dataqueue.SetMarketSession(e.ControlMessage.Data);
        }

        void _iqp_framing_OnBestQuoteOrderBookFrame(object sender, BestQuoteOrderBookEventArgs e)
        {
            _iqp_dataqueue.PushQueueBestQuoteOrderBook(e.BestQuoteOrderBookData);
        }

        // ----------------------------------------------------------
        SubscribtionFrameData fdStockStatic = null;
        /// <summary>
        /// Builds the three-field subscription (code, name, listed shares) on the first call and
        /// keeps it in fdStockStatic. Each stock then gets its own frame: the stock list is cleared
        /// and refilled with that one code before framing. Three codes send three frames, and an
        /// empty array sends none.
        /// </summary>
        public void RequestQuoteDataStockStatic(string[] stocks)
        {
            if (fdStockStatic == null)
            {
                fdStockStatic = new SubscribtionFrameData();
                fdStockStatic.Clear();
                fdStockStatic.SubscribeField(EnumQuoteFieldIdCode.Code);
                fdStockStatic.SubscribeField(EnumQuoteFieldIdCode.Name);
                fdStockStatic.SubscribeField(EnumQuoteFieldIdCode.ListedShares);

            }

            for (int i = 0; i < stocks.Length; i++)
            {
                fdStockStatic.ClearStock();
                fdStockStatic.SubscribeStock(stocks[i]);

                _socket.SendDataIqp(Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(fdStockStatic)));
            }
        }

        // ----------------------------------------------------------
        SubscribtionFrameData fdQuote = null;
        /// <summary>
        /// Created on first use and reused; only StockCode changes between calls.
        /// </summary>
        RequestBestQuoteOrderBookFrameData rdOrderBook = null;
        /// <summary>
        /// Sends two frames for one stock: the quote subscription first, then the best-quote order
        /// book request. Both frame objects are built on the first call and kept, so the field list
        /// set up here is fixed for the life of the instance. This does not touch
        /// SubscribtionSemaphore.
        /// </summary>
        public void RequestOrderBookNQuote(string stock)
        {
            if (fdQuote == null)
            {
                fdQuote = new SubscribtionFrameData();
                fdQuote.Clear();

                fdQuote.SubscribeField(EnumQuoteFieldIdCode.Code);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.OpenPrice);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.HighTradedPrice);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.LowTradePrice);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.ClosePrice);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.BuyForA);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.BuyForB);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.BuyForC);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.SellForA);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.SellForB);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.SellForC);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.BoardCode);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.ManualBoard);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.TotalFrequency);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.TradableVolume);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.PreviousPrice);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.PriceChange);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.BidLot);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.OfferLot);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.NumberOfBidOrders);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.NumberOfOfferOrders);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.MarketBalance);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.BoardName);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.ManualBoardName);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.ForeignBuyVolume);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.ForeignSellVolume);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.RefreshBuyForAll);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.RefreshSellForAll);
                fdQuote.SubscribeField(EnumQuoteFieldIdCode.FtosSpeedOrder);
            }
            // Because fdQuote is reused across calls, the stock from the previous call is cleared
            // before this one is added.
            fdQuote.ClearStock();

            fdQuote.SubscribeStock(stock);

            _socket.SendDataIqp(Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(fdQuote)));

            if (rdOrderBook == null)
                rdOrderBook = new RequestBestQuoteOrderBookFrameData();

            rdOrderBook.StockCode = stock;

            _socket.SendDataIqp(Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(rdOrderBook)));
        }

        /// <summary>
        /// Builds a fresh frame holding every given stock and every given field, and sends it as a
        /// single frame. These stocks are not counted in SubscribtionSemaphore, so
        /// ResendAllInterestingInfo never replays them.
        /// </summary>
        public void SubsribeQuoteData(string[] quoteIds, EnumQuoteFieldIdCode[] fields)
        {
            SubscribtionFrameData fd = new SubscribtionFrameData();

            for (int i = 0; i < quoteIds.Length; i++)
            {
                fd.SubscribeStock(quoteIds[i]);
            }

            for (int j = 0; j < fields.Length; j++)
            {
                fd.SubscribeField(fields[j]);
            }

            byte[] bytes = Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(fd));
            _socket.SendDataIqp(bytes);
        }

        /// <summary>
        /// RequestTop20Data and RequestBestQuoteOrderBookData each build a new frame per call and
        /// send it once, without any counting.
        /// </summary>
        public void RequestTop20Data(EnumTop20Type typeRequested)
        {
            RequestTop20FrameData frame = new RequestTop20FrameData();
            frame.Top20Type = typeRequested;

            byte[] bytes = Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(frame));
            _socket.SendDataIqp(bytes);
        }

        public void RequestBestQuoteOrderBookData(string stockId)
        {
            RequestBestQuoteOrderBookFrameData frame = new RequestBestQuoteOrderBookFrameData();
            frame.StockCode = stockId;

            byte[] bytes = Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(frame));
            _socket.SendDataIqp(bytes);
        }

        /// <summary>
        /// Empties the shared static list for every kind of name (stocks, Top20 types and both live
        /// keys) without sending any unsubscribe frame. Afterwards, the next subscribe call for any
        /// name counts as a first subscription and sends frames again.
        /// </summary>
        public void ClearInterestingOnQuote()
        {
            SubscribtionSemaphore.Clear();
        }

        /// <summary>
        /// Replays a subscribe frame with status "1" for each name still held, once per name
        /// whatever its Rank. A stock subscribed three times is still resent as one order book
        /// frame and one quote frame. Nothing changes in the counts.
        /// </summary>
        public void ResendAllInterestingInfo()
        {
            var semaphores = SubscribtionSemaphore.AllSemaphores;

            for (int i = 0; i < semaphores.Count; i++)
            {
                var semaphore = semaphores[i];
                // The two live keys and the Top20 type names are told apart here. Every other
                // stored name is resent as an order book plus quote subscription.
                if (semaphore.Nama == CFilterTradeKeyName)
                {
                    SubsLiveTradeFrameData frame = new SubsLiveTradeFrameData();
                    frame.Status = "1";

                    byte[] bytes = Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(frame));
                    _socket.SendDataIqp(bytes);
                }
                else if (semaphore.Nama == CFilterOrderKeyName)
                {
                    SubsLiveOrderFrameData frame = new SubsLiveOrderFrameData();
                    frame.Status = "1";

                    byte[] bytes = Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(frame));
                    _socket.SendDataIqp(bytes);
                }
                else if (Enum.IsDefined(typeof(EnumTop20Type), semaphore.Nama))
                {
                    SubsTop20FrameData frame = new SubsTop20FrameData();
                    // Enum.IsDefined with a string matches member names, which is what
                    // InterestingOnTop20 stores through ToString(). Enum.Parse turns the name back
                    // into the value, and that number becomes a one-character id; for example, a
                    // member with value 65 is sent as "A".
                    frame.Top20Id = ((char)(EnumTop20Type)Enum.Parse(typeof(EnumTop20Type), semaphore.Nama)).ToString();
                    frame.Status = "1";

                    byte[] bytes = Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(frame));
                    _socket.SendDataIqp(bytes);
                }
                else
                {
                    // Order book first, then quote, the same order InterestingOnQuote uses.
                    SubsOrderBookFrameData frameOrderBook = new SubsOrderBookFrameData();
                    frameOrderBook.StockId = semaphore.Nama;
                    frameOrderBook.Status = "1";

                    byte[] bytes = Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(frameOrderBook));
                    _socket.SendDataIqp(bytes);

                    SubsQuoteFrameData frameQuote = new SubsQuoteFrameData();
                    frameQuote.QuoteId = semaphore.Nama;
                    frameQuote.Status = "1";

                    bytes = Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(frameQuote));
                    _socket.SendDataIqp(bytes);
                }
            }
        }

        /// <summary>
        /// Only the first subscription of a name sends frames: an order book subscribe and then a
        /// quote subscribe, both with status "1". A second call for "ABC" just raises its count to
        /// 2. The count is shared with InterestingOnOrderBook, which counts against the same entry
        /// and sends the same two frames.
        /// </summary>
        public void InterestingOnQuote(string name)
        {
            if (SubscribtionSemaphore.Subscribe(name))
            {
                SubsOrderBookFrameData frameOrderBook = new SubsOrderBookFrameData();
                frameOrderBook.StockId = name;
                frameOrderBook.Status = "1";

                byte[] bytes = Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(frameOrderBook));
                _socket.SendDataIqp(bytes);

                SubsQuoteFrameData frameQuote = new SubsQuoteFrameData();
                frameQuote.QuoteId = name;
                frameQuote.Status = "1";

                bytes = Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(frameQuote));
                _socket.SendDataIqp(bytes);
            }
        }

        /// <summary>
        /// Frames go out only when this call brings the count to 0 and removes the name: the quote
        /// unsubscribe first, then the order book unsubscribe. If "ABC" was subscribed twice, the
        /// first call leaves a count of 1 and sends nothing. A name that was never subscribed also
        /// sends nothing.
        /// </summary>
        public void DeinterestingOnQuote(string name)
        {
            if (SubscribtionSemaphore.Unsubscribe(name))
            {
                SubsQuoteFrameData frameQuote = new SubsQuoteFrameData();
                frameQuote.QuoteId = name;
                frameQuote.Status = "0";

                byte[] bytes = Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(frameQuote));
                _socket.SendDataIqp(bytes);

                SubsOrderBookFrameData frameOrderBook = new SubsOrderBookFrameData();
                frameOrderBook.StockId = name;
                frameOrderBook.Status = "0";

                bytes = Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(frameOrderBook));
                _socket.SendDataIqp(bytes);
            }
        }

        /// <summary>
        /// The type's name (theType.ToString()) is the counting key, while the frame id is the
        /// type's numeric value written as one byte and decoded as UTF-8 into a one-character
        /// string.
        /// </summary>
        public void InterestingOnTop20(EnumTop20Type theType)
        {
            string str = "";
            if (SubscribtionSemaphore.Subscribe(theType.ToString()))
            {
                byte[] bt = new byte[1];

                // The cast to byte keeps only the low 8 bits of the enum value.
                bt[0] = (byte)theType;
                str = Encoding.UTF8.GetString(bt);


                SubsTop20FrameData frame = new SubsTop20FrameData();
                frame.Top20Id = str;
                frame.Status = "1";

                byte[] bytes = Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(frame));
                _socket.SendDataIqp(bytes);
            }
        }

        /// <summary>
        /// Mirror of InterestingOnTop20: it sends status "0" only when the last subscription for
        /// that type is released.
        /// </summary>
        public void DeinterestingOnTop20(EnumTop20Type theType)
        {
            string str = "";
            if (SubscribtionSemaphore.Unsubscribe(theType.ToString()))
            {
                byte[] bt = new byte[1];

                bt[0] = (byte)theType;
                str = Encoding.UTF8.GetString(bt);


                SubsTop20FrameData frame = new SubsTop20FrameData();
                frame.Top20Id = str;
                frame.Status = "0";

                byte[] bytes = Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(frame));
                _socket.SendDataIqp(bytes);
            }
        }

        /// <summary>
        /// Same frames and order as InterestingOnQuote, counted against the same name entry.
        /// </summary>
        public void InterestingOnOrderBook(string name)
        {
            if (SubscribtionSemaphore.Subscribe(name))
            {
                SubsOrderBookFrameData frameOrderBook = new SubsOrderBookFrameData();
                frameOrderBook.StockId = name;
                frameOrderBook.Status = "1";

                byte[] bytes = Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(frameOrderBook));
                _socket.SendDataIqp(bytes);

                SubsQuoteFrameData frameQuote = new SubsQuoteFrameData();
                frameQuote.QuoteId = name;
                frameQuote.Status = "1";

                bytes = Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(frameQuote));
                _socket.SendDataIqp(bytes);
            }
        }

        /// <summary>
        /// Sends the order book unsubscribe before the quote unsubscribe, the reverse of
        /// DeinterestingOnQuote. Like it, this happens only when the count reaches 0.
        /// </summary>
        public void DeinterestingOnOrderBook(string name)
        {
            if (SubscribtionSemaphore.Unsubscribe(name))
            {
                SubsOrderBookFrameData frameOrderBook = new SubsOrderBookFrameData();
                frameOrderBook.StockId = name;
                frameOrderBook.Status = "0";

                byte[] bytes = Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(frameOrderBook));
                _socket.SendDataIqp(bytes);

                SubsQuoteFrameData frameQuote = new SubsQuoteFrameData();
                frameQuote.QuoteId = name;
                frameQuote.Status = "0";

                bytes = Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(frameQuote));
                _socket.SendDataIqp(bytes);
            }
        }

        /// <summary>
        /// Fixed keys that put the live trade and live order feeds into the same count list as
        /// stocks. ResendAllInterestingInfo compares names against these exact strings to tell the
        /// feeds apart from stock codes.
        /// </summary>
        const string CFilterTradeKeyName = "LiveTrade";
        const string CFilterOrderKeyName = "LiveOrder";

        /// <summary>
        /// Live feed frames carry no id, only Status. One is sent on the first subscribe, and the
        /// matching Deinteresting method sends status "0" on the last release.
        /// </summary>
        public void InterestingOnLiveTrade()
        {
            if (SubscribtionSemaphore.Subscribe(CFilterTradeKeyName))
            {
                SubsLiveTradeFrameData frame = new SubsLiveTradeFrameData();
                frame.Status = "1";

                byte[] bytes = Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(frame));
                _socket.SendDataIqp(bytes);
            }
        }

        public void DeinterestingOnLiveTrade()
        {
            if (SubscribtionSemaphore.Unsubscribe(CFilterTradeKeyName))
            {
                SubsLiveTradeFrameData frame = new SubsLiveTradeFrameData();
                frame.Status = "0";

                byte[] bytes = Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(frame));
                _socket.SendDataIqp(bytes);
            }
        }

        public void InterestingOnLiveOrder()
        {
            if (SubscribtionSemaphore.Subscribe(CFilterOrderKeyName))
            {
                SubsLiveOrderFrameData frame = new SubsLiveOrderFrameData();
                frame.Status = "1";

                byte[] bytes = Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(frame));
                _socket.SendDataIqp(bytes);
            }
        }

        public void DeinterestingOnLiveOrder()
        {
            if (SubscribtionSemaphore.Unsubscribe(CFilterOrderKeyName))
            {
                SubsLiveOrderFrameData frame = new SubsLiveOrderFrameData();
                frame.Status = "0";

                byte[] bytes = Encoding.UTF8.GetBytes(_iqp_framing.CreateFrame(frame));
                _socket.SendDataIqp(bytes);
            }
        }
    }

    /// <summary>
    /// Counts subscriptions per name in one static list shared by every IqpCommunication instance
    /// in the process. Names are compared with ordinal, case-sensitive string equality, so "abc"
    /// and "ABC" are separate entries.
    /// </summary>
    public class SubscribtionSemaphore
    {
        int _Semaphore;
        string _Nama;

        public SubscribtionSemaphore(string name)
        {
            _Nama = name;
            // A new entry starts at 1 because it is created only by the first Subscribe for that
            // name.
            _Semaphore = 1;
        }

        static List<SubscribtionSemaphore> Semaphores = new List<SubscribtionSemaphore>();

        // -------------------
        public string Nama
        {
            get { return _Nama; }
        }

        public int Rank
        {
            get { return _Semaphore; }
        }

        /// <summary>
        /// Returns the entries in the order they were first subscribed.
        /// </summary>
        public static System.Collections.ObjectModel.Collection<SubscribtionSemaphore> AllSemaphores
        {
            get { return new System.Collections.ObjectModel.Collection<SubscribtionSemaphore>(Semaphores); }
        }

        // ------------------------------------------
        public static bool Subscribe(string name)
        {
            int index = FindIndexNama(name);

            if (index == -1)
            {
                Semaphores.Add(new SubscribtionSemaphore(name));
                return true;
            }

            Semaphores[index]._Semaphore++;

            return false;
        }

        /// <summary>
        /// Returns true only when this call took the count from 1 to 0 and removed the entry. An
        /// unknown name returns false and changes nothing, so any entry left in the list always
        /// holds a count of at least 1.
        /// </summary>
        public static bool Unsubscribe(string name)
        {
            int index = FindIndexNama(name);

            if (index != -1)
            {
                SubscribtionSemaphore semaphor = Semaphores[index];
                semaphor._Semaphore--;

                if (semaphor._Semaphore == 0)
                {
                    Semaphores.Remove(semaphor);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Linear search by name; returns -1 when the name is absent.
        /// </summary>
        public static int FindIndexNama(string name)
        {
            for (int i = 0; i < Semaphores.Count; i++)
            {
                if (Semaphores[i].Nama == name)
                    return i;
            }

            return -1;
        }

        public static void Clear()
        {
            Semaphores.Clear();
        }

        /// <summary>
        /// One line per entry: the name, a space, the count and CR LF, e.g. "ABC 2\r\n". It is
        /// empty when nothing is subscribed, and invariant culture keeps the count free of locale
        /// formatting.
        /// </summary>
        public static string GetInterestedOnList
        {
            get
            {
                string interestedList = "";

                for (int i = 0; i < Semaphores.Count; i++)
                {
                    SubscribtionSemaphore sem = Semaphores[i];

                    interestedList = interestedList + sem.Nama + " " +
                                     sem.Rank.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\r\n";
                }

                return interestedList;
            }
        }
    }
}
