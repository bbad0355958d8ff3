/*
 * Gives named, typed access to remote-trading frames that are stored as position-indexed strings.
 * Every class derives from RTData, and each property reads and writes one fixed slot of Fields.
 * The parameterless constructors pass a slot count and an EnumRemoteTradingFrame value to the
 * base, which builds a new frame. All classes except the two client cash and stock request classes
 * also have a constructor that wraps an existing RTData, sets PacketType to a fixed number as
 * text, and calls AssertFieldCount with that same count. A request class and its reply often share
 * a packet number and frame value and differ only in slot count. In every class the properties
 * cover slots 0 to count−1 with no gaps, so a count and its property indices must change together.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{

    /// <summary>
    /// Order record with 74 positional slots: order identity, price, lot and volume, done and
    /// outstanding amounts, the users who acted on the order, linked order ids, client and office
    /// codes, and trailing bookkeeping columns. Wrapping an existing RTData stamps packet type
    /// "49".
    /// </summary>
    public class RTAllOrderData : RTData
    {
        /// <summary>
        /// Wrapping goes through the base constructor first, so the two statements below run on an
        /// object the base has already filled from source.
        /// </summary>
        public RTAllOrderData(RTData source) : base(source)
        {
            // Convert.ToString with InvariantCulture gives the text "49" under any thread culture.
            // Because this runs after the base constructor, it replaces whatever PacketType the
            // base left, so the wrapped object always reports 49 whatever the source carried.
            PacketType = Convert.ToString(49, CultureInfo.InvariantCulture);
            // 74 equals the highest slot read below (Audittrial at 73) plus one. To add a field,
            // raise this value and the count in the parameterless constructor together, then add a
            // property at index 74.
            AssertFieldCount(74);
        }

        /// <summary>
        /// Starts an empty frame of 74 slots tagged with the AllOrder frame kind. Nothing here sets
        /// PacketType or calls AssertFieldCount; those steps belong only to the wrapping
        /// constructor.
        /// </summary>
        public RTAllOrderData() : base(74, EnumRemoteTradingFrame.AllOrder)
        {
        }

        /// <summary>
        /// Each property is a direct pass-through to one slot. Nothing is parsed, trimmed or
        /// checked, and values stay as strings, so callers convert numbers and times themselves.
        /// The slot index, not the property name, decides where a value sits in the frame.
        /// </summary>
        public string OrderId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public string EntryTime
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        public string MatchTime
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
        public string BoardID
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }
        public string Advertisement
        {
            get { return Fields[4]; }
            set { Fields[4] = value; }
        }
        public string BasketOrder
        {
            get { return Fields[5]; }
            set { Fields[5] = value; }
        }
        public string BuySell
        {
            get { return Fields[6]; }
            set { Fields[6] = value; }
        }
        public string StockId
        {
            get { return Fields[7]; }
            set { Fields[7] = value; }
        }
        /// <summary>
        /// Price (8), lot (9) and volume (10) are independent slots. Nothing in this class keeps
        /// lot and volume consistent, so setting one leaves the other unchanged.
        /// </summary>
        public string OrderPrice
        {
            get { return Fields[8]; }
            set { Fields[8] = value; }
        }
        public string OrderLot
        {
            get { return Fields[9]; }
            set { Fields[9] = value; }
        }
        public string OrderVolume
        {
            get { return Fields[10]; }
            set { Fields[10] = value; }
        }
        public string ClientId
        {
            get { return Fields[11]; }
            set { Fields[11] = value; }
        }
        public string InvestorType
        {
            get { return Fields[12]; }
            set { Fields[12] = value; }
        }
        /// <summary>
        /// Outstanding and done quantities are not adjacent. OutstandingLot is 13, DoneLot 14,
        /// DoneVolume 15, PrevDoneVolume 16, and OutstandingVolume sits at 19, after OrderStatus
        /// and MarketOrderId.
        /// </summary>
        public string OutstandingLot
        {
            get { return Fields[13]; }
            set { Fields[13] = value; }
        }
        public string DoneLot
        {
            get { return Fields[14]; }
            set { Fields[14] = value; }
        }
        public string DoneVolume
        {
            get { return Fields[15]; }
            set { Fields[15] = value; }
        }
        public string PrevDoneVolume
        {
            get { return Fields[16]; }
            set { Fields[16] = value; }
        }
        public string OrderStatus
        {
            get { return Fields[17]; }
            set { Fields[17] = value; }
        }
        /// <summary>
        /// MarketOrderId (18) is a slot separate from OrderId (0), so an order carries both a local
        /// id and a market id.
        /// </summary>
        public string MarketOrderId
        {
            get { return Fields[18]; }
            set { Fields[18] = value; }
        }
        public string OutstandingVolume
        {
            get { return Fields[19]; }
            set { Fields[19] = value; }
        }
        public string OverLimit
        {
            get { return Fields[20]; }
            set { Fields[20] = value; }
        }
        public string Short
        {
            get { return Fields[21]; }
            set { Fields[21] = value; }
        }
        public string Amount
        {
            get { return Fields[22]; }
            set { Fields[22] = value; }
        }
        public string TradeLimit
        {
            get { return Fields[23]; }
            set { Fields[23] = value; }
        }
        public string StockBalance
        {
            get { return Fields[24]; }
            set { Fields[24] = value; }
        }
        public string BrokerId
        {
            get { return Fields[25]; }
            set { Fields[25] = value; }
        }
        public string OrderType
        {
            get { return Fields[26]; }
            set { Fields[26] = value; }
        }
        public string OrderExpire
        {
            get { return Fields[27]; }
            set { Fields[27] = value; }
        }
        /// <summary>
        /// Slots 28 to 33 hold one user field per action, in the order entry, open, reject, amend,
        /// withdraw and split.
        /// </summary>
        public string EntryBy
        {
            get { return Fields[28]; }
            set { Fields[28] = value; }
        }
        public string OpenBy
        {
            get { return Fields[29]; }
            set { Fields[29] = value; }
        }
        public string RejectBy
        {
            get { return Fields[30]; }
            set { Fields[30] = value; }
        }
        public string AmmendBy
        {
            get { return Fields[31]; }
            set { Fields[31] = value; }
        }
        public string WithdrawBy
        {
            get { return Fields[32]; }
            set { Fields[32] = value; }
        }

        public string SplitBy
        {
            get { return Fields[33]; }
            set { Fields[33] = value; }
        }
        /// <summary>
        /// Slots 34 to 37 link an order to its neighbours: previous and next local ids first, then
        /// previous and next market ids.
        /// </summary>
        public string PrevOrderId
        {
            get { return Fields[34]; }
            set { Fields[34] = value; }
        }
        public string NextOrderId
        {
            get { return Fields[35]; }
            set { Fields[35] = value; }
        }
        public string PrevMarketOrderId
        {
            get { return Fields[36]; }
            set { Fields[36] = value; }
        }
        public string NextMarketOrderId
        {
            get { return Fields[37]; }
            set { Fields[37] = value; }
        }
        public string ClientOfficeId
        {
            get { return Fields[38]; }
            set { Fields[38] = value; }
        }
        public string SalesId
        {
            get { return Fields[39]; }
            set { Fields[39] = value; }
        }
        public string DealerId
        {
            get { return Fields[40]; }
            set { Fields[40] = value; }
        }
        public string ControllerId
        {
            get { return Fields[41]; }
            set { Fields[41] = value; }
        }
        /// <summary>
        /// LotInShare (42) is carried as text beside OrderLot and OrderVolume. No conversion
        /// between lots and shares is done in this class.
        /// </summary>
        public string LotInShare
        {
            get { return Fields[42]; }
            set { Fields[42] = value; }
        }
        public string MarketId
        {
            get { return Fields[43]; }
            set { Fields[43] = value; }
        }
        public string CurrencyId
        {
            get { return Fields[44]; }
            set { Fields[44] = value; }
        }
        public string Liquidity
        {
            get { return Fields[45]; }
            set { Fields[45] = value; }
        }
        public string CurrentRatio
        {
            get { return Fields[46]; }
            set { Fields[46] = value; }
        }
        public string Note
        {
            get { return Fields[47]; }
            set { Fields[47] = value; }
        }
        public string LastUpdate
        {
            get { return Fields[48]; }
            set { Fields[48] = value; }
        }
        /// <summary>
        /// RecordCount is slot 49 in this layout, but slot 20 in RTClientPortfolioDetailData and
        /// slot 13 in RTClientCashData. The same name maps to a different index in each class.
        /// </summary>
        public string RecordCount
        {
            get { return Fields[49]; }
            set { Fields[49] = value; }
        }
        public string DiffPrice
        {
            get { return Fields[50]; }
            set { Fields[50] = value; }
        }
        public string ComplianceID
        {
            get { return Fields[51]; }
            set { Fields[51] = value; }
        }
        public string ApproveBy
        {
            get { return Fields[52]; }
            set { Fields[52] = value; }
        }
        public string BasketSendTime
        {
            get { return Fields[53]; }
            set { Fields[53] = value; }
        }
        /// <summary>
        /// ClientOrderID is slot 54 here but slot 0 in RTConfirmOrderRequest. Copying between the
        /// two classes must go through the properties, not raw indices.
        /// </summary>
        public string ClientOrderID
        {
            get { return Fields[54]; }
            set { Fields[54] = value; }
        }
        /// <summary>
        /// ClientID2 (55) and Clientid1 (72) are separate slots from ClientId (11). Setting one
        /// does not touch the others.
        /// </summary>
        public string ClientID2
        {
            get { return Fields[55]; }
            set { Fields[55] = value; }
        }
        public string TWAP
        {
            get { return Fields[56]; }
            set { Fields[56] = value; }
        }
        public string ExpireTime
        {
            get { return Fields[57]; }
            set { Fields[57] = value; }
        }
        public string AltCode
        {
            get { return Fields[58]; }
            set { Fields[58] = value; }
        }
        public string ClientName
        {
            get { return Fields[59]; }
            set { Fields[59] = value; }
        }
        public string HendleInst
        {
            get { return Fields[60]; }
            set { Fields[60] = value; }
        }
        public string ParentID
        {
            get { return Fields[61]; }
            set { Fields[61] = value; }
        }
        public string ExcuteVolume
        {
            get { return Fields[62]; }
            set { Fields[62] = value; }
        }
        public string OnBehalfCode
        {
            get { return Fields[63]; }
            set { Fields[63] = value; }
        }
        public string DeliveryToCode
        {
            get { return Fields[64]; }
            set { Fields[64] = value; }
        }
        public string ExecInst
        {
            get { return Fields[65]; }
            set { Fields[65] = value; }
        }
        /// <summary>
        /// RequestID is slot 66 here and slot 2 in RTConfirmOrderRequest.
        /// </summary>
        public string RequestID
        {
            get { return Fields[66]; }
            set { Fields[66] = value; }
        }
        /// <summary>
        /// Slots 67 to 69 hold an average price and market trade value and volume as text, next to
        /// the done fields at 14 to 16. Nothing here relates them.
        /// </summary>
        public string AvgPx
        {
            get { return Fields[67]; }
            set { Fields[67] = value; }
        }
        public string MktTradeVal
        {
            get { return Fields[68]; }
            set { Fields[68] = value; }
        }
        public string MktTradeVol
        {
            get { return Fields[69]; }
            set { Fields[69] = value; }
        }
        public string RowVersion
        {
            get { return Fields[70]; }
            set { Fields[70] = value; }
        }
        public string LockUserCode
        {
            get { return Fields[71]; }
            set { Fields[71] = value; }
        }
        public string Clientid1
        {
            get { return Fields[72]; }
            set { Fields[72] = value; }
        }
        /// <summary>
        /// This is the last slot, index 73, which is why both constructors use a count of 74.
        /// </summary>
        public string Audittrial
        {
            get { return Fields[73]; }
            set { Fields[73] = value; }
        }
    }
    /// <summary>
    /// Three-slot frame with packet number 105, carrying a client order id, a user id and a request
    /// id in that order.
    /// </summary>
    public class RTConfirmOrderRequest : RTData
    {
        /// <summary>
        /// Follows the same wrap pattern as above: the base copy first, then packet type "105",
        /// then the expected count of 3, which matches slots 0 to 2.
        /// </summary>
        public RTConfirmOrderRequest(RTData source) : base(source)
        {
            PacketType = Convert.ToString(105, CultureInfo.InvariantCulture);
            AssertFieldCount(3);
        }

        /// <summary>
        /// Starts an empty three-slot frame tagged ConfirmOrder, with no packet type set here.
        /// </summary>
        public RTConfirmOrderRequest() : base(3, EnumRemoteTradingFrame.ConfirmOrder)
        {
        }

        public string ClientOrderID
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public string UserID
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        public string RequestID
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
    }
    /// <summary>
    /// Order-change notice with 13 slots and packet number 52. Its layout differs from the other
    /// order classes because slot 0 is not an order id.
    /// </summary>
    public class RTOrderChangedData : RTData
    {
        /// <summary>
        /// Stamps "52" and expects 13 slots, one per property below (0 to 12).
        /// </summary>
        public RTOrderChangedData(RTData source) : base(source)
        {
            PacketType = Convert.ToString(52, CultureInfo.InvariantCulture);
            AssertFieldCount(13);
        }

        /// <summary>
        /// Starts an empty 13-slot OrderChanged frame.
        /// </summary>
        public RTOrderChangedData() : base(13, EnumRemoteTradingFrame.OrderChanged)
        {
        }

        /// <summary>
        /// Slot 0 here comes before the order ids, so OrderId is slot 1 and MarketOrderId slot 2.
        /// In RTAllOrderData, RTOrderWithdrawData and RTSendOrderData, OrderId is slot 0.
        /// </summary>
        public string KodePerubahan
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public string OrderId
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        public string MarketOrderId
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
        public string IntMatch
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }
        /// <summary>
        /// ExecQty (4), NegDealVolume (5) and MatchQty (6) are three independent quantity slots,
        /// kept as text.
        /// </summary>
        public string ExecQty
        {
            get { return Fields[4]; }
            set { Fields[4] = value; }
        }
        public string NegDealVolume
        {
            get { return Fields[5]; }
            set { Fields[5] = value; }
        }
        public string MatchQty
        {
            get { return Fields[6]; }
            set { Fields[6] = value; }
        }
        public string UserId
        {
            get { return Fields[7]; }
            set { Fields[7] = value; }
        }
        public string Note
        {
            get { return Fields[8]; }
            set { Fields[8] = value; }
        }
        public string OrderStatus
        {
            get { return Fields[9]; }
            set { Fields[9] = value; }
        }
        public string LastUpdate
        {
            get { return Fields[10]; }
            set { Fields[10] = value; }
        }
        /// <summary>
        /// vSec (11) and WClOrdID (12) close the layout. A new field goes at 13, with both counts
        /// raised to 14.
        /// </summary>
        public string vSec
        {
            get { return Fields[11]; }
            set { Fields[11] = value; }
        }
        public string WClOrdID
        {
            get { return Fields[12]; }
            set { Fields[12] = value; }
        }
    }
    /// <summary>
    /// Four-slot withdraw frame with packet number 53: order id, status, user and terminal.
    /// </summary>
    public class RTOrderWithdrawData : RTData
    {
        /// <summary>
        /// Stamps "53" and expects 4 slots.
        /// </summary>
        public RTOrderWithdrawData(RTData source) : base(source)
        {
            PacketType = Convert.ToString(53, CultureInfo.InvariantCulture);
            AssertFieldCount(4);
        }

        /// <summary>
        /// Starts an empty four-slot OrderWithdraw frame.
        /// </summary>
        public RTOrderWithdrawData() : base(4, EnumRemoteTradingFrame.OrderWithdraw)
        {
        }

        public string OrderId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public string Status
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        public string UserId
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
        public string TerminalId
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }
    }
    /// <summary>
    /// Two-slot frame with packet number 9 holding an order id and a status. Its first two slots
    /// match the first two of RTOrderWithdrawData.
    /// </summary>
    public class RTSendOrderData : RTData
    {
        /// <summary>
        /// Stamps "9" and expects 2 slots.
        /// </summary>
        public RTSendOrderData(RTData source) : base(source)
        {
            PacketType = Convert.ToString(9, CultureInfo.InvariantCulture);
            AssertFieldCount(2);
        }

        /// <summary>
        /// Starts an empty two-slot SendOrder frame.
        /// </summary>
        public RTSendOrderData() : base(2, EnumRemoteTradingFrame.SendOrder)
        {
        }

        public string OrderId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public string Status
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
    }
    /// <summary>
    /// Request side of the password change, with packet number 62 and three slots: user, old
    /// password, new password.
    /// </summary>
    public class RTChangePasswordDataRequest : RTData
    {
        /// <summary>
        /// Packet type "62" is shared with RTChangePasswordData, which expects 1 slot. The count of
        /// 3 here is what separates the request layout from the reply. For example, a one-slot
        /// reply wrapped with this class meets an expected count of 3.
        /// </summary>
        public RTChangePasswordDataRequest(RTData source) : base(source)
        {
            PacketType = Convert.ToString(62, CultureInfo.InvariantCulture);
            AssertFieldCount(3);
        }

        /// <summary>
        /// Starts an empty three-slot ChangePassword frame. The reply class uses the same frame
        /// kind with 1 slot.
        /// </summary>
        public RTChangePasswordDataRequest()
            : base(3, EnumRemoteTradingFrame.ChangePassword)
        {
        }

        public string UserId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        /// <summary>
        /// Both passwords are held as plain strings in slots 1 and 2, with no transformation in
        /// this class.
        /// </summary>
        public string OldPassword
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        public string NewPassword
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
    }
    /// <summary>
    /// Reply side of the password change: packet number 62 and ChangePassword frame kind, like the
    /// request, but a single Message slot.
    /// </summary>
    public class RTChangePasswordData : RTData
    {
        /// <summary>
        /// Stamps "62" and expects 1 slot, where the request class expects 3.
        /// </summary>
        public RTChangePasswordData(RTData source) : base(source)
        {
            PacketType = Convert.ToString(62, CultureInfo.InvariantCulture);
            AssertFieldCount(1);
        }

        public RTChangePasswordData() : base(1, EnumRemoteTradingFrame.ChangePassword)
        {
        }
        public string Message
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
    }
    /// <summary>
    /// Request with packet number 112 and two slots: a user id and an ArmApprove value, both as
    /// text.
    /// </summary>
    public class RTArmApproveDataRequest : RTData
    {
        /// <summary>
        /// Stamps "112" and expects 2 slots. The reply class uses the same number and expects 1.
        /// </summary>
        public RTArmApproveDataRequest(RTData source) : base(source)
        {
            PacketType = Convert.ToString(112, CultureInfo.InvariantCulture);
            AssertFieldCount(2);
        }

        /// <summary>
        /// Starts an empty two-slot ArmApprove frame.
        /// </summary>
        public RTArmApproveDataRequest() : base(2, EnumRemoteTradingFrame.ArmApprove)
        {
        }

        public string UserId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public string ArmApprove
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
    }
    /// <summary>
    /// Reply to the ArmApprove request: packet number 112 and the same frame kind, holding only a
    /// Message slot.
    /// </summary>
    public class RTArmApproveData : RTData
    {
        /// <summary>
        /// Stamps "112" and expects 1 slot.
        /// </summary>
        public RTArmApproveData(RTData source) : base(source)
        {
            PacketType = Convert.ToString(112, CultureInfo.InvariantCulture);
            AssertFieldCount(1);
        }

        public RTArmApproveData() : base(1, EnumRemoteTradingFrame.ArmApprove)
        {
        }
        public string Message
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
    }
    /// <summary>
    /// Connection-check request with packet number 69 and four slots: user, terminal, user
    /// position, and vSeq last.
    /// </summary>
    public class RTCheckConnectDataRequest : RTData
    {
        /// <summary>
        /// Stamps "69" and expects 4 slots. The reply class shares 69 but expects 2.
        /// </summary>
        public RTCheckConnectDataRequest(RTData source) : base(source)
        {
            PacketType = Convert.ToString(69, CultureInfo.InvariantCulture);
            AssertFieldCount(4);
        }

        /// <summary>
        /// Starts an empty four-slot CheckConnect frame.
        /// </summary>
        public RTCheckConnectDataRequest()
            : base(4, EnumRemoteTradingFrame.CheckConnect)
        {
        }

        public string UserId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public string TerminalId
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        public string UserPositionAs
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
        /// <summary>
        /// vSeq is slot 3 here but slot 1 in RTCheckConnectData. Carrying it from request to reply
        /// reads index 3 and writes index 1.
        /// </summary>
        public string vSeq
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }
    }
    /// <summary>
    /// Connection-check reply: packet number 69 and the CheckConnect frame kind, with Message at
    /// slot 0 and vSeq at slot 1.
    /// </summary>
    public class RTCheckConnectData : RTData
    {
        /// <summary>
        /// Stamps "69" and expects 2 slots.
        /// </summary>
        public RTCheckConnectData(RTData source) : base(source)
        {
            PacketType = Convert.ToString(69, CultureInfo.InvariantCulture);
            AssertFieldCount(2);
        }

        public RTCheckConnectData() : base(2, EnumRemoteTradingFrame.CheckConnect)
        {
        }
        public string Message
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public string vSeq
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
    }
    /// <summary>
    /// One-slot request, packet number 75, carrying only the client id whose portfolio header is
    /// wanted.
    /// </summary>
    public class RTClientPortfolioHeaderDataRequest : RTData
    {
        /// <summary>
        /// Stamps "75" and expects 1 slot. The reply class uses the same number with 42.
        /// </summary>
        public RTClientPortfolioHeaderDataRequest(RTData source) : base(source)
        {
            PacketType = Convert.ToString(75, CultureInfo.InvariantCulture);
            AssertFieldCount(1);
        }

        /// <summary>
        /// Starts an empty one-slot ClientPortfolioHeader frame.
        /// </summary>
        public RTClientPortfolioHeaderDataRequest()
            : base(1, EnumRemoteTradingFrame.ClientPortfolioHeader)
        {
        }

        public string ClientId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
    }
    /// <summary>
    /// Portfolio header reply with 42 slots and packet number 75. It holds contact details, fee and
    /// limit settings, ratios, and bank account data.
    /// </summary>
    public class RTClientPortfolioHeaderData : RTData
    {
        /// <summary>
        /// Stamps "75" and expects 42 slots, matching indices 0 to 41.
        /// </summary>
        public RTClientPortfolioHeaderData(RTData source) : base(source)
        {
            PacketType = Convert.ToString(75, CultureInfo.InvariantCulture);
            AssertFieldCount(42);
        }

        /// <summary>
        /// Starts an empty 42-slot ClientPortfolioHeader frame with the same frame kind as the
        /// one-slot request.
        /// </summary>
        public RTClientPortfolioHeaderData() : base(42, EnumRemoteTradingFrame.ClientPortfolioHeader)
        {
        }

        public string ClientId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public string Phone
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        public string Fax
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
        public string Cellular
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }
        public string Email
        {
            get { return Fields[4]; }
            set { Fields[4] = value; }
        }
        /// <summary>
        /// Percentages, fees and the payment term (5 to 10) and the ratios (20 to 22) are stored as
        /// text. Their numeric format is whatever the frame carries.
        /// </summary>
        public string CommissionPercent
        {
            get { return Fields[5]; }
            set { Fields[5] = value; }
        }
        public string WhtPercent
        {
            get { return Fields[6]; }
            set { Fields[6] = value; }
        }
        public string MinimumFee
        {
            get { return Fields[7]; }
            set { Fields[7] = value; }
        }
        public string OtcFee
        {
            get { return Fields[8]; }
            set { Fields[8] = value; }
        }
        public string PaymentTerm
        {
            get { return Fields[9]; }
            set { Fields[9] = value; }
        }
        public string PenaltyPercent
        {
            get { return Fields[10]; }
            set { Fields[10] = value; }
        }
        public string CurencyId
        {
            get { return Fields[11]; }
            set { Fields[11] = value; }
        }
        public string OfficeId
        {
            get { return Fields[12]; }
            set { Fields[12] = value; }
        }
        public string SalesId
        {
            get { return Fields[13]; }
            set { Fields[13] = value; }
        }
        /// <summary>
        /// Limit-related slots are spread out: OverLimit 14, MaxCreditLimit 15, Short 16, MaxShort
        /// 17, CreditLimit 18, CollateralLimit 19, and MinCreditLimit apart at 27.
        /// </summary>
        public string OverLimit
        {
            get { return Fields[14]; }
            set { Fields[14] = value; }
        }
        public string MaxCreditLimit
        {
            get { return Fields[15]; }
            set { Fields[15] = value; }
        }
        public string Short
        {
            get { return Fields[16]; }
            set { Fields[16] = value; }
        }
        public string MaxShort
        {
            get { return Fields[17]; }
            set { Fields[17] = value; }
        }
        public string CreditLimit
        {
            get { return Fields[18]; }
            set { Fields[18] = value; }
        }
        public string CollateralLimit
        {
            get { return Fields[19]; }
            set { Fields[19] = value; }
        }
        public string MarginRatio
        {
            get { return Fields[20]; }
            set { Fields[20] = value; }
        }
        public string TopUpRatio
        {
            get { return Fields[21]; }
            set { Fields[21] = value; }
        }
        public string ForceSellRatio
        {
            get { return Fields[22]; }
            set { Fields[22] = value; }
        }
        public string Addres
        {
            get { return Fields[23]; }
            set { Fields[23] = value; }
        }
        /// <summary>
        /// SavingID (24) and BanckAccountNo (26) are separate from the numbered bank groups that
        /// start at 29.
        /// </summary>
        public string SavingID
        {
            get { return Fields[24]; }
            set { Fields[24] = value; }
        }
        public string ComplianceID
        {
            get { return Fields[25]; }
            set { Fields[25] = value; }
        }
        public string BanckAccountNo
        {
            get { return Fields[26]; }
            set { Fields[26] = value; }
        }
        public string MinCreditLimit
        {
            get { return Fields[27]; }
            set { Fields[27] = value; }
        }
        public string InterBank
        {
            get { return Fields[28]; }
            set { Fields[28] = value; }
        }
        /// <summary>
        /// Four bank groups of id, account number and account name fill slots 29 to 40 in order.
        /// Group n starts at 29 + 3·(n−1), so group 3 starts at 35. BankIDSavings follows at 41.
        /// </summary>
        public string BankID1
        {
            get { return Fields[29]; }
            set { Fields[29] = value; }
        }
        public string BankAccountNo1
        {
            get { return Fields[30]; }
            set { Fields[30] = value; }
        }
        public string BankAccountName1
        {
            get { return Fields[31]; }
            set { Fields[31] = value; }
        }
        public string BankID2
        {
            get { return Fields[32]; }
            set { Fields[32] = value; }
        }
        public string BankAccountNo2
        {
            get { return Fields[33]; }
            set { Fields[33] = value; }
        }
        public string BankAccountName2
        {
            get { return Fields[34]; }
            set { Fields[34] = value; }
        }
        public string BankID3
        {
            get { return Fields[35]; }
            set { Fields[35] = value; }
        }
        public string BankAccountNo3
        {
            get { return Fields[36]; }
            set { Fields[36] = value; }
        }
        public string BankAccountName3
        {
            get { return Fields[37]; }
            set { Fields[37] = value; }
        }
        public string BankID4
        {
            get { return Fields[38]; }
            set { Fields[38] = value; }
        }
        public string BankAccountNo4
        {
            get { return Fields[39]; }
            set { Fields[39] = value; }
        }
        public string BankAccountName4
        {
            get { return Fields[40]; }
            set { Fields[40] = value; }
        }
        public string BankIDSavings
        {
            get { return Fields[41]; }
            set { Fields[41] = value; }
        }
    }
    /// <summary>
    /// Two-slot request with packet number 76: a client id and a date, both as text.
    /// </summary>
    public class RTClientPortfolioDetailDataRequest : RTData
    {
        /// <summary>
        /// Stamps "76" and expects 2 slots. The reply class shares 76 and expects 26.
        /// </summary>
        public RTClientPortfolioDetailDataRequest(RTData source) : base(source)
        {
            PacketType = Convert.ToString(76, CultureInfo.InvariantCulture);
            AssertFieldCount(2);
        }

        /// <summary>
        /// Starts an empty two-slot ClientPortfolioDetail frame.
        /// </summary>
        public RTClientPortfolioDetailDataRequest()
            : base(2, EnumRemoteTradingFrame.ClientPortfolioDetail)
        {
        }

        public string ClientId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public string Date
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
    }
    /// <summary>
    /// One holding line of a client portfolio: 26 slots with packet number 76, keyed by ClientId
    /// and StockId in slots 0 and 1.
    /// </summary>
    public class RTClientPortfolioDetailData : RTData
    {
        /// <summary>
        /// Stamps "76" and expects 26 slots, matching indices 0 to 25.
        /// </summary>
        public RTClientPortfolioDetailData(RTData source) : base(source)
        {
            PacketType = Convert.ToString(76, CultureInfo.InvariantCulture);
            AssertFieldCount(26);
        }

        /// <summary>
        /// Starts an empty 26-slot ClientPortfolioDetail frame.
        /// </summary>
        public RTClientPortfolioDetailData()
            : base(26, EnumRemoteTradingFrame.ClientPortfolioDetail)
        {
        }

        public string ClientId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public string StockId
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        public string Balance
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
        public string CurrencyId
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }
        /// <summary>
        /// Average price, market price and the value fields (4 to 10) are separate text slots. No
        /// value or profit is computed from them here.
        /// </summary>
        public string AvgPrice
        {
            get { return Fields[4]; }
            set { Fields[4] = value; }
        }
        public string MarketPrice
        {
            get { return Fields[5]; }
            set { Fields[5] = value; }
        }
        public string StockValue
        {
            get { return Fields[6]; }
            set { Fields[6] = value; }
        }
        public string LQValue
        {
            get { return Fields[7]; }
            set { Fields[7] = value; }
        }
        public string MarketValue
        {
            get { return Fields[8]; }
            set { Fields[8] = value; }
        }
        public string Profit
        {
            get { return Fields[9]; }
            set { Fields[9] = value; }
        }
        public string Unrealized
        {
            get { return Fields[10]; }
            set { Fields[10] = value; }
        }
        public string Bebas
        {
            get { return Fields[11]; }
            set { Fields[11] = value; }
        }
        public string Jaminan
        {
            get { return Fields[12]; }
            set { Fields[12] = value; }
        }
        /// <summary>
        /// Buy, Sell, Bid and Offer use slots 13 to 16 here but 7 to 10 in RTClientCashData.
        /// </summary>
        public string Buy
        {
            get { return Fields[13]; }
            set { Fields[13] = value; }
        }
        public string Sell
        {
            get { return Fields[14]; }
            set { Fields[14] = value; }
        }
        public string Bid
        {
            get { return Fields[15]; }
            set { Fields[15] = value; }
        }
        public string Offer
        {
            get { return Fields[16]; }
            set { Fields[16] = value; }
        }
        public string Liquidity
        {
            get { return Fields[17]; }
            set { Fields[17] = value; }
        }
        public string ClosePrice
        {
            get { return Fields[18]; }
            set { Fields[18] = value; }
        }
        public string Haircut
        {
            get { return Fields[19]; }
            set { Fields[19] = value; }
        }
        /// <summary>
        /// RecordCount is slot 20 here, and five more slots follow it up to SellRT at 25.
        /// </summary>
        public string RecordCount
        {
            get { return Fields[20]; }
            set { Fields[20] = value; }
        }
        public string MultiPlier
        {
            get { return Fields[21]; }
            set { Fields[21] = value; }
        }
        public string ProductLimit
        {
            get { return Fields[22]; }
            set { Fields[22] = value; }
        }
        public string BidAmount
        {
            get { return Fields[23]; }
            set { Fields[23] = value; }
        }
        public string BuyRT
        {
            get { return Fields[24]; }
            set { Fields[24] = value; }
        }
        public string SellRT
        {
            get { return Fields[25]; }
            set { Fields[25] = value; }
        }
    }
    /// <summary>
    /// Amend frame with packet number 7 and 14 slots. It starts with MarketOrderId and ends with
    /// ClientId at 13.
    /// </summary>
    public class RTAmmendOrderData : RTData
    {
        /// <summary>
        /// Stamps "7" and expects 14 slots.
        /// </summary>
        public RTAmmendOrderData(RTData source) : base(source)
        {
            PacketType = Convert.ToString(7, CultureInfo.InvariantCulture);
            AssertFieldCount(14);
        }

        /// <summary>
        /// Starts an empty 14-slot AmmendOrder frame.
        /// </summary>
        public RTAmmendOrderData() : base(14, EnumRemoteTradingFrame.AmmendOrder)
        {
        }

        public string MarketOrderId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public string MarketId
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        public string BoardId
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
        /// <summary>
        /// Slot 3 sits between BoardId and InvestorType. Its order differs from RTAllOrderData,
        /// where BoardID is 3 and InvestorType is 12.
        /// </summary>
        public string PrevMarketReference
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }
        public string InvestorType
        {
            get { return Fields[4]; }
            set { Fields[4] = value; }
        }
        public string StockId
        {
            get { return Fields[5]; }
            set { Fields[5] = value; }
        }
        public string BuySell
        {
            get { return Fields[6]; }
            set { Fields[6] = value; }
        }
        public string OrderPrice
        {
            get { return Fields[7]; }
            set { Fields[7] = value; }
        }
        /// <summary>
        /// OrderExpire (8) and ExpireTime (9) are adjacent here. In RTAllOrderData they are 27 and
        /// 57.
        /// </summary>
        public string OrderExpire
        {
            get { return Fields[8]; }
            set { Fields[8] = value; }
        }
        public string ExpireTime
        {
            get { return Fields[9]; }
            set { Fields[9] = value; }
        }
        /// <summary>
        /// Lot and volume are slots 10 and 11, after the expiry fields rather than next to the
        /// price at 7.
        /// </summary>
        public string OrderLot
        {
            get { return Fields[10]; }
            set { Fields[10] = value; }
        }
        public string OrderVolume
        {
            get { return Fields[11]; }
            set { Fields[11] = value; }
        }
        public string EntryBy
        {
            get { return Fields[12]; }
            set { Fields[12] = value; }
        }
        public string ClientId
        {
            get { return Fields[13]; }
            set { Fields[13] = value; }
        }
    }
    /// <summary>
    /// Has only a parameterless constructor, which starts an empty two-slot ClientCash frame. No
    /// PacketType or count check is set in this class.
    /// </summary>
    public class RTClientCashDataRequest : RTData
    {
        /// <summary>
        /// Uses the same ClientCash frame kind as RTClientCashData, but with 2 slots instead of 17.
        /// </summary>
        public RTClientCashDataRequest() : base(2, EnumRemoteTradingFrame.ClientCash)
        {
        }

        public string UserId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public string Cyber
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
    }
    /// <summary>
    /// Cash summary reply with 17 slots and packet number 82, covering currency, balances, buy and
    /// sell amounts, and limits.
    /// </summary>
    public class RTClientCashData : RTData
    {
        /// <summary>
        /// Stamps "82" and expects 17 slots, matching indices 0 to 16.
        /// </summary>
        public RTClientCashData(RTData source) : base(source)
        {
            PacketType = Convert.ToString(82, CultureInfo.InvariantCulture);
            AssertFieldCount(17);
        }

        /// <summary>
        /// Starts an empty 17-slot ClientCash frame.
        /// </summary>
        public RTClientCashData() : base(17, EnumRemoteTradingFrame.ClientCash)
        {
        }

        public string ClientId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public string CurrencyId
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        /// <summary>
        /// The currency rate at slot 2 is text next to CurrencyId at 1. No conversion of the
        /// amounts below is done here.
        /// </summary>
        public string CurencyRate
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
        public string Deposit
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }
        public string AC
        {
            get { return Fields[4]; }
            set { Fields[4] = value; }
        }
        public string AR
        {
            get { return Fields[5]; }
            set { Fields[5] = value; }
        }
        public string AP
        {
            get { return Fields[6]; }
            set { Fields[6] = value; }
        }
        public string Buy
        {
            get { return Fields[7]; }
            set { Fields[7] = value; }
        }
        public string Sell
        {
            get { return Fields[8]; }
            set { Fields[8] = value; }
        }
        public string Bid
        {
            get { return Fields[9]; }
            set { Fields[9] = value; }
        }
        public string Offer
        {
            get { return Fields[10]; }
            set { Fields[10] = value; }
        }
        public string TradeLimit
        {
            get { return Fields[11]; }
            set { Fields[11] = value; }
        }
        public string FullSubscribed
        {
            get { return Fields[12]; }
            set { Fields[12] = value; }
        }
        /// <summary>
        /// RecordCount is slot 13 here, followed by Interest, BeginBuy and BeginSell at 14 to 16.
        /// </summary>
        public string RecordCount
        {
            get { return Fields[13]; }
            set { Fields[13] = value; }
        }
        public string Interest
        {
            get { return Fields[14]; }
            set { Fields[14] = value; }
        }
        public string BeginBuy
        {
            get { return Fields[15]; }
            set { Fields[15] = value; }
        }
        public string BeginSell
        {
            get { return Fields[16]; }
            set { Fields[16] = value; }
        }
    }
    /// <summary>
    /// Same shape as RTClientCashDataRequest: a parameterless constructor only, with UserId and
    /// Cyber in slots 0 and 1, here tagged with the ClientStock frame kind.
    /// </summary>
    public class RTClientStockDataRequest : RTData
    {
        public RTClientStockDataRequest() : base(2, EnumRemoteTradingFrame.ClientStock)
        {
        }

        public string UserId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        public string Cyber
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
    }
}
