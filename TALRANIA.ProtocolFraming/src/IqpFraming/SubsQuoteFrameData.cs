namespace TALRANIA.ProtocolFraming.IqpFraming
{
	/// <summary>
	/// Defines the object structure for the Iqp framing SubsQuote
	/// </summary>
	public class SubsQuoteFrameData : IFramingData
	{
		public const string Header = "IQP|7";
		private string _Status;
		private string _QuoteId;
		/// <summary>	
		/// Gets or sets the Cylavan framing SubsQuote QuoteId
		/// </summary>
		public string QuoteId
		{
			get
			{
				return _QuoteId;
			}
			set
			{
				_QuoteId = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing SubsQuote Status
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
		/// Constructor that initializes the Iqp framing SubsQuote
		/// </summary>
		public SubsQuoteFrameData()
		{
			// Empty strings let ProcessStream build fields with += straight after construction.
			QuoteId = "";
			Status = "";
		}

		/// <summary>
		/// Clears all the data in the Iqp framing SubsQuote frame
		/// </summary>
		public void Clear()
		{
			QuoteId = "";
			Status = "";
		}

		/// <summary>
		/// Clones the Iqp framing SubsQuote frame data into a new instance
		/// </summary>
		public SubsQuoteFrameData Clone()
		{
			// Both fields are strings, so this copy shares nothing mutable with the source. That
			// is why parsers can raise it and then clear their buffer.
			return new SubsQuoteFrameData()
			{
				QuoteId = this.QuoteId,
				Status = this.Status
			};
		}
	}
}
