using System;
using System.Text;

namespace TALRANIA.ProtocolFraming.IqpFraming
{
	/// <summary>
	/// Provides support for framing and deframing the subscribe quote frame
	/// </summary>
	internal class IqpFramingSubsQuote : FramingStuffs, IFraming
	{
		/// <summary>
		/// Defines the possible states when receiving data
		/// </summary>
		private enum EnumReceiveSubsQuoteState
		{
			SubsQuoteId,
			SubsQuoteStatus
		}

		/// <summary>
		/// Holds the current state of the state machine
		/// </summary>
		private EnumReceiveSubsQuoteState _sq_state;

		/// <summary>
		/// Holds the current SubsQuote frame data
		/// </summary>
		private SubsQuoteFrameData _sq_data;

		/// <summary>
		/// Holds the SubsQuote event arguments
		/// </summary>
		private SubsQuoteEventArgs _sq_ea;

		/// <summary>
		/// Gets the child framings of the Iqp framing SubsQuote
		/// </summary>
		public System.Collections.ObjectModel.Collection<IFraming> ChildFramings
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Creates a Iqp framing string
		/// </summary>
		/// <param name="frameData">The Iqp framing SubsQuote WFrame data</param>
		/// <returns>The string of the Iqp framing SubsQuote frame</returns>
		public string CreateFrame(IFramingData frameData)
		{
			// A frame data of any other type throws InvalidCastException here.
			SubsQuoteFrameData sb = (SubsQuoteFrameData)frameData;

			// The frame is Header, HeaderSeparator, QuoteId, FieldSeparator, Status,
			// TrailingSeparator. ProcessStream reads only what comes after the header, so the
			// header and its separator are expected to be stripped before this parser is fed.
			return SubsQuoteFrameData.Header + HeaderSeparator + sb.QuoteId + FieldSeparator +
                    sb.Status + TrailingSeparator;

		}

		/// <summary>
		/// Creates a Iqp framing byte stream
		/// </summary>
		/// <param name="frameData">The Iqp framing SubsQuote frame data</param>
		/// <returns>The byte array of the Iqp framing SubsQuote frame</returns>
		public byte[] CreateFrame(IFramingData frameData, int dummy)
		{
			return Encoding.UTF8.GetBytes(CreateFrame(frameData));
		}

		/// <summary>
		/// Gets or sets the framing data for the Iqp framing SubsQuote
		/// </summary>
		public IFramingData FramingData
		{
			get
			{
				return _sq_data;
			}
			set
			{
				_sq_data = (SubsQuoteFrameData)value;
			}
		}

		/// <summary>
		/// Initializes the state machine of the Iqp framing SubsQuote
		/// </summary>
		public void InitStateMachine()
		{
			// InitStateMachine must run before ResetStateMachine or ProcessStream, because both of
			// those use _sq_data without a null check.
			_sq_data = new SubsQuoteFrameData();
			// This event args object wraps the live buffer. Subscribers receive a separate copy.
			_sq_ea = new SubsQuoteEventArgs(_sq_data);
		}

		/// <summary>
		/// This event is fired when a new Iqp framing SubsQuote is framed out of the stream
		/// </summary>
		public event EventHandler<NewFrameEventArgs> OnNewFrame;

		/// <summary>
		/// This state machines processes the stream of data to frame out the objects in the
		/// Iqp framing SubsQuote
		/// </summary>
		public bool ProcessStream(char dataByte)
		{
			// Returning true means "keep feeding me". Returning false means the frame ended,
			// either completed or abandoned. The state is not rewound here, so the caller must
			// call ResetStateMachine before the next frame.
			switch (_sq_state)
			{
				case EnumReceiveSubsQuoteState.SubsQuoteId:
					/* receiving the SubsQuote Id */
					if (dataByte == FieldSeparator)
					{
						/* last character, so switch state to next*/
						_sq_state = EnumReceiveSubsQuoteState.SubsQuoteStatus;
					}
					else
					{
						// A line end before the field separator drops the frame without raising an
						// event.
						if (dataByte == '\r' || dataByte == '\n')
						{
							/* this frame ends prematurely */
							return false;
						}
						// Every character other than the separator is appended, so an empty id is
						// allowed.
						_sq_data.QuoteId += dataByte;
					}

					break;

				// In this state the field separator is not special, and it becomes part of Status.
				case EnumReceiveSubsQuoteState.SubsQuoteStatus:
					/* receiving the SubsQuote Status */
					if (dataByte == '\r' || dataByte == '\n')
					{
						_sq_ea.SubsQuoteData = _sq_data;
						/* this would be the last field */
						if (OnNewFrame != null)
						{
							// A clone is sent so that the next ResetStateMachine, which clears
							// _sq_data in place, does not empty the data a subscriber still holds.
							OnNewFrame(this, new SubsQuoteEventArgs(_sq_data.Clone()));
						}
						return false;
					}
					else
					{
						_sq_data.Status += dataByte;
					}
					break;
			}
			return true;
		}

		/// <summary>
		/// Resets the state machine of the Iqp framing SubsQuote
		/// </summary>
		public void ResetStateMachine()
		{
			// Leaving the state at SubsQuoteStatus would make the next frame's id bytes go into
			// Status.
			_sq_state = EnumReceiveSubsQuoteState.SubsQuoteId;
			_sq_data.Clear();
		}
	}
}
