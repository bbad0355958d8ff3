/*
 * Request and response field layouts for the ClientARAP frame, built on RTData's indexed Fields.
 * The request has one slot and only a default constructor. The response has six; its copy
 * constructor sets PacketType to "107", the decimal text of 0x6B, then passes 6, the count its
 * default constructor reserves, to AssertFieldCount.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
  public class RTClientARAPDataRequest : RTData
  {
    public RTClientARAPDataRequest() : base(1, EnumRemoteTradingFrame.ClientARAP)
    { }
    public string UserId
    {
      get { return Fields[0]; }
      set { Fields[0] = value; }
    }
  }

  public class RTClientARAPData : RTData
  {
    /// <summary>
    /// Whatever PacketType source carried is replaced.
    /// </summary>
    public RTClientARAPData(RTData source) : base(source)
    {
      PacketType = Convert.ToString(0x6B, CultureInfo.InvariantCulture);
      AssertFieldCount(6);
    }
    public RTClientARAPData() : base(6, EnumRemoteTradingFrame.ClientARAP)
    { }
    public string DealerId
    {
      get { return Fields[0]; }
      set { Fields[0] = value; }
    }
    public string ClientId
    {
      get { return Fields[1]; }
      set { Fields[1] = value; }
    }
    public string ArAp
    {
      get { return Fields[2]; }
      set { Fields[2] = value; }
    }
    public string T1
    {
      get { return Fields[3]; }
      set { Fields[3] = value; }
    }
    public string T2
    {
      get { return Fields[4]; }
      set { Fields[4] = value; }
    }
    public string T3
    {
      get { return Fields[5]; }
      set { Fields[5] = value; }
    }
  }
}
