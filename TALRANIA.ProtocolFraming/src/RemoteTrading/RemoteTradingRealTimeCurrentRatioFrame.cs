/*
 * Request and response layouts for two ratio frames. The current-ratio pair uses
 * EnumRemoteTradingFrame.CurrentRatio and PacketType "98", the decimal text of 0x62, with one
 * request slot and three response slots. The potential-ratio pair uses NewCurrentRatio and "99",
 * from 0x63, with three request slots and two response slots. ClientID is slot 0 in all four
 * classes.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
  public class RTCurrentRatioRequest : RTData
  {
    public RTCurrentRatioRequest(RTData source) : base(source)
    {
      PacketType = Convert.ToString(0x62, CultureInfo.InvariantCulture);
      AssertFieldCount(1);
    }
    public RTCurrentRatioRequest() : base(1, EnumRemoteTradingFrame.CurrentRatio)
    { }
    public string ClientID
    {
      get { return Fields[0]; }
      set { Fields[0] = value; }
    }
  }

  public class RTCurrentRatioData : RTData
  {
    public RTCurrentRatioData(RTData source)
      : base(source)
    {
      PacketType = Convert.ToString(0x62, CultureInfo.InvariantCulture);
      AssertFieldCount(3);
    }
    public RTCurrentRatioData()
      : base(3, EnumRemoteTradingFrame.CurrentRatio)
    { }
    public string ClientID
    {
      get { return Fields[0]; }
      set { Fields[0] = value; }
    }
    public string CurrentRatio
    {
      get { return Fields[1]; }
      set { Fields[1] = value; }
    }
    public string BidCreditLimit
    {
      get { return Fields[2]; }
      set { Fields[2] = value; }
    }
  }

  /// <summary>
  /// Besides ClientID, the potential-ratio request sends Withdraw and Liquidity as text in slots 1
  /// and 2.
  /// </summary>
  public class RTPotentialRatioRequest : RTData
  {
    public RTPotentialRatioRequest(RTData source) : base(source)
    {
      PacketType = Convert.ToString(0x63, CultureInfo.InvariantCulture);
      AssertFieldCount(3);
    }
    /// <summary>
    /// Its enum member is NewCurrentRatio, not a name matching the class, which matters when
    /// searching for this frame's other users.
    /// </summary>
    public RTPotentialRatioRequest()
      : base(3, EnumRemoteTradingFrame.NewCurrentRatio)
    { }
    public string ClientID
    {
      get { return Fields[0]; }
      set { Fields[0] = value; }
    }
    public string Withdraw
    {
      get { return Fields[1]; }
      set { Fields[1] = value; }

    }
    public string Liquidity
    {
      get { return Fields[2]; }
      set { Fields[2] = value; }
    }

  }
  public class RTPotentialRatioData : RTData
  {
    public RTPotentialRatioData(RTData source)
      : base(source)
    {
      PacketType = Convert.ToString(0x63, CultureInfo.InvariantCulture);
      AssertFieldCount(2);
    }
    public RTPotentialRatioData()
      : base(2, EnumRemoteTradingFrame.NewCurrentRatio)
    { }
    public string ClientID
    {
      get { return Fields[0]; }
      set { Fields[0] = value; }
    }
    /// <summary>
    /// PotentialRatio comes back as text in slot 1; nothing here converts it to a number.
    /// </summary>
    public string PotentialRatio
    {
      get { return Fields[1]; }
      set { Fields[1] = value; }
    }
  }
}
