/*
 * Request and reply layouts for the ChangePin frame: the request carries three slots, UserId,
 * OldPIN and NewPIN, and the reply carries one Message slot. Both copy constructors set PacketType
 * to "106"; 0x6a and 0x6A are the same value.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
  public class RTChangePINDataRequest : RTData
  {
    /// <summary>
    /// Any PacketType on source is replaced before the count of three is passed to
    /// AssertFieldCount.
    /// </summary>
    public RTChangePINDataRequest(RTData source) : base(source)
    {
      PacketType = Convert.ToString(0x6a, CultureInfo.InvariantCulture);
      AssertFieldCount(3);
    }
    public RTChangePINDataRequest() : base(3, EnumRemoteTradingFrame.ChangePin)
    { }
    public string UserId
    {
      get { return Fields[0]; }
      set { Fields[0] = value; }
    }
    public string OldPIN
    {
      get { return Fields[1]; }
      set { Fields[1] = value; }
    }
    public string NewPIN
    {
      get { return Fields[2]; }
      set { Fields[2] = value; }
    }
  }

  public class RTChangePINData : RTData
  {
    public RTChangePINData(RTData source) : base(source)
    {
      PacketType = Convert.ToString(0x6A, CultureInfo.InvariantCulture);
      AssertFieldCount(1);
    }
    public RTChangePINData() : base(1, EnumRemoteTradingFrame.ChangePin)
    {
    }
    public string Message
    {
      get { return Fields[0]; }
      set { Fields[0] = value; }
    }
  }
}
