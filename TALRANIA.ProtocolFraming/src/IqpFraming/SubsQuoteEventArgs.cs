namespace TALRANIA.ProtocolFraming.IqpFraming
{
	/// <summary>
	/// Defines the event structure for the Iqp framing SubsQuote
	/// </summary>
	public class SubsQuoteEventArgs : NewFrameEventArgs
	{
		private SubsQuoteFrameData _sq;

		/// <summary>
		/// Constructor that initializes the event argument for the Iqp framing SubsQuote
		/// </summary>
		public SubsQuoteEventArgs(IFramingData sqdata)
			: base(sqdata)
		{
			// A non-quote frame data throws InvalidCastException here.
			_sq = (SubsQuoteFrameData)sqdata;
		}

		/// <summary>
		/// Gets or sets the Iqp framing SubsQuote frame data
		/// </summary>
		public SubsQuoteFrameData SubsQuoteData
		{
			get
			{
				return _sq;
			}
			set
			{
				// The setter replaces only this typed reference. It does not touch the object
				// passed to the base constructor.
				_sq = value;
			}
		}
	}
}
