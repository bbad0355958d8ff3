/*
 * Gives names to the 29 indexed fields of a client stock frame held in RTData. The default
 * constructor reserves 29 slots under EnumRemoteTradingFrame.ClientStock. The copy constructor
 * takes a parsed RTData, sets PacketType to "83", the decimal text of 0x53, and passes 29 to
 * AssertFieldCount, so accessors 0 to 28 match that count. Every value is text; nothing here
 * parses numbers or prices.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
  public class RTClientStockData : RTData
  {
    /// <summary>
    /// Any PacketType carried by source is overwritten, so the result always reports "83" whatever
    /// frame it was built from.
    /// </summary>
    public RTClientStockData(RTData source) : base(source)
    {
      PacketType = Convert.ToString(0x53, CultureInfo.InvariantCulture);
      AssertFieldCount(29);
    }
    public RTClientStockData() : base(29, EnumRemoteTradingFrame.ClientStock)
    { }
    /// <summary>
    /// Slot order is the frame's field order; moving an index changes which wire field a property
    /// reads.
    /// </summary>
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
    public String CurrencyId
    {
      get { return Fields[2]; }
      set { Fields[2] = value; }
    }
    public String CurrencyRate
    {
      get { return Fields[3]; }
      set { Fields[3] = value; }
    }
    public String AvgPrice
    {
      get { return Fields[4]; }
      set { Fields[4] = value; }
    }
    public String Bebas
    {
      get { return Fields[5]; }
      set { Fields[5] = value; }
    }
    public String Jaminan
    {
      get { return Fields[6]; }
      set { Fields[6] = value; }
    }
    public String Buy
    {
      get { return Fields[7]; }
      set { Fields[7] = value; }
    }
    public String Sell
    {
      get { return Fields[8]; }
      set { Fields[8] = value; }
    }
    public String Bid
    {
      get { return Fields[9]; }
      set { Fields[9] = value; }
    }
    public String Offer
    {
      get { return Fields[10]; }
      set { Fields[10] = value; }
    }
    /// <summary>
    /// Balance (slot 11) and Balance2 (slot 24) are separate fields.
    /// </summary>
    public String Balance
    {
      get { return Fields[11]; }
      set { Fields[11] = value; }
    }
    public String Profit
    {
      get { return Fields[12]; }
      set { Fields[12] = value; }
    }
    public String MarketPrice
    {
      get { return Fields[13]; }
      set { Fields[13] = value; }
    }
    public String ClosePrice
    {
      get { return Fields[14]; }
      set { Fields[14] = value; }
    }
    public String Liquidity
    {
      get { return Fields[15]; }
      set { Fields[15] = value; }
    }
    public String Haircut
    {
      get { return Fields[16]; }
      set { Fields[16] = value; }
    }
    public String Box
    {
      get { return Fields[17]; }
      set { Fields[17] = value; }
    }
    public String Lpp
    {
      get { return Fields[18]; }
      set { Fields[18] = value; }
    }
    public String Bae
    {
      get { return Fields[19]; }
      set { Fields[19] = value; }
    }
    public String Borrow
    {
      get { return Fields[20]; }
      set { Fields[20] = value; }
    }
    public String Lend
    {
      get { return Fields[21]; }
      set { Fields[21] = value; }
    }
    public String Deliver
    {
      get { return Fields[22]; }
      set { Fields[22] = value; }
    }
    public String Receive
    {
      get { return Fields[23]; }
      set { Fields[23] = value; }
    }
    public String Balance2
    {
      get { return Fields[24]; }
      set { Fields[24] = value; }
    }
    public String OnHand
    {
      get { return Fields[25]; }
      set { Fields[25] = value; }
    }
    public String FullSubscribed
    {
      get { return Fields[26]; }
      set { Fields[26] = value; }
    }
    /// <summary>
    /// RecordCount is slot 27 and, like every field here, is carried as text; StockName is last at
    /// 28.
    /// </summary>
    public String RecordCount
    {
      get { return Fields[27]; }
      set { Fields[27] = value; }
    }
    public String StockName
    {
      get { return Fields[28]; }
      set { Fields[28] = value; }
    }

  }

}
