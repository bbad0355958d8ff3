namespace TALRANIA.ProtocolFraming.IqpFraming
{
	/// <summary>
	/// Defines the event structure for the Iqp framing SubsTop20
	/// </summary>
	public class SubsTop20EventArgs : NewFrameEventArgs
	{
		private SubsTop20FrameData _st20;

		/// <summary>
		/// Constructor that initializes the event argument for the Iqp framing SubsTop20
		/// </summary>
		public SubsTop20EventArgs(IFramingData subsribtionData)
			: base(subsribtionData)
		{
			// The argument must be a SubsTop20FrameData, or this cast throws.
			_st20 = (SubsTop20FrameData)subsribtionData;
		}

		/// <summary>
		/// Gets or sets the Iqp framing SubsTop20 frame data
		/// </summary>
		public SubsTop20FrameData SubsTop20Data
		{
			get
			{
				return _st20;
			}
			set
			{
				// The setter replaces only this typed reference. It does not touch the data passed
				// to the base constructor.
				_st20 = value;
			}
		}
	}
}
