/*
 * Holds one intraday quote record as a flat, positional list of 129 parameters and exposes each
 * slot through its own property. The constructor passes the message code, name and declaring type
 * to the MsgS21TradeHistory base, then registers every parameter in a fixed order with SetParam.
 * The properties then read and write the inherited _Params by number, so the order of the SetParam
 * calls must match the slot numbers in the accessors. Slots 0 to 127 are strings that start as
 * empty text, and slot 128, QueryId, is a long that starts at zero. Name and Code return the same
 * constants given to the base, so both report the same message identity.
 */
using System.Reflection;
using GALRIVIO.SystemFramework;

namespace TALRANIA.Message.AlroRex
{
    /// <summary>
    /// Adds no logic of its own beyond its identity and the fixed slot layout. All values live in
    /// the inherited _Params, which this class only reads and writes by number.
    /// </summary>
    public class MsgS21IntradayQuoteData:MsgS21TradeHistory
    {
        #region 產生訊息所需參數

        /// <summary>
        /// This is a compile-time concatenation, so the constant is the single string
        /// "Message.S21TradeHistory.MsgS21IntradayQuoteData". The same value goes to the base
        /// constructor and is returned by Name, so editing it changes both at once.
        /// </summary>
        public const string MsgName = "Message.S21TradeHistory" + ".MsgS21IntradayQuoteData";

