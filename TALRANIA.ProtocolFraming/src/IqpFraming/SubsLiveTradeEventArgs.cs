namespace TALRANIA.ProtocolFraming.IqpFraming
{
	/// <summary>
	/// Defines the event structure for the Iqp framing SubsLiveTrade
	/// </summary>
	public class SubsLiveTradeEventArgs : NewFrameEventArgs
	{
		private SubsLiveTradeFrameData _slt;

		/// <summary>
		/// Constructor that initializes the event argument for the Iqp framing SubsLiveTrade
		/// </summary>
		public SubsLiveTradeEventArgs(IFramingData subscribtionData)
			: base(subscribtionData)
		{
			// The argument must be a SubsLiveTradeFrameData, or this cast throws.
			_slt = (SubsLiveTradeFrameData)subscribtionData;
		}

		/// <summary>
		/// Gets or sets the Iqp framing SubsLiveTrade frame data
		/// </summary>
		public SubsLiveTradeFrameData SubsLiveTradeData
		{
			get
			{
				return _slt;
			}
			set
			{
				// The setter changes only this typed reference. It does not change what was passed
				// to the base constructor.
				_slt = value;
			}
		}
	}
}
