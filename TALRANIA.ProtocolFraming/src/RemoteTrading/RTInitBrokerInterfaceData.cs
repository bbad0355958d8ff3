/*
 * Defines the request and reply frames for the InitBrokerInterface exchange on RTData. The request
 * passes a field count of 0 to the base and defines no properties. The reply has 12 string fields,
 * ApproveOrderEnable at index 0 through NationalLimit at index 11, read and written without
 * conversion. Both classes pass the same frame kind to the base, so in this file the field count
 * is what separates their constructors.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Represents a request frame to initialize broker interface data
    /// </summary>
    public class RTInitBrokerInterfaceDataRequest : RTData
    {
        /// <summary>
        /// Create a request of field 0, parameters will be filled in subsequential fields
        /// </summary>
        public RTInitBrokerInterfaceDataRequest()
            : base(0, EnumRemoteTradingFrame.InitBrokerInterface)
        { }
    }
    /// <summary>
    /// Represents a frame that contains broker interface data
    /// </summary>
    public class RTInitBrokerInterfaceData : RTData
    {
        /// <summary>
        /// Fields per frame of type Data has fixed length of 12 fields
        /// </summary>
        public RTInitBrokerInterfaceData(RTData source)
            : base(source)
        {
            // Relabels the source frame with the InitBrokerInterface value as invariant-culture
            // decimal text. Because the request class uses the same kind, this label does not by
            // itself mark the frame as a reply.
            PacketType = Convert.ToString((int)EnumRemoteTradingFrame.InitBrokerInterface, CultureInfo.InvariantCulture);
            // 12 matches indices 0 to 11, and the parameterless constructor uses the same count.
            AssertFieldCount(12);
        }

        /// <summary>
        /// Create a request of field 12, parameters will be filled in subsequential fields
        /// </summary>
        public RTInitBrokerInterfaceData()
            : base(12, EnumRemoteTradingFrame.InitBrokerInterface)
        { }
  
        /// <summary>
        /// ApproveOrderEnable is kept as a string like every other field, and no flag or boolean
        /// parsing happens here.
        /// </summary>
        public string ApproveOrderEnable
        {
            get { return Fields[0]; }
            set
            {
                Fields[0] = value;

            }
        }
  
        public string DefaultMarketId
        {
            get { return Fields[1]; }
            set
            {
                Fields[1] = value;

            }
        }
  
        public string DefaultBoardId
        {
            get { return Fields[2]; }
            set
            {
                Fields[2] = value;

            }
        }
  
        public string DefaultOrderType
        {
            get { return Fields[3]; }
            set
            {
                Fields[3] = value;

            }
        }
  
        public string DefaultOrderExpire
        {
            get { return Fields[4]; }
            set
            {
                Fields[4] = value;

            }
        }
  
        public string DefaultMaxFraksiStep
        {
            get { return Fields[5]; }
            set
            {
                Fields[5] = value;

            }
        }
  
        public string DefaultMaxOrderLot
        {
            get { return Fields[6]; }
            set
            {
                Fields[6] = value;

            }
        }
  
        public string DefaultMaxFreq
        {
            get { return Fields[7]; }
            set
            {
                Fields[7] = value;

            }
        }
  
        public string MyFixRoutingCode
        {
            get { return Fields[8]; }
            set
            {
                Fields[8] = value;

            }
        }
  
        public string HardLimit
        {
            get { return Fields[9]; }
            set
            {
                Fields[9] = value;

            }
        }
  
        public string CurrencyRate
        {
            get { return Fields[10]; }
            set
            {
                Fields[10] = value;

            }
        }
  
        public string NationalLimit
        {
            get { return Fields[11]; }
            set
            {
                Fields[11] = value;

            }
        }
    }
}
