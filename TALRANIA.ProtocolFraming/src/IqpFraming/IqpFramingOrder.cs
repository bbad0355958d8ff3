/*
 * Parses and builds order frames. ProcessStream is a state machine fed one character at a time.
 * Status and Code each end at Constant.PackageSeparator. Time, OrderCommand, OrderNumber, Price,
 * Volume, Broker and Balance each end at Constant.FieldSeparator. Investor ends at Constant.CR,
 * which raises OnNewFrame with a copy of the collected OrderFrameData. CreateFrame writes the same
 * fields in the same order after the "IQP|3" header. InitStateMachine must be called once before
 * use, and ResetStateMachine before each frame, because parsing only appends to fields and never
 * rewinds the state.
 */
using System;
using System.Text;
using System.Collections.ObjectModel;


namespace TALRANIA.ProtocolFraming.IqpFraming
{
    public class IqpFramingOrder : FramingStuffs, IFraming
    {
        // Framing Event
        public event EventHandler<NewFrameEventArgs> OnNewFrame;

        private enum EnumOrderCommand { Bid, Offer, CancelBid, CancelOffer };

        // Data Framing
        private enum eReceiveOrderState
        {
            rsOrderStatus, rsOrderCode, rsOrderTime, rsOrderCommand, rsOrderNumber,
            rsOrderPrice, rsOrderVolume, rsOrderBroker, rsOrderBalance, rsOrderInvestor
        };
        /// <summary>
        /// Starts at rsOrderStatus, the enum's first value, even before ResetStateMachine runs. It
        /// only moves forward, and only ResetStateMachine sets it back.
        /// </summary>
        private eReceiveOrderState _order_state;

        // embedded class instances
        private OrderFrameData _OrderData;

        /// <summary>
        /// Implement interface
        /// </summary>
        #region "IFraming Implementation"
        
        public IFramingData FramingData
        {
            set { _OrderData = (OrderFrameData)value; }
            get { return _OrderData; }
        }

        public void InitStateMachine()
        {
            _OrderData = new OrderFrameData();
        }

