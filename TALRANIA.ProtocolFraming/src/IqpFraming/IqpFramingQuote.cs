/*
 * Parses and builds quote frames and subscription requests, which share the "IQP|1" header.
 * ProcessStream reads one character at a time, and the first field decides the path. "0" leads to
 * a list of field id and value pairs in QuoteFrameData. Any other text leads to stock codes and
 * field ids in SubscribtionFrameData. Both paths end at a carriage return, and quote values also
 * end at a line feed; either ending raises OnNewFrame with a clone. Run InitStateMachine, then
 * ResetStateMachine before each frame, because only ResetStateMachine clears the state, the
 * counter and the scratch strings.
 */
using System;
using System.Text;
using System.Globalization;
using System.Collections.ObjectModel;

namespace TALRANIA.ProtocolFraming.IqpFraming
{
    public class IqpFramingQuote : FramingStuffs, IFraming
    {
        // event
        public event EventHandler<NewFrameEventArgs> OnNewFrame;
        // Data Framing
        private enum eReceiveQuoteState { rsQuoteCode, rsQuoteCodeValue, rsQuoteFieldId, rsQuoteFieldValue, rsSubscribeStock, rsSubscribeFieldCount, rsSubscribeField };
        private eReceiveQuoteState _quote_state;

        // Help variable
        private string _first_field, _first_field_value;
        /// <summary>
        /// Number of entries added to _QuoteData.QuoteData. Every increment is paired with an Add,
        /// so after ResetStateMachine it equals the list's Count, and entry field_ctr - 1 is the
        /// one being filled.
        /// </summary>
        private int field_ctr;

        #region embedded class instances
        private QuoteFrameData _QuoteData;
        private QuoteEventArgs _QuoteEArgs;
        private SubscribtionFrameData _SubscribeData;
        #endregion

        #region "IFraming Implementation"
        
        public IFramingData FramingData
        {
            set { _QuoteData = (QuoteFrameData)value; }
            get { return _QuoteData; }
        }

        public void InitStateMachine()
        {
            _QuoteData = new QuoteFrameData();
            _QuoteEArgs = new QuoteEventArgs(_QuoteData);
            _SubscribeData = new SubscribtionFrameData();
        }

        public void ResetStateMachine()
        {
            _QuoteData.Clear();
            _quote_state = eReceiveQuoteState.rsQuoteCode;
            field_ctr = 0;
            _first_field = "";
            _first_field_value = "";
            _SubscribeData.Clear();
        }

