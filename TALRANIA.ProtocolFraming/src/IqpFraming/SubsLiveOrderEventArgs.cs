namespace TALRANIA.ProtocolFraming.IqpFraming
{
	/// <summary>
	/// Defines the event structure for the Iqp framing SubsLiveOrder
	/// </summary>
	public class SubsLiveOrderEventArgs : NewFrameEventArgs
	{
		private SubsLiveOrderFrameData _slo;

		/// <summary>
		/// Constructor that initializes the event argument for the Iqp framing SubsLiveOrder
		/// </summary>
		public SubsLiveOrderEventArgs(IFramingData subscribtionData)
			: base(subscribtionData)
		{
			// The argument must be a SubsLiveOrderFrameData, or this cast throws.
			_slo = (SubsLiveOrderFrameData)subscribtionData;
		}

		/// <summary>
		/// Gets or sets the Iqp framing SubsLiveOrder frame data
		/// </summary>
		public SubsLiveOrderFrameData SubsLiveOrderData
		{
			get
			{
				return _slo;
			}
			set
			{
				// The setter changes only this typed reference. It does not change what was passed
				// to the base constructor.
				_slo = value;
			}
		}
	}
}
