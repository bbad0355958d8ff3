/*
 * Holds remote-trading packets as a sequence number, a packet type and an ordered list of string
 * fields. Typed subclasses give names to fixed field positions. RTData is the generic form that
 * the framing parser fills. A subclass either starts with its own count of empty fields and its
 * packet type, or, where it has a source constructor, copies a received RTData, stamps its own
 * packet type and pads the fields up to its count. Named properties read and write Fields by
 * index, so each works only while the list is longer than the index it uses. Every value, numeric
 * ones included, is kept as text.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Generic packet body that the framing parser fills in and that CreateFrame writes out; it
    /// sets no limit on how many fields it holds.
    /// </summary>
    public class RTData : IFramingData
    {
        /// <summary>
        /// The parser builds this by appending one character at a time, after Clear has set it to
        /// an empty string.
        /// </summary>
        String _SequenceNumber;
        String _PacketType;

        /// <summary>
        /// Pads the field list with empty strings until it holds at least count entries; it never
        /// removes fields, so a longer list is kept as it is.
        /// </summary>
        protected void AssertFieldCount(int count)
        {

            // i is the shortfall, computed once before the loop: with 2 fields and count 6, i is 4
            // and four empty strings are added; with 8 fields, i is -2 and nothing is added.
            for (int i = count - _Fields.Count, j = 0; j < i; j++)
                _Fields.Add("");


        }

        public String SequenceNumber
        {
            get { return _SequenceNumber; }
            set { _SequenceNumber = value; }
        }
        public String PacketType
        {
            get { return _PacketType; }
            set { _PacketType = value; }
        }

        /// <summary>
        /// Backing list for every field; AddField, Clear, the constructors and the Fields wrapper
        /// all act on this same list.
        /// </summary>
        List<String> _Fields = new List<String>();
        Collection<String> _fieldCollection;
        /// <summary>
        /// Exposes the field list for indexed read and write; every named property of the
        /// subclasses goes through it.
        /// </summary>
        public Collection<String> Fields
        {
            get
            {
                // Created on first use and then reused for the life of the object.
                if (_fieldCollection == null)
                {
                    // The Collection wraps the list instead of copying it, so fields added by
                    // AddField or removed by Clear show up here at once, and writes through the
                    // indexer change _Fields.
                    _fieldCollection = new Collection<String>(_Fields);
                }
                return _fieldCollection;
            }
        }

        /// <summary>
        /// Starts with sequence number "0", a null packet type and no fields; InitStateMachine
        /// creates this form before parsing.
        /// </summary>
        public RTData()
        {
            SequenceNumber = "0";
        }

        /// <summary>
        /// Builds a packet with fieldCount empty fields; with zero or a negative count the list
        /// stays empty.
        /// </summary>
        public RTData(int fieldCount, EnumRemoteTradingFrame packetType)
        {
            SequenceNumber = "0";
            // Writes the enum's integer value as decimal digits with the invariant culture, so the
            // text does not depend on the machine's regional settings.
            PacketType = Convert.ToString((int)packetType, CultureInfo.InvariantCulture);
            for (int i = 0; i < fieldCount; i++)
                _Fields.Add("");
        }

        /// <summary>
        /// Copies the header and all fields of source into this object's own list, so later changes
        /// to source, such as the parser clearing it for the next frame, do not reach the copy; a
        /// null source throws NullReferenceException.
        /// </summary>
        public RTData(RTData source)
        {
            SequenceNumber = source.SequenceNumber;
            PacketType = source.PacketType;

            _Fields.Clear();
            // Reads through source.Fields, the wrapper over the source list, and appends each
            // string in order, keeping every field even beyond the count a subclass names.
            for (int i = 0; i < source.Fields.Count; i++)
                _Fields.Add(source.Fields[i]);
        }

        /// <summary>
        /// Appends one field at the end; the parser calls this once for each field terminator it
        /// reads.
        /// </summary>
        public void AddField(String dataField)
        {
            _Fields.Add(dataField);
        }

        /// <summary>
        /// Number of fields currently held; CreateFrame writes exactly this many fields.
        /// </summary>
        public int DataLength
        {
            get { return _Fields.Count; }
        }

        /// <summary>
        /// Resets the object for reuse by the parser: the header strings become empty rather than
        /// "0" or null, and every field is removed.
        /// </summary>
        public void Clear()
        {
            // After this, a subclass's named properties throw ArgumentOutOfRangeException until
            // fields are added back, since they index a now empty list.
            SequenceNumber = "";
            PacketType = "";
            _Fields.Clear();
        }
    }

    ///<summary>
    ///Content of the LogOn Packet 
    ///</summary>
    public class RTLogOnData : RTData
    {
        /// <summary>
        /// Reads a received RTData as a LogOn packet: the copy keeps the source's sequence number
        /// and fields, the packet type is replaced, and the list is padded to six fields so UserId
        /// through AppCode can be read even from a short frame.
        /// </summary>
        public RTLogOnData(RTData source)
            : base(source)
        {
            // Set after the base copy, so it overrides whatever packet type the source carried.
            PacketType = Convert.ToString((int)EnumRemoteTradingFrame.LogOn, CultureInfo.InvariantCulture);
            AssertFieldCount(6);
        }
        /// <summary>
        /// LogOn packet with six empty fields and sequence number "0".
        /// </summary>
        public RTLogOnData()
            : base(6, EnumRemoteTradingFrame.LogOn)
        {
        }

        /// <summary>
        /// Field 0; the other named properties follow in order through field 5.
        /// </summary>
        public String UserId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public String Password
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        public String TerminalId
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
        public String TradingChannel
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }
        public String Version
        {
            get { return Fields[4]; }
            set { Fields[4] = value; }
        }
        public String AppCode
        {
            get { return Fields[5]; }
            set { Fields[5] = value; }
        }
    }

    ///<summary>
    ///Content of the LogOnAccepted Packet
    ///</summary>
    public class RTLogOnAcceptedData : RTData
    {
        /// <summary>
        /// Both constructors stamp the LogOn packet type, the same value RTLogOnData uses, and hold
        /// four fields: UserId, Reason, DataCreatedTime and UserPin at indexes 0 to 3.
        /// </summary>
        public RTLogOnAcceptedData(RTData source) : base(source) { PacketType = Convert.ToString((int)EnumRemoteTradingFrame.LogOn, CultureInfo.InvariantCulture);
            AssertFieldCount(4); }

        public RTLogOnAcceptedData() : base(4, EnumRemoteTradingFrame.LogOn) { }

        public String UserId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public String Reason
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        public String DataCreatedTime
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
        public String UserPin
        {  
            get { return Fields[3];}
            set { Fields[3] = value; }
    }
    }

    ///<summary>
    ///Content of the LogOnDenied Packet
    ///</summary>
    public class RTLogOnDeniedData : RTData
    {
        /// <summary>
        /// LogOnDenied packet with two named fields; a source frame with more fields keeps the
        /// extras, which CreateFrame still writes but no property names.
        /// </summary>
        public RTLogOnDeniedData(RTData source) : base(source) { PacketType = Convert.ToString((int)EnumRemoteTradingFrame.LogOnDenied, CultureInfo.InvariantCulture);
            AssertFieldCount(2); }

        public RTLogOnDeniedData() : base(2, EnumRemoteTradingFrame.LogOnDenied) { }

        public String UserId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public String Reason
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
    }

    ///<summary>
    ///Content of the LogOnPin Packet
    ///</summary>
    public class RTLogOnPin : RTData
    {
        /// <summary>
        /// LogOnPin packet with UserId at field 0 and PIN at field 1; a received frame holding only
        /// a UserId is padded, so PIN reads as an empty string.
        /// </summary>
        public RTLogOnPin(RTData source) : base(source) { PacketType = Convert.ToString((int)EnumRemoteTradingFrame.LogOnPin, CultureInfo.InvariantCulture);
            AssertFieldCount(2); }

        public RTLogOnPin() : base(2, EnumRemoteTradingFrame.LogOnPin) { }

        public String UserId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public String PIN
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
    }

    ///<summary>
    ///Content of the LogOnPinAccepted Packet
    ///</summary>
    public class RTLogOnPinAccepted : RTData
    {
        /// <summary>
        /// Both constructors stamp the LogOnPin type and pad to three fields: UserId, Reason and
        /// DataCreatedTime.
        /// </summary>
        public RTLogOnPinAccepted(RTData source) : base(source) { PacketType = Convert.ToString((int)EnumRemoteTradingFrame.LogOnPin, CultureInfo.InvariantCulture);
            AssertFieldCount(3); }

        public RTLogOnPinAccepted() : base(3, EnumRemoteTradingFrame.LogOnPin) { }

        public String UserId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }

        public String Reason
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }

        public String DataCreatedTime
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
    }

    ///<summary>
    ///Content of the LogOnPinDenied Packet
    ///</summary>
    public class RTLogOnPinDenied : RTData
    {
        /// <summary>
        /// LogOnPinDenied packet with UserId at field 0 and Reason at field 1.
        /// </summary>
        public RTLogOnPinDenied(RTData source) : base(source) { PacketType = Convert.ToString((int)EnumRemoteTradingFrame.LogOnPinDenied, CultureInfo.InvariantCulture);
            AssertFieldCount(2); }

        public RTLogOnPinDenied() : base(2, EnumRemoteTradingFrame.LogOnPinDenied) { }

        public String UserId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public String Reason
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
    }

    ///<summary>
    ///Content of the ChangePin Packet
    ///</summary>
    public class RTChangePinRequest : RTData
    {
        /// <summary>
        /// ChangePin packet with UserId, OldPIN and NewPIN in fields 0 to 2.
        /// </summary>
        public RTChangePinRequest(RTData source) : base(source) { PacketType = Convert.ToString((int)EnumRemoteTradingFrame.ChangePin, CultureInfo.InvariantCulture);
            AssertFieldCount(3); }

        public RTChangePinRequest() : base(3, EnumRemoteTradingFrame.ChangePin) { }

        public String UserId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public String OldPIN
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        public String NewPIN
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
    }

    ///<summary>
    ///Content of the LogOnPIN
    ///</summary>
    public class RTPED_Data : RTData
    {
        /// <summary>
        /// Both constructors use the LogOnPin type.
        /// </summary>
        public RTPED_Data(RTData source) : base(source) { PacketType = Convert.ToString((int)EnumRemoteTradingFrame.LogOnPin, CultureInfo.InvariantCulture);
            AssertFieldCount(2); }

        public RTPED_Data() : base(2, EnumRemoteTradingFrame.LogOnPin) { }

        /// <summary>
        /// Same layout as RTLogOnPin: UserId at field 0, PIN at field 1.
        /// </summary>
        public String UserId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public String PIN
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
    }

    ///<summary>
    ///Content of the AllPEDRequest Packet
    ///</summary>
    public class RTPED_Request : RTData
    {
       /// <summary>
       /// This class has only a parameterless constructor, so this one-field packet can only be
       /// built empty and filled in, not made from a received RTData.
       /// </summary>
       public RTPED_Request() : base(1, EnumRemoteTradingFrame.AllPEDREquest) { }

        public String VersionRevision
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
    }

    ///<summary>
    /// Content of the PED Packet 
    ///</summary>
    public class RT_PEDData : RTData
    {
        /// <summary>
        /// The source constructor writes the packet type as the literal text "122", while the
        /// parameterless one uses the AllPEDREquest enum value.
        /// </summary>
        public RT_PEDData(RTData source) : base(source) { PacketType = Convert.ToString(122, CultureInfo.InvariantCulture);
            AssertFieldCount(4); }

        public RT_PEDData() : base(4, EnumRemoteTradingFrame.AllPEDREquest) { }

        public String PEDID
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public String PEDName
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        /// <summary>
        /// RecordCount and VersionRevision, fields 2 and 3, are text like every other field;
        /// nothing here parses them as numbers.
        /// </summary>
        public String RecordCount
        {   
            get { return Fields[2];}
            set { Fields[2] = value;}
        }
        public String VersionRevision
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }
    }

    ///<summary>
    ///Content of the MessagePacket
    ///</summary>
    public class RTMessageData : RTData
    {
        /// <summary>
        /// Message packet whose three fields are From, To and Message; an STX or ETX character
        /// inside a value would be read by the parser as a field end or a frame end.
        /// </summary>
        public RTMessageData(RTData source) : base(source) { PacketType = Convert.ToString((int)EnumRemoteTradingFrame.Message, CultureInfo.InvariantCulture);
            AssertFieldCount(3); }

        public RTMessageData() : base(3, EnumRemoteTradingFrame.Message) { }

        public String From
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public String To
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        } 
        public String Message
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
    }

    ///<summary>
    ///Content of the TradeLimitRequest Packet
    ///</summary>
    public class RTTradeLimitDataRequest : RTData
    {
        /// <summary>
        /// TradeLimit request with ClientId, Liquidity, StockID and BoardID in fields 0 to 3; it
        /// shares the TradeLimit packet type with RTTradeLimitData, which holds six fields.
        /// </summary>
        public RTTradeLimitDataRequest(RTData source) : base(source) { PacketType = Convert.ToString((int)EnumRemoteTradingFrame.TradeLimit, CultureInfo.InvariantCulture);
            AssertFieldCount(4); }

        public RTTradeLimitDataRequest() : base(4, EnumRemoteTradingFrame.TradeLimit) { }

        public String ClientId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public String Liquidity
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        public String StockID
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
        public String BoardID
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }
    }

    ///<summary>
    ///Content of the TradeLimitData Packet
    ///</summary>
    public class RTTradeLimitData : RTData
    {
        /// <summary>
        /// Six-field TradeLimit reply; built from a received four-field frame, it keeps those four
        /// values and adds empty fields at indexes 4 and 5.
        /// </summary>
        public RTTradeLimitData(RTData source) : base(source) { PacketType = Convert.ToString((int)EnumRemoteTradingFrame.TradeLimit, CultureInfo.InvariantCulture);
            AssertFieldCount(6); }
        public RTTradeLimitData() : base(6, EnumRemoteTradingFrame.TradeLimit) { }

        public String ClientId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public String TradeLimit
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        public String StockId
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
        public String StockLimit
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }
        public String SalesLimit
        {
            get { return Fields[4]; }
            set { Fields[4] = value; }
        }
        public String OverCeiling
        {
            get { return Fields[5]; }
            set { Fields[5] = value; }
        }
    }

    ///<summary>
    ///Content of the StockBalanceRequest Packet
    ///</summary>
    public class RTStockBalanceDataRequest : RTData
    {
        /// <summary>
        /// StockBalance request with ClientId, StockId and BoardID; the reply class below uses the
        /// same packet type with four fields.
        /// </summary>
        public RTStockBalanceDataRequest(RTData source) : base(source) { PacketType = Convert.ToString((int)EnumRemoteTradingFrame.StockBalance, CultureInfo.InvariantCulture);
            AssertFieldCount(3); }

        public RTStockBalanceDataRequest() : base(3, EnumRemoteTradingFrame.StockBalance) { }

        public String ClientId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public String StockId
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }

        public String BoardID
        {
            get { return Fields[2];}
            set { Fields[2] = value;}
        }
    }

    ///<summary>
    ///Content of the StockBalanceData Packet
    ///</summary>
    public class RTStockBalanceData : RTData
    {
        /// <summary>
        /// Four-field StockBalance reply: ClientId, StockId, StockBalance and AmmountBalance at
        /// indexes 0 to 3.
        /// </summary>
        public RTStockBalanceData(RTData source) : base(source) { PacketType = Convert.ToString((int)EnumRemoteTradingFrame.StockBalance, CultureInfo.InvariantCulture);
            AssertFieldCount(4); }

        public RTStockBalanceData() : base(4, EnumRemoteTradingFrame.StockBalance) { }

        public String ClientId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public String StockId
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        public String StockBalance
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
        public String AmmountBalance
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }
    }

    ///<summary>
    ///Content of the AllClientDataRequest Packet
    ///</summary> 
    public class RTAllClientDataRequest : RTData
    {
        /// <summary>
        /// One-field AllClient request with only a parameterless constructor; UserId is field 0.
        /// </summary>
        public RTAllClientDataRequest() : base(1, EnumRemoteTradingFrame.AllClient) { }

        public String UserId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
    }

    ///<summary>
    ///Content of the AllClientData Packet
    ///</summary>
    public class RTAllClientData : RTData
    {
         /// <summary>
         /// Copies a received AllClient frame and pads it to 52 fields, so every property from
         /// ClientId at index 0 to Email at index 51 can be read.
         /// </summary>
         public RTAllClientData(RTData source) : base(source) { PacketType = Convert.ToString((int)EnumRemoteTradingFrame.AllClient, CultureInfo.InvariantCulture);
            AssertFieldCount(52); }
         /// <summary>
         /// Packet with 52 empty fields; CreateFrame writes all of them, empty ones included, each
         /// followed by its terminator.
         /// </summary>
         public RTAllClientData() : base(52, EnumRemoteTradingFrame.AllClient) { }
         
            public String ClientId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public String ClientName
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        public String ClientType
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
        public String ClientCategory
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }
        public String Group
        {
            get { return Fields[4]; }
            set { Fields[4] = value; }
        }
        public String GroupId
        {
            get { return Fields[5]; }
            set { Fields[5] = value; }
        }
        public String Nationality
        {
            get { return Fields[6]; }
            set { Fields[6] = value; }
        }
        public String Afiliated
        {
            get { return Fields[7]; }
            set { Fields[7] = value; }
        }
        public String OfficeId
        {
            get { return Fields[8]; }
            set { Fields[8] = value; }
        }
        public String SalesId
        {
            get { return Fields[9]; }
            set { Fields[9] = value; }
        }
        public String Void
        {
            get { return Fields[10]; }
            set { Fields[10] = value; }
        }
        public String Suspend
        {
            get { return Fields[11]; }
            set { Fields[11] = value; }
        }
        public String SuspendBuy
        {
            get { return Fields[12]; }
            set { Fields[12] = value; }
        }
        public String SuspendSell
        {
            get { return Fields[13]; }
            set { Fields[13] = value; }
        }
        public String FullSubscribed
        {
            get { return Fields[14]; }
            set { Fields[14] = value; }
        }
        public String NoSubscribed
        {
            get { return Fields[15]; }
            set { Fields[15] = value; }
        }
        public String Tplus
        {
            get { return Fields[16]; }
            set { Fields[16] = value; }
        }
        public String CreditLimit
        {
            get { return Fields[17]; }
            set { Fields[17] = value; }
        }
        public String MaxCreditLimit
        {
            get { return Fields[18]; }
            set { Fields[18] = value; }
        }
        public String MinCreditLimit
        {
            get { return Fields[19]; }
            set { Fields[19] = value; }
        }
        public String CashMargin
        {
            get { return Fields[20]; }
            set { Fields[20] = value; }
        }
        public String StockMargin
        {
            get { return Fields[21]; }
            set { Fields[21] = value; }
        }
        public String MarginRatio
        {
            get { return Fields[22]; }
            set { Fields[22] = value; }
        }
        public String TopUpRatio
        {
            get { return Fields[23]; }
            set { Fields[23] = value; }
        }
        public String ForceSellRatio
        {
            get { return Fields[24]; }
            set { Fields[24] = value; }
        }
        public String CollateralLimit
        {
            get { return Fields[25]; }
            set { Fields[25] = value; }
        }
        public String ShortLimit
        {
            get { return Fields[26]; }
            set { Fields[26] = value; }
        }
        public String BuyComissionPercent
        {
            get { return Fields[27]; }
            set { Fields[27] = value; }
        }
        public String SellComissionPercent
        {
            get { return Fields[28]; }
            set { Fields[28] = value; }
        }
        public String NoApprove
        {
            get { return Fields[29]; }
            set { Fields[29] = value; }
        }
        public String AllowShortSell
        {
            get { return Fields[30]; }
            set { Fields[30] = value; }
        }
        public String MarginStockOnly
        {
            get { return Fields[31]; }
            set { Fields[31] = value; }
        }
        public String ShortSellStockOnly
        {
            get { return Fields[32]; }
            set { Fields[32] = value; }
        }
        public String BuyApproveMethod
        {
            get { return Fields[33]; }
            set { Fields[33] = value; }
        }
        public String SellApproveMethod
        {
            get { return Fields[34]; }
            set { Fields[34] = value; }
        }
        public String ClientIDReguler
        {
            get { return Fields[35]; }
            set { Fields[35] = value; }
        }
        public String RecordNumber
        {
            get { return Fields[36]; }
            // RecordNumber and RecordCount sit in the middle of the layout, at indexes 36 and 37,
            // not at the end.
            set { Fields[36] = value; }
        }
        public String RecordCount
        {
            get { return Fields[37]; }
            set { Fields[37] = value; }
        }
        public String ComplianceID
        {
            get { return Fields[38]; }
            set { Fields[38] = value; }
        }
        public String DealerId
        {
            get { return Fields[39]; }
            set { Fields[39] = value; }
        }
        public String ControllerId
        {
            get { return Fields[40]; }
            set { Fields[40] = value; }
        }
        public String ShorcutKey
        {
            get { return Fields[41]; }
            set { Fields[41] = value; }
        }
        public String BuyLimit
        {
            get { return Fields[42]; }
            set { Fields[42] = value; }
        }
        public String SellLimit
        {
            get { return Fields[43]; }
            set { Fields[43] = value; }
        }
        public String Phone
        {
            get { return Fields[44]; }
            set { Fields[44] = value; }
        }
        public String Fax
        {
            get { return Fields[45]; }
            set { Fields[45] = value; }
        }
        public String Cellular
        {
            get { return Fields[46]; }
            set { Fields[46] = value; }
        }
        public String BankAcc
        {
            get { return Fields[47]; }
            set { Fields[47] = value; }
        }
        public String CommisionOT
        {
            get { return Fields[48]; }
            set { Fields[48] = value; }
        }
        public String AllowShortSellStockOnly
        {
            get { return Fields[49]; }
            set { Fields[49] = value; }
        }
        public String FixRoutingCode
        {
            get { return Fields[50]; }
            set { Fields[50] = value; }
        }
        public String Email
        {
            get { return Fields[51]; }
            set { Fields[51] = value; }
        }
    }

    ///<summary>
    ///Content of the AllBroker Packet
    /// </summary>
    public class RTAllBrokerDataRequest : RTData
    {
        /// <summary>
        /// One-field AllBroker request; VersionRevision is field 0.
        /// </summary>
        public RTAllBrokerDataRequest() : base(1, EnumRemoteTradingFrame.AllBroker) { }

        public String VersionRevision
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }    
    }

    ///<summary>
    ///Content of the AllBroker Packet
    /// </summary>
    public class RTAllBrokerData : RTData
    {
        /// <summary>
        /// Four-field AllBroker reply with BrokerId, BrokerName, RecordCount and VersionRevision in
        /// that order.
        /// </summary>
        public RTAllBrokerData(RTData source) : base(source) { PacketType = Convert.ToString((int)EnumRemoteTradingFrame.AllBroker, CultureInfo.InvariantCulture);
            AssertFieldCount(4); }
        public RTAllBrokerData() : base(4, EnumRemoteTradingFrame.AllBroker) { }
               
            public String BrokerId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public String BrokerName
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        public String RecordCount
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
        public String VersionRevision
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }
    }


    ///<summary>
    ///Content of the AllBoardRequest Packet
    /// </summary>
    public class RTAllBoardDataRequest : RTData
    {
        /// <summary>
        /// One-field AllBoard request carrying BoardType.
        /// </summary>
        public RTAllBoardDataRequest() : base(1, EnumRemoteTradingFrame.AllBoard) { }

        public String BoardType
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }       
    }

    ///<summary>
    ///Content of the AllBoard Packet
    /// </summary>
    public class RTAllBoardData : RTData
    {
        /// <summary>
        /// Five-field AllBoard reply; BoardType is field 2 here, while it is field 0 in the
        /// request.
        /// </summary>
        public RTAllBoardData(RTData source) : base(source) { PacketType = Convert.ToString((int)EnumRemoteTradingFrame.AllBoard, CultureInfo.InvariantCulture);
            AssertFieldCount(5); }
        public RTAllBoardData() : base(5, EnumRemoteTradingFrame.AllBoard) { }
               
            public String BoardId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public String BoardName
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        public String BoardType
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
        public String RecordCount
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }
        /// <summary>
        /// Field 4, the last index this class pads to.
        /// </summary>
        public String TotalRecord
        {
            get { return Fields[4]; }
            set { Fields[4] = value; }

        }
    }

    ///<summary>
    ///Content of the AllStockRequest Packet
    /// </summary>
    public class RTAllStockDataRequest : RTData
    {
        /// <summary>
        /// Unlike the other one-field requests, this class also has a source constructor, which
        /// pads a received AllStock frame that has no fields to a single empty VersionRevision.
        /// </summary>
        public RTAllStockDataRequest(RTData source) : base(source) { PacketType = Convert.ToString((int)EnumRemoteTradingFrame.AllStock, CultureInfo.InvariantCulture);
            AssertFieldCount(1); }

        public RTAllStockDataRequest() : base(1, EnumRemoteTradingFrame.AllStock) { }

        public String VersionRevision
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
    }



}