        /// <summary>
        /// Passed to the base constructor and returned by Code. Because it is a const, assemblies
        /// that read it get a copy at build time, so a changed value reaches them only when they
        /// are rebuilt.
        /// </summary>
        public const int MsgCode = 1815;        
        /// <summary>
        /// GetCurrentMethod inside a constructor yields the type that declares that constructor.
        /// The argument is therefore always MsgS21IntradayQuoteData, even when this constructor
        /// runs while a derived class is being built.
        /// </summary>
        public MsgS21IntradayQuoteData()
            : base(MsgCode, MsgName, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType)
		{

            // Slot 0. The accessors below assume these calls fill slots in order, counting from 0:
            // QuoteCode here is _Params[0], and Status three calls later is _Params[3]. Inserting
            // or removing a call anywhere but after QueryId would leave every later accessor
            // reading the wrong field unless the accessors are renumbered to match.
            SetParam("QuoteCode", "");
            SetParam("QuoteName", "");
            SetParam("ShortName", "");
            SetParam("Status", "");
            SetParam("ListingDate", "");
            SetParam("Group", "");
            // Slots 24 to 37 form the bid block. Each open, high and low value is followed
            // directly by its Time slot, while the plain BidPrice (24) and BidVolume (31) have
            // none. For example, HighBidPrice is 27 and TimeHighBidPrice is 28.
            SetParam("Subgroup", "");
            SetParam("ListedShares", "");
            SetParam("TradableShares", "");
            SetParam("Ipo", "");
            SetParam("ParValue", "");
            SetParam("BasePrice", "");
            SetParam("OwnByForeign", "");
            SetParam("Remark", "");
            SetParam("EarningPerShare", "");
            SetParam("ExDate", "");
            SetParam("PayDate", "");
            SetParam("Dividend", "");
            SetParam("DividendPerShare", "");
            SetParam("CumDate", "");
            SetParam("DividendType", "");
            SetParam("NetTangibleAsset", "");
            SetParam("PriceToBookValue", "");
            SetParam("Underwriter", "");
            SetParam("BidPrice", "");
            SetParam("OpenBidPrice", "");
            SetParam("TimeOpenBidPrice", "");
            SetParam("HighBidPrice", "");
            SetParam("TimeHighBidPrice", "");
            SetParam("LowBidPrice", "");
            SetParam("TimeLowBidPrice", "");
            SetParam("BidVolume", "");
            SetParam("OpenBidVolume", "");
            SetParam("TimeOpenBidVolume", "");
            SetParam("HighBidVolume", "");
            SetParam("TimeHighBidVolume", "");
            SetParam("LowBidVolume", "");
            SetParam("TimeLowBidVolume", "");
            // NumberOfOfferOrders sits at slot 38, just before the offer block. NumberOfBidOrders
            // sits at 53, just after that block. The two accessors use those same numbers, so
            // moving either call means moving its accessor's index too.
            SetParam("NumberOfOfferOrders", "");
            // Slots 39 to 52 repeat the bid layout for the offer side, 15 positions later:
            // OfferPrice is 39 against BidPrice at 24, and TimeLowOfferVolume is 52 against
            // TimeLowBidVolume at 37.
            SetParam("OfferPrice", "");
            SetParam("OpenOfferPrice", "");
            SetParam("TimeOpenOfferPrice", "");
            SetParam("HighOfferPrice", "");
            SetParam("TimeHighOfferPrice", "");
            SetParam("LowOfferPrice", "");
            SetParam("TimeLowOfferPrice", "");
            SetParam("OfferVolume", "");
            SetParam("OpenOfferVolume", "");
            SetParam("TimeOpenOfferVolume", "");
            SetParam("HighOfferVolume", "");
            SetParam("TimeHighOfferVolume", "");
            SetParam("LowOfferVolume", "");
            SetParam("TimeLowOfferVolume", "");
            SetParam("NumberOfBidOrders", "");
            // Slots 54 to 63 hold traded prices. LastTradedPrice (56) has no Time slot, and
            // ClosePrice (61) is the only one with both a time slot (62) and a date slot (63).
            SetParam("OpenPrice", "");
            SetParam("TimeOpenPrice", "");
            SetParam("LastTradedPrice", "");
            SetParam("HighTradedPrice", "");
            SetParam("TimeHighTradePrice", "");
            SetParam("LowTradePrice", "");
            SetParam("TimeLowTradePrice", "");
            SetParam("ClosePrice", "");
            SetParam("TimeClosePrice", "");
            SetParam("DateClosePrice", "");
            // Slots 64 to 72 hold the volume, value and frequency figures plus the exchange base
            // pair, each with no Time companion.
            SetParam("TradableVolume", "");
            SetParam("TradableValue", "");
            SetParam("BoughtValue", "");
            SetParam("SoldValue", "");
            SetParam("BoughtFrequency", "");
            SetParam("SoldFrequency", "");
            SetParam("TotalFrequency", "");
            SetParam("ExchangeBaseValue", "");
            SetParam("ExchangeBaseMarket", "");
            // Slots 73 to 81 follow the traded-price pattern for an index: LastIndex has no Time
            // slot, and open, high, low and close each have one directly after.
            SetParam("LastIndex", "");
            SetParam("OpenIndex", "");
            SetParam("TimeOpenIndex", "");
            SetParam("HighIndex", "");
            SetParam("TimeHighIndex", "");
            SetParam("LowIndex", "");
            SetParam("TimeLowIndex", "");
            SetParam("CloseIndex", "");
            SetParam("TimeCloseIndex", "");
            // PriceChange is slot 82 and IndexChange is 83. The slots from here to 105 come one
            // per value, with no Time companions.
            SetParam("PriceChange", "");
            SetParam("IndexChange", "");
            SetParam("ExercisePrice", "");
            SetParam("TheoreticalPrice", "");
            SetParam("EndTrade", "");
            SetParam("Ratio", "");
            SetParam("RecordingDate", "");
            SetParam("BoardCode", "");
            SetParam("LastTradedVolume", "");
            SetParam("AlertDateTime", "");
            SetParam("Source", "");
            SetParam("Crossing", "");
            SetParam("CloseVolume", "");
            SetParam("SharePerLot", "");
            SetParam("DistributionDate", "");
            SetParam("CorporateActionType", "");
            // PreviousPrice is slot 98 and PreviousVolume is 99. The matching PreviousLot sits
            // much later, at 123.
            SetParam("PreviousPrice", "");
            SetParam("PreviousVolume", "");
            SetParam("BuyerCode", "");
            SetParam("SellerCode", "");
            SetParam("BrokerForeignBuyerValue", "");
            SetParam("BrokerForeignSellerValue", "");
            SetParam("BrokerDomesticBuyerValue", "");
            SetParam("BrokerDomesticSellerValue", "");
            // Slots 106 to 113 repeat the bid and offer open/high/low pattern counted in lots.
            // Unlike slots 24 to 52, they have no Time slots, so BidLot is 106 and OfferLot is
            // 110.
            SetParam("BidLot", "");
            SetParam("OpenBidLot", "");
            SetParam("HighBidLot", "");
            SetParam("LowBidLot", "");
            SetParam("OfferLot", "");
            SetParam("OpenOfferLot", "");
            SetParam("HighOfferLot", "");
            SetParam("LowOfferLot", "");
            SetParam("TradableLot", "");
            SetParam("Capitalization", "");
            SetParam("AveragePrice", "");
            SetParam("PercentageChange", "");
            SetParam("DividendYield", "");
            SetParam("PriceEarningRatio", "");
            SetParam("LastTradedValue", "");
            SetParam("LastTradedLot", "");
            SetParam("CloseLot", "");
            SetParam("PreviousLot", "");
            // Slots 124 to 126 are placeholders that still take positions. Removing these calls
            // would move AveragePriceForAllBoard off slot 127 and QueryId off 128, out of line
            // with their accessors.
            SetParam("NotUsed1", "");
            SetParam("NotUsed2", "");
            SetParam("NotUsed3", "");
            SetParam("AveragePriceForAllBoard", "");

            // The literal is cast to long so the starting value has the same type that the QueryId
            // getter converts back to; a plain 0 would be an int. This is the only parameter that
            // is not a string.
            SetParam("QueryId", (long)0);
        }
        #endregion
        #region Public Properties

