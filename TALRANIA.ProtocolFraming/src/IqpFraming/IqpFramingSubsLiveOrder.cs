using System;
using System.Text;

namespace TALRANIA.ProtocolFraming.IqpFraming
{
	/// <summary>
	/// Provides support for framing and deframing the subscribe live order frame
	/// </summary>
	internal class IqpFramingSubsLiveOrder : FramingStuffs, IFraming
	{
		private SubsLiveOrderEventArgs _slo_ea;
		private SubsLiveOrderFrameData _slo_data;

		/// <summary>
		/// Gets the child framings of the Iqp framing SubsLiveOrder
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
        /// <param name="frameData">The Iqp framing SubsLiveOrder WFrame data</param>
        /// <returns>The string of the Iqp framing SubsLiveOrder frame</returns>
        public string CreateFrame(IFramingData frameData)
        {
            SubsLiveOrderFrameData sb = (SubsLiveOrderFrameData)frameData;
            // The layout matches the live trade frame: Header, FieldSeparator, Status,
            // TrailingSeparator, with no HeaderSeparator.
            return SubsLiveOrderFrameData.Header + FieldSeparator + sb.Status + TrailingSeparator;
        }

		/// <summary>
		/// Creates a Iqp framing byte stream
		/// </summary>
		/// <param name="frameData">The Iqp framing SubsLiveOrder frame data</param>
		/// <returns>The byte array of the Iqp framing SubsLiveOrder frame</returns>
		public byte[] CreateFrame(IFramingData frameData, int dummy)
		{
			return System.Text.Encoding.UTF8.GetBytes(CreateFrame(frameData));
		}

		/// <summary>
		/// Gets or sets the framing data for the Iqp framing SubsLiveOrder
		/// </summary>
		public IFramingData FramingData
		{
			get
			{
				return _slo_data;
			}
			set
			{
				_slo_data = (SubsLiveOrderFrameData)value;
			}
		}

		/// <summary>
		/// Initializes the state machine of the Iqp framing SubsLiveOrder
		/// </summary>
		public void InitStateMachine()
		{
			// This must precede ResetStateMachine and ProcessStream, which use _slo_data directly.
			_slo_data = new SubsLiveOrderFrameData();
			_slo_ea = new SubsLiveOrderEventArgs(_slo_data);
		}

		/// <summary>
		/// This event is fired when a new Iqp framing SubsLiveOrders framed out of the stream
		/// </summary>
		public event EventHandler<NewFrameEventArgs> OnNewFrame;

		/// <summary>
		/// This state machines processes the stream of data to frame out the objects in the
		/// Iqp framing SubsLiveOrder
		/// </summary>
		public bool ProcessStream(char c)
		{
			// Every character before CR or LF goes into Status, and separators are not split out.
			if (c == '\r' || c == '\n')// end of frame
			{
				_slo_ea.SubsLiveOrderData = _slo_data;
				if (OnNewFrame != null)
				{
					// A copy is raised so that the following Clear does not empty the subscriber's
					// data.
					OnNewFrame(this, new SubsLiveOrderEventArgs(_slo_data.Clone()));
				}
				return false;
			}

			_slo_data.Status += c;
			return true;
		}

		/// <summary>
		/// Resets the state machine of the Iqp framing SubsLiveOrder
		/// </summary>
		public void ResetStateMachine()
		{
			// This parser keeps no state field, so clearing the buffer is the whole reset.
			_slo_data.Clear();
		}
	}
}
