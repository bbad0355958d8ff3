/*
 * Parses and builds order-book subscription frames, each made of a stock id and a status.
 * ProcessStream appends characters to StockId until Constant.PackageSeparator, then to Status
 * until a carriage return or line feed, which raises OnNewFrame with the data's Clone. CreateFrame
 * writes "IQP|6", the stock id and the status, with package separators between them and
 * Constant.CRLF at the end. InitStateMachine must run before the other calls, and
 * ResetStateMachine before each frame.
 */
using System;
using System.Text;
using System.Collections.ObjectModel;

namespace TALRANIA.ProtocolFraming.IqpFraming
{
    internal class IqpFramingSubsOrderBook : FramingStuffs, IFraming
    {
        //data framing state
        private enum EnumReceiveSubsOrderBookState { SubsOrderBookId, SubsOrderBookStatus };

        //data framing control variable
        private EnumReceiveSubsOrderBookState _sob_state;

        //frame parameter and event 
        private SubsOrderBookFrameData _sob_data;
        private SubsOrderBookEventArgs _sob_ea;

        
        public Collection<IFraming> ChildFramings
        {
            get { return null; }
        }

        public string CreateFrame(IFramingData frameData)
        {
            SubsOrderBookFrameData fdata = (SubsOrderBookFrameData)frameData;
            // Example, with P for the package separator: stock id S and status 1 produce "IQP|6",
            // P, S, P, 1, CRLF. ProcessStream reads this layout from the stock id onward.
            string s = "IQP|6" + Constant.PackageSeparator
                        + fdata.StockId + Constant.PackageSeparator
                        + fdata.Status + Constant.CRLF;
            return s;
        }

        public byte[] CreateFrame(IFramingData frameData, int dummy)
        {
            string framestring = CreateFrame(frameData);
            return Encoding.UTF8.GetBytes(framestring);
        }

        public IFramingData FramingData
        {
            get { return _sob_data; }
            set { _sob_data = (SubsOrderBookFrameData)value; }
        }

        public void InitStateMachine()
        {
            _sob_data = new SubsOrderBookFrameData();
            _sob_ea = new SubsOrderBookEventArgs(_sob_data);
        }

        public event EventHandler<NewFrameEventArgs> OnNewFrame;

        public bool ProcessStream(char dataByte)
        {
            switch (_sob_state)
            {
                case EnumReceiveSubsOrderBookState.SubsOrderBookId:
                    if (dataByte == Constant.PackageSeparator)
                    {
                        _sob_state = EnumReceiveSubsOrderBookState.SubsOrderBookStatus;
                    }
                    else
                    {
                        // A line end before the separator means there is no status, so the frame
                        // is abandoned without an event.
                        if ((dataByte == Constant.CR) || (dataByte == Constant.LF))
                        {
                            return false;
                        }
                        _sob_data.StockId += dataByte.ToString();
                    }
                    break;

                case EnumReceiveSubsOrderBookState.SubsOrderBookStatus:
                    // Only a line end closes the frame. Another package separator in this state is
                    // appended to Status as text.
                    if ((dataByte == Constant.CR) || (dataByte == Constant.LF))
                    {
                        _sob_ea.SubsOrderBookData = _sob_data; 
                        if (OnNewFrame != null)
                        {
                            // Handlers get the result of Clone rather than the live _sob_data,
                            // which ResetStateMachine clears for the next frame.
                            OnNewFrame(this, new SubsOrderBookEventArgs(_sob_data.Clone()));
                        }
                        return false;
                    }
                    else
                    {
                        _sob_data.Status += dataByte.ToString();
                    }
                    break;

                default:
                    return false;
                
            }
            return true;
        }

        public void ResetStateMachine()
        {
            // The state also starts at SubsOrderBookId by default. After a frame, though, it stays
            // at SubsOrderBookStatus until it is reset here.
            _sob_state = EnumReceiveSubsOrderBookState.SubsOrderBookId;
            _sob_data.Clear();
        }
    }
}
