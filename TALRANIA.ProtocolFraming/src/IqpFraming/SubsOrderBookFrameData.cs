namespace TALRANIA.ProtocolFraming.IqpFraming
{
	/// <summary>
	/// Defines the object structure for the Iqp framing SubsOrderBook
	/// </summary>
	public class SubsOrderBookFrameData : IFramingData
	{
		public const string Header = "IQP|6";
		private string _Status;
		private string _StockId;
		/// <summary>	
		/// Gets or sets the Cylavan framing SubsOrderBook StockId
		/// </summary>
		public string StockId
		{
			get
			{
				return _StockId;
			}
			set
			{
				_StockId = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing SubsOrderBook Status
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
		/// Constructor that initializes the Iqp framing SubsOrderBook
		/// </summary>
		public SubsOrderBookFrameData()
		{
			// The fields start as empty strings rather than null, so a parser can append
			// characters with += and CreateFrame never emits a null field.
			StockId = "";
			Status = "";
		}

		/// <summary>
		/// Clears all the data in the Iqp framing SubsOrderBook frame
		/// </summary>
		public void Clear()
		{
			StockId = "";
			Status = "";
		}

		/// <summary>
		/// Clones the Iqp framing SubsOrderBook frame data into a new instance
		/// </summary>
		public SubsOrderBookFrameData Clone()
		{
			// Strings are immutable, so this member-wise copy is fully independent of the source.
			return new SubsOrderBookFrameData()
			{
				StockId = this.StockId,
				Status = this.Status
			};
		}
	}
}