        /// <summary>
        /// Returns the constant directly rather than any value the base kept from its constructor
        /// argument, so it agrees with MsgName even if the base stores something else.
        /// </summary>
        public override string Name
		{
			get { return MsgName; }
		}

		/// <summary>
		/// Returns MsgCode directly, matching the value passed to the base constructor.
		/// </summary>
		public override int Code
		{
			get { return MsgCode; }
		}

        /// <summary>
        /// All string properties follow this pattern: they read and write a fixed slot and do no
        /// lookup by parameter name. The text passed to SetParam therefore does not affect them;
        /// only the slot number does.
        /// </summary>
        public string QuoteCode 
		{
             get { return (string)_Params[0]; }
             // The setter stores whatever it is given, including null. A later read then returns
             // null instead of the empty-string starting value.
             set { _Params[0] = value; }
        } 

        public string QuoteName 
		{
             get { return (string)_Params[1]; }
             set { _Params[1] = value; }
        } 

        public string ShortName 
		{
             get { return (string)_Params[2]; }
             set { _Params[2] = value; }
        } 

        public string Status 
		{
             get { return (string)_Params[3]; }
             set { _Params[3] = value; }
        } 

        public string ListingDate 
		{
             get { return (string)_Params[4]; }
             set { _Params[4] = value; }
        } 

        public string Group 
		{
             get { return (string)_Params[5]; }
             set { _Params[5] = value; }
        } 

        public string Subgroup 
		{
             get { return (string)_Params[6]; }
             set { _Params[6] = value; }
        } 

        /// <summary>
        /// Number-like fields such as ListedShares, ParValue and BasePrice are kept as text. This
        /// class neither parses nor checks them, so the getter returns exactly the string that was
        /// assigned.
        /// </summary>
        public string ListedShares 
		{
             get { return (string)_Params[7]; }
             set { _Params[7] = value; }
        } 

        public string TradableShares 
		{
             get { return (string)_Params[8]; }
             set { _Params[8] = value; }
        } 

        public string Ipo 
		{
             get { return (string)_Params[9]; }
             set { _Params[9] = value; }
        } 

        public string ParValue 
		{
             get { return (string)_Params[10]; }
             set { _Params[10] = value; }
        } 

        public string BasePrice 
		{
             get { return (string)_Params[11]; }
             set { _Params[11] = value; }
        } 

