using System;
using System.Text;

namespace TALRANIA.ProtocolFraming.IqpFraming
{
	/// <summary>
	/// Provides support for framing and deframing the subscribe top20 frame
	/// </summary>
	internal class IqpFramingSubsTop20 : FramingStuffs, IFraming
	{
		/// <summary>
		/// Defines the possible states when receiving data
		/// </summary>
		private enum eReceiveSubsTop20State
		{
			rsSubsOrderBookId,
			rsSubsOrderBookStatus
		}

		private eReceiveSubsTop20State _st20_state;
		private SubsTop20FrameData _st20_data;
		private SubsTop20EventArgs _st20_ea;

		/// <summary>
		/// Gets the child framings of the Iqp framing SubsTop20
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
		/// <param name="FrameData">The Iqp framing SubsTop20 WFrame data</param>
		/// <returns>The string of the Iqp framing SubsTop20 frame</returns>
		public string CreateFrame(IFramingData FrameData)
		{
			SubsTop20FrameData sb = (SubsTop20FrameData)FrameData;
			// The layout matches the quote frame, with Top20Id in the id slot and
			// SubsTop20FrameData.Header in front.
			return SubsTop20FrameData.Header + HeaderSeparator + sb.Top20Id + FieldSeparator +
				sb.Status + TrailingSeparator;
		}

		/// <summary>
		/// Creates a Iqp framing byte stream
		/// </summary>
		/// <param name="FrameData">The Iqp framing SubsTop20 frame data</param>
		/// <returns>The byte array of the Iqp framing SubsTop20 frame</returns>
		public byte[] CreateFrame(IFramingData FrameData, int dummy)
		{
			return System.Text.Encoding.UTF8.GetBytes(CreateFrame(FrameData));
		}

		/// <summary>
		/// Gets or sets the framing data for the Iqp framing SubsTop20
		/// </summary>
		public IFramingData FramingData
		{
			get
			{
				return _st20_data;
			}
			set
			{
				_st20_data = (SubsTop20FrameData)value;
			}
		}

		/// <summary>
		/// Initializes the state machine of the Iqp framing SubsTop20
		/// </summary>
		public void InitStateMachine()
		{
			// This must run before ResetStateMachine or ProcessStream, which use _st20_data
			// without a null check.
			_st20_data = new SubsTop20FrameData();
            _st20_ea = new SubsTop20EventArgs(_st20_data);
		}

		/// <summary>
		/// This event is fired when a new Iqp framing SubsTop20s framed out of the stream
		/// </summary>
		public event EventHandler<NewFrameEventArgs> OnNewFrame;

		/// <summary>
		/// This state machines processes the stream of data to frame out the objects in the
		/// Iqp framing SubsTop20
		/// </summary>
		public bool ProcessStream(char c)
		{
			// True asks for more characters. False means the frame ended. The caller must call
			// ResetStateMachine before the next frame, because the state is not rewound here.
			switch (_st20_state)
			{
				case eReceiveSubsTop20State.rsSubsOrderBookId:
					/* receiving the Subs Top20 Id */
					if (c == FieldSeparator)
					{
						/* last character, so switch state to next*/
						_st20_state = eReceiveSubsTop20State.rsSubsOrderBookStatus;
					}
					else
					{
						// A line end before the separator abandons the frame and raises no event.
						if (c == '\r' || c == '\n')
						{
							/* this frame ends prematurely */
							return false;
						}
						_st20_data.Top20Id += c;
					}

					break;

				case eReceiveSubsTop20State.rsSubsOrderBookStatus:
					/* receiving the Subs Top20 Status */
					if (c == '\r' || c == '\n')
					{
						_st20_ea.SubsTop20Data = _st20_data;
						/* this would be the last field */
						if (OnNewFrame != null)
						{
							// The clone keeps the subscriber's copy intact when ResetStateMachine
							// clears the buffer in place.
							OnNewFrame(this, new SubsTop20EventArgs(_st20_data.Clone()));
						}
						return false;
					}
					else
					{
						_st20_data.Status += c;
					}
					break;
			}
			return true;
		}

		/// <summary>
		/// Resets the state machine of the Iqp framing SubsTop20
		/// </summary>
		public void ResetStateMachine()
		{
			// The state and the buffer are both rewound. Clearing only the buffer would leave the
			// state on Status for the next frame.
			_st20_state = eReceiveSubsTop20State.rsSubsOrderBookId;
			_st20_data.Clear();
		}
	}
}
