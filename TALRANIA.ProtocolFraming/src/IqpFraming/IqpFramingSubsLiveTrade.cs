using System;
using System.Text;

namespace TALRANIA.ProtocolFraming.IqpFraming
{
	/// <summary>
	/// Provides support for framing and deframing the subscribe live trade frame
	/// </summary>
	internal class IqpFramingSubsLiveTrade : FramingStuffs, IFraming
	{
		private SubsLiveTradeEventArgs _slt_ea;
		private SubsLiveTradeFrameData _slt_data;

		/// <summary>
		/// Gets the child framings of the Iqp framing SubsLiveTrade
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
		/// <param name="FrameData">The Iqp framing SubsLiveTrade WFrame data</param>
		/// <returns>The string of the Iqp framing SubsLiveTrade frame</returns>
		public string CreateFrame(IFramingData FrameData)
		{
			SubsLiveTradeFrameData sb = (SubsLiveTradeFrameData)FrameData;
			// There is no HeaderSeparator or id field here. The frame is Header, FieldSeparator,
			// Status, TrailingSeparator.
			return SubsLiveTradeFrameData.Header + FieldSeparator + sb.Status + TrailingSeparator;
		}

		/// <summary>
		/// Creates a Iqp framing byte stream
		/// </summary>
		/// <param name="FrameData">The Iqp framing SubsLiveTrade frame data</param>
		/// <returns>The byte array of the Iqp framing SubsLiveTrade frame</returns>
		public byte[] CreateFrame(IFramingData FrameData, int dummy)
		{
			return System.Text.Encoding.UTF8.GetBytes(CreateFrame(FrameData));
		}

		/// <summary>
		/// Gets or sets the framing data for the Iqp framing SubsLiveTrade
		/// </summary>
		public IFramingData FramingData
		{
			get
			{
				return _slt_data;
			}
			set
			{
				_slt_data = (SubsLiveTradeFrameData)value;
			}
		}

		/// <summary>
		/// Initializes the state machine of the Iqp framing SubsLiveTrade
		/// </summary>
		public void InitStateMachine()
		{
			// This must precede ResetStateMachine and ProcessStream, which use _slt_data directly.
			_slt_data = new SubsLiveTradeFrameData();
			_slt_ea = new SubsLiveTradeEventArgs(_slt_data);
		}

		/// <summary>
		/// This event is fired when a new Iqp framing SubsLiveTrades framed out of the stream
		/// </summary>
		public event EventHandler<NewFrameEventArgs> OnNewFrame;

		/// <summary>
		/// This state machines processes the stream of data to frame out the objects in the
		/// Iqp framing SubsLiveTrade
		/// </summary>
		public bool ProcessStream(char c)
		{
			// There is no state machine: every character up to CR or LF, including field
			// separators, is appended to Status.
			if (c == '\r' || c == '\n')// end of frame
			{
				_slt_ea.SubsLiveTradeData = _slt_data;
				if (OnNewFrame != null)
				{
					// A copy is raised, because ResetStateMachine clears _slt_data in place.
					OnNewFrame(this, new SubsLiveTradeEventArgs(_slt_data.Clone()));
				}
				return false;
			}

			_slt_data.Status += c;
			return true;
		}

		/// <summary>
		/// Resets the state machine of the Iqp framing SubsLiveTrade
		/// </summary>
		public void ResetStateMachine()
		{
			// Only the buffer needs resetting, since this parser keeps no state field.
			_slt_data.Clear();
		}
	}
}
