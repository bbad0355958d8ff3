/*
 * Typed views over BackOfficeData frames for client limits, cash and stock positions, order
 * events, and cash or stock movements. Each view maps named string properties onto fixed positions
 * in the inherited Fields collection. Every class has two constructors. One wraps an existing
 * BackOfficeData through the base constructor; the other builds a blank frame by appending that
 * class's count of empty strings. Both then set SequenceNumber to "0" and PacketType to the
 * decimal text of the class's EnumBackOfficeFrame member. Properties never parse or check values,
 * so amounts, dates and ids stay text, and any code that reads Fields by index must use the same
 * order as the properties here.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.BackOffice {

    /// <summary>
    /// Client limit frame of 38 positional fields, indexes 0 to 37. Unlike the other frames with an
    /// Instruction slot, it has no Date, so ClientId sits at index 1. Limits, ratios, approval and
    /// interest settings fill 2 to 36, and UserId is last at 37.
    /// </summary>
    public class BODataClientLimit : BackOfficeData {
      /// <summary>
      /// Takes its field list from source through the base constructor and adds no entries. Every
      /// getter here therefore expects at least 38 fields, and reading an index past the end of the
      /// collection throws.
      /// </summary>
      public BODataClientLimit(BackOfficeData source)
        : base(source) {
        // Runs after the base constructor, so whatever SequenceNumber the base left in place is
        // overwritten with "0".
        SequenceNumber = "0";
        // The invariant culture turns the enum's integer into plain digits whatever the thread
        // culture is; for example, a member valued 21 becomes "21". Readers can rely on this text
        // to tell this frame from the others.
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientLimit, CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Builds a blank limit frame. The loop must create exactly 38 entries, because the
      /// properties reach index 37.
      /// </summary>
      public BODataClientLimit() {
        SequenceNumber = "0";
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientLimit, CultureInfo.InvariantCulture);
        Collection<String> f = Fields;
        // Appending gives slots 0 to 37, which read back as empty strings until set. Adding a
        // property at index 38 would also need this count raised, or its getter would throw on a
        // frame built here.
        for (int i = 0; i < 38; i++) {
          f.Add("");
        }
      }

      /// <summary>
      /// Index 0 holds Instruction in every frame in this file except BODataSubscribeClientId.
      /// </summary>
      public String Instruction {
        get { return Fields[0]; }
        // Replaces the element at slot 0 without changing the size of Fields. Each setter below
        // works the same way at its own index.
        set { Fields[0] = value; }
      }

      public String ClientId {
        get { return Fields[1]; }
        set { Fields[1] = value; }
      }

      /// <summary>
      /// Amounts and ratios from here on are kept as raw strings, with no parsing or range check in
      /// this class. Callers must convert them with whatever culture and format the frame's
      /// producer used.
      /// </summary>
      public String CreditLimit {
        get { return Fields[2]; }
        set { Fields[2] = value; }
      }

      public String CollateralLimit {
        get { return Fields[3]; }
        set { Fields[3] = value; }
      }

      public String ShortLimit {
        get { return Fields[4]; }
        set { Fields[4] = value; }
      }

      public String MinTradeLimit {
        get { return Fields[5]; }
        set { Fields[5] = value; }
      }

      public String MaxTradeLimit {
        get { return Fields[6]; }
        set { Fields[6] = value; }
      }

      public String CashMargin {
        get { return Fields[7]; }
        set { Fields[7] = value; }
      }

      public String StockMargin {
        get { return Fields[8]; }
        set { Fields[8] = value; }
      }

      public String MarginRatio {
        get { return Fields[9]; }
        set { Fields[9] = value; }
      }

      public String TopUpRatio {
        get { return Fields[10]; }
        set { Fields[10] = value; }
      }

      public String ForceSellRatio {
        get { return Fields[11]; }
        set { Fields[11] = value; }
      }

      public String CollateralRatio {
        get { return Fields[12]; }
        set { Fields[12] = value; }
      }

      public String CollateralTopUpRatio {
        get { return Fields[13]; }
        set { Fields[13] = value; }
      }

      public String CollateralForceSellRatio {
        get { return Fields[14]; }
        set { Fields[14] = value; }
      }

      /// <summary>
      /// Indexes 15 to 19 hold approval settings: 16 and 17 split them by buy and sell side, as do
      /// the method fields at 18 and 19.
      /// </summary>
      public String NoApprove {
        get { return Fields[15]; }
        set { Fields[15] = value; }
      }

      public String NoBuyApprove {
        get { return Fields[16]; }
        set { Fields[16] = value; }
      }

      public String NoSellApprove {
        get { return Fields[17]; }
        set { Fields[17] = value; }
      }

      public String BuyApproveMethod {
        get { return Fields[18]; }
        set { Fields[18] = value; }
      }

      public String SellApproveMethod {
        get { return Fields[19]; }
        set { Fields[19] = value; }
      }

      public String MarginStockOnly {
        get { return Fields[20]; }
        set { Fields[20] = value; }
      }

      public String ShortSellStockOnly {
        get { return Fields[21]; }
        set { Fields[21] = value; }
      }

      public String InterestProfile {
        get { return Fields[22]; }
        set { Fields[22] = value; }
      }

      /// <summary>
      /// By name, the interest rates at 23 to 26 pair with the day counts at 27 to 30, four
      /// positions apart. For example, InterestOverLimitPercent at 25 goes with
      /// InterestOverLimitDaysPerYear at 29.
      /// </summary>
      public String InterestInPercent {
        get { return Fields[23]; }
        set { Fields[23] = value; }
      }

      public String InterestOutPercent {
        get { return Fields[24]; }
        set { Fields[24] = value; }
      }

      public String InterestOverLimitPercent {
        get { return Fields[25]; }
        set { Fields[25] = value; }
      }

      public String InterestOverRatioPercent {
        get { return Fields[26]; }
        set { Fields[26] = value; }
      }

      public String InterestInDaysPerYear {
        get { return Fields[27]; }
        set { Fields[27] = value; }
      }

      public String InterestOutDaysPerYear {
        get { return Fields[28]; }
        set { Fields[28] = value; }
      }

      public String InterestOverLimitDaysPerYear {
        get { return Fields[29]; }
        set { Fields[29] = value; }
      }

      public String InterestOverRatioDaysPerYear {
        get { return Fields[30]; }
        set { Fields[30] = value; }
      }

      public String TaxInterestInPercent {
        get { return Fields[31]; }
        set { Fields[31] = value; }
      }

      public String TaxInterestOutPercent {
        get { return Fields[32]; }
        set { Fields[32] = value; }
      }

      public String OverLimit {
        get { return Fields[33]; }
        set { Fields[33] = value; }
      }

      public String MaxOverLimit {
        get { return Fields[34]; }
        set { Fields[34] = value; }
      }

      public String ShortSell {
        get { return Fields[35]; }
        set { Fields[35] = value; }
      }

      public String MaxShortSell {
        get { return Fields[36]; }
        set { Fields[36] = value; }
      }

      /// <summary>
      /// UserId takes the final slot, 37, which matches the 38 entries the parameterless
      /// constructor creates.
      /// </summary>
      public String UserId {
        get { return Fields[37]; }
        set { Fields[37] = value; }
      }

    }

    /// <summary>
    /// Client cash frame of 15 positional fields. Date at index 1 moves ClientId to 2, one place
    /// later than in the limit frame.
    /// </summary>
    public class BODataClientCash : BackOfficeData {
      /// <summary>
      /// Adds no fields of its own, so source must already hold at least 15 entries for UserId at
      /// 14 to be readable.
      /// </summary>
      public BODataClientCash(BackOfficeData source)
        : base(source) {
        SequenceNumber = "0";
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientCash, CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Blank cash frame. The loop creates the 15 slots the properties index, 0 to 14.
      /// </summary>
      public BODataClientCash() {
        SequenceNumber = "0";
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientCash, CultureInfo.InvariantCulture);
        Collection<String> f = Fields;
        for (int i = 0; i < 15; i++) {
          f.Add("");
        }
      }

      public String Instruction {
        get { return Fields[0]; }
        set { Fields[0] = value; }
      }

      public String Date {
        get { return Fields[1]; }
        set { Fields[1] = value; }
      }

      public String ClientId {
        get { return Fields[2]; }
        set { Fields[2] = value; }
      }

      public String CurrencyId {
        get { return Fields[3]; }
        set { Fields[3] = value; }
      }

      /// <summary>
      /// CurrencyId and CurrencyRate sit at 3 and 4 here and in BODataClientStock, so positions 0
      /// to 4 of the two frames line up.
      /// </summary>
      public String CurrencyRate {
        get { return Fields[4]; }
        set { Fields[4] = value; }
      }

      public String Deposit {
        get { return Fields[5]; }
        set { Fields[5] = value; }
      }

      /// <summary>
      /// AC, AR and AP occupy 6, 7 and 8, between Deposit at 5 and the Buy, Sell, Bid and Offer
      /// block at 9 to 12.
      /// </summary>
      public String AC {
        get { return Fields[6]; }
        set { Fields[6] = value; }
      }

      public String AR {
        get { return Fields[7]; }
        set { Fields[7] = value; }
      }

      public String AP {
        get { return Fields[8]; }
        set { Fields[8] = value; }
      }

      /// <summary>
      /// Buy, Sell, Bid and Offer hold indexes 9 to 12 both here and in BODataClientStock.
      /// </summary>
      public String Buy {
        get { return Fields[9]; }
        set { Fields[9] = value; }
      }

      public String Sell {
        get { return Fields[10]; }
        set { Fields[10] = value; }
      }

      public String Bid {
        get { return Fields[11]; }
        set { Fields[11] = value; }
      }

      public String Offer {
        get { return Fields[12]; }
        set { Fields[12] = value; }
      }

      public String Interest {
        get { return Fields[13]; }
        set { Fields[13] = value; }
      }

      /// <summary>
      /// UserId is last at 14, the highest index the 15-slot constructor provides.
      /// </summary>
      public String UserId {
        get { return Fields[14]; }
        set { Fields[14] = value; }
      }

    }

    /// <summary>
    /// Client stock frame of 28 fields. UserId is not last here: it sits at 14, and thirteen more
    /// values follow it up to OnHand at 27. Code that treats the final field as UserId would
    /// misread this frame.
    /// </summary>
    public class BODataClientStock : BackOfficeData {
      /// <summary>
      /// Adds no fields, so source needs 28 entries before OnHand at 27 can be read.
      /// </summary>
      public BODataClientStock(BackOfficeData source)
        : base(source) {
        SequenceNumber = "0";
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientStock, CultureInfo.InvariantCulture);
      }

      public BODataClientStock() {
        SequenceNumber = "0";
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientStock, CultureInfo.InvariantCulture);
        Collection<String> f = Fields;
        // Creates slots 0 to 27 to cover every property, including those after UserId.
        for (int i = 0; i < 28; i++) {
          f.Add("");
        }
      }

      public String Instruction {
        get { return Fields[0]; }
        set { Fields[0] = value; }
      }

      public String Date {
        get { return Fields[1]; }
        set { Fields[1] = value; }
      }

      public String ClientId {
        get { return Fields[2]; }
        set { Fields[2] = value; }
      }

      public String CurrencyId {
        get { return Fields[3]; }
        set { Fields[3] = value; }
      }

      public String CurrencyRate {
        get { return Fields[4]; }
        set { Fields[4] = value; }
      }

      public String StockId {
        get { return Fields[5]; }
        set { Fields[5] = value; }
      }

      public String AvgPrice {
        get { return Fields[6]; }
        set { Fields[6] = value; }
      }

      /// <summary>
      /// Bebas and Jaminan take 7 and 8, the positions that hold AR and AP in the cash frame. A
      /// frame of one type read through the other's class would map these values under the wrong
      /// names without any error.
      /// </summary>
      public String Bebas {
        get { return Fields[7]; }
        set { Fields[7] = value; }
      }

      public String Jaminan {
        get { return Fields[8]; }
        set { Fields[8] = value; }
      }

      public String Buy {
        get { return Fields[9]; }
        set { Fields[9] = value; }
      }

      public String Sell {
        get { return Fields[10]; }
        set { Fields[10] = value; }
      }

      public String Bid {
        get { return Fields[11]; }
        set { Fields[11] = value; }
      }

      public String Offer {
        get { return Fields[12]; }
        set { Fields[12] = value; }
      }

      /// <summary>
      /// Balance at 13 and Balance2 at 26 are separate slots; setting one leaves the other
      /// unchanged.
      /// </summary>
      public String Balance {
        get { return Fields[13]; }
        set { Fields[13] = value; }
      }

      /// <summary>
      /// UserId at 14 is the same index as in BODataClientCash. The two frames agree at positions 0
      /// to 4, 9 to 12 and 14, but differ at 5 to 8 and 13.
      /// </summary>
      public String UserId {
        get { return Fields[14]; }
        set { Fields[14] = value; }
      }

      /// <summary>
      /// Positions 15 onward exist only in this frame. A source holding just the 15 cash-layout
      /// fields would throw here at Profit and every later getter.
      /// </summary>
      public String Profit {
        get { return Fields[15]; }
        set { Fields[15] = value; }
      }

      public String ClosePrice {
        get { return Fields[16]; }
        set { Fields[16] = value; }
      }

      public String Liquidity {
        get { return Fields[17]; }
        set { Fields[17] = value; }
      }

      public String Haircut {
        get { return Fields[18]; }
        set { Fields[18] = value; }
      }

      public String Box {
        get { return Fields[19]; }
        set { Fields[19] = value; }
      }

      public String Lpp {
        get { return Fields[20]; }
        set { Fields[20] = value; }
      }

      public String Bae {
        get { return Fields[21]; }
        set { Fields[21] = value; }
      }

      public String Borrow {
        get { return Fields[22]; }
        set { Fields[22] = value; }
      }

      public String Lend {
        get { return Fields[23]; }
        set { Fields[23] = value; }
      }

      public String Deliver {
        get { return Fields[24]; }
        set { Fields[24] = value; }
      }

      public String Receive {
        get { return Fields[25]; }
        set { Fields[25] = value; }
      }

      public String Balance2 {
        get { return Fields[26]; }
        set { Fields[26] = value; }
      }

      public String OnHand {
        get { return Fields[27]; }
        set { Fields[27] = value; }
      }

    }

    /// <summary>
    /// Buy order frame of 8 fields. BODataClientSellOrder uses the identical layout.
    /// </summary>
    public class BODataClientBuyOrder : BackOfficeData {
      /// <summary>
      /// Reuses the fields of source as they are, so it needs at least 8 entries for UserId at 7.
      /// </summary>
      public BODataClientBuyOrder(BackOfficeData source)
        : base(source) {
        SequenceNumber = "0";
        // The field layouts of buy and sell orders match, so this value alone tells them apart.
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientBuyOrder, CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Blank buy order with empty slots 0 to 7.
      /// </summary>
      public BODataClientBuyOrder() {
        SequenceNumber = "0";
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientBuyOrder, CultureInfo.InvariantCulture);
        Collection<String> f = Fields;
        for (int i = 0; i < 8; i++) {
          f.Add("");
        }
      }

      public String Instruction {
        get { return Fields[0]; }
        set { Fields[0] = value; }
      }

      public String Date {
        get { return Fields[1]; }
        set { Fields[1] = value; }
      }

      public String ClientId {
        get { return Fields[2]; }
        set { Fields[2] = value; }
      }

      public String StockId {
        get { return Fields[3]; }
        set { Fields[3] = value; }
      }

      /// <summary>
      /// Price and volume stay text at 4 and 5; no total or product is computed from them.
      /// </summary>
      public String OrderPrice {
        get { return Fields[4]; }
        set { Fields[4] = value; }
      }

      public String OrderVolume {
        get { return Fields[5]; }
        set { Fields[5] = value; }
      }

      /// <summary>
      /// Liquidity at 6 also appears in the done frames. The order withdraw frames have no such
      /// slot, so their UserId moves up to 6.
      /// </summary>
      public String Liquidity {
        get { return Fields[6]; }
        set { Fields[6] = value; }
      }

      /// <summary>
      /// UserId is last at 7, matching the 8 slots created above.
      /// </summary>
      public String UserId {
        get { return Fields[7]; }
        set { Fields[7] = value; }
      }

    }

    /// <summary>
    /// Sell order frame with the same eight positions as BODataClientBuyOrder.
    /// </summary>
    public class BODataClientSellOrder : BackOfficeData {
      /// <summary>
      /// Needs a source of at least 8 fields, as the buy order does.
      /// </summary>
      public BODataClientSellOrder(BackOfficeData source)
        : base(source) {
        SequenceNumber = "0";
        // Only this packet type separates a sell order from a buy order.
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientSellOrder, CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Blank sell order with empty slots 0 to 7.
      /// </summary>
      public BODataClientSellOrder() {
        SequenceNumber = "0";
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientSellOrder, CultureInfo.InvariantCulture);
        Collection<String> f = Fields;
        for (int i = 0; i < 8; i++) {
          f.Add("");
        }
      }

      public String Instruction {
        get { return Fields[0]; }
        set { Fields[0] = value; }
      }

      public String Date {
        get { return Fields[1]; }
        set { Fields[1] = value; }
      }

      public String ClientId {
        get { return Fields[2]; }
        set { Fields[2] = value; }
      }

      public String StockId {
        get { return Fields[3]; }
        set { Fields[3] = value; }
      }

      public String OrderPrice {
        get { return Fields[4]; }
        set { Fields[4] = value; }
      }

      public String OrderVolume {
        get { return Fields[5]; }
        set { Fields[5] = value; }
      }

      public String Liquidity {
        get { return Fields[6]; }
        set { Fields[6] = value; }
      }

      /// <summary>
      /// UserId is at 7, the same index as in the buy order.
      /// </summary>
      public String UserId {
        get { return Fields[7]; }
        set { Fields[7] = value; }
      }

    }

    /// <summary>
    /// Buy amend frame of 9 fields carrying both the old and the new price and volume.
    /// BODataClientSellAmmend repeats this layout.
    /// </summary>
    public class BODataClientBuyAmmend : BackOfficeData {
      /// <summary>
      /// Adds no fields, so source must have 9 entries for UserId at 8.
      /// </summary>
      public BODataClientBuyAmmend(BackOfficeData source)
        : base(source) {
        SequenceNumber = "0";
        // This is the only difference from the sell amend frame, whose layout is the same.
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientBuyAmmend, CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Blank amend frame with slots 0 to 8.
      /// </summary>
      public BODataClientBuyAmmend() {
        SequenceNumber = "0";
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientBuyAmmend, CultureInfo.InvariantCulture);
        Collection<String> f = Fields;
        for (int i = 0; i < 9; i++) {
          f.Add("");
        }
      }

      public String Instruction {
        get { return Fields[0]; }
        set { Fields[0] = value; }
      }

      public String Date {
        get { return Fields[1]; }
        set { Fields[1] = value; }
      }

      public String ClientId {
        get { return Fields[2]; }
        set { Fields[2] = value; }
      }

      public String StockId {
        get { return Fields[3]; }
        set { Fields[3] = value; }
      }

      /// <summary>
      /// The old pair at 4 and 5 comes before the new pair at 6 and 7. Writing the pairs the other
      /// way round would reverse the amendment, and no check here would notice.
      /// </summary>
      public String OldPrice {
        get { return Fields[4]; }
        set { Fields[4] = value; }
      }

      public String OldVolume {
        get { return Fields[5]; }
        set { Fields[5] = value; }
      }

      public String NewPrice {
        get { return Fields[6]; }
        set { Fields[6] = value; }
      }

      public String NewVolume {
        get { return Fields[7]; }
        set { Fields[7] = value; }
      }

      /// <summary>
      /// UserId at 8 uses the extra slot that this frame has over the 8-field order frames, since
      /// it carries two price and volume pairs.
      /// </summary>
      public String UserId {
        get { return Fields[8]; }
        set { Fields[8] = value; }
      }

    }

    /// <summary>
    /// Sell amend frame with the same 9 positions as BODataClientBuyAmmend.
    /// </summary>
    public class BODataClientSellAmmend : BackOfficeData {
      /// <summary>
      /// Needs a source of at least 9 fields.
      /// </summary>
      public BODataClientSellAmmend(BackOfficeData source)
        : base(source) {
        SequenceNumber = "0";
        // The packet type is what marks this frame as the sell amend.
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientSellAmmend, CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Blank sell amend with slots 0 to 8.
      /// </summary>
      public BODataClientSellAmmend() {
        SequenceNumber = "0";
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientSellAmmend, CultureInfo.InvariantCulture);
        Collection<String> f = Fields;
        for (int i = 0; i < 9; i++) {
          f.Add("");
        }
      }

      public String Instruction {
        get { return Fields[0]; }
        set { Fields[0] = value; }
      }

      public String Date {
        get { return Fields[1]; }
        set { Fields[1] = value; }
      }

      public String ClientId {
        get { return Fields[2]; }
        set { Fields[2] = value; }
      }

      public String StockId {
        get { return Fields[3]; }
        set { Fields[3] = value; }
      }

      public String OldPrice {
        get { return Fields[4]; }
        set { Fields[4] = value; }
      }

      public String OldVolume {
        get { return Fields[5]; }
        set { Fields[5] = value; }
      }

      public String NewPrice {
        get { return Fields[6]; }
        set { Fields[6] = value; }
      }

      public String NewVolume {
        get { return Fields[7]; }
        set { Fields[7] = value; }
      }

      /// <summary>
      /// UserId is last at 8, as in the buy amend.
      /// </summary>
      public String UserId {
        get { return Fields[8]; }
        set { Fields[8] = value; }
      }

    }

    /// <summary>
    /// Buy withdraw frame of 7 fields. It follows the order layout without Liquidity, so UserId
    /// sits at 6.
    /// </summary>
    public class BODataClientBuyWithdraw : BackOfficeData {
      /// <summary>
      /// Needs a source of at least 7 fields for UserId at 6.
      /// </summary>
      public BODataClientBuyWithdraw(BackOfficeData source)
        : base(source) {
        SequenceNumber = "0";
        // BODataClientSellWithdraw shares this layout, so only this value distinguishes the two.
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientBuyWithdraw, CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Blank withdraw frame with slots 0 to 6.
      /// </summary>
      public BODataClientBuyWithdraw() {
        SequenceNumber = "0";
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientBuyWithdraw, CultureInfo.InvariantCulture);
        Collection<String> f = Fields;
        for (int i = 0; i < 7; i++) {
          f.Add("");
        }
      }

      public String Instruction {
        get { return Fields[0]; }
        set { Fields[0] = value; }
      }

      public String Date {
        get { return Fields[1]; }
        set { Fields[1] = value; }
      }

      public String ClientId {
        get { return Fields[2]; }
        set { Fields[2] = value; }
      }

      public String StockId {
        get { return Fields[3]; }
        set { Fields[3] = value; }
      }

      /// <summary>
      /// WithdrawPrice and WithdrawVolume use 4 and 5, the slots that hold OrderPrice and
      /// OrderVolume in the order frames.
      /// </summary>
      public String WithdrawPrice {
        get { return Fields[4]; }
        set { Fields[4] = value; }
      }

      public String WithdrawVolume {
        get { return Fields[5]; }
        set { Fields[5] = value; }
      }

      public String UserId {
        get { return Fields[6]; }
        set { Fields[6] = value; }
      }

    }

    /// <summary>
    /// Sell withdraw frame with the same 7 positions as BODataClientBuyWithdraw.
    /// </summary>
    public class BODataClientSellWithdraw : BackOfficeData {
      /// <summary>
      /// Needs a source of at least 7 fields.
      /// </summary>
      public BODataClientSellWithdraw(BackOfficeData source)
        : base(source) {
        SequenceNumber = "0";
        // The packet type separates this frame from the buy withdraw.
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientSellWithdraw, CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Blank sell withdraw with slots 0 to 6.
      /// </summary>
      public BODataClientSellWithdraw() {
        SequenceNumber = "0";
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientSellWithdraw, CultureInfo.InvariantCulture);
        Collection<String> f = Fields;
        for (int i = 0; i < 7; i++) {
          f.Add("");
        }
      }

      public String Instruction {
        get { return Fields[0]; }
        set { Fields[0] = value; }
      }

      public String Date {
        get { return Fields[1]; }
        set { Fields[1] = value; }
      }

      public String ClientId {
        get { return Fields[2]; }
        set { Fields[2] = value; }
      }

      public String StockId {
        get { return Fields[3]; }
        set { Fields[3] = value; }
      }

      public String WithdrawPrice {
        get { return Fields[4]; }
        set { Fields[4] = value; }
      }

      public String WithdrawVolume {
        get { return Fields[5]; }
        set { Fields[5] = value; }
      }

      /// <summary>
      /// UserId is at 6, one place earlier than in the order and done frames.
      /// </summary>
      public String UserId {
        get { return Fields[6]; }
        set { Fields[6] = value; }
      }

    }

    /// <summary>
    /// Buy done frame of 8 fields with the same positions as BODataClientBuyOrder. DonePrice and
    /// DoneVolume take the order price and volume slots at 4 and 5.
    /// </summary>
    public class BODataClientBuyDone : BackOfficeData {
      /// <summary>
      /// Needs a source of at least 8 fields.
      /// </summary>
      public BODataClientBuyDone(BackOfficeData source)
        : base(source) {
        SequenceNumber = "0";
        // With the layout shared by both order frames and both done frames, this value is what
        // marks a buy done.
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientBuyDone, CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Blank buy done with slots 0 to 7.
      /// </summary>
      public BODataClientBuyDone() {
        SequenceNumber = "0";
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientBuyDone, CultureInfo.InvariantCulture);
        Collection<String> f = Fields;
        for (int i = 0; i < 8; i++) {
          f.Add("");
        }
      }

      public String Instruction {
        get { return Fields[0]; }
        set { Fields[0] = value; }
      }

      public String Date {
        get { return Fields[1]; }
        set { Fields[1] = value; }
      }

      public String ClientId {
        get { return Fields[2]; }
        set { Fields[2] = value; }
      }

      public String StockId {
        get { return Fields[3]; }
        set { Fields[3] = value; }
      }

      public String DonePrice {
        get { return Fields[4]; }
        set { Fields[4] = value; }
      }

      public String DoneVolume {
        get { return Fields[5]; }
        set { Fields[5] = value; }
      }

      /// <summary>
      /// Liquidity stays at 6, as in the order frames.
      /// </summary>
      public String Liquidity {
        get { return Fields[6]; }
        set { Fields[6] = value; }
      }

      public String UserId {
        get { return Fields[7]; }
        set { Fields[7] = value; }
      }

    }

    /// <summary>
    /// Sell done frame with the same 8 positions as BODataClientBuyDone.
    /// </summary>
    public class BODataClientSellDone : BackOfficeData {
      /// <summary>
      /// Needs a source of at least 8 fields.
      /// </summary>
      public BODataClientSellDone(BackOfficeData source)
        : base(source) {
        SequenceNumber = "0";
        // The packet type separates this frame from the buy done and both order frames.
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientSellDone, CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Blank sell done with slots 0 to 7.
      /// </summary>
      public BODataClientSellDone() {
        SequenceNumber = "0";
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientSellDone, CultureInfo.InvariantCulture);
        Collection<String> f = Fields;
        for (int i = 0; i < 8; i++) {
          f.Add("");
        }
      }

      public String Instruction {
        get { return Fields[0]; }
        set { Fields[0] = value; }
      }

      public String Date {
        get { return Fields[1]; }
        set { Fields[1] = value; }
      }

      public String ClientId {
        get { return Fields[2]; }
        set { Fields[2] = value; }
      }

      public String StockId {
        get { return Fields[3]; }
        set { Fields[3] = value; }
      }

      public String DonePrice {
        get { return Fields[4]; }
        set { Fields[4] = value; }
      }

      public String DoneVolume {
        get { return Fields[5]; }
        set { Fields[5] = value; }
      }

      public String Liquidity {
        get { return Fields[6]; }
        set { Fields[6] = value; }
      }

      /// <summary>
      /// UserId is last at 7.
      /// </summary>
      public String UserId {
        get { return Fields[7]; }
        set { Fields[7] = value; }
      }

    }

    /// <summary>
    /// Five-field cash movement frame. BODataClientCashWithdraw and BODataClientCashInterest use
    /// the same positions; they differ only in the name given to index 3 and in PacketType.
    /// </summary>
    public class BODataClientCashDeposit : BackOfficeData {
      /// <summary>
      /// Needs a source of at least 5 fields for UserId at 4.
      /// </summary>
      public BODataClientCashDeposit(BackOfficeData source)
        : base(source) {
        SequenceNumber = "0";
        // The three cash movement frames share a layout, so this value decides which one a frame
        // is.
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientCashDeposit, CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Blank cash deposit with slots 0 to 4.
      /// </summary>
      public BODataClientCashDeposit() {
        SequenceNumber = "0";
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientCashDeposit, CultureInfo.InvariantCulture);
        Collection<String> f = Fields;
        for (int i = 0; i < 5; i++) {
          f.Add("");
        }
      }

      public String Instruction {
        get { return Fields[0]; }
        set { Fields[0] = value; }
      }

      public String Date {
        get { return Fields[1]; }
        set { Fields[1] = value; }
      }

      public String ClientId {
        get { return Fields[2]; }
        set { Fields[2] = value; }
      }

      /// <summary>
      /// The amount sits at 3 here but at 5 in BODataClientCash, so the two Deposit properties are
      /// not the same slot.
      /// </summary>
      public String Deposit {
        get { return Fields[3]; }
        set { Fields[3] = value; }
      }

      public String UserId {
        get { return Fields[4]; }
        set { Fields[4] = value; }
      }

    }

    /// <summary>
    /// Cash withdraw frame with the five positions of BODataClientCashDeposit.
    /// </summary>
    public class BODataClientCashWithdraw : BackOfficeData {
      /// <summary>
      /// Needs a source of at least 5 fields.
      /// </summary>
      public BODataClientCashWithdraw(BackOfficeData source)
        : base(source) {
        SequenceNumber = "0";
        // The packet type tells this frame apart from cash deposit and cash interest.
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientCashWithdraw, CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Blank cash withdraw with slots 0 to 4.
      /// </summary>
      public BODataClientCashWithdraw() {
        SequenceNumber = "0";
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientCashWithdraw, CultureInfo.InvariantCulture);
        Collection<String> f = Fields;
        for (int i = 0; i < 5; i++) {
          f.Add("");
        }
      }

      public String Instruction {
        get { return Fields[0]; }
        set { Fields[0] = value; }
      }

      public String Date {
        get { return Fields[1]; }
        set { Fields[1] = value; }
      }

      public String ClientId {
        get { return Fields[2]; }
        set { Fields[2] = value; }
      }

      /// <summary>
      /// Withdraw takes index 3, the slot that the deposit frame names Deposit.
      /// </summary>
      public String Withdraw {
        get { return Fields[3]; }
        set { Fields[3] = value; }
      }

      public String UserId {
        get { return Fields[4]; }
        set { Fields[4] = value; }
      }

    }

    /// <summary>
    /// Cash interest frame with the five positions of BODataClientCashDeposit.
    /// </summary>
    public class BODataClientCashInterest : BackOfficeData {
      /// <summary>
      /// Needs a source of at least 5 fields.
      /// </summary>
      public BODataClientCashInterest(BackOfficeData source)
        : base(source) {
        SequenceNumber = "0";
        // The packet type marks this as the interest variant of the shared five-field layout.
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientCashInterest, CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Blank cash interest with slots 0 to 4.
      /// </summary>
      public BODataClientCashInterest() {
        SequenceNumber = "0";
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientCashInterest, CultureInfo.InvariantCulture);
        Collection<String> f = Fields;
        for (int i = 0; i < 5; i++) {
          f.Add("");
        }
      }

      public String Instruction {
        get { return Fields[0]; }
        set { Fields[0] = value; }
      }

      public String Date {
        get { return Fields[1]; }
        set { Fields[1] = value; }
      }

      public String ClientId {
        get { return Fields[2]; }
        set { Fields[2] = value; }
      }

      /// <summary>
      /// Interest sits at 3 here but at 13 in BODataClientCash.
      /// </summary>
      public String Interest {
        get { return Fields[3]; }
        set { Fields[3] = value; }
      }

      public String UserId {
        get { return Fields[4]; }
        set { Fields[4] = value; }
      }

    }

    /// <summary>
    /// Stock deposit frame of 9 fields. Liquidity and Haircut at 6 and 7 come before UserId at 8.
    /// </summary>
    public class BODataClientStockDeposit : BackOfficeData {
      /// <summary>
      /// Needs a source of at least 9 fields for UserId at 8.
      /// </summary>
      public BODataClientStockDeposit(BackOfficeData source)
        : base(source) {
        SequenceNumber = "0";
        // Stamps the stock deposit type over whatever PacketType the base constructor left.
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientStockDeposit, CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Blank stock deposit with slots 0 to 8.
      /// </summary>
      public BODataClientStockDeposit() {
        SequenceNumber = "0";
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientStockDeposit, CultureInfo.InvariantCulture);
        Collection<String> f = Fields;
        for (int i = 0; i < 9; i++) {
          f.Add("");
        }
      }

      public String Instruction {
        get { return Fields[0]; }
        set { Fields[0] = value; }
      }

      public String Date {
        get { return Fields[1]; }
        set { Fields[1] = value; }
      }

      public String ClientId {
        get { return Fields[2]; }
        set { Fields[2] = value; }
      }

      public String StockId {
        get { return Fields[3]; }
        set { Fields[3] = value; }
      }

      public String Price {
        get { return Fields[4]; }
        set { Fields[4] = value; }
      }

      /// <summary>
      /// The quantity sits at 5, after StockId and Price, unlike the cash deposit frame, which
      /// keeps Deposit at 3.
      /// </summary>
      public String Deposit {
        get { return Fields[5]; }
        set { Fields[5] = value; }
      }

      public String Liquidity {
        get { return Fields[6]; }
        set { Fields[6] = value; }
      }

      public String Haircut {
        get { return Fields[7]; }
        set { Fields[7] = value; }
      }

      public String UserId {
        get { return Fields[8]; }
        set { Fields[8] = value; }
      }

    }

    /// <summary>
    /// Stock withdraw frame of 7 fields. It has no Liquidity or Haircut, so UserId moves to 6,
    /// where the deposit frame keeps Liquidity.
    /// </summary>
    public class BODataClientStockWithdraw : BackOfficeData {
      /// <summary>
      /// Needs a source of at least 7 fields.
      /// </summary>
      public BODataClientStockWithdraw(BackOfficeData source)
        : base(source) {
        SequenceNumber = "0";
        // Stamps the stock withdraw type, replacing any earlier PacketType.
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientStockWithdraw, CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Blank stock withdraw with slots 0 to 6.
      /// </summary>
      public BODataClientStockWithdraw() {
        SequenceNumber = "0";
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.ClientStockWithdraw, CultureInfo.InvariantCulture);
        Collection<String> f = Fields;
        for (int i = 0; i < 7; i++) {
          f.Add("");
        }
      }

      public String Instruction {
        get { return Fields[0]; }
        set { Fields[0] = value; }
      }

      public String Date {
        get { return Fields[1]; }
        set { Fields[1] = value; }
      }

      public String ClientId {
        get { return Fields[2]; }
        set { Fields[2] = value; }
      }

      public String StockId {
        get { return Fields[3]; }
        set { Fields[3] = value; }
      }

      public String Price {
        get { return Fields[4]; }
        set { Fields[4] = value; }
      }

      /// <summary>
      /// Withdraw at 5 mirrors Deposit at 5 in the stock deposit frame.
      /// </summary>
      public String Withdraw {
        get { return Fields[5]; }
        set { Fields[5] = value; }
      }

      public String UserId {
        get { return Fields[6]; }
        set { Fields[6] = value; }
      }

    }

    /// <summary>
    /// Two-field frame with no Instruction slot: ClientId is at 0 and Status at 1. Code that reads
    /// index 0 as Instruction for the other frames would get a client id here.
    /// </summary>
    public class BODataSubscribeClientId : BackOfficeData {

      /// <summary>
      /// Needs a source of at least 2 fields for Status at 1.
      /// </summary>
      public BODataSubscribeClientId(BackOfficeData source)
        : base(source) {
        SequenceNumber = "0";
        // The packet type is what lets a reader know that index 0 holds ClientId rather than
        // Instruction.
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.SubscribeClientId, CultureInfo.InvariantCulture);
      }

      public BODataSubscribeClientId() {
        SequenceNumber = "0";
        PacketType = Convert.ToString((int)EnumBackOfficeFrame.SubscribeClientId, CultureInfo.InvariantCulture);
        Collection<String> f = Fields;
        // Two appended empty strings give ClientId and Status their slots.
        for (int i = 0; i < 2; i++) {
          f.Add("");
        }
      }

      public String ClientId {
        get { return Fields[0]; }
        set { Fields[0] = value; }
      }

      /// <summary>
      /// Status is the last slot, at 1, and is stored as text without any check on its value.
      /// </summary>
      public String Status {
        get { return Fields[1]; }
        set { Fields[1] = value; }
      }

    }// end class BODataSubscribeClientId
    }
