/*
 * Turns a stream of characters into remote-trading packets and turns packets back into bytes.
 * ProcessStream runs a state machine: it waits for the header S21, then reads the sequence number,
 * the packet type and the fields, each ended by STX. On ETX it raises OnNewFrame with a copy of
 * the RTData it filled. CreateFrame writes the same layout from an RTData, so for ASCII data
 * without STX or ETX its output, fed back character by character, yields the same header and
 * fields. InitStateMachine must run first, since the parser and ResetStateMachine use _data
 * without a null check.
 */
using System;
using System.Text;
using System.Collections.ObjectModel;
using System.IO;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Class defining the RemoteTrading protocol framing
    /// </summary>
    public class RemoteTradingFraming : RemoteTradingCommonFraming, IFraming
    {
        /// <summary>
        /// Three states match the S, 2 and 1 of the header, then one state each covers the sequence
        /// number, packet type and fields; stIdle is the first member, so a new instance starts
        /// there.
        /// </summary>
        private enum eRTFramingState
        {
            stIdle,
            stS,
            st2,
            st1,
            stSequenceNumber,
            stPacketType,
            stData
        };

        const byte ConstStx = 0x02;
        const byte ConstEtx = 0x03;

        /// <summary>
        /// The RTData being filled; it is reused across frames and cleared at each new header.
        /// </summary>
        private RTData _data;
        /// <summary>
        /// Characters of the current field, added to _data when its STX arrives.
        /// </summary>
        private String _dataraw;

        private eRTFramingState rt_state;

        public event EventHandler<NewFrameEventArgs> OnNewFrame;

        #region IFraming Members

        public IFramingData FramingData
        {
            // Returns the working object, which keeps changing as more characters arrive; the
            // setter ignores its value.
            get { return _data; }
            set { }
        }

        public void InitStateMachine()
        {
           // Also required before ResetStateMachine, which clears _data.
           _data = new RTData();
        }
        public void ResetStateMachine()
        {
            _data.Clear();
            rt_state = eRTFramingState.stIdle;
        }

        /// <summary>
        /// Feeds one character; every call returns true, and a finished frame is reported only
        /// through OnNewFrame.
        /// </summary>
        public bool ProcessStream(Char dataByte)
        {
            switch (rt_state)
            {
                case eRTFramingState.stIdle:
                    {
                        if (dataByte == 'S')
                        {
                            rt_state = eRTFramingState.stS;
                        }
                    }
                    break;
                case eRTFramingState.stS:
                    {
                        if (dataByte == '2')
                        {
                            rt_state = eRTFramingState.st2;
                        }
                        else if (dataByte == 'S')
                        {
                            // A repeated S restarts the header match, so SS21 still syncs.
                            rt_state = eRTFramingState.stS;
                        }
                        else
                        {
                            rt_state = eRTFramingState.stIdle;
                        }
                    }
                    break;
                case eRTFramingState.st2:
                    {
                        if (dataByte == '1')
                        {
                            rt_state = eRTFramingState.st1;
                        }
                        else if (dataByte == 'S')
                        {
                            // A mismatch that is itself an S counts as a new header start, so
                            // S2S21 syncs on the second S.
                            rt_state = eRTFramingState.stS;
                        }
                        else
                        {
                            rt_state = eRTFramingState.stIdle;
                        }
                    }
                    break;
                case eRTFramingState.st1:
                    {
                        if (dataByte == ConstStx)
                        {
                            // Clearing here drops anything left from an aborted frame and empties
                            // the sequence number, so the characters that follow replace the "0"
                            // set by InitStateMachine.
                            _data.Clear();
                            rt_state = eRTFramingState.stSequenceNumber;
                        }
                        else if (dataByte == 'S')
                        {
                            rt_state = eRTFramingState.stS;
                        }
                        else
                        {
                            rt_state = eRTFramingState.stIdle;
                        }
                    }
                    break;
                case eRTFramingState.stSequenceNumber:
                    {
                        if (dataByte == ConstStx)
                        {
                            rt_state = eRTFramingState.stPacketType;
                        }
                        else if (dataByte == ConstEtx)
                        {
                            // ETX before the data state abandons the frame without an event; the
                            // partial values stay in _data until the next header clears them.
                            rt_state = eRTFramingState.stIdle;
                        }
                        else
                        {
                            _data.SequenceNumber += dataByte.ToString();
                        }
                    }
                    break;
                case eRTFramingState.stPacketType:
                    {
                        if (dataByte == ConstStx)
                        {
                            // Starts the first field empty; entering the data state adds no field.
                            _dataraw = "";
                            rt_state = eRTFramingState.stData;
                        }
                        else if (dataByte == ConstEtx)
                        {
                            rt_state = eRTFramingState.stIdle;
                        }
                        else
                        {
                            _data.PacketType += dataByte.ToString();
                        }
                    }
                    break;
                case eRTFramingState.stData:
                    {
                        if (dataByte == ConstStx)
                        {
                            // Each STX closes a field, so two STX in a row still add an empty
                            // string; with fields A and B, the input A STX B STX ETX adds A, then
                            // B, then raises the event with two fields.
                            _data.AddField(_dataraw);
                            _dataraw = "";
                        }
                        else if (dataByte == ConstEtx)
                        {
                            // Characters after the last STX are not added, so each field must be
                            // followed by STX before ETX, as CreateFrame writes it.
                            if (OnNewFrame != null)
                            {
                                // The handler gets a copy, so its packet keeps its values after
                                // _data is cleared for the next frame; the handler runs before the
                                // state returns to idle.
                                OnNewFrame(this, new NewFrameEventArgs(new RTData(_data)));
                            }
                            rt_state = eRTFramingState.stIdle;
                        }
                        else
                        {
                            // In the data state S has no special meaning, so a field can contain
                            // the header text.
                            _dataraw += dataByte.ToString();
                        }
                    }
                    break;
                default:
                    {
                        rt_state = eRTFramingState.stIdle;
                    }
                    break;
            }
            return true ;
        }

        /// <summary>
        /// Text overload: the frame of the byte overload below, decoded as UTF-8.
        /// </summary>
        public String CreateFrame(IFramingData frameData)
        {
            // STX and ETX are single bytes below 0x80, so they decode to the same control
            // characters and the text can be fed back through ProcessStream.
            return UTF8Encoding.UTF8.GetString(CreateFrame(frameData, 0));
        }

        public Collection<IFraming> ChildFramings
        {
            // No child framings.
            get { return null; }
        }

        #endregion


        /// <summary>
        /// Writes S21, STX, sequence number, STX, packet type, STX, then each field followed by
        /// STX, and a final ETX; with sequence 7, type 5 and fields u and p, the bytes are S 2 1 02
        /// 7 02 5 02 u 02 p 02 03.
        /// </summary>
        public byte[] CreateFrame(IFramingData frameData, int dummy)
        {
            // Any object that is not an RTData becomes null here and throws NullReferenceException
            // at its first use.
            RTData fieldSequence = frameData as RTData;
             MemoryStream ms = new MemoryStream();
            // The header is "S21", the one ProcessStream syncs on.
            ms.Write(UTF8Encoding.UTF8.GetBytes("S21"), 0, 3);
            ms.WriteByte(ConstStx);
            // Sequence number and packet type are ASCII digits, so their length is their byte count.
            // A null SequenceNumber or PacketType throws.
            ms.Write(UTF8Encoding.UTF8.GetBytes(fieldSequence.SequenceNumber), 0, fieldSequence.SequenceNumber.Length);
            ms.WriteByte(ConstStx);
            ms.Write(UTF8Encoding.UTF8.GetBytes(fieldSequence.PacketType), 0, fieldSequence.PacketType.Length);
            ms.WriteByte(ConstStx);

            for (int i = 0; i < fieldSequence.DataLength; i++)
            {
                // GetByteCount gives the full UTF-8 length, so multi-byte characters in a field
                // are written completely.
                ms.Write(UTF8Encoding.UTF8.GetBytes(fieldSequence.Fields[i]), 0, UTF8Encoding.UTF8.GetByteCount(fieldSequence.Fields[i]));
                ms.WriteByte(ConstStx);
            }
            ms.WriteByte(ConstEtx);
            byte[] buffer = new byte[ms.Length];
            // Writing left the position at the end, so the stream is rewound before its bytes are
            // read into buffer.
            ms.Seek(0, SeekOrigin.Begin);
            ms.Read(buffer, 0, (int)ms.Length);
            ms.Close();

            return buffer;

        }
    }
}
