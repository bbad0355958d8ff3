/*
 * Holds one trade record as strings. TradeUnitData carries the twelve per-trade values, and
 * TradeFrameData wraps it with a status, a code and the fixed Header used by
 * IqpFramingTrade.CreateFrame. Clear empties the values in place so the parser can refill the same
 * objects. Clone and the TradeUnitData copy constructor give an independent snapshot for event
 * subscribers. TradeEventArgs exposes the delivered record as a TradeFrameData.
 */
namespace TALRANIA.ProtocolFraming.IqpFraming
{
    #region TradeUnitData Class
    /// <summary>
    /// TradeUnitData Class
    /// </summary>
    public class TradeUnitData
    {
        /// <summary>
        /// Values stay as received text; nothing here parses numbers, dates or times.
        /// </summary>
        private string _Date;
        private string _Time;
        private string _TradeNumber;
        private string _TradeCommand;
        private string _Price;
        private string _Volume;
        private string _Buyer;
        private string _BuyerType;
        private string _Seller;
        private string _SellerType;
        private string _Change;
        private string _AveragePrice;
    
        public string Date
        {
            get { return _Date; }
            set { _Date = value; }
        }

        public string Time
        {
            get { return _Time; }
            set { _Time = value; }
        }

        public string TradeNumber
        {
            get { return _TradeNumber; }
            set { _TradeNumber = value; }
        }

        public string TradeCommand
        {
            get { return _TradeCommand; }
            set { _TradeCommand = value; }
        }

        public string Price
        {
            get { return _Price; }
            set { _Price = value; }
        }

        public string Volume
        {
            get { return _Volume; }
            set { _Volume = value; }
        }

        public string Buyer
        {
            get { return _Buyer; }
            set { _Buyer = value; }
        }

        public string BuyerType
        {
            get { return _BuyerType; }
            set { _BuyerType = value; }
        }

        public string Seller
        {
            get { return _Seller; }
            set { _Seller = value; }
        }

        public string SellerType
        {
            get { return _SellerType; }
            set { _SellerType = value; }
        }

        public string Change
        {
            get { return _Change; }
            set { _Change = value; }
        }

        public string AveragePrice
        {
            get { return _AveragePrice; }
            set { _AveragePrice = value; }
        }

        #region Constructor   
        /// <summary>
        /// Strings are immutable, so copying the references gives a snapshot that later appends on
        /// the source cannot change. A null source throws NullReferenceException.
        /// </summary>
        public TradeUnitData(TradeUnitData source)
        {
            Date = source.Date;
            Time = source.Time;
            TradeNumber = source.TradeNumber;
            TradeCommand = source.TradeCommand;
            Price = source.Price;
            Volume = source.Volume;
            Buyer = source.Buyer;
            BuyerType = source.BuyerType;
            Seller = source.Seller;
            SellerType = source.SellerType;
            Change = source.Change;
            AveragePrice = source.AveragePrice;
        }

        /// <summary>
        /// All values start null until Clear or a setter assigns them.
        /// </summary>
        public TradeUnitData()
        {
        }
        #endregion // Constructor  
    } // class
    #endregion // TradeUnitData Class

    #region TradeFrameData Class
    /// <summary>
    /// TradeFrameData Class
    /// </summary>
    public class TradeFrameData : IFramingData
    {
        /// <summary>
        /// Written first by IqpFramingTrade.CreateFrame. Because it contains a '|', it forms two
        /// pipe-separated parts of the output line.
        /// </summary>
        public const string Header = "IQP|2";
        private string _Status;
        private string _Code; 
        /// <summary>
        /// Created once per TradeFrameData. Clear resets its values but keeps this instance, so any
        /// holder of the same object sees them emptied.
        /// </summary>
        private TradeUnitData _TradeData = new TradeUnitData();

        #region Property API
        public string Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        public TradeUnitData TradeData
        {
            get { return _TradeData; }
            set { _TradeData = value; }
        }
        #endregion // Property API
 
        #region Private API
        /// <summary>
        /// Sets every value to empty text rather than null. TradeData must not be null here, or the
        /// first assignment to it throws.
        /// </summary>
        public void Clear()
        {
            Status = "";
            Code = "";
            TradeData.Date = "";
            TradeData.Time = "";
            TradeData.TradeNumber = "";
            TradeData.TradeCommand = "";
            TradeData.Price = "";
            TradeData.Volume = "";
            TradeData.Buyer = "";
            TradeData.BuyerType = "";
            TradeData.Seller = "";
            TradeData.SellerType = "";
            TradeData.Change = "";
            TradeData.AveragePrice = "";
        }

        /// <summary>
        /// Gives the clone a new TradeUnitData copied from this one, so the two records share no
        /// mutable object.
        /// </summary>
        public TradeFrameData Clone()
        {
          TradeFrameData clone=new TradeFrameData();

          clone.Code = this.Code;
          clone.Status = this.Status;
          clone.TradeData = new TradeUnitData(this.TradeData);

          return clone;
        }
        #endregion // Private API
    } // class
    #endregion // TradeFrameData Class

    #region TradeEventArgs
    /// <summary>
    /// Event arguments that expose the delivered record as a TradeFrameData.
    /// </summary>
    public class TradeEventArgs : NewFrameEventArgs
    {
        private TradeFrameData _trade;

        public TradeEventArgs(IFramingData data)
            : base(data)
        {
            // Any IFramingData that is not a TradeFrameData throws InvalidCastException; null
            // passes the cast and leaves TradeData null.
            _trade = ((TradeFrameData)data);
        }

        public TradeFrameData TradeData
        {
            get { return _trade; }
            set { _trade = value; }
        }
    } // class
    #endregion // TradeEventArgs
} // namespace
