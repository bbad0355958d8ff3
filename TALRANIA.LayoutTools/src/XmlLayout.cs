namespace TALRANIA.LayoutTools
{
	/// <summary>
	/// XmlLayout is a layout component to present layout data for a control. This control
	/// only handle the raw data of the control layout, there would be no I/O data handled
	/// here. 
	/// 
	/// The Data property holds a string, which could be any type of 
	/// custom data, not nesseceraly being a XML string.
	/// 
	/// By default, there would be no layout data attached. Only the LayoutID is attached.
	/// </summary>
    public class XmlLayout : ILayout
    {
        private string _LayoutId;
        private string _LayoutData;

        /// <summary>
        /// The default signature of the constructor of XmlLayout, the Layout ID is
        /// made nessesary according to design reason. 
        /// </summary>
        /// <param name="layoutId"></param>
        public XmlLayout(string layoutId)
        {
            _LayoutId = layoutId;
            // Data starts as an empty string rather than null.
            _LayoutData = "";
        }
	
        public string LayoutId
        {
            get { return _LayoutId; }
            set { _LayoutId = value; }
        }

        public object Data
        {
            get
            {
                return _LayoutData;
            }
            // The setter casts, so assigning anything other than a string or null throws
            // InvalidCastException.
            set { _LayoutData = (string)value;  }
        }
    }
}
