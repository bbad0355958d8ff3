using System;

namespace TALRANIA.ProtocolFraming.IqpFraming
{
	/// <summary>
	/// Provides support for framing and deframing the Top20 frame and its request
	/// </summary>
	public class IqpFramingTop20 : FramingStuffs, IFraming
	{
		/// <summary>
		/// Defines the possible states when receiving data
		/// </summary>
		enum eReceiveTop20State
		{
            rsTop20Type,
			rsTop20Status,
			rsTop20Top1,
			rsTop20Top2,
			rsTop20Top3,
			rsTop20Top4,
			rsTop20Top5,
			rsTop20Top6,
			rsTop20Top7,
			rsTop20Top8,
			rsTop20Top9,
			rsTop20Top10,
			rsTop20Top11,
			rsTop20Top12,
			rsTop20Top13,
			rsTop20Top14,
			rsTop20Top15,
			rsTop20Top16,
			rsTop20Top17,
			rsTop20Top18,
			rsTop20Top19,
			rsTop20Top20
		}
		/// <summary>
		/// One parser serves two frames. This buffer collects a full top-20 list.
		/// </summary>
		private Top20FrameData _Top20Data;
        /// <summary>
        /// This holds the request built when a frame ends right after the type field.
        /// </summary>
        private RequestTop20FrameData _ReqTop20Data;
		/// <summary>
		/// This event is fired when a new Iqp framing Top20 is framed out of the stream
		/// </summary>
		public event EventHandler<NewFrameEventArgs> OnNewFrame;

		/// <summary>
		/// Gets or sets the framing data for the Iqp framing Top20
		/// </summary>
		public IFramingData FramingData
		{
			get
			{
				return _Top20Data;
			}
			set
			{
				_Top20Data = (Top20FrameData)value;
			}
		}

		/// <summary>
		/// Initializes the state machine of the Iqp framing Top20
		/// </summary>
		public void InitStateMachine()
		{
			// Both buffers must exist before ResetStateMachine, which calls Clear on each of them.
			_Top20Data = new Top20FrameData();
            _ReqTop20Data = new RequestTop20FrameData();
		}

		/// <summary>
		/// Resets the state machine of the Iqp framing Top20
		/// </summary>
		public void ResetStateMachine()
		{
            // The state must return to rsTop20Type, or the next frame's characters would be
            // appended to whatever field the last frame stopped in.
            _top20_state = eReceiveTop20State.rsTop20Type;
			// The buffers are cleared in place. This is safe for subscribers only because every
			// raised event carries a clone.
			_Top20Data.Clear();
            _ReqTop20Data.Clear();
		}

		private eReceiveTop20State _top20_state;

