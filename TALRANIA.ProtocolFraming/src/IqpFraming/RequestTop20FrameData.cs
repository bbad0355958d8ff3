namespace TALRANIA.ProtocolFraming.IqpFraming
{
	/// <summary>
	/// Defines the object structure for the Iqp framing Tops20 request
	/// </summary>
	public class RequestTop20FrameData : IFramingData
	{
		/// <summary>
		/// The header is identical to Top20FrameData.Header. On the wire a request is the header
		/// plus a single type character and a line end.
		/// </summary>
		public const string Header = "IQP|4";
		private EnumTop20Type _type;
		public EnumTop20Type Top20Type
		{
			get { return this._type; }
			set { this._type = value; }
		}


		/// <summary>
		/// Clears all the data in the Iqp framing Top20 request frame
		/// </summary>
		public void Clear()
		{
			// This returns the type to Top20FrequecyRG, not to the enum's zero value.
			this._type = EnumTop20Type.Top20FrequecyRG;
		}

		/// <summary>
		/// Clones the Iqp framing Top20 request frame data into a new instance
		/// </summary>
		public RequestTop20FrameData Clone()
		{
			// This copies the backing field directly, which gives the same result as copying
			// through Top20Type.
			return new RequestTop20FrameData()
			{
				_type = this._type
			};
		}
	}
}
