/*
 * Gives named string access to a 49-field InitUser reply frame on RTData. The copy constructor
 * relabels an incoming RTData as InitUser and calls AssertFieldCount(49). The parameterless
 * constructor passes 49 and the same kind to the base, giving a frame to be filled in. The
 * properties map UserId at index 0 through SortClient at index 48 onto Fields with no conversion,
 * so every entry stays text whether its name suggests a flag, a limit, a date or a colour.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Represents a reply frame containing information about the logged on Broker
    /// </summary>
    public class RTInitUserData : RTData
    {
        /// <summary>
        /// Fields per frame of type Data has fixed length of 49 fields
        /// </summary>
        public RTInitUserData(RTData source)
            : base(source)
        {
            // Overrides the packet type left by the base constructor with the InitUser integer
            // value as decimal text. The invariant culture keeps that string independent of
            // regional settings.
            PacketType = Convert.ToString((int)EnumRemoteTradingFrame.InitUser, CultureInfo.InvariantCulture);
            // 49 matches indices 0 through 48. Change it together with the parameterless
            // constructor's count whenever a property is added or removed.
            AssertFieldCount(49);
        }

        /// <summary>
        /// Create a request of field 49, parameters will be filled in subsequential fields
        /// </summary>
        public RTInitUserData()
            : base(49, EnumRemoteTradingFrame.InitUser)
        { }
  
        /// <summary>
        /// UserId is index 0, and each following property takes the next index with no gaps, so the
        /// highest index plus one equals the field count.
        /// </summary>
        public string UserId
        {
            get { return Fields[0]; }
            set
            {
                Fields[0] = value;
            }
        }
  
        /// <summary>
        /// AsSales, AsDealer, AsController, AsSupervisor and AsClient occupy indices 1 to 5 as
        /// separate strings. This class does not check them against each other or limit how many
        /// are set.
        /// </summary>
        public string AsSales
        {
            get { return Fields[1]; }
            set
            {
                Fields[1] = value;

            }
        }
  
        public string AsDealer
        {
            get { return Fields[2]; }
            set
            {
                Fields[2] = value;

            }
        }
  
        public string AsController
        {
            get { return Fields[3]; }
            set
            {
                Fields[3] = value;

            }
        }
  
        public string AsSupervisor
        {
            get { return Fields[4]; }
            set
            {
                Fields[4] = value;

            }
        }
  
        public string AsClient
        {
            get { return Fields[5]; }
            set
            {
                Fields[5] = value;

            }
        }
  
        /// <summary>
        /// ExpPass, index 6, is raw text, and no date or number parsing happens here.
        /// </summary>
        public string ExpPass
        {
            get { return Fields[6]; }
            set
            {
                Fields[6] = value;

            }
        }
  
        public string UserTradeLimit
        {
            get { return Fields[7]; }
            set
            {
                Fields[7] = value;

            }
        }
  
        /// <summary>
        /// The buy and sell entries sit in adjacent pairs, such as OrderEntryBuy at 8 and
        /// OrderEntrySell at 9, and each side is written independently.
        /// </summary>
        public string OrderEntryBuy
        {
            get { return Fields[8]; }
            set
            {
                Fields[8] = value;

            }
        }
  
        public string OrderEntrySell
        {
            get { return Fields[9]; }
            set
            {
                Fields[9] = value;

            }
        }
  
        public string AdvertisingBuy
        {
            get { return Fields[10]; }
            set
            {
                Fields[10] = value;

            }
        }
  
        public string AdvertisingSell
        {
            get { return Fields[11]; }
            set
            {
                Fields[11] = value;

            }
        }
  
        public string NegDealInput
        {
            get { return Fields[12]; }
            set
            {
                Fields[12] = value;

            }
        }
  
        public string NegDealConfirm
        {
            get { return Fields[13]; }
            set
            {
                Fields[13] = value;

            }
        }
  
        public string NegDealTS
        {
            get { return Fields[14]; }
            set
            {
                Fields[14] = value;

            }
        }
  
        /// <summary>
        /// AmmendOrderBuy and AmmendOrderSell, indices 15 and 16, are separate from
        /// AmmendRTOrderBuy and AmmendRTOrderSell at 20 and 21, so setting one pair leaves the
        /// other unchanged.
        /// </summary>
        public string AmmendOrderBuy
        {
            get { return Fields[15]; }
            set
            {
                Fields[15] = value;

            }
        }
  
        public string AmmendOrderSell
        {
            get { return Fields[16]; }
            set
            {
                Fields[16] = value;

            }
        }
  
        public string WithdrawOrder
        {
            get { return Fields[17]; }
            set
            {
                Fields[17] = value;

            }
        }
  
        public string ApproveOrder
        {
            get { return Fields[18]; }
            set
            {
                Fields[18] = value;

            }
        }
  
        public string SendOrder
        {
            get { return Fields[19]; }
            set
            {
                Fields[19] = value;

            }
        }
  
        public string AmmendRTOrderBuy
        {
            get { return Fields[20]; }
            set
            {
                Fields[20] = value;

            }
        }
  
        public string AmmendRTOrderSell
        {
            get { return Fields[21]; }
            set
            {
                Fields[21] = value;

            }
        }
  
        public string WithdrawRTOrder
        {
            get { return Fields[22]; }
            set
            {
                Fields[22] = value;

            }
        }
  
        public string ViewRTOrder
        {
            get { return Fields[23]; }
            set
            {
                Fields[23] = value;

            }
        }
  
        public string ViewRTNegDeal
        {
            get { return Fields[24]; }
            set
            {
                Fields[24] = value;

            }
        }
  
        public string ViewRTTrade
        {
            get { return Fields[25]; }
            set
            {
                Fields[25] = value;

            }
        }
  
        public string SplitOrderBuy
        {
            get { return Fields[26]; }
            set
            {
                Fields[26] = value;

            }
        }
  
        public string SplitOrderSell
        {
            get { return Fields[27]; }
            set
            {
                Fields[27] = value;

            }
        }
  
        /// <summary>
        /// PrefixClientId, index 28, is stored as given, and nothing here applies it to any client
        /// id.
        /// </summary>
        public string PrefixClientId
        {
            get { return Fields[28]; }
            set
            {
                Fields[28] = value;

            }
        }
  
        public string ApproveLimit
        {
            get { return Fields[29]; }
            set
            {
                Fields[29] = value;

            }
        }
  
        public string OrderBookStyle
        {
            get { return Fields[30]; }
            set
            {
                Fields[30] = value;

            }
        }
  
        public string TradingAccount
        {
            get { return Fields[31]; }
            set
            {
                Fields[31] = value;

            }
        }
  
        public string MatchStyle
        {
            get { return Fields[32]; }
            set
            {
                Fields[32] = value;

            }
        }
  
        public string ExecutionStyle
        {
            get { return Fields[33]; }
            set
            {
                Fields[33] = value;

            }
        }
  
        public string PriceOrderEntry
        {
            get { return Fields[34]; }
            set
            {
                Fields[34] = value;

            }
        }
  
        public string CreditControl
        {
            get { return Fields[35]; }
            set
            {
                Fields[35] = value;

            }
        }
  
        public string MarketInfo
        {
            get { return Fields[36]; }
            set
            {
                Fields[36] = value;

            }
        }
  
        public string SplitList
        {
            get { return Fields[37]; }
            set
            {
                Fields[37] = value;

            }
        }
  
        public string BrokerLimit
        {
            get { return Fields[38]; }
            set
            {
                Fields[38] = value;

            }
        }
  
        /// <summary>
        /// GetClientId is a stored string at index 39, not a method, so reading it performs no
        /// lookup.
        /// </summary>
        public string GetClientId
        {
            get { return Fields[39]; }
            set
            {
                Fields[39] = value;

            }
        }
  
        public string ThousandHundred
        {
            get { return Fields[40]; }
            set
            {
                Fields[40] = value;

            }
        }
  
        public string Index
        {
            get { return Fields[41]; }
            set
            {
                Fields[41] = value;

            }
        }
  
        /// <summary>
        /// EntryBuyColor, EntrySellColor and ListViewColor, indices 42 to 44, are plain strings,
        /// and this class does no colour conversion.
        /// </summary>
        public string EntryBuyColor
        {
            get { return Fields[42]; }
            set
            {
                Fields[42] = value;

            }
        }
  
        public string EntrySellColor
        {
            get { return Fields[43]; }
            set
            {
                Fields[43] = value;

            }
        }
  
        public string ListViewColor
        {
            get { return Fields[44]; }
            set
            {
                Fields[44] = value;

            }
        }
  
        /// <summary>
        /// ArmEnabled, ArmDate and ArmApprove, indices 45 to 47, are independent strings. ArmDate
        /// in particular is not parsed as a date here.
        /// </summary>
        public string ArmEnabled
        {
            get { return Fields[45]; }
            set
            {
                Fields[45] = value;

            }
        }
  
        public string ArmDate
        {
            get { return Fields[46]; }
            set
            {
                Fields[46] = value;

            }
        }
  
        public string ArmApprove
        {
            get { return Fields[47]; }
            set
            {
                Fields[47] = value;

            }
        }
  
        /// <summary>
        /// SortClient is the last slot, index 48, which sets the frame size at 49.
        /// </summary>
        public string SortClient
        {
            get { return Fields[48]; }
            set
            {
                Fields[48] = value;

            }
        }
    }
}
