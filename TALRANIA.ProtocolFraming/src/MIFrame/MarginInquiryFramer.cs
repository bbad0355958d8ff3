/*
 * Turns Margin Inquiry messages into byte frames and parses them back one character at a time. A
 * frame is the text S21, an STX byte, the sequence number, STX, the packet type, STX, then each
 * data field followed by STX, and a closing ETX. CreateFrame writes that layout from an MIData.
 * ProcessStream walks a state machine over incoming characters, fills one reused MIData and raises
 * OnNewFrame with a copy when ETX arrives. InitStateMachine has to run first, since it creates
 * that MIData. MIDataOrderList and MIDataTradeList give named access to a fixed 33-slot field list
 * and preset the sequence number and packet type.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;

namespace TALRANIA.ProtocolFraming.MIFrame
{
  

  public class MICommonFraming
  {

  }

  /// <summary>
  /// Class for framing and de-framing Margin Inquiry 
  /// data frames. 
  /// </summary>
  public class MIFraming : MICommonFraming, IFraming
  {
    /// <summary>
    /// Separator byte: it follows the header, the sequence number, the packet type and every data
    /// field, and ProcessStream moves to its next state on each one.
    /// </summary>
    private const byte ConstStx = 0x02;
    /// <summary>
    /// End-of-frame byte; it ends a frame only while ProcessStream is in the data state.
    /// </summary>
    private const byte ConstEtx = 0x03;
    /// <summary>
    /// The one MIData that ProcessStream fills across frames; it is cleared at each new header, so
    /// event handlers are given a copy instead.
    /// </summary>
    MIData _data;
    /// <summary>
    /// Characters of the data field being read; each STX moves them into _data as one field.
    /// </summary>
    string _dataraw;

    /// <summary>
    /// stS, st2 and st1 mean that S, S2 and S21 of the header have been seen; the last three states
    /// each read up to the next STX, and stData repeats once per field.
    /// </summary>
    enum eMIFramingState
    {
      stIdle = 0, stS, st2, st1, stSequenceNumber, stPacketType, stData
    }
    /// <summary>
    /// Starts at stIdle, the enum's zero value, so a new instance hunts for a header without a call
    /// to ResetStateMachine.
    /// </summary>
    private eMIFramingState mi_state;
    /// <summary>
    /// Raised once per ETX in the data state; with no subscribers the parsed frame is simply not
    /// passed on.
    /// </summary>
    public event EventHandler<NewFrameEventArgs> OnNewFrame;

    #region IFraming Members

    /// <summary>
    /// Returns the parser's working MIData, which changes as characters arrive; assigning to this
    /// property has no effect.
    /// </summary>
    public IFramingData FramingData { get { return _data; } set { } }
    /// <summary>
    /// Must be called before ProcessStream or ResetStateMachine, which both use _data; calling it
    /// again drops a half-read frame but leaves mi_state as it was.
    /// </summary>
    public void InitStateMachine()
    {
      _data = new MIData();
    }

    /// <summary>
    /// Discards any partial frame and goes back to hunting for the S21 header.
    /// </summary>
    public void ResetStateMachine()
    {
      _data.Clear();
      mi_state = eMIFramingState.stIdle;
    }

    /// <summary>
    /// Consumes one character and advances the parser; it returns true in every case, so the result
    /// signals neither errors nor a finished frame. Example: S, 2, 1, STX, 0, STX, 3, STX, A, STX,
    /// B, STX, ETX gives SequenceNumber "0", PacketType "3" and the fields A and B.
    /// </summary>
    public bool ProcessStream(Char dataByte)
    {
      switch (mi_state)
      {
        case eMIFramingState.stIdle:
          if (dataByte == 'S') mi_state = eMIFramingState.stS;
          break;
        case eMIFramingState.stS:
          // A repeated S keeps the header match alive, so SS21 still syncs.
          if (dataByte == '2')
            mi_state = eMIFramingState.st2;
          else if (dataByte != 'S')
            mi_state = eMIFramingState.stIdle;
          break;
        // On a mismatch, an S restarts the match at stS rather than at idle, so S2S21 is still
        // found.
        case eMIFramingState.st2:
          if (dataByte == '1')
            mi_state = eMIFramingState.st1;
          else if (dataByte == 'S')
            mi_state = eMIFramingState.stS;
          else
            mi_state = eMIFramingState.stIdle;
          break;
        case eMIFramingState.st1:
          // Only an STX right after S21 starts a frame.
          if (dataByte == ConstStx)
          {
            // Clearing here rather than at ETX leaves the last frame readable through FramingData
            // until the next header and STX.
            _data.Clear();
            mi_state = eMIFramingState.stSequenceNumber;
          }
          else if (dataByte == 'S')
            mi_state = eMIFramingState.stS;
          else
            mi_state = eMIFramingState.stIdle;
          break;
        case eMIFramingState.stSequenceNumber:
          if (dataByte == ConstStx)
          {
            mi_state = eMIFramingState.stPacketType;
          }
          else
          {
            // Every character other than STX, ETX included, is appended, so the sequence number
            // has no fixed length.
            _data.SequenceNumber += dataByte.ToString();
          }
          break;
        case eMIFramingState.stPacketType:
          if (dataByte == ConstStx)
          {

            _dataraw = "";
            mi_state = eMIFramingState.stData;
          }
          else
          {
            // The packet type likewise keeps every character up to the next STX.
            _data.PacketType += dataByte.ToString();
          }
          break;
        case eMIFramingState.stData:
          if (dataByte == ConstStx)
          {
            // Each STX closes one field, so two STX bytes in a row add an empty field.
            _data.AddField(_dataraw);
            _dataraw = "";

          }
          else if (dataByte == ConstEtx)
          {
            // _dataraw is not added at ETX: text after the last STX is left out, and CreateFrame
            // ends every field with STX, so its frames lose nothing.
            if (OnNewFrame != null)
            {
              // A copy is sent because _data is cleared and refilled by the next frame; the state
              // then returns to idle and needs a full header again.
              OnNewFrame(this, new NewFrameEventArgs(new MIData(_data)));
            }
            mi_state = eMIFramingState.stIdle;
          }
          else
            _dataraw += dataByte.ToString();
          break;

        // Reached only if mi_state holds a value outside the enum's named members; parsing
        // recovers at idle.
        default:
          mi_state = eMIFramingState.stIdle;
          break;
      }
      return true;
    }

    /// <summary>
    /// Text form: the frame of the byte form below, decoded as UTF-8.
    /// </summary>
    public string CreateFrame(IFramingData frameData)
    {
      return Encoding.UTF8.GetString(CreateFrame(frameData, 0));
    }

    #endregion

    #region IFraming Members


    /// <summary>
    /// This framing has no child framings and returns null, not an empty collection.
    /// </summary>
    public System.Collections.ObjectModel.Collection<IFraming> ChildFramings
    {
      get { return null; }
    }

    #endregion

    #region IFraming Members


    /// <summary>
    /// Builds the wire bytes from an MIData or a subclass; the int argument is never read and only
    /// sets this overload apart from the string form. With SequenceNumber "0", PacketType "3" and
    /// no fields, the result is S, 2, 1, STX, 0, STX, 3, STX, ETX: nine bytes.
    /// </summary>
    public byte[] CreateFrame(IFramingData frameData, int dummy)
    {
      // as gives null for any other IFramingData type, and the first member access below then
      // throws.
      MIData data = frameData as MIData;

      MemoryStream mst = new MemoryStream();

      // The header is "S21", the one ProcessStream syncs on.
      mst.Write(Encoding.UTF8.GetBytes("S21"), 0, 3);
      mst.WriteByte(ConstStx);
      mst.Write(Encoding.UTF8.GetBytes(data.SequenceNumber), 0, data.SequenceNumber.Length);
      mst.WriteByte(ConstStx);
      mst.Write(Encoding.UTF8.GetBytes(data.PacketType), 0, data.PacketType.Length);
      mst.WriteByte(ConstStx);
      // Every field, the last one included, is followed by STX, which ProcessStream needs in order
      // to store it.
      for (int i = 0; i < data.DataLength; i++)
      {
        byte[] field = Encoding.UTF8.GetBytes(data.Fields[i]);
        mst.Write(field, 0, field.Length);
        mst.WriteByte(ConstStx);
      }
      mst.WriteByte(ConstEtx);

      // Rewinds the stream and copies all of it into an array of exactly its length.
      byte[] retval = new byte[mst.Length];
      mst.Seek(0, SeekOrigin.Begin);
      mst.Read(retval, 0, (int)mst.Length);
      mst.Close();
      return retval;
    }

    #endregion
  }

  /// <summary>
  /// Holds one frame's sequence number, packet type and ordered text fields; both CreateFrame and
  /// ProcessStream work on it.
  /// </summary>
  public class MIData : IFramingData
  {
    private string _SequenceNumber;
    private string _PacketType;
    /// <summary>
    /// Backing list; Fields wraps it, so writes made through Fields change it.
    /// </summary>
    private List<string> _Fields = new List<string>();

    public MIData() { }
    /// <summary>
    /// Pre-fills memberCount empty strings so indexed setters have slots; an index at or past the
    /// count throws ArgumentOutOfRangeException.
    /// </summary>
    public MIData(int memberCount)
    {
      for (int i = 0; i < memberCount; i++) _Fields.Add("");
    }
    /// <summary>
    /// Copies the values into a new list, so a later Clear or AddField on source leaves this copy
    /// unchanged.
    /// </summary>
    public MIData(MIData source)
    {
      this.SequenceNumber = source.SequenceNumber;
      this.PacketType = source.PacketType;
      _Fields.Clear();
      for (int i = 0; i < source.Fields.Count; i++)
      {
        _Fields.Add(source.Fields[i]);
      }
    }
    public string SequenceNumber
    {
      get { return _SequenceNumber; }
      set { _SequenceNumber = value; }
    }
    public string PacketType
    {
      get { return _PacketType; }
      set { _PacketType = value; }
    }
    /// <summary>
    /// Each get returns a new Collection that wraps _Fields rather than copies it, so Fields[i] = x
    /// changes this object; the subclass setters rely on that.
    /// </summary>
    public Collection<string> Fields
    {
      get
      {
        return new Collection<string>(_Fields);
      }
    }
    public void AddField(string datafield)
    {
      _Fields.Add(datafield);
    }
    public int DataLength
    {
      get
      {
        return _Fields.Count;
      }
    }
    /// <summary>
    /// Resets to empty strings, not null, before ProcessStream appends characters to them.
    /// </summary>
    public void Clear()
    {
      this.SequenceNumber = "";
      this.PacketType = "";
      _Fields.Clear();
    }
  }

  /// <summary>
  /// Order-list view: 33 named slots, sequence number "0" and packet type "3", the decimal text of
  /// 0x03.
  /// </summary>
  public class MIDataOrderList : MIData
  {
    /// <summary>
    /// Takes source's fields but overwrites its sequence number and packet type; if source has
    /// fewer than 33 fields, accessors past its count throw.
    /// </summary>
    public MIDataOrderList(MIData source)
      : base(source)
    {
      this.SequenceNumber = "0";
      this.PacketType = Convert.ToString(0x03, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Reserves 33 empty slots, enough for the highest index used, 32 for SalesName.
    /// </summary>
    public MIDataOrderList()
      : base(33)
    {
      this.SequenceNumber = "0";
      this.PacketType = Convert.ToString(0x03, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Each property reads or writes one fixed slot, 0 to 32. Frames carry fields only by position,
    /// so this order is the layout.
    /// </summary>
    public string UserId
    {
      get { return Fields[0]; }
      set { Fields[0] = value; }
    }
    public string ClientId
    {
      get { return Fields[1]; }
      set { Fields[1] = value; }
    }
    public string OrderId
    {
      get { return Fields[2]; }
      set { Fields[2] = value; }
    }
    public string StockId
    {
      get { return Fields[3]; }
      set { Fields[3] = value; }
    }
    public string MarketTradeId
    {
      get { return Fields[4]; }
      set { Fields[4] = value; }
    }
    public string MarketOrderId
    {
      get { return Fields[5]; }
      set { Fields[5] = value; }
    }
    public string MarketReference
    {
      get { return Fields[6]; }
      set { Fields[6] = value; }
    }
    public string PrevMarketReference
    {
      get { return Fields[7]; }
      set { Fields[7] = value; }
    }
    public string MarketUserId
    {
      get { return Fields[8]; }
      set { Fields[8] = value; }
    }
    public string BrokerId
    {
      get { return Fields[9]; }
      set { Fields[9] = value; }
    }
    public string MarketDate
    {
      get { return Fields[10]; }
      set { Fields[10] = value; }
    }
    public string MarketTime
    {
      get { return Fields[11]; }
      set { Fields[11] = value; }
    }
    public string MarketStatus
    {
      get { return Fields[12]; }
      set { Fields[12] = value; }
    }
    public string EntryBy
    {
      get { return Fields[13]; }
      set { Fields[13] = value; }
    }
    public string InvestorType
    {
      get { return Fields[14]; }
      set { Fields[14] = value; }
    }
    public string BoardId
    {
      get { return Fields[15]; }
      set { Fields[15] = value; }
    }
    public string CounterpartBrokerId
    {
      get { return Fields[16]; }
      set { Fields[16] = value; }
    }
    public string CounterpartMarketUserId
    {
      get { return Fields[17]; }
      set { Fields[17] = value; }
    }
    public string SecurityId
    {
      get { return Fields[18]; }
      set { Fields[18] = value; }
    }
    public string BuySell
    {
      get { return Fields[19]; }
      set { Fields[19] = value; }
    }
    public string MarketPrice
    {
      get { return Fields[20]; }
      set { Fields[20] = value; }
    }
    public string MarketOrderLot
    {
      get { return Fields[21]; }
      set { Fields[21] = value; }
    }
    public string MarketOrderVolume
    {
      get { return Fields[22]; }
      set { Fields[22] = value; }
    }
    public string MarketDoneLot
    {
      get { return Fields[23]; }
      set { Fields[23] = value; }
    }
    public string MarketDoneVolume
    {
      get { return Fields[24]; }
      set { Fields[24] = value; }
    }
    public string OrderType
    {
      get { return Fields[25]; }
      set { Fields[25] = value; }
    }
    public string OrderExpire
    {
      get { return Fields[26]; }
      set { Fields[26] = value; }
    }
    public string ExpireDate
    {
      get { return Fields[27]; }
      set { Fields[27] = value; }
    }
    public string ConfirmTime
    {
      get { return Fields[28]; }
      set { Fields[28] = value; }
    }
    public string ComplianceID
    {
      get { return Fields[29]; }
      set { Fields[29] = value; }
    }
    public string ClientName
    {
      get { return Fields[30]; }
      set { Fields[30] = value; }
    }
    public string SPID
    {
      get { return Fields[31]; }
      set { Fields[31] = value; }
    }

    public string SalesName
    {
      get { return Fields[32]; }
      set { Fields[32] = value; }
    }
  }

  /// <summary>
  /// Same 33-slot layout and indices as MIDataOrderList, but with packet type "5", the decimal text
  /// of 0x05. The two classes share no code, so a layout change has to be made in both.
  /// </summary>
  public class MIDataTradeList : MIData
  {
    public MIDataTradeList(MIData source)
      : base(source)
    {
      this.SequenceNumber = "0";
      this.PacketType = Convert.ToString(0x05, CultureInfo.InvariantCulture);
    }

    public MIDataTradeList()
      : base(33)
    {
      this.SequenceNumber = "0";
      this.PacketType = Convert.ToString(0x05, CultureInfo.InvariantCulture);
    }
    #region PROPERTIES
    public string UserId
    {
      get { return Fields[0]; }
      set { Fields[0] = value; }
    }
    public string ClientId
    {
      get { return Fields[1]; }
      set { Fields[1] = value; }
    }
    public string OrderId
    {
      get { return Fields[2]; }
      set { Fields[2] = value; }
    }
    public string StockId
    {
      get { return Fields[3]; }
      set { Fields[3] = value; }
    }
    public string MarketTradeId
    {
      get { return Fields[4]; }
      set { Fields[4] = value; }
    }
    public string MarketOrderId
    {
      get { return Fields[5]; }
      set { Fields[5] = value; }
    }
    public string MarketReference
    {
      get { return Fields[6]; }
      set { Fields[6] = value; }
    }
    public string PrevMarketReference
    {
      get { return Fields[7]; }
      set { Fields[7] = value; }
    }
    public string MarketUserId
    {
      get { return Fields[8]; }
      set { Fields[8] = value; }
    }
    public string BrokerId
    {
      get { return Fields[9]; }
      set { Fields[9] = value; }
    }
    public string MarketDate
    {
      get { return Fields[10]; }
      set { Fields[10] = value; }
    }
    public string MarketTime
    {
      get { return Fields[11]; }
      set { Fields[11] = value; }
    }
    public string MarketStatus
    {
      get { return Fields[12]; }
      set { Fields[12] = value; }
    }
    public string EntryBy
    {
      get { return Fields[13]; }
      set { Fields[13] = value; }
    }
    public string InvestorType
    {
      get { return Fields[14]; }
      set { Fields[14] = value; }
    }
    public string BoardId
    {
      get { return Fields[15]; }
      set { Fields[15] = value; }
    }
    public string CounterpartBrokerId
    {
      get { return Fields[16]; }
      set { Fields[16] = value; }
    }
    public string CounterpartMarketUserId
    {
      get { return Fields[17]; }
      set { Fields[17] = value; }
    }
    public string SecurityId
    {
      get { return Fields[18]; }
      set { Fields[18] = value; }
    }
    public string BuySell
    {
      get { return Fields[19]; }
      set { Fields[19] = value; }
    }
    public string MarketPrice
    {
      get { return Fields[20]; }
      set { Fields[20] = value; }
    }
    public string MarketOrderLot
    {
      get { return Fields[21]; }
      set { Fields[21] = value; }
    }
    public string MarketOrderVolume
    {
      get { return Fields[22]; }
      set { Fields[22] = value; }
    }
    public string MarketDoneLot
    {
      get { return Fields[23]; }
      set { Fields[23] = value; }
    }
    public string MarketDoneVolume
    {
      get { return Fields[24]; }
      set { Fields[24] = value; }
    }
    public string OrderType
    {
      get { return Fields[25]; }
      set { Fields[25] = value; }
    }
    public string OrderExpire
    {
      get { return Fields[26]; }
      set { Fields[26] = value; }
    }
    public string ExpireDate
    {
      get { return Fields[27]; }
      set { Fields[27] = value; }
    }
    public string ConfirmTime
    {
      get { return Fields[28]; }
      set { Fields[28] = value; }
    }
    public string ComplianceID
    {
      get { return Fields[29]; }
      set { Fields[29] = value; }
    }
    public string ClientName
    {
      get { return Fields[30]; }
      set { Fields[30] = value; }
    }
    public string SPID
    {
      get { return Fields[31]; }
      set { Fields[31] = value; }
    }

    public string SalesName
    {
      get { return Fields[32]; }
      set { Fields[32] = value; }
    }
    #endregion PROPERTIES
  }
}