        public string OwnByForeign 
		{
             get { return (string)_Params[12]; }
             set { _Params[12] = value; }
        } 

        public string Remark 
		{
             get { return (string)_Params[13]; }
             set { _Params[13] = value; }
        } 

        public string EarningPerShare 
		{
             get { return (string)_Params[14]; }
             set { _Params[14] = value; }
        } 

        public string ExDate 
		{
             get { return (string)_Params[15]; }
             set { _Params[15] = value; }
        } 

        public string PayDate 
		{
             get { return (string)_Params[16]; }
             set { _Params[16] = value; }
        } 

        public string Dividend 
		{
             get { return (string)_Params[17]; }
             set { _Params[17] = value; }
        } 

        public string DividendPerShare 
		{
             get { return (string)_Params[18]; }
             set { _Params[18] = value; }
        } 

        public string CumDate 
		{
             get { return (string)_Params[19]; }
             set { _Params[19] = value; }
        } 

        public string DividendType 
		{
             get { return (string)_Params[20]; }
             set { _Params[20] = value; }
        } 

        public string NetTangibleAsset 
		{
             get { return (string)_Params[21]; }
             set { _Params[21] = value; }
        } 

        public string PriceToBookValue 
		{
             get { return (string)_Params[22]; }
             set { _Params[22] = value; }
        } 

        public string Underwriter 
		{
             get { return (string)_Params[23]; }
             set { _Params[23] = value; }
        } 

        /// <summary>
        /// The first field of the bid block, at slot 24. Its neighbours OpenBidPrice and
        /// TimeOpenBidPrice follow at 25 and 26, in the same order as the SetParam calls.
        /// </summary>
        public string BidPrice 
		{
             get { return (string)_Params[24]; }
             set { _Params[24] = value; }
        } 

        public string OpenBidPrice 
		{
             get { return (string)_Params[25]; }
             set { _Params[25] = value; }
        } 

        public string TimeOpenBidPrice 
		{
             get { return (string)_Params[26]; }
             set { _Params[26] = value; }
        } 

        public string HighBidPrice 
		{
             get { return (string)_Params[27]; }
             set { _Params[27] = value; }
        } 

        public string TimeHighBidPrice 
		{
             get { return (string)_Params[28]; }
             set { _Params[28] = value; }
        } 

        public string LowBidPrice 
		{
             get { return (string)_Params[29]; }
             set { _Params[29] = value; }
        } 

        public string TimeLowBidPrice 
		{
             get { return (string)_Params[30]; }
             set { _Params[30] = value; }
        } 

        public string BidVolume 
		{
             get { return (string)_Params[31]; }
             set { _Params[31] = value; }
        } 

        public string OpenBidVolume 
		{
             get { return (string)_Params[32]; }
             set { _Params[32] = value; }
        } 

        public string TimeOpenBidVolume 
		{
             get { return (string)_Params[33]; }
             set { _Params[33] = value; }
        } 

        public string HighBidVolume 
		{
             get { return (string)_Params[34]; }
             set { _Params[34] = value; }
        } 

        public string TimeHighBidVolume 
		{
             get { return (string)_Params[35]; }
             set { _Params[35] = value; }
        } 

        public string LowBidVolume 
		{
             get { return (string)_Params[36]; }
             set { _Params[36] = value; }
        } 

        public string TimeLowBidVolume 
		{
             get { return (string)_Params[37]; }
             set { _Params[37] = value; }
        } 

        public string NumberOfOfferOrders 
		{
             get { return (string)_Params[38]; }
             set { _Params[38] = value; }
        } 

        /// <summary>
        /// OfferPrice reads slot 39, which is 15 positions after BidPrice, as in the constructor.
        /// </summary>
        public string OfferPrice 
		{
             get { return (string)_Params[39]; }
             set { _Params[39] = value; }
        } 

        public string OpenOfferPrice 
		{
             get { return (string)_Params[40]; }
             set { _Params[40] = value; }
        } 

        public string TimeOpenOfferPrice 
		{
             get { return (string)_Params[41]; }
             set { _Params[41] = value; }
        } 

