/*
 * Names the 11 positional fields of an MIData query tagged with packet type "10", the same tag as
 * the order record, so the type value alone does not tell these two layouts apart. The properties
 * map to Fields slots 0 through 10 in declaration order. Both constructors set the sequence number
 * to "0" and the packet type to "10" after the base has run.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.MIFrame
{
 public class MIDataAllRTOrderRequest : MIData
 {

  //create from an existing MIData object
  public MIDataAllRTOrderRequest(MIData source) : base(source)
  {
   SequenceNumber = "0";
   PacketType = Convert.ToString(10, CultureInfo.InvariantCulture);
  }

  //create a new one from scratch
  public MIDataAllRTOrderRequest() : base(11)
  {
   // The base is given 11, which matches the property count (slots 0 to 10).
   SequenceNumber = "0";
   PacketType = Convert.ToString(10, CultureInfo.InvariantCulture);
  }


  public string MarketId
  {
   get { return Fields[0];  }
   set   { Fields[0] = value;  }
  }

  public string BoardId
  {
   get { return Fields[1];  }
   set   { Fields[1] = value;  }
  }

  public string BuySell
  {
   get { return Fields[2];  }
   set   { Fields[2] = value;  }
  }

  public string StockId
  {
   get { return Fields[3];  }
   set   { Fields[3] = value;  }
  }

  public string Price
  {
   get { return Fields[4];  }
   set   { Fields[4] = value;  }
  }

  public string Custom
  {
   get { return Fields[5];  }
   set   { Fields[5] = value;  }
  }

  public string RTOnly
  {
   get { return Fields[6];  }
   set   { Fields[6] = value;  }
  }

  public string UserId
  {
   get { return Fields[7];  }
   set   { Fields[7] = value;  }
  }

  public string ClientId
  {
   get { return Fields[8];  }
   set   { Fields[8] = value;  }
  }

  public string ConnNo
  {
   get { return Fields[9];  }
   set   { Fields[9] = value;  }
  }

  /// <summary>
  /// MarketOrderId is last here, at slot 10, but first in the order record, at slot 0. Copying
  /// between the two needs the named properties, not matching slot numbers.
  /// </summary>
  public string MarketOrderId
  {
   get { return Fields[10];  }
   set   { Fields[10] = value;  }
  }
 }
}
