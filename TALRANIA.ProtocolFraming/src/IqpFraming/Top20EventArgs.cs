namespace TALRANIA.ProtocolFraming.IqpFraming
{
	/// <summary>
	/// Defines the event structure for the Iqp framing Top20
	/// </summary>
	public class Top20EventArgs : NewFrameEventArgs
	{
		private Top20FrameData _top20;

		/// <summary>
		/// Constructor that initializes the event argument for the Iqp framing Top20
		/// </summary>
		public Top20EventArgs(IFramingData data)
            : base(data)
        {
			// Only a Top20FrameData is accepted. Any other type throws InvalidCastException.
			_top20 = (Top20FrameData)data;
		}

		/// <summary>
		/// Gets or sets the Iqp framing Top20 frame data
		/// </summary>
		public Top20FrameData Top20Data
		{
			get
			{
				return _top20;
			}
			set
			{
				_top20 = value;
			}
		}
	}
}
