/*
 * Reads a back-office stream one character at a time into BackOfficeData packets, raising an event
 * for each complete packet, and turns a packet back into bytes. A frame opens with the letters RT
 * or BO (RTBO also passes through the same states), then STX. After that come the sequence number,
 * STX, the packet type, STX, and fields each closed by STX, with ETX ending the frame. One working
 * BackOfficeData is cleared at each frame start and copied before subscribers see it.
 * InitStateMachine must run before ResetStateMachine or ProcessStream, since both use that
 * instance.
 */
using System;
using System.Text;
using System.IO;
using System.Collections.ObjectModel;


namespace TALRANIA.ProtocolFraming.BackOffice
{
    public class BackOfficeFraming : BackOfficeCommonFraming, IFraming
    {
        public event EventHandler<NewFrameEventArgs> OnNewFrame;
        //Special event for getting client id from backoffice with packet type = "0"
        public event EventHandler<NewFrameEventArgs> OnSubsClientIdFrame;

        /// <summary>
        /// stR through stO track which header letters have been read; the last three states follow
        /// the sections of the body.
        /// </summary>
        private enum eRTBOFramingState
        {
            stIdle = 0,
            stR,
            stT,
            stB,
            stO,
            stSequenceNumber,
            stPacketType,
            stData
        }

        #region Private Fields
        /// <summary>
        /// Byte that ends the header and closes each section and each field.
        /// </summary>
        private const byte cSTX = 0x02;

        /// <summary>
        /// Ends a frame. In the sequence-number and packet-type states it abandons the frame
        /// instead.
        /// </summary>
        private const byte cETX = 0x03;

        private BackOfficeData _data;

        /// <summary>
        /// Characters of the field being read; reset to empty at each STX in the body.
        /// </summary>
        private string _dataraw;

        /// <summary>
        /// Starts at stIdle, the enum's zero value, on a new instance.
        /// </summary>
        private eRTBOFramingState rtbo_state;
        #endregion Private Fields

        /// <summary>
        /// Interface implementation.
        /// </summary>
        public IFramingData FramingData
        {
          // Returns the working instance, which the next frame start clears. The setter discards
          // its value.
          get {return _data;}
          set { }
        }

        public void InitStateMachine()
        {
          _data = new BackOfficeData();
        }

        /// <summary>
        /// Throws NullReferenceException if InitStateMachine has not yet created _data.
        /// </summary>
        public void ResetStateMachine()
        {
          _data.Clear();
          rtbo_state = eRTBOFramingState.stIdle;
        }

