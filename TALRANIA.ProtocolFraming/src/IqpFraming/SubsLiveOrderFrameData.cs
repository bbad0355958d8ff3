namespace TALRANIA.ProtocolFraming.IqpFraming
{
	/// <summary>
	/// Defines the object structure for the Iqp framing SubsLiveOrder
	/// </summary>
	public class SubsLiveOrderFrameData : IFramingData
	{
		public const string Header = "IQP|10";
		private string _Status;
		/// <summary>	
		/// Gets or sets the Cylavan framing SubsLiveOrder Status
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
		/// Constructor that initializes the Iqp framing SubsLiveOrder
		/// </summary>
		public SubsLiveOrderFrameData()
		{
			// Status starts empty so that the parser's += builds it from nothing.
			Status = "";
		}

		/// <summary>
		/// Clears all the data in the Iqp framing SubsLiveOrder frame
		/// </summary>
		public void Clear()
		{
			Status = "";
		}

		/// <summary>
		/// Clones the Iqp framing SubsLiveOrder frame data into a new instance
		/// </summary>
		public SubsLiveOrderFrameData Clone()
		{
			// The raised copy survives the Clear applied to the parser's buffer.
			return new SubsLiveOrderFrameData()
			{
				Status = this.Status
			};
		}
	}
}