        public string HighOfferPrice 
		{
             get { return (string)_Params[42]; }
             set { _Params[42] = value; }
        } 

        public string TimeHighOfferPrice 
		{
             get { return (string)_Params[43]; }
             set { _Params[43] = value; }
        } 

        public string LowOfferPrice 
		{
             get { return (string)_Params[44]; }
             set { _Params[44] = value; }
        } 

        public string TimeLowOfferPrice 
		{
             get { return (string)_Params[45]; }
             set { _Params[45] = value; }
        } 

        public string OfferVolume 
		{
             get { return (string)_Params[46]; }
             set { _Params[46] = value; }
        } 

        public string OpenOfferVolume 
		{
             get { return (string)_Params[47]; }
             set { _Params[47] = value; }
        } 

        public string TimeOpenOfferVolume 
		{
             get { return (string)_Params[48]; }
             set { _Params[48] = value; }
        } 

        public string HighOfferVolume 
		{
             get { return (string)_Params[49]; }
             set { _Params[49] = value; }
        } 

        public string TimeHighOfferVolume 
		{
             get { return (string)_Params[50]; }
             set { _Params[50] = value; }
        } 

        public string LowOfferVolume 
		{
             get { return (string)_Params[51]; }
             set { _Params[51] = value; }
        } 

        public string TimeLowOfferVolume 
		{
             get { return (string)_Params[52]; }
             set { _Params[52] = value; }
        } 

        /// <summary>
        /// NumberOfBidOrders reads slot 53, after the whole offer block, not next to the bid
        /// fields. This matches where its SetParam call sits.
        /// </summary>
        public string NumberOfBidOrders 
		{
             get { return (string)_Params[53]; }
             set { _Params[53] = value; }
        } 

        public string OpenPrice 
		{
             get { return (string)_Params[54]; }
             set { _Params[54] = value; }
        } 

        public string TimeOpenPrice 
		{
             get { return (string)_Params[55]; }
             set { _Params[55] = value; }
        } 

        public string LastTradedPrice 
		{
             get { return (string)_Params[56]; }
             set { _Params[56] = value; }
        } 

        public string HighTradedPrice 
		{
             get { return (string)_Params[57]; }
             set { _Params[57] = value; }
        } 

        public string TimeHighTradePrice 
		{
             get { return (string)_Params[58]; }
             set { _Params[58] = value; }
        } 

        public string LowTradePrice 
		{
             get { return (string)_Params[59]; }
             set { _Params[59] = value; }
        } 

        public string TimeLowTradePrice 
		{
             get { return (string)_Params[60]; }
             set { _Params[60] = value; }
        } 

        public string ClosePrice 
		{
             get { return (string)_Params[61]; }
             set { _Params[61] = value; }
        } 

        public string TimeClosePrice 
		{
             get { return (string)_Params[62]; }
             set { _Params[62] = value; }
        } 

        /// <summary>
        /// DateClosePrice at 63 is the last of the traded-price slots, and the only date slot in
        /// that group.
        /// </summary>
        public string DateClosePrice 
		{
             get { return (string)_Params[63]; }
             set { _Params[63] = value; }
        } 

        public string TradableVolume 
		{
             get { return (string)_Params[64]; }
             set { _Params[64] = value; }
        } 

        public string TradableValue 
		{
             get { return (string)_Params[65]; }
             set { _Params[65] = value; }
        } 

        public string BoughtValue 
		{
             get { return (string)_Params[66]; }
             set { _Params[66] = value; }
        } 

        public string SoldValue 
		{
             get { return (string)_Params[67]; }
             set { _Params[67] = value; }
        } 

        public string BoughtFrequency 
		{
             get { return (string)_Params[68]; }
             set { _Params[68] = value; }
        } 

        public string SoldFrequency 
		{
             get { return (string)_Params[69]; }
             set { _Params[69] = value; }
        } 

        public string TotalFrequency 
		{
             get { return (string)_Params[70]; }
             set { _Params[70] = value; }
        } 