        /// <summary>
        /// Always returns false; packets are delivered only through the two events. Trace for R T B
        /// O STX 7 STX 3 STX a STX b STX ETX: the header moves stR, stT, stB, stO, and STX clears
        /// and enters stSequenceNumber. This gives SequenceNumber "7" and PacketType "3", the later
        /// STX bytes add fields "a" and "b", and ETX raises OnNewFrame.
        /// </summary>
        public bool ProcessStream(char dataByte)
        {
          switch (rtbo_state)
          {
            case eRTBOFramingState.stIdle:
              // Instruct is emptied on every byte seen while idle, so it holds only the letters of
              // the current header attempt.
              _data.Instruct = "";
              if (dataByte == 'R')
              {
                rtbo_state = eRTBOFramingState.stR;
                _data.Instruct += dataByte;
              }
              else if (dataByte == 'B')
              {
                rtbo_state = eRTBOFramingState.stB;
                _data.Instruct += dataByte;
              }
              break;
            case eRTBOFramingState.stR:
              if (dataByte == 'T')
              {
                rtbo_state = eRTBOFramingState.stT;
                _data.Instruct += dataByte;
              }
              else if (dataByte == 'R')
              {
              }
              else
              {
                // A repeated R stays in stR without being appended; any other byte drops back to
                // idle.
                rtbo_state = eRTBOFramingState.stIdle;
              }
              break;
            case eRTBOFramingState.stT:
              if (dataByte == cSTX)
              {
                // Clear also empties Instruct, so the header letters are not kept with the frame;
                // the sequence and type text then start from empty.
                _data.Clear();
                rtbo_state = eRTBOFramingState.stSequenceNumber;
              }
              else if (dataByte == 'R')
              {
                // An R or B here restarts header matching instead of falling back to idle.
                rtbo_state = eRTBOFramingState.stR;
                _data.Instruct += dataByte;
              }
              else if (dataByte == 'B')
              {
                rtbo_state = eRTBOFramingState.stB;
                _data.Instruct += dataByte;
              }
              else
              {
                rtbo_state = eRTBOFramingState.stIdle;
              }
              break;
            case eRTBOFramingState.stB:
              if (dataByte == 'O')
              {
                rtbo_state = eRTBOFramingState.stO;
                _data.Instruct += dataByte;
              }
              else if (dataByte == 'R')
              {
                rtbo_state = eRTBOFramingState.stR;
                _data.Instruct += dataByte;
              }
              else
              {
                rtbo_state = eRTBOFramingState.stIdle;
              }
              break;
            case eRTBOFramingState.stO:
              if (dataByte == cSTX)
              {
                _data.Clear();
                rtbo_state = eRTBOFramingState.stSequenceNumber;
              }
              else if (dataByte == 'R')
              {
                // Unlike in stT and stB, an R here moves to stR without being appended to
                // Instruct.
                rtbo_state = eRTBOFramingState.stR;
              }
              else
              {
                rtbo_state = eRTBOFramingState.stIdle;
              }
              break;
            case eRTBOFramingState.stSequenceNumber:
              if (dataByte == cSTX)
              {
                rtbo_state = eRTBOFramingState.stPacketType;
              }
              else if (dataByte == cETX)
              {
                // An ETX before the packet type is complete drops the frame, and no event is
                // raised.
                rtbo_state = eRTBOFramingState.stIdle;
              }
              else
              {
                // Every other byte is appended; no numeric check is made.
                _data.SequenceNumber += dataByte;
              }
              break;
            case eRTBOFramingState.stPacketType:
              if (dataByte == cSTX)
              {
                // Starts collecting the first field.
                _dataraw = "";
                rtbo_state = eRTBOFramingState.stData;
              }
              else if (dataByte == cETX)
              {
                rtbo_state = eRTBOFramingState.stIdle;
              }
              else
              {
                _data.PacketType += dataByte;
              }
              break;
            case eRTBOFramingState.stData:
              if (dataByte == cSTX)
              {
                // The STX closes the current field. Two STX bytes in a row therefore add an
                // empty-string field.
                _data.AddField(_dataraw.ToString(System.Globalization.CultureInfo.InvariantCulture));
                _dataraw = "";
              }
              else if (dataByte == cETX)
              {
                // Only the exact string "0" goes to OnSubsClientIdFrame; values such as "00" or "
                // 0" go to OnNewFrame.
                if (_data.PacketType == "0")
                {
                  if (OnSubsClientIdFrame != null)
                  {
                    // Subscribers get a copy, so the Clear at the next frame start does not change
                    // what they hold. The copy is a plain BackOfficeData, not a packet-kind
                    // subclass.
                    OnSubsClientIdFrame(this, new NewFrameEventArgs(new BackOfficeData(this._data)));
                  }
                }
                else
                {
                  if (OnNewFrame != null)
                  {
                    OnNewFrame(this, new NewFrameEventArgs(new BackOfficeData(this._data)));
                  }
                }

                // Characters between the last STX and the ETX are not added as a field.
                // CreateFrame always writes STX after the last field, so its output loses nothing
                // here.
                rtbo_state = eRTBOFramingState.stIdle;
              }
              else
              {
                _dataraw += dataByte;
              }
              break;
            default:
              // Any unexpected state value returns the parser to idle.
              rtbo_state = eRTBOFramingState.stIdle;
              break;
          }

          return false;
        }

        public string CreateFrame(IFramingData frameData)
        {
          BackOfficeData data = (BackOfficeData)frameData;

          return "";
        }

        public Collection<IFraming> ChildFramings
        {
          // No nested framings; callers get null, not an empty collection.
          get { return null; }
        }

        /// <summary>
        /// dummy is not read; it only selects this byte-array overload. If frameData is not a
        /// BackOfficeData, data is null and the first member access throws NullReferenceException.
        /// </summary>
        public byte[] CreateFrame(IFramingData frameData, int dummy)
        {
          BackOfficeData data = frameData as BackOfficeData;
          MemoryStream ms = new MemoryStream();

          // Always writes RTBO whatever Instruct holds; the parser accepts it by passing through
          // stR, stT, stB and stO.
          ms.Write(System.Text.Encoding.UTF8.GetBytes("RTBO"), 0, "RTBO".Length);
          ms.WriteByte(cSTX);

          //Sequence Number
          ms.Write(System.Text.Encoding.UTF8.GetBytes(data.SequenceNumber), 0, data.SequenceNumber.Length);
          ms.WriteByte(cSTX);

          //packet type
          ms.Write(System.Text.Encoding.UTF8.GetBytes(data.PacketType), 0, data.PacketType.Length);
          ms.WriteByte(cSTX);
          
          //Packet fields
          for (int i = 0; i <= data.DataLength - 1; i++)
          {
            // Each field, the last included, is followed by STX, and then one ETX closes the
            // frame. With no fields the output ends with the packet type, STX and ETX.
            byte[] fieldBytes = System.Text.Encoding.UTF8.GetBytes(data.Fields[i]);
            ms.Write(fieldBytes, 0, fieldBytes.Length);
            ms.WriteByte(cSTX);
          }
          ms.WriteByte(cETX);

          byte[] result = new byte[ms.Length];
          // Writing left the position at the end, so the stream is rewound before its bytes are
          // copied into result.
          ms.Seek(0, SeekOrigin.Begin);
          ms.Read(result, 0, (int)ms.Length);
          ms.Close();

          return result;
        }

    } // class
}//namespace
