namespace TALRANIA.ProtocolFraming.IqpFraming
{
	/// <summary>
	/// Defines the object structure for the Iqp framing SubsLiveTrade
	/// </summary>
	public class SubsLiveTradeFrameData : IFramingData
	{
		public const string Header = "IQP|9";
		private string _Status;
		/// <summary>	
		/// Gets or sets the Cylavan framing SubsLiveTrade Status
		/// </summary>
		public string Status
		{
			get
			{
				return _Status;
			}
			set
			{
				_Status = value;
			}
		}

		/// <summary>
		/// Constructor that initializes the Iqp framing SubsLiveTrade
		/// </summary>
		public SubsLiveTradeFrameData()
		{
			// Status starts empty so that the parser's += builds it from nothing.
			Status = "";
		}

		/// <summary>
		/// Clears all the data in the Iqp framing SubsLiveTrade frame
		/// </summary>
		public void Clear()
		{
			Status = "";
		}

		/// <summary>
		/// Clones the Iqp framing SubsLiveTrade frame data into a new instance
		/// </summary>
		public SubsLiveTradeFrameData Clone()
		{
			// The raised copy survives the Clear that the parser's buffer gets before the next
			// frame.
			return new SubsLiveTradeFrameData()
			{
				Status = this.Status
			};
		}
	}
}
