/*
 * Request and response layouts for the TradeLimitSell frame. Both copy constructors set PacketType
 * to "96", the decimal text of 0x60, and both classes hold two slots. Slot 0 is ClientId in each,
 * but slot 1 is StockID in the request and TradeLimit in the response.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
  public class RTTradeLimitSellDataRequest : RTData
  {
    public RTTradeLimitSellDataRequest(RTData source) : base(source)
    {
      PacketType = Convert.ToString(0x60, CultureInfo.InvariantCulture);
      AssertFieldCount(2);
    }
    public RTTradeLimitSellDataRequest() : base(2, EnumRemoteTradingFrame.TradeLimitSell)
    { }
    public string ClientId
    {
      get { return Fields[0]; }
      set { Fields[0] = value; }
    }
    public string StockID
    {
      get { return Fields[1]; }
      set { Fields[1] = value; }
    }
  }
  public class RTTradeLimitSellData : RTData
  {
    public RTTradeLimitSellData(RTData source) : base(source)
    {
      PacketType = Convert.ToString(0x60, CultureInfo.InvariantCulture);
      AssertFieldCount(2);
    }
    public RTTradeLimitSellData() : base(2, EnumRemoteTradingFrame.TradeLimitSell)
    {
    }
    public string ClientId
    {
      get { return Fields[0]; }
      set { Fields[0] = value; }
    }
    public string TradeLimit
    {
      get { return Fields[1]; }
      set { Fields[1] = value; }
    }
  }
}
