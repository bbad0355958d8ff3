/*
 * Gives a named, string-typed view over the 28 positional fields of an MIData record tagged with
 * packet type "10". Each property reads or writes one fixed slot of the inherited Fields, 0
 * through 27, so these indexes alone set which value sits where. Both constructors let the base
 * set up the fields first. They then set the sequence number to "0" and the packet type to "10",
 * so the type tag matches this layout whichever way the object was made.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.MIFrame
{
 public class MIDataAllRTOrder : MIData
 {

  //create from an existing MIData object
  public MIDataAllRTOrder(MIData source) : base(source)
  {
   // These values are assigned after base(source) has run, so on this object they replace whatever
   // sequence number and packet type came from the source. Nothing here checks the source's packet
   // type or field count before the properties index into it.
   SequenceNumber = "0";
   // Convert.ToString with the invariant culture yields "10". The order query class in this folder
   // uses the same value.
   PacketType = Convert.ToString(10, CultureInfo.InvariantCulture);
  }

  //create a new one from scratch
  public MIDataAllRTOrder() : base(28)
  {
   // The base is given 28, one per property below (slots 0 to 27), so adding a property means
   // raising that count too.
   SequenceNumber = "0";
   PacketType = Convert.ToString(10, CultureInfo.InvariantCulture);
  }


  /// <summary>
  /// The properties are plain pass-throughs with no parsing or validation: prices, volumes and
  /// times stay strings, and whatever is set goes to the slot unchanged.
  /// </summary>
  public string MarketOrderId
  {
   get { return Fields[0];  }
   set   { Fields[0] = value;  }
  }

  public string MarketReference
  {
   get { return Fields[1];  }
   set   { Fields[1] = value;  }
  }

  public string OrderTime
  {
   get { return Fields[2];  }
   set   { Fields[2] = value;  }
  }

  public string OrderStatus
  {
   get { return Fields[3];  }
   set   { Fields[3] = value;  }
  }

  public string InvestorType
  {
   get { return Fields[4];  }
   set   { Fields[4] = value;  }
  }

  public string BoardId
  {
   get { return Fields[5];  }
   set   { Fields[5] = value;  }
  }

  public string StockId
  {
   get { return Fields[6];  }
   set   { Fields[6] = value;  }
  }

  public string BuySell
  {
   get { return Fields[7];  }
   set   { Fields[7] = value;  }
  }

  public string OrderPrice
  {
   get { return Fields[8];  }
   set   { Fields[8] = value;  }
  }

  public string OrderLot
  {
   get { return Fields[9];  }
   set   { Fields[9] = value;  }
  }

  public string OrderVolume
  {
   get { return Fields[10];  }
   set   { Fields[10] = value;  }
  }

  public string Outstanding
  {
   get { return Fields[11];  }
   set   { Fields[11] = value;  }
  }

  public string DoneVolume
  {
   get { return Fields[12];  }
   set   { Fields[12] = value;  }
  }

  public string OrderAmount
  {
   get { return Fields[13];  }
   set   { Fields[13] = value;  }
  }

  public string MarketUserId
  {
   get { return Fields[14];  }
   set   { Fields[14] = value;  }
  }

  public string PrevMarketReference
  {
   get { return Fields[15];  }
   set   { Fields[15] = value;  }
  }

  public string OrderType
  {
   get { return Fields[16];  }
   set   { Fields[16] = value;  }
  }

  public string OrderExpire
  {
   get { return Fields[17];  }
   set   { Fields[17] = value;  }
  }

  public string MarketId
  {
   get { return Fields[18];  }
   set   { Fields[18] = value;  }
  }

  public string BrokerId
  {
   get { return Fields[19];  }
   set   { Fields[19] = value;  }
  }

  public string SplitVolume
  {
   get { return Fields[20];  }
   set   { Fields[20] = value;  }
  }

  /// <summary>
  /// RecordCount sits in slot 21 like any other data field, and nothing in this class fills it in.
  /// </summary>
  public string RecordCount
  {
   get { return Fields[21];  }
   set   { Fields[21] = value;  }
  }

  public string ComplianceID
  {
   get { return Fields[22];  }
   set   { Fields[22] = value;  }
  }

  public string ClientId
  {
   get { return Fields[23];  }
   set   { Fields[23] = value;  }
  }

  public string ClientName
  {
   get { return Fields[24];  }
   set   { Fields[24] = value;  }
  }

  public string ClientAlt
  {
   get { return Fields[25];  }
   set   { Fields[25] = value;  }
  }

  public string SPID
  {
   get { return Fields[26];  }
   set   { Fields[26] = value;  }
  }

  public string SalesName
  {
   get { return Fields[27];  }
   set   { Fields[27] = value;  }
  }
 }
}
