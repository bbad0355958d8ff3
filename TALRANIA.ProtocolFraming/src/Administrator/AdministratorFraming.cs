using System;
using System.Collections.ObjectModel;
using System.Text;
using System.IO;

namespace TALRANIA.ProtocolFraming.Administrator
{
    #region Framing Coding

    /// <summary>
    /// Administrator Framing class
    /// </summary>
    public class AdministratorFraming : IFraming
    {
        #region Administrator Protocol Framing
        // Start Of Header
        private const byte cSOH = 0x01;
        // Start Of Text
        private const byte cSTX = 0x02;
        // End Of Text
        private const byte cETX = 0x03;
        #endregion

        #region Local Fields

        /// <summary>
        /// The states follow the wire layout in order: SOH, sequence number, STX, packet type, STX,
        /// then fields separated by STX, closed by ETX.
        /// </summary>
        private enum eState : int
        {
            Idle, SequenceNumber, PacketType, Data
        }

        /// <summary>
        /// Current parser state. Only ProcessStream and the reset methods change it.
        /// </summary>
        private eState adm_state;
        /// <summary>
        /// Collects the characters of the element being read until the next STX or ETX ends it.
        /// </summary>
        private string _dataraw;
        /// <summary>
        /// The message being built. It is cleared on each reset, so a listener that keeps the
        /// object after OnNewFrame sees it emptied.
        /// </summary>
        private AdminData _data;

        private void exit_state(eState newstate)
        {
            this.adm_state = newstate;
        }

        #endregion

        #region Implementation of IFraming

        /// <summary>
        /// Initializes the state machine.
        /// </summary>
        public void InitStateMachine()
        {
            // InitStateMachine must run before ProcessStream or ResetStateMachine, because reset
            // calls Clear on this object.
            this._data = new AdminData();
            ResetStateMachine();
        }

        /// <summary>
        /// Resets the state machine.
        /// </summary>
        public void ResetStateMachine()
        {
            // A reset drops any partial message, and parsing waits for the next SOH.
            this.adm_state = eState.Idle;
            this._dataraw = "";
            // Clear leaves SequenceNumber and PacketType empty, not "0" as the default constructor
            // does.
            this._data.Clear();
        }

        /// <summary>
        /// Parses the data in the stream and raises the 
        /// OnNewFrame event when a new frame has been found.
        /// </summary>
        /// <param name="dataByte">byte array to parse</param>
        /// <returns>Returns true</returns>
        public bool ProcessStream(char dataByte)
        {
            // ETX is checked before the state, so it ends a message in any state. The pending text
            // is added as the last field, even when it is empty, unless it is still the packet type.
            if (dataByte == cETX)
            {
                if (this.adm_state == eState.PacketType) this._data.PacketType = this._dataraw;
                else this._data.AddField(this._dataraw);
                // Listeners run before the reset, while the message still holds its fields. Once
                // they return, the same object is cleared.
                if (this.OnNewFrame != null) OnNewFrame(this, new NewFrameEventArgs(this._data));
                ResetStateMachine();
                return true;
            }

            switch (this.adm_state)
            {

                // Anything before SOH is ignored, so a stream that starts partway through a
                // message resynchronises on the next SOH.
                case eState.Idle:
                    if (dataByte == cSOH)
                    {
                        this._dataraw = "";
                        exit_state(eState.SequenceNumber);
                    }
                    break;

                // Characters are appended one at a time until the first STX closes the sequence
                // number. "12" STX gives SequenceNumber "12".
                case eState.SequenceNumber:
                    if (dataByte == cSTX)
                    {
                        this._data.SequenceNumber = _dataraw;
                        this._dataraw = "";
                        exit_state(eState.PacketType);
                    }
                    else
                    {
                        this._dataraw += dataByte.ToString();
                    }
                    break;

                // The second STX closes the packet type. It stays text here, and TypedPacketType
                // converts it when read.
                case eState.PacketType:
                    if (dataByte == cSTX)
                    {
                        this._data.PacketType = _dataraw;
                        this._dataraw = "";
                        exit_state(eState.Data);
                    }
                    else
                    {
                        this._dataraw += dataByte.ToString();
                    }
                    break;

                // Every further STX closes one field. For SOH "1" STX "0" STX "u" STX "p" ETX, the
                // fields are "u" and "p".
                case eState.Data:
                    if (dataByte == cSTX)
                    {
                        this._data.AddField(_dataraw);
                        this._dataraw = "";
                    }
                    else
                    {
                        this._dataraw += dataByte.ToString();
                    }
                    break;

                // This branch runs only if adm_state holds a value outside eState.
                default:
                    ResetStateMachine();
                    break;

            }
            return true;
        }

        /// <summary>
        /// Create a frame
        /// </summary>
        /// <param name="frameData">Frame data to create</param>
        /// <returns>Returns an empty string</returns>
        public string CreateFrame(IFramingData frameData)
        {
            // The string overload builds nothing. Callers get an empty string.
            return "";
        }

        /// <summary>
        /// Create a frame
        /// </summary>
        /// <param name="frameData">Frame data to create</param>
        /// <returns>Returns a byte array of the input data</returns>
        public byte[] CreateFrame(IFramingData frameData, int dummy)
        {
            byte[] rawdata = null;

            // frameData must be an AdminData. Any other type leaves data null, and the first
            // member access throws.
            AdminData data = (frameData as AdminData);
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryWriter bw = new BinaryWriter(ms);

                // write sequence number
                bw.Write(cSOH);
                // The text is UTF-8 encoded, while ProcessStream reads chars one at a time.
                // Non-ASCII text therefore does not read back unchanged unless the caller decodes
                // before passing chars in.
                bw.Write(Encoding.UTF8.GetBytes(data.SequenceNumber));

                // write packet type
                bw.Write(cSTX);
                bw.Write(Encoding.UTF8.GetBytes(data.PacketType));

                // write data fields
                Collection<String> fields = data.Fields;
                // Each field gets a leading STX, so a message with no fields ends directly after
                // the packet type with ETX.
                for (int i=0; i<fields.Count; i++)
                {
                    bw.Write(cSTX);
                    bw.Write(Encoding.UTF8.GetBytes(fields[i]));
                }

                // write closing marker
                bw.Write(cETX);

                // dump memory stream to byte array
                rawdata = new byte[ms.Length];
                // The stream is rewound because writing left its position at the end.
                ms.Seek(0, SeekOrigin.Begin);
                ms.Read(rawdata, 0, (int)ms.Length);
                // The writer is closed after the bytes are copied, because closing the writer also
                // closes the stream.
                bw.Close();
            }

            return rawdata;
        }

        /// <summary>
        /// New Frame event
        /// </summary>
        public event EventHandler<NewFrameEventArgs> OnNewFrame;

        /// <summary>
        /// Underlying framing data object
        /// </summary>
        public IFramingData FramingData
        {
            // This class keeps its message in _data and sends it out only through OnNewFrame. This
            // property always returns null and ignores any value set.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Child Framing classes
        /// </summary>
        public Collection<IFraming> ChildFramings
        {
            // Always null. This framing has no child framings.
            get { return null; }
        }

        #endregion
    }
    #endregion

}
