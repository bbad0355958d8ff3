/*
 * Request and response layouts for the PriceFraksi frame. The request reserves zero slots, so its
 * frame carries no data fields. The response has eight, and its copy constructor sets PacketType
 * to "104", the decimal text of 0x68, before passing 8 to AssertFieldCount.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
  public class RTPriceFraksiRequest : RTData
  {
    public RTPriceFraksiRequest() : base(0, EnumRemoteTradingFrame.PriceFraksi)
    { }
  }

  public class RTPriceFraksiData : RTData
  {
    public RTPriceFraksiData(RTData source)
      : base(source)
    {
      PacketType = Convert.ToString(0x68, CultureInfo.InvariantCulture);
      AssertFieldCount(8);
    }
    public RTPriceFraksiData()
      : base(8, EnumRemoteTradingFrame.PriceFraksi)
    { }
    public string PriceFrom
    {
      get { return Fields[0]; }
      set { Fields[0] = value; }
    }
    public string PriceTo
    {
      get { return Fields[1]; }
      set { Fields[1] = value; }
    }
    public string Fraksi
    {
      get { return Fields[2]; }
      set { Fields[2] = value; }
    }
    /// <summary>
    /// Record and TotalRecord sit in slots 3 and 4 of each response, as text.
    /// </summary>
    public string Record
    {
      get { return Fields[3]; }
      set { Fields[3] = value; }
    }
    public string TotalRecord
    {
      get { return Fields[4]; }
      set { Fields[4] = value; }
    }
    public string BatasAtas
    {
      get { return Fields[5]; }
      set { Fields[5] = value; }

    }
    public string BatasBawah
    {
      get { return Fields[6]; }
      set { Fields[6] = value; }
    }
    public string Threshold
    {
      get { return Fields[7]; }
      set { Fields[7] = value; }
    }
  }
}
