/*
 * Gives named string access to the 26 positional fields of an MIData trade record tagged with
 * packet type "11". Each property reads or writes one fixed slot of the inherited Fields, 0
 * through 25, so these indexes fix the field order. Both constructors let the base set up the
 * fields, then set the sequence number to "0" and the packet type to "11". This replaces, on this
 * object, whatever values the base started with.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.MIFrame
{
 public class MIDataAllRTTrade : MIData
 {

  //create from an existing MIData object
  public MIDataAllRTTrade(MIData source) : base(source)
  {
   SequenceNumber = "0";
   // No check is made here on the source's packet type or field count before the properties index
   // into it.
   PacketType = Convert.ToString(11, CultureInfo.InvariantCulture);
  }

  //create a new one from scratch
  public MIDataAllRTTrade() : base(26)
  {
   // The base is given 26, which equals the property count (slots 0 to 25), so a new property
   // needs this number raised.
   SequenceNumber = "0";
   PacketType = Convert.ToString(11, CultureInfo.InvariantCulture);
  }


  public string MarketTradeId
  {
   get { return Fields[0];  }
   set   { Fields[0] = value;  }
  }

  public string TradeTime
  {
   get { return Fields[1];  }
   set   { Fields[1] = value;  }
  }

  public string OrderTime
  {
   get { return Fields[2];  }
   set   { Fields[2] = value;  }
  }

  public string BoardId
  {
   get { return Fields[3];  }
   set   { Fields[3] = value;  }
  }

  public string CounterpartBrokerId
  {
   get { return Fields[4];  }
   set   { Fields[4] = value;  }
  }

  public string BuySell
  {
   get { return Fields[5];  }
   set   { Fields[5] = value;  }
  }

  public string StockId
  {
   get { return Fields[6];  }
   set   { Fields[6] = value;  }
  }

  public string InvestorType
  {
   get { return Fields[7];  }
   set   { Fields[7] = value;  }
  }

  public string TradePrice
  {
   get { return Fields[8];  }
   set   { Fields[8] = value;  }
  }

  public string TradeLot
  {
   get { return Fields[9];  }
   set   { Fields[9] = value;  }
  }

  public string TradeVolume
  {
   get { return Fields[10];  }
   set   { Fields[10] = value;  }
  }

  public string Amount
  {
   get { return Fields[11];  }
   set   { Fields[11] = value;  }
  }

  public string MarketReference
  {
   get { return Fields[12];  }
   set   { Fields[12] = value;  }
  }

  public string MarketOrderId
  {
   get { return Fields[13];  }
   set   { Fields[13] = value;  }
  }

  public string TradeStatus
  {
   get { return Fields[14];  }
   set   { Fields[14] = value;  }
  }

  public string MarketId
  {
   get { return Fields[15];  }
   set   { Fields[15] = value;  }
  }

  public string BrokerId
  {
   get { return Fields[16];  }
   set   { Fields[16] = value;  }
  }

  public string RecordCount
  {
   get { return Fields[17];  }
   set   { Fields[17] = value;  }
  }

  public string ComplianceID
  {
   get { return Fields[18];  }
   set   { Fields[18] = value;  }
  }

  /// <summary>
  /// ClientID2 (slot 19) and ClientID (slot 24) are separate slots, and setting one leaves the
  /// other unchanged.
  /// </summary>
  public string ClientID2
  {
   get { return Fields[19];  }
   set   { Fields[19] = value;  }
  }

  public string OrderID
  {
   get { return Fields[20];  }
   set   { Fields[20] = value;  }
  }

  public string ClientName
  {
   get { return Fields[21];  }
   set   { Fields[21] = value;  }
  }

  public string SalesPersonID
  {
   get { return Fields[22];  }
   set   { Fields[22] = value;  }
  }

  /// <summary>
  /// ClintALT is the name callers use to reach slot 23. Renaming it changes the public API but not
  /// the slot it uses.
  /// </summary>
  public string ClintALT
  {
   get { return Fields[23];  }
   set   { Fields[23] = value;  }
  }

  public string ClientID
  {
   get { return Fields[24];  }
   set   { Fields[24] = value;  }
  }

  public string SalesName
  {
   get { return Fields[25];  }
   set   { Fields[25] = value;  }
  }
 }
}
