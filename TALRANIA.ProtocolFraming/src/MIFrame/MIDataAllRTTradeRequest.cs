/*
 * Names the 12 positional fields of an MIData query tagged with packet type "11", the same value
 * the trade record uses. Slots 0 to 10 have the same names in the same order as the order query in
 * this folder, and slot 11 adds WithOutCPFirm. Both constructors set the sequence number to "0"
 * and the packet type to "11" after the base has run.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.MIFrame
{
 public class MIDataAllRTTradeRequest : MIData
 {

  //create from an existing MIData object
  public MIDataAllRTTradeRequest(MIData source) : base(source)
  {
   SequenceNumber = "0";
   PacketType = Convert.ToString(11, CultureInfo.InvariantCulture);
  }

  //create a new one from scratch
  public MIDataAllRTTradeRequest() : base(12)
  {
   // The base is given 12, one more than the order query's 11, because of the extra slot 11.
   SequenceNumber = "0";
   PacketType = Convert.ToString(11, CultureInfo.InvariantCulture);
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

  public string MarketOrderId
  {
   get { return Fields[10];  }
   set   { Fields[10] = value;  }
  }

  /// <summary>
  /// This is the only field this query has beyond the order query's layout, and like the rest it is
  /// an unchecked string.
  /// </summary>
  public string WithOutCPFirm
  {
   get { return Fields[11];  }
   set   { Fields[11] = value;  }
  }
 }
}