		/// <summary>
		/// This state machines processes the stream of data to frame out the objects in the
		/// Iqp framing Top20
		/// </summary>
		public bool ProcessStream(char dataByte)
		{
			/* break from the loop if both \r & \n */
			if (dataByte == '\r' && _top20_state != eReceiveTop20State.rsTop20Top20 &&
				_top20_state != eReceiveTop20State.rsTop20Type)
			{
				// A CR in Status or Top1..Top19 means a short list. The frame is abandoned with no
				// event.
				return false;
			}
			switch (_top20_state)
			{
                case eReceiveTop20State.rsTop20Type:
                    /* receiving the Top20Type */
					if (dataByte == FieldSeparator)
					{
						_top20_state = eReceiveTop20State.rsTop20Status;
					}
					else
					{
						if (dataByte == '\r')
						{
							// The first character of the type becomes the request type through its
							// character code. For example, a type of "A" gives (EnumTop20Type)65.
							// An empty type reaching a CR drops the frame with no event.
							if (string.IsNullOrEmpty(_Top20Data.Top20Type))
								return false;
							_ReqTop20Data.Top20Type = (EnumTop20Type)((int)_Top20Data.Top20Type[0]);
							if (OnNewFrame != null)
								OnNewFrame(this,
									new RequestTop20EventArgs(_ReqTop20Data.Clone()));
							return false;
						}
						// The type is kept as text in _Top20Data, so a full list and a request
						// share this field until the first separator or CR decides which frame it
						// is.
						_Top20Data.Top20Type += dataByte;
					}

					break;

				case eReceiveTop20State.rsTop20Status:
					if (dataByte == FieldSeparator)
					{
                        /* last character, so switch state to next*/
						_top20_state = eReceiveTop20State.rsTop20Top1;
					}
					else
					{
						// Status may hold any character except FieldSeparator and CR.
						_Top20Data.Top20Status += dataByte;
					}
					break;

								// Each TopN state appends until a FieldSeparator and then moves to
								// N+1. A CR is already handled above the switch.
								case eReceiveTop20State.rsTop20Top1:
					if (dataByte == FieldSeparator)
					{
                        /* last character, so switch state to next*/
						_top20_state = eReceiveTop20State.rsTop20Top2;
					}
					else
					{
						_Top20Data.Top1 += dataByte;
					}
					break;

				case eReceiveTop20State.rsTop20Top2:
					if(dataByte == FieldSeparator)
					{
                        /* last character, so switch state to next*/
						_top20_state = eReceiveTop20State.rsTop20Top3;
					}
					else
					{
						_Top20Data.Top2 += dataByte;
					}
					break;

								case eReceiveTop20State.rsTop20Top3:
					if (dataByte == FieldSeparator)
					{
                        /* last character, so switch state to next*/
						_top20_state = eReceiveTop20State.rsTop20Top4;
					}
					else
					{
						_Top20Data.Top3 += dataByte;
					}
					break;

				case eReceiveTop20State.rsTop20Top4:
					if (dataByte == FieldSeparator)
					{
                        /* last character, so switch state to next*/
						_top20_state = eReceiveTop20State.rsTop20Top5;
					}
					else
					{
						_Top20Data.Top4 += dataByte;
					}
					break;

				case eReceiveTop20State.rsTop20Top5:
					if (dataByte == FieldSeparator)
					{
                        /* last character, so switch state to next*/
						_top20_state = eReceiveTop20State.rsTop20Top6;
					}
					else
					{
						_Top20Data.Top5 += dataByte;
					}
					break;

				case eReceiveTop20State.rsTop20Top6:
					if (dataByte == FieldSeparator)
					{
                        /* last character, so switch state to next*/
						_top20_state = eReceiveTop20State.rsTop20Top7;
					}
					else
					{
						_Top20Data.Top6 += dataByte;
					}
					break;

				case eReceiveTop20State.rsTop20Top7:
					if (dataByte == FieldSeparator)
					{
                        /* last character, so switch state to next*/
						_top20_state = eReceiveTop20State.rsTop20Top8;
					}
					else
					{
						_Top20Data.Top7 += dataByte;
					}
					break;

				case eReceiveTop20State.rsTop20Top8:
					if (dataByte == FieldSeparator)
					{
                        /* last character, so switch state to next*/
						_top20_state = eReceiveTop20State.rsTop20Top9;
					}
					else
					{
						_Top20Data.Top8 += dataByte;
					}
					break;

				case eReceiveTop20State.rsTop20Top9:
					if (dataByte == FieldSeparator)
					{
                        /* last character, so switch state to next*/
						_top20_state = eReceiveTop20State.rsTop20Top10;
					}
					else
					{
						_Top20Data.Top9 += dataByte;
					}
					break;

				case eReceiveTop20State.rsTop20Top10:
					if (dataByte == FieldSeparator)
					{
                        /* last character, so switch state to next*/
						_top20_state = eReceiveTop20State.rsTop20Top11;
					}
					else
					{
						_Top20Data.Top10 += dataByte;
					}
					break;

				case eReceiveTop20State.rsTop20Top11:
					if (dataByte == FieldSeparator)
					{
                        /* last character, so switch state to next*/
						_top20_state = eReceiveTop20State.rsTop20Top12;
					}
					else
					{
						_Top20Data.Top11 += dataByte;
					}
					break;

				case eReceiveTop20State.rsTop20Top12:
					if (dataByte == FieldSeparator)
					{
                        /* last character, so switch state to next*/
						_top20_state = eReceiveTop20State.rsTop20Top13;
					}
					else
					{
						_Top20Data.Top12 += dataByte;
					}
					break;

				case eReceiveTop20State.rsTop20Top13:
					if (dataByte == FieldSeparator)
					{
                        /* last character, so switch state to next*/
						_top20_state = eReceiveTop20State.rsTop20Top14;
					}
					else
					{
						_Top20Data.Top13 += dataByte;
					}
					break;

				case eReceiveTop20State.rsTop20Top14:
					if (dataByte == FieldSeparator)
					{
                        /* last character, so switch state to next*/
						_top20_state = eReceiveTop20State.rsTop20Top15;
					}
					else
					{
						_Top20Data.Top14 += dataByte;
					}
					break;

				case eReceiveTop20State.rsTop20Top15:
					if (dataByte == FieldSeparator)
					{
                        /* last character, so switch state to next*/
						_top20_state = eReceiveTop20State.rsTop20Top16;
					}
					else
					{
						_Top20Data.Top15 += dataByte;
					}
					break;

				case eReceiveTop20State.rsTop20Top16:
					if (dataByte == FieldSeparator)
					{
                        /* last character, so switch state to next*/
						_top20_state = eReceiveTop20State.rsTop20Top17;
					}
					else
					{
						_Top20Data.Top16 += dataByte;
					}
					break;

				case eReceiveTop20State.rsTop20Top17:
 					if (dataByte == FieldSeparator)
					{
                        /* last character, so switch state to next*/
						_top20_state = eReceiveTop20State.rsTop20Top18;
					}
					else
					{
						_Top20Data.Top17 += dataByte;
					}
					break;
				case eReceiveTop20State.rsTop20Top18:
 					if (dataByte == FieldSeparator)
					{
                        /* last character, so switch state to next*/
						_top20_state = eReceiveTop20State.rsTop20Top19;
					}
					else
					{
						_Top20Data.Top18 += dataByte;
					}
					break;

				case eReceiveTop20State.rsTop20Top19:
					if (dataByte == FieldSeparator)
					{
                        /* last character, so switch state to next*/
						_top20_state = eReceiveTop20State.rsTop20Top20;
					}
					else
					{
						_Top20Data.Top19 += dataByte;
					}
					break;
				case eReceiveTop20State.rsTop20Top20:
						// Only Top20 ends on CR. A FieldSeparator here is kept as part of Top20,
						// so extra fields merge into the last entry.
						if (dataByte == '\r')
						{  // this would be the last field
							if (OnNewFrame != null)
							{
								// The clone protects the subscriber from the in-place Clear in
								// ResetStateMachine.
								OnNewFrame(this, new Top20EventArgs(_Top20Data.Clone()));
							}
							return false;
						}
						else
						{
							_Top20Data.Top20 += dataByte;
						}
					break;
			}
			return true;
		}