        public string ExchangeBaseValue 
		{
             get { return (string)_Params[71]; }
             set { _Params[71] = value; }
        } 

        public string ExchangeBaseMarket 
		{
             get { return (string)_Params[72]; }
             set { _Params[72] = value; }
        } 

        /// <summary>
        /// LastIndex begins the index block at slot 73 and, like LastTradedPrice, has no matching
        /// Time property.
        /// </summary>
        public string LastIndex 
		{
             get { return (string)_Params[73]; }
             set { _Params[73] = value; }
        } 

        public string OpenIndex 
		{
             get { return (string)_Params[74]; }
             set { _Params[74] = value; }
        } 

        public string TimeOpenIndex 
		{
             get { return (string)_Params[75]; }
             set { _Params[75] = value; }
        } 

        public string HighIndex 
		{
             get { return (string)_Params[76]; }
             set { _Params[76] = value; }
        } 

        public string TimeHighIndex 
		{
             get { return (string)_Params[77]; }
             set { _Params[77] = value; }
        } 

        public string LowIndex 
		{
             get { return (string)_Params[78]; }
             set { _Params[78] = value; }
        } 

        public string TimeLowIndex 
		{
             get { return (string)_Params[79]; }
             set { _Params[79] = value; }
        } 

        public string CloseIndex 
		{
             get { return (string)_Params[80]; }
             set { _Params[80] = value; }
        } 

        public string TimeCloseIndex 
		{
             get { return (string)_Params[81]; }
             set { _Params[81] = value; }
        } 

        public string PriceChange 
		{
             get { return (string)_Params[82]; }
             set { _Params[82] = value; }
        } 

        public string IndexChange 
		{
             get { return (string)_Params[83]; }
             set { _Params[83] = value; }
        } 

        public string ExercisePrice 
		{
             get { return (string)_Params[84]; }
             set { _Params[84] = value; }
        } 

        public string TheoreticalPrice 
		{
             get { return (string)_Params[85]; }
             set { _Params[85] = value; }
        } 

        public string EndTrade 
		{
             get { return (string)_Params[86]; }
             set { _Params[86] = value; }
        } 

        public string Ratio 
		{
             get { return (string)_Params[87]; }
             set { _Params[87] = value; }
        } 

        public string RecordingDate 
		{
             get { return (string)_Params[88]; }
             set { _Params[88] = value; }
        } 

        public string BoardCode 
		{
             get { return (string)_Params[89]; }
             set { _Params[89] = value; }
        } 

        public string LastTradedVolume 
		{
             get { return (string)_Params[90]; }
             set { _Params[90] = value; }
        } 

        public string AlertDateTime 
		{
             get { return (string)_Params[91]; }
             set { _Params[91] = value; }
        } 

        public string Source 
		{
             get { return (string)_Params[92]; }
             set { _Params[92] = value; }
        } 

        public string Crossing 
		{
             get { return (string)_Params[93]; }
             set { _Params[93] = value; }
        } 

        public string CloseVolume 
		{
             get { return (string)_Params[94]; }
             set { _Params[94] = value; }
        } 

        public string SharePerLot 
		{
             get { return (string)_Params[95]; }
             set { _Params[95] = value; }
        } 

        public string DistributionDate 
		{
             get { return (string)_Params[96]; }
             set { _Params[96] = value; }
        } 

        public string CorporateActionType 
		{
             get { return (string)_Params[97]; }
             set { _Params[97] = value; }
        } 

        public string PreviousPrice 
		{
             get { return (string)_Params[98]; }
             set { _Params[98] = value; }
        } 

        public string PreviousVolume 
		{
             get { return (string)_Params[99]; }
             set { _Params[99] = value; }
        } 

        public string BuyerCode 
		{
             get { return (string)_Params[100]; }
             set { _Params[100] = value; }
        } 

        public string SellerCode 
		{
             get { return (string)_Params[101]; }
             set { _Params[101] = value; }
        } 

        public string BrokerForeignBuyerValue 
		{
             get { return (string)_Params[102]; }
             set { _Params[102] = value; }
        } 