        public string CreateFrame(IFramingData frameData)
        {
            string framestring;
            if (frameData is QuoteFrameData)
            {
                QuoteFrameData data = (QuoteFrameData)frameData;
                // The "0" after the header is the marker ProcessStream checks first. Example, with
                // P and F for the package and field separators: entries (0, X) and (2, 10) produce
                // "IQP|1", P, "0", P, "0", F, "X", P, "2", F, "10", CRLF.
                framestring = QuoteFrameData.Header + Constant.PackageSeparator + "0";
                for (int i = 0; i < data.QuoteData.Count; i++)
                {
                    framestring += Constant.PackageSeparator.ToString();
                    framestring += data.QuoteData[i].FieldId;
                    framestring += Constant.FieldSeparator.ToString();
                    framestring += data.QuoteData[i].FieldValue;
                }
            }
            else if (frameData is SubscribtionFrameData)
            {
                SubscribtionFrameData data = (SubscribtionFrameData)frameData;
                framestring = QuoteFrameData.Header;
                framestring += Constant.PackageSeparator.ToString(); 
                // Layout: header, P, stock count, P, stocks joined by F, P, field count, P, field
                // ids joined by F, then CRLF.
                framestring += data.StockId.Count.ToString(CultureInfo.InvariantCulture);
                framestring += Constant.PackageSeparator.ToString();
                for (int i = 0; i < data.StockId.Count; i++)
                {
                    if (i != 0)
                    {
                        framestring += Constant.FieldSeparator;
                    }
                    framestring += data.StockId[i];
                }
                framestring += Constant.PackageSeparator.ToString();
                framestring += data.FieldId.Count.ToString(CultureInfo.InvariantCulture);
                framestring += Constant.PackageSeparator.ToString();
                for (int i = 0; i < data.FieldId.Count; i++)
                {
                    if (i != 0)
                    {
                        framestring += Constant.FieldSeparator;
                    }
                    // Convert.ToInt32 on the enum writes its numeric value, not its name, which is
                    // what the parser's Convert.ToInt32 reads back.
                    framestring += Convert.ToInt32(data.FieldId[i], CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                }
            }
            else
            {
                // Any other frame type yields an empty string, without CRLF.
                return ("");
            }

            framestring += Constant.CRLF;
            return framestring;
        }

        public byte[] CreateFrame(IFramingData frameData, int dummy)
        {
            string framestring = CreateFrame(frameData);
            return Encoding.UTF8.GetBytes(framestring);
        }

        public bool ProcessStream(char dataByte)
        {
            // A carriage return is accepted only while reading a quote value or a subscribed field
            // id, the two places where a frame can end. Anywhere else, the frame is dropped
            // without an event.
            if ((dataByte == Constant.CR) && (_quote_state != eReceiveQuoteState.rsQuoteFieldValue) && (_quote_state != eReceiveQuoteState.rsSubscribeField))
            {
                //bad condition
                return false;
            }

            switch (_quote_state)
            {
                // Each stock code ends at F, and the last one ends at P. SubscribeStock's result
                // is ignored, so duplicates and codes beyond its limit are dropped silently.
                case eReceiveQuoteState.rsSubscribeStock:
                    if (dataByte == Constant.FieldSeparator)
                    {
                        _SubscribeData.SubscribeStock(_first_field);
                        _first_field = "";
                    }
                    else if (dataByte == Constant.PackageSeparator)
                    {
                        _SubscribeData.SubscribeStock(_first_field);
                        _first_field = "";
                        _quote_state = eReceiveQuoteState.rsSubscribeFieldCount;
                    }
                    else
                    {
                        _first_field += dataByte.ToString();
                    }
                    return true;
                // The field count is collected and then discarded when P arrives. It is not
                // compared with the number of ids that follow.
                case eReceiveQuoteState.rsSubscribeFieldCount:
                    if (dataByte == Constant.PackageSeparator)
                    {
                        _quote_state = eReceiveQuoteState.rsSubscribeField;
                        _first_field = "";
                    }
                    else
                    {
                        _first_field += dataByte.ToString();
                    }
                    return true;
                case eReceiveQuoteState.rsSubscribeField:
                    if (dataByte == Constant.CR)
                    {
                        // Convert.ToInt32 throws FormatException if the collected text is not an
                        // integer, including empty text, for example when F comes directly before
                        // the carriage return.
                        _SubscribeData.SubscribeField((EnumQuoteFieldIdCode)Convert.ToInt32(_first_field, CultureInfo.InvariantCulture));
                        _first_field = "";
                        if (OnNewFrame != null)
                        {
                            OnNewFrame(this, new SubscribtionEventArgs(_SubscribeData.Clone()));
                        }                       
                        return false;
                    }
                    else if (dataByte == Constant.FieldSeparator)
                    {
                        _SubscribeData.SubscribeField((EnumQuoteFieldIdCode)Convert.ToInt32(_first_field, CultureInfo.InvariantCulture));
                        _first_field = "";
                    }
                    else
                    {
                        _first_field += dataByte.ToString();
                    }
                    return true;
                // The first field decides the frame kind. Exactly "0" starts a quote list whose
                // first entry has a null FieldId that the appends then fill. Any other text, such
                // as a subscription's stock count, starts a subscription. An F here means the
                // first pair arrives in the rsQuoteCodeValue form.
                case eReceiveQuoteState.rsQuoteCode:
                    if (dataByte == Constant.PackageSeparator)
                    {
                        if (_first_field == "0")
                        {
                            _quote_state = eReceiveQuoteState.rsQuoteFieldId;
                            field_ctr++;
                            _QuoteData.QuoteData.Add(new QuoteUnitData());
                        }
                        else
                        {
                            _quote_state = eReceiveQuoteState.rsSubscribeStock;
                            _first_field = "";
                        }
                    }
                    else if (dataByte == Constant.FieldSeparator)
                    {
                        _quote_state = eReceiveQuoteState.rsQuoteCodeValue;
                    }
                    else
                    {
                        _first_field += dataByte.ToString();
                    }
                    return true;
                // When this form closes, the pair is stored as entry 0, and also as Code if the id
                // text was empty. A blank entry 1 is then added for the next field, so field_ctr
                // rises by two. Example: "5", F, "7", P gives entry 0 = (5, 7) and field_ctr 2.
                case eReceiveQuoteState.rsQuoteCodeValue:
                    if (dataByte == Constant.PackageSeparator)
                    {
                        _quote_state = eReceiveQuoteState.rsQuoteFieldId;
                        field_ctr++;
                        _QuoteData.QuoteData.Add(new QuoteUnitData());

                        _QuoteData.QuoteData[field_ctr - 1].FieldId = _first_field;
                        _QuoteData.QuoteData[field_ctr - 1].FieldValue = _first_field_value;

                        if (string.IsNullOrEmpty(_first_field))
                        {
                            _QuoteData.Code = _first_field_value; ;
                        }
                        field_ctr++;
                        _QuoteData.QuoteData.Add(new QuoteUnitData());
                    }
                    else
                    {
                        _first_field_value += dataByte.ToString();
                    }
                    return true;
                // A carriage return never reaches this case: the check above drops the frame
                // first.
                case eReceiveQuoteState.rsQuoteFieldId:
                    if (dataByte == Constant.FieldSeparator)
                    {
                        _quote_state = eReceiveQuoteState.rsQuoteFieldValue;
                    }
                    else
                    {
                        _QuoteData.QuoteData[field_ctr - 1].FieldId += dataByte.ToString();
                    }
                    return true;
                case eReceiveQuoteState.rsQuoteFieldValue:
                    if (dataByte == Constant.PackageSeparator)
                    {
                        _quote_state = eReceiveQuoteState.rsQuoteFieldId;
                        // An entry with field id "0" holds the stock code and is copied to Code
                        // once its value is complete (here, or at the frame end when it is last).
                        if (_QuoteData.QuoteData[field_ctr - 1].FieldId == "0")
                        {
                            _QuoteData.Code = _QuoteData.QuoteData[field_ctr - 1].FieldValue;
                        }
                        // Each P opens the next entry, which keeps field_ctr equal to the entry
                        // count.
                        field_ctr++;
                        _QuoteData.QuoteData.Add(new QuoteUnitData());
                    }
                    else if ((dataByte == Constant.CR) || (dataByte == Constant.LF))
                    {
                        // Example: feeding "0", P, "0", F, "X", P, "2", F, "10" and then a
                        // carriage return yields Code X, taken from the first entry, and an event
                        // carrying both entries.
                        if (_QuoteData.QuoteData[field_ctr - 1].FieldId == "0")
                        {
                            _QuoteData.Code = _QuoteData.QuoteData[field_ctr - 1].FieldValue;
                        }
                        _QuoteEArgs.QuoteData = _QuoteData;
                        if (OnNewFrame != null)
                        {
                            // The handler gets a Clone, so the event data stays intact when
                            // ResetStateMachine clears _QuoteData for the next frame.
                            OnNewFrame(this, new QuoteEventArgs(_QuoteData.Clone()));
                        }
                        return false;
                    }
                    else
                    {
                        _QuoteData.QuoteData[field_ctr - 1].FieldValue += dataByte.ToString();
                    }
                    return true;

                default:
                    return false;
            }
        }

        public Collection<IFraming> ChildFramings
        {
            // Returns null because quote framing has no nested framers.
            get { return null; }
        }
        #endregion 
    }
}