		/// <summary>
		/// Creates a Iqp framing string
		/// </summary>
		/// <param name="frameData">The Iqp framing Top20 WFrame data</param>
		/// <returns>The string of the Iqp framing Top20 frame</returns>
		public string CreateFrame(IFramingData frameData)
		{
            string str = "";
            // A full list gives Header, HeaderSeparator, Type, FieldSeparator, Status, and then
            // twenty FieldSeparator-prefixed entries. That is 22 fields in total.
            if (frameData is Top20FrameData)
            {
                var dat = (Top20FrameData)frameData;
                str = Top20FrameData.Header + HeaderSeparator;
                str += dat.Top20Type + FieldSeparator;
                str += dat.Top20Status;
                // FullTop20 rebuilds its 20-entry collection on every access, so the count is
                // always 20.
                for (int i = 0; i < dat.FullTop20.Count; i++)
                {
                    str += FieldSeparator;
                    // A null entry, possible when the data was never cleared, appends nothing. The
                    // field stays empty, but its separator is still written.
                    str += dat.FullTop20[i];
                }
            }
            else if (frameData is RequestTop20FrameData)
            {
                var dat = (RequestTop20FrameData)frameData;
                str = Top20FrameData.Header + HeaderSeparator;
                // This is the inverse of the parser's char-to-enum conversion. For example, enum
                // value 65 is written as "A".
                str += ((char)(int)dat.Top20Type).ToString();
            }
            // Both shapes end with CRLF, not TrailingSeparator. The parser completes on the CR,
            // and the trailing LF is left for the caller's reset handling.
            str += "\r\n";

			return str;
		}

		/// <summary>
		/// Creates a Iqp framing byte stream
		/// </summary>
		/// <param name="frameData">The Iqp framing Top20 frame data</param>
		/// <returns>The byte array of the Iqp framing Top20 frame</returns>
		public byte[] CreateFrame(IFramingData frameData, int dummy)
		{
			return System.Text.Encoding.UTF8.GetBytes(CreateFrame(frameData));
		}

		/// <summary>
		/// Gets the child framings of the Iqp framing Top20
		/// </summary>
		public System.Collections.ObjectModel.Collection<IFraming> ChildFramings
		{
			get { return null; }
		}
	}
}
