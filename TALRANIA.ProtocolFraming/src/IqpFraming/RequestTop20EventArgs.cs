namespace TALRANIA.ProtocolFraming.IqpFraming
{
    /// <summary>
    /// Defines the event structure for the Iqp framing Top20 request
    /// </summary>
    public class RequestTop20EventArgs : NewFrameEventArgs
    {
        private RequestTop20FrameData _reqdata;

        /// <summary>
        /// Constructor that initializes the event argument for the Iqp framing Top20 request
        /// </summary>
        public RequestTop20EventArgs(IFramingData data)
            : base(data)
        {
            // Only a RequestTop20FrameData is accepted. Any other type throws
            // InvalidCastException.
            _reqdata = (RequestTop20FrameData)data;
        }

        /// <summary>
        /// Gets or sets the Iqp framing Top20 request frame data
        /// </summary>
        public RequestTop20FrameData RequestType
        {
            // Despite its name, this property returns the whole request frame data, not only its
            // type.
            get
            {
                return _reqdata;
            }
            set
            {
                _reqdata = value;
            }
        }
    }
}
