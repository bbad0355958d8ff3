/*
 * Names the two Fields slots, user id and terminal id, of an MIData packet tagged "21". The log-on
 * packet uses the same layout and differs only in its type.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.MIFrame
{
 public class MIDataCheckConnect : MIData
 {

  //create from an existing MIData object
  public MIDataCheckConnect(MIData source) : base(source)
  {
   SequenceNumber = "0";
   PacketType = Convert.ToString(21, CultureInfo.InvariantCulture);
  }

  //create a new one from scratch
  public MIDataCheckConnect() : base(2)
  {
   // The base is given 2, which matches the two properties.
   SequenceNumber = "0";
   PacketType = Convert.ToString(21, CultureInfo.InvariantCulture);
  }


  public string UserId
  {
   get { return Fields[0];  }
   set   { Fields[0] = value;  }
  }

  public string TerminalId
  {
   get { return Fields[1];  }
   set   { Fields[1] = value;  }
  }
 }
}
