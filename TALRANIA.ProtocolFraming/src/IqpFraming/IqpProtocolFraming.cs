/*
 * Demultiplexes an IQP character stream: it finds each "IQP|<digits>|" header, picks the child
 * framer registered for that packet type, resets it and feeds it every following character until
 * the child reports the end of its frame. Header scanning (detectHeader with _rcv_state_header)
 * runs on every character, separately from the body routing held in _rcv_state, so a complete
 * header appearing inside a body abandons the current frame and starts the new one. Children raise
 * OnNewFrame, which the private handlers re-raise as typed events and, for six of the children,
 * also as this class's OnNewFrame. CreateFrame works the other way, handing each frame-data object
 * to the child that knows its format. The constructor calls InitStateMachine, which every other
 * member relies on.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.IqpFraming
{
    public class IqpProtocolFraming : FramingStuffs, IFraming
    {
        #region States

        /// <summary>
        /// Shared by both state variables: rsIdle through rsRcvType are header-scanning steps, and
        /// the remaining values name the child receiving the body. rsIdle must stay first, with
        /// value 0, because ProcessStream compares detectHeader's result with 0.
        /// </summary>
        private enum eReceiveState
        {
            rsIdle,
            rsHeaderI,
            rsHeaderQ,
            rsHeaderP,
            rsRcvType,
            rsRcvControl,
            rsRcvQuote,
            rsRcvTrade,
            rsRcvOrder,
            rsRcvTop20,
            rsRcvBestQuoteOrderBook,
            rsRcvSubsOrderBook,
            rsRcvSubsQuote,
            rsRcvSubsTop20,
            rsRcvSubsLiveTrade,
            rsRcvSubsLiveOrder
        } ;

        /// <summary>
        /// Selects the child that receives body characters; it only ever holds rsIdle or a value
        /// returned by detectHeader.
        /// </summary>
        private eReceiveState _rcv_state;
        /// <summary>
        /// Progress through the next header, advanced on every character, including characters of a
        /// body being routed to a child.
        /// </summary>
        private eReceiveState _rcv_state_header;


        #endregion States

        /// <summary>
        /// Decimal digits of the packet type read between "IQP|" and the next '|'; cleared when the
        /// header reaches rsRcvType.
        /// </summary>
        private String rcv_type;

        /// <summary>
        /// Children in a fixed order; ResetStateMachine resets only indexes 0 to 5, so this order
        /// decides which children it covers.
        /// </summary>
        private IFraming[] _childframes;
        private IqpFramingControl _ControlFraming;

        public event EventHandler<ControlEventArgs> OnControlFrame;
        /// <summary>
        /// Re-raises a control frame first as OnControlFrame, then as OnNewFrame, with the argument
        /// cast to ControlEventArgs.
        /// </summary>
        private void _ControlFraming_OnNewFrame(object sender, NewFrameEventArgs e)
        {
            var eArgs = (e as ControlEventArgs);
            if (OnControlFrame != null) OnControlFrame(this, eArgs);
            if (OnNewFrame != null) OnNewFrame(this, eArgs);
        }

        private IqpFramingQuote _QuoteFraming;

        public event EventHandler<QuoteEventArgs> OnQuoteFrame;
        public event EventHandler<SubscribtionEventArgs> OnQuoteSubscribtionFrame;
        /// <summary>
        /// The quote child raises two kinds of argument: quote data goes to OnQuoteFrame, a
        /// subscription to OnQuoteSubscribtionFrame, and OnNewFrame is then raised with eArgs in
        /// both cases.
        /// </summary>
        private void _QuoteFraming_OnNewFrame(object sender, NewFrameEventArgs e)
        {
            var eArgs = (e as QuoteEventArgs);
            if (e is QuoteEventArgs)
            {
                if (OnQuoteFrame != null) OnQuoteFrame(this, eArgs);
            }
            else if (e is SubscribtionEventArgs)
            {
                if (OnQuoteSubscribtionFrame != null) OnQuoteSubscribtionFrame(this, (e as SubscribtionEventArgs));
            }
            if (OnNewFrame != null) OnNewFrame(this, eArgs);
        }

        private IqpFramingTrade _TradeFraming;

        public event EventHandler<TradeEventArgs> OnTradeFrame;
        /// <summary>
        /// Trade frames, and orders below, are re-raised as their typed event first and then as
        /// OnNewFrame.
        /// </summary>
        private void _TradeFraming_OnNewFrame(object sender, NewFrameEventArgs e)
        {
            var eArgs = (e as TradeEventArgs);
            if (OnTradeFrame != null) OnTradeFrame(this, eArgs);
            if (OnNewFrame != null) OnNewFrame(this, eArgs);
        }


        private IqpFramingOrder _OrderFraming;

        public event EventHandler<OrderEventArgs> OnOrderFrame;
        private void _OrderFraming_OnNewFrame(object sender, NewFrameEventArgs e)
        {
            var eArgs = (e as OrderEventArgs);
            if (OnOrderFrame != null) OnOrderFrame(this, eArgs);
            if (OnNewFrame != null) OnNewFrame(this, eArgs);
        }

        private IqpFramingTop20 _Top20Framing;

        public event EventHandler<Top20EventArgs> OnTop20Frame;
        public event EventHandler<RequestTop20EventArgs> OnRequestTop20Frame;
        /// <summary>
        /// Same split as the quote handler: Top20 data goes to OnTop20Frame, a Top20 request to
        /// OnRequestTop20Frame.
        /// </summary>
        private void _Top20Framing_OnNewFrame(object sender, NewFrameEventArgs e)
        {
            var eArgs = (e as Top20EventArgs);
            if (e is Top20EventArgs)
            {
                if (OnTop20Frame != null) OnTop20Frame(this, eArgs);
            }
            else if (e is RequestTop20EventArgs)
            {
                if (OnRequestTop20Frame != null) OnRequestTop20Frame(this, (e as RequestTop20EventArgs));
            }
            if (OnNewFrame != null) OnNewFrame(this, eArgs);
        }

        private IqpFramingBestQuoteOrderBook _BestQuoteOrderBookFraming;

        public event EventHandler<BestQuoteOrderBookEventArgs> OnBestQuoteOrderBookFrame;
        public event EventHandler<RequestBestQuoteOrderBookEventArgs> OnRequestBestQuoteOrderBook;
        /// <summary>
        /// Same split: a full order book goes to OnBestQuoteOrderBookFrame, a request (a body
        /// holding only the stock code) to OnRequestBestQuoteOrderBook.
        /// </summary>
        private void _BestQuoteOrderBookFraming_OnNewFrame(object sender, NewFrameEventArgs e)
        {
            var eArgs = (e as BestQuoteOrderBookEventArgs);
            if (e is BestQuoteOrderBookEventArgs)
            {
                if (OnBestQuoteOrderBookFrame != null) OnBestQuoteOrderBookFrame(this, eArgs);
            }
            else if (e is RequestBestQuoteOrderBookEventArgs)
            {
                if (OnRequestBestQuoteOrderBook != null) OnRequestBestQuoteOrderBook(this, (e as RequestBestQuoteOrderBookEventArgs));
            }
            if (OnNewFrame != null) OnNewFrame(this, eArgs);
        }

        private IqpFramingSubsOrderBook _SubsOrderBook;

        public event EventHandler<SubsOrderBookEventArgs> OnSubsOrderBook;
        /// <summary>
        /// This handler and the four subscription handlers after it raise only their typed event,
        /// not this class's OnNewFrame.
        /// </summary>
        private void _SubsOrderBook_OnNewFrame(object sender, NewFrameEventArgs e)
        {
            if (OnSubsOrderBook != null) OnSubsOrderBook(this, (e as SubsOrderBookEventArgs));
        }


        private IqpFramingSubsQuote _SubsQuote;

        public event EventHandler<SubsQuoteEventArgs> OnSubsQuote;
        private void _SubsQuote_OnNewFrame(object sender, NewFrameEventArgs e)
        {
            if (OnSubsQuote != null) OnSubsQuote(this, (e as SubsQuoteEventArgs));
        }


        private IqpFramingSubsTop20 _SubsTop20;

        public event EventHandler<SubsTop20EventArgs> OnSubsTop20;
        private void _SubsTop20_OnNewFrame(object sender, NewFrameEventArgs e)
        {
            if (OnSubsTop20 != null) OnSubsTop20(this, (e as SubsTop20EventArgs));
        }


        private IqpFramingSubsLiveTrade _SubsLiveTrade;

        public event EventHandler<SubsLiveTradeEventArgs> OnSubsLiveTrade;
        private void _SubsLiveTrade_OnNewFrame(object sender, NewFrameEventArgs e)
        {
            if (OnSubsLiveTrade != null) OnSubsLiveTrade(this, (e as SubsLiveTradeEventArgs));
        }


        private IqpFramingSubsLiveOrder _SubsLiveOrder;

        public event EventHandler<SubsLiveOrderEventArgs> OnSubsLiveOrder;
        private void _SubsLiveOrder_OnNewFrame(object sender, NewFrameEventArgs e)
        {
            if (OnSubsLiveOrder != null) OnSubsLiveOrder(this, (e as SubsLiveOrderEventArgs));
        }


        public event EventHandler<NewFrameEventArgs> OnNewFrame;

        /// <summary>
        /// The dispatcher holds no frame data of its own: the getter returns null and the setter
        /// discards its value.
        /// </summary>
        public IFramingData FramingData { get { return null; } set { } }

        #region Constructor

        /// <summary>
        /// Building the children here lets ProcessStream, ResetStateMachine and CreateFrame be used
        /// on a new instance without further setup.
        /// </summary>
        public IqpProtocolFraming()
        {
            InitStateMachine();
        }

        #endregion

        #region Base IFraming functions

        /// <summary>
        /// Header detection. This method must call only from ProcessStream!
        /// </summary>
        /// <param name="dataByte">New byte of stream</param>
        /// <returns>Header parsed successfuly</returns>
        private eReceiveState detectHeader(char dataByte)
        {
            // Returns a receive state only for the character that completes a header with a known
            // type; for every other character, including the end of a header with an unknown type,
            // it returns rsIdle.
            switch (_rcv_state_header)
            {
                case eReceiveState.rsIdle:
                    // In idle only 'I' can start a header and everything else is skipped, which
                    // lets the scanner resynchronise after arbitrary data.
                    if (dataByte == 'I')
                        _rcv_state_header = eReceiveState.rsHeaderI;
                    break;
                case eReceiveState.rsHeaderI:
                    // In each partial state a stray 'I' restarts at rsHeaderI instead of idle, so
                    // "IQIQP|" still matches from its second 'I', and "IIQP|" likewise.
                    if (dataByte == 'Q')
                        _rcv_state_header = eReceiveState.rsHeaderQ;
                    else if (dataByte == 'I')
                        _rcv_state_header = eReceiveState.rsHeaderI;
                    else 
                        _rcv_state_header = eReceiveState.rsIdle;
                    break;
                case eReceiveState.rsHeaderQ:
                    if (dataByte == 'P')
                        _rcv_state_header = eReceiveState.rsHeaderP;
                    else if (dataByte == 'I')
                        _rcv_state_header = eReceiveState.rsHeaderI;
                    else 
                        _rcv_state_header = eReceiveState.rsIdle;
                    break;
                case eReceiveState.rsHeaderP:
                    if (dataByte == '|')
                    {
                        _rcv_state_header = eReceiveState.rsRcvType;
                        rcv_type = "";
                    }
                    else if (dataByte == 'I')
                        _rcv_state_header = eReceiveState.rsHeaderI;
                    else 
                        _rcv_state_header = eReceiveState.rsIdle;
                    break;
                case eReceiveState.rsRcvType:
                    // On the closing '|' the header state returns to idle whatever the type.
                    // "IQP|<n>|" with n a known PacketTypes value returns that child's state;
                    // "IQP||" (empty digits) or a number too large for Int32 throws inside
                    // Convert, the exception is swallowed, and rsIdle results.
                    if (dataByte == '|')
                    {
                        _rcv_state_header = eReceiveState.rsIdle;
                        try
                        {
                            switch (Convert.ToInt32(rcv_type,
                                                    CultureInfo.InvariantCulture))
                            {
                                case (int) PacketTypes.PACKETTYPE_CONTROL:
                                    return eReceiveState.rsRcvControl;
                                case (int) PacketTypes.PACKETTYPE_QUOTE:
                                    return eReceiveState.rsRcvQuote;
                                case (int) PacketTypes.PACKETTYPE_TRADE:
                                    return eReceiveState.rsRcvTrade;
                                case (int) PacketTypes.PACKETTYPE_ORDER:
                                    return eReceiveState.rsRcvOrder;
                                case (int) PacketTypes.PACKETTYPE_TOP20:
                                    return eReceiveState.rsRcvTop20;
                                case (int) PacketTypes.PACKETTYPE_BESTQUOTEORDERBOOK:
                                    return eReceiveState.rsRcvBestQuoteOrderBook;
                                case (int)PacketTypes.PACKETTYPE_SUBSORDERBOOK:
                                    return eReceiveState.rsRcvSubsOrderBook;
                                case (int)PacketTypes.PACKETTYPE_SUBSQUOTE:
                                    return eReceiveState.rsRcvSubsQuote;
                                case (int)PacketTypes.PACKETTYPE_SUBSTOP20:
                                    return eReceiveState.rsRcvSubsTop20;
                                case (int)PacketTypes.PACKETTYPE_SUBSLIVETRADE:
                                    return eReceiveState.rsRcvSubsLiveTrade;
                                case (int)PacketTypes.PACKETTYPE_SUBSLIVEORDER:
                                    return eReceiveState.rsRcvSubsLiveOrder;
                            }
                        }
                        catch (FormatException) { }
                        catch (OverflowException) { }
                        catch { }
                        // Reached for a number that matches no packet type; the method then
                        // returns rsIdle, so no child is selected.
                        break;
                    }
                    // Only digits extend the type; any other character abandons the header, and
                    // 'I' starts a new one.
                    if (dataByte >= '0' && dataByte<='9')
                        rcv_type += dataByte;
                    else if (dataByte == 'I')
                        _rcv_state_header = eReceiveState.rsHeaderI;
                    else
                        _rcv_state_header = eReceiveState.rsIdle;
                    break;
            }

            return eReceiveState.rsIdle;
        }

        /// <summary>
        /// External raw data processing fuction
        /// </summary>
        /// <param name="dataByte">New byte of stream</param>
        /// <returns>Data processed successfuly</returns>
        public bool ProcessStream(char dataByte)
        {
            bool tResult;
            // A NullReferenceException from any step resets this machine and its first six
            // children and is swallowed; any other exception resets them and is rethrown.
            try
            {
                //Детектим заголовок, если найден, то включаем нужный режим разбора параметра. 
                eReceiveState hDetect = detectHeader(dataByte);
                // rsIdle is 0, so a non-zero result means this character completed a header with a
                // known type.
                if (hDetect != 0)
                {
                    _rcv_state = hDetect;
                    // The matching child is reset before it sees any body character, so it always
                    // starts at its first field; this also drops any frame that was still being
                    // received.
                    switch (_rcv_state)
                    {
                        case eReceiveState.rsRcvControl:
                            _ControlFraming.ResetStateMachine();
                            break;
                        case eReceiveState.rsRcvQuote:
                            _QuoteFraming.ResetStateMachine();
                            break;
                        case eReceiveState.rsRcvTrade:
                            _TradeFraming.ResetStateMachine();
                            break;
                        case eReceiveState.rsRcvOrder:
                            _OrderFraming.ResetStateMachine();
                            break;
                        case eReceiveState.rsRcvTop20:
                            _Top20Framing.ResetStateMachine();
                            break;
                        case eReceiveState.rsRcvBestQuoteOrderBook:
                            _BestQuoteOrderBookFraming.ResetStateMachine();
                            break;
                        case eReceiveState.rsRcvSubsOrderBook:
                            _SubsOrderBook.ResetStateMachine();
                            break;
                        case eReceiveState.rsRcvSubsQuote:
                            _SubsQuote.ResetStateMachine();
                            break;
                        case eReceiveState.rsRcvSubsTop20:
                            _SubsTop20.ResetStateMachine();
                            break;
                        case eReceiveState.rsRcvSubsLiveTrade:
                            _SubsLiveTrade.ResetStateMachine();
                            break;
                        case eReceiveState.rsRcvSubsLiveOrder:
                            _SubsLiveOrder.ResetStateMachine();
                            break;
                    }
                    // The '|' that ended the header belongs to no body field, so it is consumed
                    // here and not passed to the child.
                    return true;
                }

                // Each character goes to the active child until the child returns false, which
                // drops this machine to idle; later characters then only feed the header scanner.
                // For "IQP|<n>|S|ABC|B|100;5;2\r\n", characters from 'S' through '\r' go to the
                // best-quote child, the '\r' ends its frame, and '\n' arrives while idle.
                switch (_rcv_state)
                {
                    case eReceiveState.rsRcvControl:
                        if (!(tResult = _ControlFraming.ProcessStream(dataByte))) _rcv_state = eReceiveState.rsIdle;
                        break;
                    case eReceiveState.rsRcvQuote:
                        if (!(tResult = _QuoteFraming.ProcessStream(dataByte))) _rcv_state = eReceiveState.rsIdle;
                        break;
                    case eReceiveState.rsRcvTrade:
                        if (!(tResult = _TradeFraming.ProcessStream(dataByte))) _rcv_state = eReceiveState.rsIdle;    
                        break;
                    case eReceiveState.rsRcvOrder:
                        if (!(tResult = _OrderFraming.ProcessStream(dataByte))) _rcv_state = eReceiveState.rsIdle;
                        break;
                    case eReceiveState.rsRcvTop20:
                        if (!(tResult = _Top20Framing.ProcessStream(dataByte))) _rcv_state = eReceiveState.rsIdle;
                        break;
                    case eReceiveState.rsRcvBestQuoteOrderBook:
                        if (!(tResult = _BestQuoteOrderBookFraming.ProcessStream(dataByte))) _rcv_state = eReceiveState.rsIdle;
                        break;
                    case eReceiveState.rsRcvSubsOrderBook:
                        if (!(tResult = _SubsOrderBook.ProcessStream(dataByte))) _rcv_state = eReceiveState.rsIdle;
                        break;
                    case eReceiveState.rsRcvSubsQuote:
                        if (!(tResult = _SubsQuote.ProcessStream(dataByte))) _rcv_state = eReceiveState.rsIdle;
                        break;
                    case eReceiveState.rsRcvSubsTop20:
                        if (!(tResult = _SubsTop20.ProcessStream(dataByte))) _rcv_state = eReceiveState.rsIdle;
                        break;
                    case eReceiveState.rsRcvSubsLiveTrade:
                        if (!(tResult = _SubsLiveTrade.ProcessStream(dataByte))) _rcv_state = eReceiveState.rsIdle;
                        break;
                    case eReceiveState.rsRcvSubsLiveOrder:
                        if (!(tResult = _SubsLiveOrder.ProcessStream(dataByte))) _rcv_state = eReceiveState.rsIdle;
                        break;
                    case eReceiveState.rsIdle:
                        break;
                    // detectHeader never returns a header-scanning state, so this branch only
                    // returns an unexpected value to idle.
                    default:
                        _rcv_state = eReceiveState.rsIdle;
                        break;
                }
            }
            catch (NullReferenceException) { ResetStateMachine(); }
            catch (Exception) { ResetStateMachine(); throw; }

            // Always true; frame ends are reported through the events, not through this result.
            return true;
        }

        /// <summary>
        /// Creates every child, hooks its OnNewFrame to the matching handler and initialises it;
        /// calling this again replaces all children with new ones.
        /// </summary>
        public void InitStateMachine()
        {
            _ControlFraming = new IqpFramingControl();
            _ControlFraming.OnNewFrame += _ControlFraming_OnNewFrame;
            _ControlFraming.InitStateMachine();
            _QuoteFraming = new IqpFramingQuote();
            _QuoteFraming.OnNewFrame += _QuoteFraming_OnNewFrame;
            _QuoteFraming.InitStateMachine();
            _TradeFraming = new IqpFramingTrade();
            _TradeFraming.OnNewFrame += _TradeFraming_OnNewFrame;
            _TradeFraming.InitStateMachine();
            _OrderFraming = new IqpFramingOrder();
            _OrderFraming.OnNewFrame += _OrderFraming_OnNewFrame;
            _OrderFraming.InitStateMachine();
            _Top20Framing = new IqpFramingTop20();
            _Top20Framing.OnNewFrame += _Top20Framing_OnNewFrame;
            _Top20Framing.InitStateMachine();
            _BestQuoteOrderBookFraming = new IqpFramingBestQuoteOrderBook();
            _BestQuoteOrderBookFraming.OnNewFrame += _BestQuoteOrderBookFraming_OnNewFrame;
            _BestQuoteOrderBookFraming.InitStateMachine();
            _SubsOrderBook = new IqpFramingSubsOrderBook();
            _SubsOrderBook.OnNewFrame += _SubsOrderBook_OnNewFrame;
            _SubsOrderBook.InitStateMachine();
            _SubsQuote = new IqpFramingSubsQuote();
            _SubsQuote.OnNewFrame += _SubsQuote_OnNewFrame;
            _SubsQuote.InitStateMachine();
            _SubsTop20 = new IqpFramingSubsTop20();
            _SubsTop20.OnNewFrame += _SubsTop20_OnNewFrame;
            _SubsTop20.InitStateMachine();
            _SubsLiveTrade = new IqpFramingSubsLiveTrade();
            _SubsLiveTrade.OnNewFrame += _SubsLiveTrade_OnNewFrame;
            _SubsLiveTrade.InitStateMachine();
            _SubsLiveOrder = new IqpFramingSubsLiveOrder();
            _SubsLiveOrder.OnNewFrame += _SubsLiveOrder_OnNewFrame;
            _SubsLiveOrder.InitStateMachine();
            // Indexes 0 to 5 are Control, Quote, Trade, Order, Top20 and BestQuoteOrderBook, and 6
            // to 10 are the five subscription framers; ResetStateMachine depends on this order.
            _childframes = new IFraming[11] { 
                _ControlFraming,
                _QuoteFraming,
                _TradeFraming,
                _OrderFraming,
                _Top20Framing,
                _BestQuoteOrderBookFraming,
                _SubsOrderBook,
                _SubsQuote,
                _SubsTop20,
                _SubsLiveTrade,
                _SubsLiveOrder
            };
        }

        /// <summary>
        /// Returns both state variables to idle and resets the first six children; the five
        /// subscription children are reset only when ProcessStream detects their header.
        /// </summary>
        public void ResetStateMachine()
        {
            _rcv_state = eReceiveState.rsIdle;
            _rcv_state_header = eReceiveState.rsIdle;
            for (int i = 0; i < 6; i++)
            {
                _childframes[i].ResetStateMachine();
            }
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
            // Picks the child by the runtime type of frameData; the first matching test wins, and
            // request or subscription data goes to the same child as the data it refers to.
            if (frameData is BestQuoteOrderBookFrameData)
            {
                return _BestQuoteOrderBookFraming.CreateFrame(frameData);
            }
            else if (frameData is RequestBestQuoteOrderBookFrameData)
            {
                return _BestQuoteOrderBookFraming.CreateFrame(frameData);
            }
            else if (frameData is ControlFrameData)
            {
                return _ControlFraming.CreateFrame(frameData);
            }
            else if (frameData is OrderFrameData)
            {
                return _OrderFraming.CreateFrame(frameData);
            }
            else if (frameData is QuoteFrameData)
            {
                return _QuoteFraming.CreateFrame(frameData);
            }
            else if (frameData is SubscribtionFrameData)
            {
                return _QuoteFraming.CreateFrame(frameData);
            }
            else if (frameData is Top20FrameData)
            {
                return _Top20Framing.CreateFrame(frameData);
            }
            else if (frameData is RequestTop20FrameData)
            {
                return _Top20Framing.CreateFrame(frameData);
            }
            else if (frameData is TradeFrameData)
            {
                return _TradeFraming.CreateFrame(frameData);
            }
            else if (frameData is SubsOrderBookFrameData)
            {
                return _SubsOrderBook.CreateFrame(frameData);
            }
            else if (frameData is SubsQuoteFrameData)
            {
                return _SubsQuote.CreateFrame(frameData);
            }
            else if (frameData is SubsTop20FrameData)
            {
                return _SubsTop20.CreateFrame(frameData);
            }
            else if (frameData is SubsLiveTradeFrameData)
            {
                return _SubsLiveTrade.CreateFrame(frameData);
            }
            else if (frameData is SubsLiveOrderFrameData)
            {
                return _SubsLiveOrder.CreateFrame(frameData);
            }
            // Null, or a type that matches no test, yields an empty string, which the byte
            // overload turns into an empty array.
            return "";
        }

        /// <summary>
        /// The int is ignored; it only separates this overload, which UTF-8 encodes the string
        /// result.
        /// </summary>
        public byte[] CreateFrame(IFramingData frameData, int dummy)
        {
            return System.Text.Encoding.UTF8.GetBytes(CreateFrame(frameData));
        }

        #endregion

        /// <summary>
        /// Each call wraps _childframes in a new Collection; a Collection over an array writes
        /// through its indexer to the array, while Add or Remove throw NotSupportedException
        /// because an array has a fixed size.
        /// </summary>
        public Collection<IFraming> ChildFramings
        {
            get
            {
                return new Collection<IFraming>(_childframes);
            }
        }
    }
}
