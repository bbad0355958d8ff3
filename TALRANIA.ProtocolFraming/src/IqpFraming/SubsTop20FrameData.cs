namespace TALRANIA.ProtocolFraming.IqpFraming
{
	/// <summary>
	/// Defines the object structure for the Iqp framing SubsTop20
	/// </summary>
	public class SubsTop20FrameData : IFramingData
	{
		public const string Header = "IQP|8";
		private string _Status;
		private string _Top20Id;
		/// <summary>	
		/// Gets or sets the Cylavan framing SubsTop20 Top20Id
		/// </summary>
		public string Top20Id
		{
			get
			{
				return _Top20Id;
			}
			set
			{
				_Top20Id = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing SubsTop20 Status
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
		/// Constructor that initializes the Iqp framing SubsTop20
		/// </summary>
		public SubsTop20FrameData()
		{
			// The fields start empty so that += in ProcessStream begins from an empty string.
			Top20Id = "";
			Status = "";
		}

		/// <summary>
		/// Clears all the data in the Iqp framing SubsTop20 frame
		/// </summary>
		public void Clear()
		{
			Top20Id = "";
			Status = "";
		}

		/// <summary>
		/// Clones the Iqp framing SubsTop20 frame data into a new instance
		/// </summary>
		public SubsTop20FrameData Clone()
		{
			// The copy is independent of the parser's buffer, which is cleared in place after each
			// frame.
			return new SubsTop20FrameData()
			{
				Top20Id = this.Top20Id,
				Status = this.Status
			};
		}
	}
}
