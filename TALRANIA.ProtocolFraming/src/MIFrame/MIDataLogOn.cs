/*
 * Names the two Fields slots, user id and terminal id, of an MIData packet tagged "22". Both
 * constructors set the sequence number to "0" and that type after the base runs.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.MIFrame
{
 public class MIDataLogOn : MIData
 {

  //create a new one from scratch
  public MIDataLogOn() : base(2)
  {
   // The base is given 2, which matches the two properties; the check-connect packet uses the same
   // slots with type "21".
   SequenceNumber = "0";
   PacketType = Convert.ToString(22, CultureInfo.InvariantCulture);
  }

  //create from an existing MIData object
  public MIDataLogOn(MIData source) : base(source)
  {
   SequenceNumber = "0";
   PacketType = Convert.ToString(22, CultureInfo.InvariantCulture);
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