        public void ResetStateMachine()
        {
            // Both steps are needed. Without the state reset, the next frame would be read as
            // Investor text. Without Clear, its characters would be appended to the previous
            // values.
            _order_state = eReceiveOrderState.rsOrderStatus;
            _OrderData.Clear();
        }
        /// <summary>
        /// Deconstruct the framing of streaming data 
        /// to the order protocol data item compliant with TALRANIA
        /// </summary> 
        public bool ProcessStream(char dataByte)
        {
            // A carriage return is valid only as the terminator of the last field. Anywhere
            // earlier, the frame is abandoned without raising OnNewFrame, and the partial values
            // stay until ResetStateMachine runs.
            if ((dataByte == Constant.CR) && (_order_state != eReceiveOrderState.rsOrderInvestor))
            {
                //bad condition
                return false;
            }
            switch (_order_state)
            {
               
                // Match star of package |
                case eReceiveOrderState.rsOrderStatus:
                    // The first characters fed are taken as Status. The first package separator
                    // moves on to Code, and the second moves on to the field-separated order
                    // fields.
                    if (dataByte == Constant.PackageSeparator)
                    {
                        _order_state = eReceiveOrderState.rsOrderCode;
                    }
                    else
                    {
                        _OrderData.Status += dataByte.ToString();
                    }
                    break;

                case eReceiveOrderState.rsOrderCode:
                    if (dataByte == Constant.PackageSeparator)
                    {
                        _order_state = eReceiveOrderState.rsOrderTime;
                    }
                    else
                    {
                        _OrderData.Code += dataByte.ToString();
                    }
                    break;

                // From here on, fields are split by Constant.FieldSeparator. A package separator
                // is now just appended to the current field's text.
                case eReceiveOrderState.rsOrderTime:
                    if (dataByte == Constant.FieldSeparator)
                    {
                        _order_state = eReceiveOrderState.rsOrderCommand;
                    }
                    else
                    {
                        _OrderData.OrderData.Time += dataByte.ToString();
                    }
                    break;

                case eReceiveOrderState.rsOrderCommand:
                    if (dataByte == Constant.FieldSeparator)
                    {
                        _order_state = eReceiveOrderState.rsOrderNumber;
                    }
                    else
                    {
                        _OrderData.OrderData.OrderCommand += dataByte.ToString();
                    }
                    break;

                case eReceiveOrderState.rsOrderNumber:
                    if (dataByte == Constant.FieldSeparator)
                    {
                        _order_state = eReceiveOrderState.rsOrderPrice;
                    }
                    else
                    {
                        _OrderData.OrderData.OrderNumber += dataByte.ToString();
                    }
                    break;

                case eReceiveOrderState.rsOrderPrice:
                    if (dataByte == Constant.FieldSeparator)
                    {
                        _order_state = eReceiveOrderState.rsOrderVolume;
                    }
                    else
                    {
                        _OrderData.OrderData.Price += dataByte.ToString();
                    }
                    break;

                case eReceiveOrderState.rsOrderVolume:
                    if (dataByte == Constant.FieldSeparator)
                    {
                        _order_state = eReceiveOrderState.rsOrderBroker;
                    }
                    else
                    {
                        _OrderData.OrderData.Volume += dataByte.ToString();
                    }
                    break;

                case eReceiveOrderState.rsOrderBroker:
                    if (dataByte == Constant.FieldSeparator)
                    {
                        _order_state = eReceiveOrderState.rsOrderBalance;
                    }
                    else
                    {
                        _OrderData.OrderData.Broker += dataByte.ToString();
                    }
                    break;

                case eReceiveOrderState.rsOrderBalance:
                    if (dataByte == Constant.FieldSeparator)
                    {
                        _order_state = eReceiveOrderState.rsOrderInvestor;
                    }
                    else
                    {
                        _OrderData.OrderData.Balance += dataByte.ToString();
                    }
                    break;

                case eReceiveOrderState.rsOrderInvestor:
                    // Handlers get a Clone, which copies the order fields into a new
                    // OrderUnitData, so their data is untouched when ResetStateMachine clears
                    // _OrderData. Returning false tells the caller that the frame is complete.
                    if (dataByte == Constant.CR)
                    {
                        if (OnNewFrame != null)
                        {
                            OnNewFrame(this, new OrderEventArgs(_OrderData.Clone()));
                        } 
                        return false;
                    }
                    else
                    {
                        _OrderData.OrderData.Investor += dataByte.ToString();
                    }
                    break;

                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Construct the framing of the order protocol data item
        /// </summary> 
        public string CreateFrame(IFramingData frameData)
        {
            OrderFrameData data = (OrderFrameData)frameData;
            string framestring = OrderFrameData.Header + Constant.PackageSeparator + data.Status + Constant.PackageSeparator + data.Code + Constant.PackageSeparator + 
                                                         data.OrderData.Time + Constant.FieldSeparator +
                                                         data.OrderData.OrderCommand + Constant.FieldSeparator + 
                                                         data.OrderData.OrderNumber + Constant.FieldSeparator + 
                                                         data.OrderData.Price + Constant.FieldSeparator + 
                                                         data.OrderData.Volume + Constant.FieldSeparator +
                                                         data.OrderData.Broker + Constant.FieldSeparator +
                                                         data.OrderData.Balance + Constant.FieldSeparator +
                                                         data.OrderData.Investor + Constant.CRLF;
            return framestring;
        }

        /// <summary>
        /// The int is ignored and only tells this overload apart; it returns the frame as UTF-8
        /// bytes.
        /// </summary>
        public byte[] CreateFrame (IFramingData frameData, int dummy)
        {
            string framestring = CreateFrame(frameData);
            return Encoding.UTF8.GetBytes(framestring);
        }

        public Collection<IFraming> ChildFramings
        {
            // Returns null because order frames have no nested framers.
            get { return null; }
        }
#endregion 
    }
}
