/*
 * Request and response layouts for the client position portfolio frame, both built on RTData's
 * indexed Fields, and both tagged by their copy constructors with PacketType "86", the decimal
 * text of 0x56. The request has 9 slots and the response 25; each copy constructor passes
 * AssertFieldCount the same count that its default constructor reserves. Names shared by the two
 * classes do not share positions: ClientId is slot 7 in the request but 1 in the response, and
 * OfficeId is 8 in one and 14 in the other. Only Date sits at slot 0 in both.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
  /// <summary>
  /// Request layout of nine slots; all values, the role and margin entries included, are plain
  /// strings, and no format is enforced here.
  /// </summary>
  public class RTClientPositionPortfolioDataRequest : RTData
  {
    public RTClientPositionPortfolioDataRequest(RTData source) : base(source)
    {
      PacketType = Convert.ToString(0x56, CultureInfo.InvariantCulture);
      AssertFieldCount(9);
    }
    public RTClientPositionPortfolioDataRequest() : base(9, EnumRemoteTradingFrame.ClientPositionPortfolio)
    { }
    public string Date
    {
      get { return Fields[0]; }
      set { Fields[0] = value; }
    }
    public string UserId
    {
      get { return Fields[1]; }
      set { Fields[1] = value; }
    }
    public string AsSales
    {
      get { return Fields[2]; }
      set { Fields[2] = value; }
    }
    public string AsDealer
    {
      get { return Fields[3]; }
      set { Fields[3] = value; }
    }
    public string AsController
    {
      get { return Fields[4]; }
      set { Fields[4] = value; }
    }
    public string Margin
    {
      get { return Fields[5]; }
      set { Fields[5] = value; }
    }
    public string NonMargin
    {
      get { return Fields[6]; }
      set { Fields[6] = value; }
    }
    public string ClientId
    {
      get { return Fields[7]; }
      set { Fields[7] = value; }
    }
    public string OfficeId
    {
      get { return Fields[8]; }
      set { Fields[8] = value; }
    }
  }

  /// <summary>
  /// Response layout of 25 slots, each read by index from the RTData passed to the copy
  /// constructor.
  /// </summary>
  public class RTClientPositionPortfolioData : RTData
  {
    public RTClientPositionPortfolioData(RTData source) : base(source)
    {
      PacketType = Convert.ToString(0x56, CultureInfo.InvariantCulture);
      AssertFieldCount(25);
    }
    public RTClientPositionPortfolioData() : base(25, EnumRemoteTradingFrame.ClientPositionPortfolio)
    { }
    public string Date
    {
      get { return Fields[0]; }
      set { Fields[0] = value; }
    }
    public string ClientId
    {
      get { return Fields[1]; }
      set { Fields[1] = value; }
    }
    public string ClientName
    {
      get { return Fields[2]; }
      set { Fields[2] = value; }
    }
    public string CurrencyId
    {
      get { return Fields[3]; }
      set { Fields[3] = value; }
    }
    public string CreditLimit
    {
      get { return Fields[4]; }
      set { Fields[4] = value; }
    }
    public string AC
    {
      get { return Fields[5]; }
      set { Fields[5] = value; }
    }
    public string Buy
    {
      get { return Fields[6]; }
      set { Fields[6] = value; }
    }
    public string Sell
    {
      get { return Fields[7]; }
      set { Fields[7] = value; }
    }
    public string Bid
    {
      get { return Fields[8]; }
      set { Fields[8] = value; }
    }
    public string Offer
    {
      get { return Fields[9]; }
      set { Fields[9] = value; }
    }
    public string MarketValue
    {
      get { return Fields[10]; }
      set { Fields[10] = value; }
    }
    public string LQValue
    {
      get { return Fields[11]; }
      set { Fields[11] = value; }
    }
    public string Deposit
    {
      get { return Fields[12]; }
      set { Fields[12] = value; }
    }
    public string TradeLimit
    {
      get { return Fields[13]; }
      set { Fields[13] = value; }
    }
    public string OfficeId
    {
      get { return Fields[14]; }
      set { Fields[14] = value; }
    }
    public string SalesId
    {
      get { return Fields[15]; }
      set { Fields[15] = value; }
    }
    public string CashMargin
    {
      get { return Fields[16]; }
      set { Fields[16] = value; }
    }
    public string StockMargin
    {
      get { return Fields[17]; }
      set { Fields[17] = value; }
    }
    public string MarginRatio
    {
      get { return Fields[18]; }
      set { Fields[18] = value; }
    }
    public string TopUpRatio
    {
      get { return Fields[19]; }
      set { Fields[19] = value; }
    }
    public string ForceSellRatio
    {
      get { return Fields[20]; }
      set { Fields[20] = value; }
    }
    /// <summary>
    /// Interset is slot 21; renaming the property changes the API but not the wire layout, which is
    /// positional.
    /// </summary>
    public string Interset
    {
      get { return Fields[21]; }
      set { Fields[21] = value; }

    }
    /// <summary>
    /// BuyRT and SellRT, slots 22 and 23, are distinct from Buy and Sell, slots 6 and 7.
    /// </summary>
    public string BuyRT
    {
      get { return Fields[22]; }
      set { Fields[22] = value; }
    }
    public string SellRT
    {
      get { return Fields[23]; }
      set { Fields[23] = value; }
    }
    /// <summary>
    /// Loan is the last slot, index 24, matching the 25 passed to AssertFieldCount.
    /// </summary>
    public string Loan
    {
      get { return Fields[24]; }
      set { Fields[24] = value; }
    }
  }
}
