namespace TALRANIA.ProtocolFraming.IqpFraming
{
	/// <summary>
	/// Defines the event structure for the Iqp framing SubsOrderBook
	/// </summary>
	public class SubsOrderBookEventArgs : NewFrameEventArgs
	{
		private SubsOrderBookFrameData _sob;

		/// <summary>
		/// Constructor that initializes the event argument for the Iqp framing SubsOrderBook
		/// </summary>
		public SubsOrderBookEventArgs(IFramingData sobdata)
			: base(sobdata)
		{
			// The argument must be a SubsOrderBookFrameData, or this cast throws.
			_sob = (SubsOrderBookFrameData)sobdata;
		}

		/// <summary>
		/// Gets or sets the Iqp framing SubsOrderBook frame data
		/// </summary>
		public SubsOrderBookFrameData SubsOrderBookData
		{
			get
			{
				return _sob;
			}
			set
			{
				// The setter replaces only this typed reference. It does not touch the data handed
				// to the base constructor.
				_sob = value;
			}
		}
	}
}
