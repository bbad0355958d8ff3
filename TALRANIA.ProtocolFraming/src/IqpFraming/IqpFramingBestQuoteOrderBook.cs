/*
 * Parses the body of a best-quote order book packet one character at a time, after the dispatcher
 * has consumed the "IQP|<type>|" header, and builds the same packets as text. ProcessStream walks
 * a six-state machine over the status, code and type fields and then over repeated
 * price;lot;orders groups separated by '|', appending each character to the field its state names.
 * A body with no '|' before '\r' is read as a request and raised as
 * RequestBestQuoteOrderBookEventArgs; other completed bodies are raised as
 * BestQuoteOrderBookEventArgs. InitStateMachine must run before ResetStateMachine, and
 * ResetStateMachine before each frame, because the buffers and the entry counter are reused from
 * frame to frame.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;

namespace TALRANIA.ProtocolFraming.IqpFraming
{
    public class IqpFramingBestQuoteOrderBook : FramingStuffs, IFraming
    {
        #region States

        /// <summary>
        /// One state per body field; after the type field the machine cycles Price, Lot,
        /// NumberOfOrders and back to Price for each further '|'-separated group.
        /// </summary>
        private enum eReceiveBestQuoteOrderBook
        {
            rsBestQuoteOrderBookStatus,
            rsBestQuoteOrderBookCode,
            rsBestQuoteOrderBookType,
            rsBestQuoteOrderBookPrice,
            rsBestQuoteOrderBookLot,
            rsBestQuoteOrderBookNumberOfOrders
        } ;

        private eReceiveBestQuoteOrderBook _bestquoteorderbook_state;

        #endregion States

        /// <summary>
        /// Working buffers: _BestQuoteOrderBookData collects a full frame,
        /// _ReqBestQuoteOrderBookData a request; handlers are given Clone() of them, not the
        /// buffers themselves.
        /// </summary>
        BestQuoteOrderBookFrameData _BestQuoteOrderBookData;
        RequestBestQuoteOrderBookFrameData _ReqBestQuoteOrderBookData;
        /// <summary>
        /// Number of order book entries opened since the last reset; the current entry is written
        /// at index DataCount-1, so this count and the length of the entry list must move together.
        /// </summary>
        private int DataCount;

        public event EventHandler<NewFrameEventArgs> OnNewFrame;

        /// <summary>
        /// The setter casts, so assigning any IFramingData other than BestQuoteOrderBookFrameData
        /// throws InvalidCastException; null passes the cast.
        /// </summary>
        public IFramingData FramingData { get { return this._BestQuoteOrderBookData; } set { this._BestQuoteOrderBookData = (BestQuoteOrderBookFrameData) value; } }

        #region IFraming
        /// <summary>
        /// Allocates both buffers; ResetStateMachine calls Clear on them, so this must run first.
        /// </summary>
        public void InitStateMachine()
        {
            _BestQuoteOrderBookData = new BestQuoteOrderBookFrameData();
            _ReqBestQuoteOrderBookData = new RequestBestQuoteOrderBookFrameData();
        }
        /// <summary>
        /// Called by the dispatcher when it detects a header for this packet type, so each frame
        /// starts at the status field with cleared buffers and a zero entry count.
        /// </summary>
        public void ResetStateMachine()
        {
            _bestquoteorderbook_state = eReceiveBestQuoteOrderBook.rsBestQuoteOrderBookStatus;
            _BestQuoteOrderBookData.Clear();
            _ReqBestQuoteOrderBookData.Clear();
            DataCount = 0;
        }
        /// <summary>
        /// Returns false when the frame ends. A '\r' in the code field rejects the frame without
        /// raising any event; in any other field it ends the frame.
        /// </summary>
        public bool ProcessStream(char dataByte)
        {

            // The code field is the only one without a '\r' branch of its own.
            if ((dataByte == '\r') && (_bestquoteorderbook_state == eReceiveBestQuoteOrderBook.rsBestQuoteOrderBookCode))
                return false;

            switch (_bestquoteorderbook_state)
            {
                case eReceiveBestQuoteOrderBook.rsBestQuoteOrderBookStatus:
                    // For example the body "ABC\r" holds no '|', so "ABC" collects here as Status
                    // and the '\r' branch turns it into the request's StockCode.
                    if (dataByte == '|')
                        _bestquoteorderbook_state = eReceiveBestQuoteOrderBook.rsBestQuoteOrderBookCode;
                    else if (dataByte == '\r')
                    {
                        // A request frame carries a single field after the header, so the text
                        // gathered as status is the requested stock code.
                        _ReqBestQuoteOrderBookData.StockCode = _BestQuoteOrderBookData.Status;
                        if (OnNewFrame != null) OnNewFrame(this, new RequestBestQuoteOrderBookEventArgs(_ReqBestQuoteOrderBookData.Clone()));
                        return false;
                    }
                    else _BestQuoteOrderBookData.Status += dataByte;
                    break;
                case eReceiveBestQuoteOrderBook.rsBestQuoteOrderBookCode:
                    if (dataByte == '|')
                        _bestquoteorderbook_state = eReceiveBestQuoteOrderBook.rsBestQuoteOrderBookType;
                    else
                    _BestQuoteOrderBookData.Code += dataByte;
                    break;
                case eReceiveBestQuoteOrderBook.rsBestQuoteOrderBookType:
                    // A '|' after the type opens the first entry; a '\r' here emits a frame with
                    // the header fields and no entries.
                    if (dataByte == '|')
                    {
                        // Incrementing the count and adding the entry together keeps index
                        // DataCount-1 pointing at the entry just added.
                        DataCount++;
                        _bestquoteorderbook_state = eReceiveBestQuoteOrderBook.rsBestQuoteOrderBookPrice;
                        _BestQuoteOrderBookData.BestQuoteOrderBookData.Add(new OrderBookUnitData());
                    }
                    else if (dataByte == '\r')
                    {
                        if (OnNewFrame != null) OnNewFrame(this, new BestQuoteOrderBookEventArgs(_BestQuoteOrderBookData.Clone()));
                        return false;
                    }
                    else _BestQuoteOrderBookData.OrderBookType += dataByte;
                    break;
                case eReceiveBestQuoteOrderBook.rsBestQuoteOrderBookPrice:
                    // Trace: after the type, "100;5;2|101;3;1\r" puts 100 in Price of entry 0, 5
                    // in Lot, 2 in NumberOfOrders, then '|' opens entry 1 for 101, 3 and 1, and
                    // '\r' emits both entries.
                    if (dataByte == ';')
                        _bestquoteorderbook_state = eReceiveBestQuoteOrderBook.rsBestQuoteOrderBookLot;
                    else if (dataByte == '\r')
                    {
                        if (OnNewFrame != null) OnNewFrame(this, new BestQuoteOrderBookEventArgs(_BestQuoteOrderBookData.Clone()));
                        return false;
                    }
                    else _BestQuoteOrderBookData.BestQuoteOrderBookData[DataCount-1].Price += dataByte;
                    break;
                case eReceiveBestQuoteOrderBook.rsBestQuoteOrderBookLot:
                    if (dataByte == ';')
                        _bestquoteorderbook_state = eReceiveBestQuoteOrderBook.rsBestQuoteOrderBookNumberOfOrders;
                    else if (dataByte == '\r')
                    {
                        if (OnNewFrame != null) OnNewFrame(this, new BestQuoteOrderBookEventArgs(_BestQuoteOrderBookData.Clone()));
                        return false;
                    }
                    else _BestQuoteOrderBookData.BestQuoteOrderBookData[DataCount - 1].Lot += dataByte;
                    break;
                case eReceiveBestQuoteOrderBook.rsBestQuoteOrderBookNumberOfOrders:
                    // This is the only state where a '|' opens a new entry instead of moving to
                    // the next field; '\r' is tested first and ends the frame.
                    if (dataByte == '\r')
                    {
                        if (OnNewFrame != null) OnNewFrame(this, new BestQuoteOrderBookEventArgs(_BestQuoteOrderBookData.Clone()));
                        return false;
                    }
                    if (dataByte == '|')
                    {
                        DataCount++;
                        _bestquoteorderbook_state = eReceiveBestQuoteOrderBook.rsBestQuoteOrderBookPrice;
                        _BestQuoteOrderBookData.BestQuoteOrderBookData.Add(new OrderBookUnitData());
                    }
                    else _BestQuoteOrderBookData.BestQuoteOrderBookData[DataCount - 1].NumberOfOrders += dataByte;
                    break;
                // Reached only if the state holds a value outside the six named ones; it also
                // takes '\n' as a frame end.
                default:
                    if (dataByte == '\r' || dataByte == '\n')
                    {
                        if (OnNewFrame != null) OnNewFrame(this, new BestQuoteOrderBookEventArgs(_BestQuoteOrderBookData.Clone()));
                        return false;
                    }else
                        return true;
            }

            return true;
        }

        #endregion

        #region Framing creation

        /// <summary>
        /// Creates new IQP frame
        /// </summary>
        /// <param name="frameData">New IqpFrameData frame</param>
        /// <returns>Formated IQP frame</returns>
        public string CreateFrame(IFramingData frameData) 
        {
            // The packet type is written as its decimal number, which the dispatcher's header
            // scanner reads back as digits.
            string tFrame = "IQP|" + (int)PacketTypes.PACKETTYPE_BESTQUOTEORDERBOOK + "|";
            // For example Status "S", Code "ABC", type "B" and entries (100,5,2),(101,3,1) give
            // "IQP|<n>|S|ABC|B|100;5;2|101;3;1\r\n", which ProcessStream parses back into the same
            // fields.
            if (frameData is BestQuoteOrderBookFrameData)
            {
                BestQuoteOrderBookFrameData tmpFrameData = (BestQuoteOrderBookFrameData)frameData;
                tFrame += tmpFrameData.Status + "|";
                tFrame += tmpFrameData.Code + "|";
                tFrame += tmpFrameData.OrderBookType;

                for (int i = 0; i < tmpFrameData.BestQuoteOrderBookData.Count; i++)
                {
                    tFrame += "|";
                    tFrame += tmpFrameData.BestQuoteOrderBookData[i].Price + ";";
                    tFrame += tmpFrameData.BestQuoteOrderBookData[i].Lot + ";";
                    tFrame += tmpFrameData.BestQuoteOrderBookData[i].NumberOfOrders;
                }
            }
            else if (frameData is RequestBestQuoteOrderBookFrameData)
            {
                // A request writes only its stock code, so its body has no '|' and ProcessStream
                // reads it back through the status field; any other type, or null, yields just the
                // header and line end.
                RequestBestQuoteOrderBookFrameData tmpFrameData = (RequestBestQuoteOrderBookFrameData)frameData;
                tFrame += tmpFrameData.StockCode;
            }

            // The '\r' ends the frame in ProcessStream; the following '\n' reaches the dispatcher
            // after it has gone idle.
            tFrame += "\r\n";

            return tFrame;
        }

        /// <summary>
        /// The int argument is ignored; it only separates this overload, which returns the same
        /// text encoded as UTF-8.
        /// </summary>
        public byte[] CreateFrame(IFramingData frameData, int dummy)
        {
            return System.Text.Encoding.UTF8.GetBytes(CreateFrame(frameData));
        }

        #endregion

        /// <summary>
        /// Returns null: this framer has no child framers.
        /// </summary>
        public Collection<IFraming> ChildFramings
        {
            get
            {
                return null;
            }
        }

    }

    /// <summary>
    /// One price level of the order book; all three values stay as the raw text read from the
    /// stream.
    /// </summary>
    public class OrderBookUnitData
        {
            private string _Price;
            public string Price
            {
                get { return _Price; }
                set { _Price = value;}
            }
            private string _Lot;
            public string Lot
        	{
                get { return _Lot; }
                set { _Lot = value; }
        	}
            private string _NumberOfOrders;
            public string NumberOfOrders
        	{
                get { return _NumberOfOrders; }
                set { _NumberOfOrders = value; }
        	}

            public OrderBookUnitData()
            {
            }

            /// <summary>
            /// Copies the three string references, and since strings are immutable the copy shares
            /// no mutable state with source; a null source throws NullReferenceException.
            /// </summary>
            public OrderBookUnitData(OrderBookUnitData source)
            {
                Price = source.Price;
                Lot = source.Lot;
                NumberOfOrders = source.NumberOfOrders;
            }
        }
}
