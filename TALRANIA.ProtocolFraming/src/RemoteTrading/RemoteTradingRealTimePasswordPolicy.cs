/*
 * Request and response layouts for the LoadPolicy frame. The request has a single UserId slot and,
 * unlike the response, no copy constructor. The response's copy constructor sets PacketType to
 * "108", the decimal text of 0x6C, and passes 6, its slot count, to AssertFieldCount.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
  public class RTPasswordPolicyDataRequest : RTData
  {
    public RTPasswordPolicyDataRequest() : base(1, EnumRemoteTradingFrame.LoadPolicy)
    { }
    public string UserId
    {
      get { return Fields[0]; }
      set { Fields[0] = value; }
    }
  }

  public class RTPasswordPolicyData : RTData
  {
    public RTPasswordPolicyData(RTData source) : base(source)
    {
      PacketType = Convert.ToString(0x6C, CultureInfo.InvariantCulture);
      AssertFieldCount(6);
    }
    public RTPasswordPolicyData() : base(6, EnumRemoteTradingFrame.LoadPolicy)
    { }
    /// <summary>
    /// All six policy values, counts and lengths included, are text; callers must parse them.
    /// </summary>
    public string PasswordCharType
    {
      get { return Fields[0]; }
      set { Fields[0] = value; }
    }
    public string MaxLoginRetry
    {
      get { return Fields[1]; }
      set { Fields[1] = value; }
    }
    public string MinPasswordLenght
    {
      get { return Fields[2]; }
      set { Fields[2] = value; }
    }
    public string ChangePasswordFirstLogin
    {
      get { return Fields[3]; }
      set { Fields[3] = value; }
    }
    public string ExpiredPassword
    {
      get { return Fields[4]; }
      set { Fields[4] = value; }
    }
    public string MinPINLenght
    {
      get { return Fields[5]; }
      set { Fields[5] = value; }
    }

  }
}
