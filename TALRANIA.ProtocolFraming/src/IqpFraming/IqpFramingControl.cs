/*
 * Frames control messages. ProcessStream collects characters into ControlFrameData.Data until a
 * carriage return or '|' arrives, then raises OnNewFrame with a copy. CreateFrame does the
 * reverse: it writes the "IQP|0" header, '|', the data and Constant.CRLF. InitStateMachine must
 * run first, because it creates the data object that the other calls use.
 */
using System;
using System.Text;
using System.Collections.ObjectModel;

namespace TALRANIA.ProtocolFraming.IqpFraming
{
    public class IqpFramingControl : FramingStuffs, IFraming
    {
        private ControlFrameData _ControlData;
        private ControlEventArgs _ControlEArgs;

        public event EventHandler<NewFrameEventArgs> OnNewFrame;

        public IFramingData FramingData
        {
            get { return _ControlData; }
            set { _ControlData = (ControlFrameData)value; }
        }

        public void InitStateMachine()
        {
            _ControlData = new ControlFrameData();
            _ControlEArgs = new ControlEventArgs(_ControlData);
        }

        public void ResetStateMachine()
        {
            // Needed between frames. ProcessStream never empties Data itself, so without this call
            // the next frame's characters would be appended after the previous text.
            _ControlData.Clear();
        }

        public bool ProcessStream(char dataByte)
        {
            // Returning false marks the end of the frame, and true asks for more characters.
            // Handlers get a Clone, so their snapshot is kept when ResetStateMachine clears the
            // shared data.
            if ((dataByte == '\r') || (dataByte == '|'))
            {
                _ControlEArgs.ControlMessage = _ControlData;
                if (OnNewFrame != null)
                {
                    OnNewFrame(this, new ControlEventArgs(_ControlData.Clone()));
                }
                return false;
            }
            else
            {
                _ControlData.Data += dataByte.ToString();
                return true;
            }
            
        }

        public string CreateFrame(IFramingData frameData)
        {
            ControlFrameData data = (ControlFrameData)frameData;
            string framestring = ControlFrameData.Header + "|" + data.Data + Constant.CRLF;
            return framestring;
        }

        /// <summary>
        /// The int is ignored and only selects this overload, which returns the string form as
        /// UTF-8 bytes.
        /// </summary>
        public byte[] CreateFrame(IFramingData frameData, int dummy)
        {
            string framestring = CreateFrame(frameData);
            return Encoding.UTF8.GetBytes(framestring);
        }

        public Collection<IFraming> ChildFramings
        {
            // Returns null because control frames have no nested framers.
            get { return null; }
        }

    }

    public class ControlFrameData : IFramingData
    {
        public const string Header = "IQP|0";

        private string _Data;
        public string Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        public void Clear()
        {
            Data = "";
        }

        public ControlFrameData Clone()
        {
            ControlFrameData data = new ControlFrameData();
            data.Data = this.Data;

            return data;
        }
    }

    public class ControlEventArgs : NewFrameEventArgs
    {
        private ControlFrameData _control;

        public ControlEventArgs(IFramingData controlmsg)
            : base(controlmsg)
        {
            _control = (ControlFrameData)controlmsg;
        }

        public ControlFrameData ControlMessage
        {
            get { return _control; }
            set { _control = value; }
        }
    }
	
}