        public string BrokerForeignSellerValue 
		{
             get { return (string)_Params[103]; }
             set { _Params[103] = value; }
        } 

        public string BrokerDomesticBuyerValue 
		{
             get { return (string)_Params[104]; }
             set { _Params[104] = value; }
        } 

        public string BrokerDomesticSellerValue 
		{
             get { return (string)_Params[105]; }
             set { _Params[105] = value; }
        } 

        /// <summary>
        /// BidLot starts the lot block at slot 106. Its open, high and low lots follow at 107 to
        /// 109, with no Time slots.
        /// </summary>
        public string BidLot 
		{
             get { return (string)_Params[106]; }
             set { _Params[106] = value; }
        } 

        public string OpenBidLot 
		{
             get { return (string)_Params[107]; }
             set { _Params[107] = value; }
        } 

        public string HighBidLot 
		{
             get { return (string)_Params[108]; }
             set { _Params[108] = value; }
        } 

        public string LowBidLot 
		{
             get { return (string)_Params[109]; }
             set { _Params[109] = value; }
        } 

        public string OfferLot 
		{
             get { return (string)_Params[110]; }
             set { _Params[110] = value; }
        } 

        public string OpenOfferLot 
		{
             get { return (string)_Params[111]; }
             set { _Params[111] = value; }
        } 

        public string HighOfferLot 
		{
             get { return (string)_Params[112]; }
             set { _Params[112] = value; }
        } 

        public string LowOfferLot 
		{
             get { return (string)_Params[113]; }
             set { _Params[113] = value; }
        } 

        public string TradableLot 
		{
             get { return (string)_Params[114]; }
             set { _Params[114] = value; }
        } 

        public string Capitalization 
		{
             get { return (string)_Params[115]; }
             set { _Params[115] = value; }
        } 

        public string AveragePrice 
		{
             get { return (string)_Params[116]; }
             set { _Params[116] = value; }
        } 

        public string PercentageChange 
		{
             get { return (string)_Params[117]; }
             set { _Params[117] = value; }
        } 

        public string DividendYield 
		{
             get { return (string)_Params[118]; }
             set { _Params[118] = value; }
        } 

        public string PriceEarningRatio 
		{
             get { return (string)_Params[119]; }
             set { _Params[119] = value; }
        } 

        public string LastTradedValue 
		{
             get { return (string)_Params[120]; }
             set { _Params[120] = value; }
        } 

        public string LastTradedLot 
		{
             get { return (string)_Params[121]; }
             set { _Params[121] = value; }
        } 

        public string CloseLot 
		{
             get { return (string)_Params[122]; }
             set { _Params[122] = value; }
        } 

        public string PreviousLot 
		{
             get { return (string)_Params[123]; }
             set { _Params[123] = value; }
        } 

        /// <summary>
        /// NotUsed1 to NotUsed3 read slots 124 to 126. They keep the later slots in position, so
        /// AveragePriceForAllBoard stays at 127.
        /// </summary>
        public string NotUsed1 
		{
             get { return (string)_Params[124]; }
             set { _Params[124] = value; }
        } 

        public string NotUsed2 
		{
             get { return (string)_Params[125]; }
             set { _Params[125] = value; }
        } 

        public string NotUsed3 
		{
             get { return (string)_Params[126]; }
             set { _Params[126] = value; }
        } 

        /// <summary>
        /// The last string slot, 127, just before QueryId at 128.
        /// </summary>
        public string AveragePriceForAllBoard 
		{
             get { return (string)_Params[127]; }
             set { _Params[127] = value; }
        } 

        /// <summary>
        /// The only property that is not a string. It reads and writes slot 128, the last of the
        /// 129 slots.
        /// </summary>
        public long QueryId 
		{
             // The getter converts the slot back to long. This matches what the constructor's
             // (long)0 and this setter store, so the slot keeps one type throughout.
             get { return (long)_Params[128]; }
             set { _Params[128] = value; }
        }

        #endregion

	}
}
