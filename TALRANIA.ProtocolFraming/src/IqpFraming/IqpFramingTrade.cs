/*
 * Reads a delimited trade record character by character into a TradeFrameData, raising OnNewFrame
 * with a copy when the last field ends, and formats a TradeFrameData back into the same text.
 * Status and Code end at '|'. The eleven fields from Date to Change end at ';', and the average
 * price ends at ';' or carriage return. InitStateMachine creates the working record, and
 * ResetStateMachine rewinds to the status field and empties it. ProcessStream does neither after a
 * frame, so the caller must reset before the next record.
 */
using System;
using System.Collections.ObjectModel;

namespace TALRANIA.ProtocolFraming.IqpFraming
{
  public class IqpFramingTrade : FramingStuffs, IFraming
  {
    /// <summary>
    /// One state per field, in the order the fields appear in the stream and in CreateFrame's
    /// format string.
    /// </summary>
    private enum EnumReceiveTradeState
    {
      TradeStatus,
      TradeCode,
      TradeDate,
      TradeTime,
      TradeNumber,
      TradeCommand,
      TradePrice,
      TradeVolume,
      TradeBuyer,
      TradeBuyerType,
      TradeSeller,
      TradeSellerType,
      TradeChange,
      TradeAveragePrice
    }

    private enum EnumTradeCommand
    {
      Matched,
      Withdrawn
    }

    /// <summary>
    /// Working record the parser appends into; subscribers receive clones, never this instance.
    /// </summary>
    private TradeFrameData _TradeData;
    private TradeEventArgs _TradeEArgs;
    private EnumReceiveTradeState _trade_state;
    public event EventHandler<NewFrameEventArgs> OnNewFrame;

    #region IFraming Members

    public IFramingData FramingData
    {
      get
      {
        return _TradeData;
      }

      set
      {
        _TradeData = (TradeFrameData)value;
      }
    }

    /// <summary>
    /// Does not set _trade_state, which on a new instance is already TradeStatus, the enum's zero
    /// value. Fields start null, and appending a char to a null string yields just that char.
    /// </summary>
    public void InitStateMachine()
    {
      _TradeData = new TradeFrameData();
      _TradeEArgs = new TradeEventArgs(_TradeData);
    }

    /// <summary>
    /// Requires InitStateMachine first, because Clear runs on _TradeData.
    /// </summary>
    public void ResetStateMachine()
    {
      _trade_state = EnumReceiveTradeState.TradeStatus;
      _TradeData.Clear();
    }

    /// <summary>
    /// Returns true when a character was taken into a field or was a separator. Returns false when
    /// a frame ends or a carriage return arrives outside the last field. Trace for
    /// "OK|ABC|d;t;n;c;p;v;b;bt;s;st;ch;12\r": Status gets "OK" and Code gets "ABC", each ';'
    /// advances one field, "12" goes to AveragePrice, and '\r' raises OnNewFrame.
    /// </summary>
    public bool ProcessStream(char dataByte)
    {
      // Carriage returns are dropped in every field except the last, without changing state.
      if (dataByte == '\r' &&
          _trade_state != EnumReceiveTradeState.TradeAveragePrice)
      {
        return false;
      }

      switch (_trade_state)
      {
        case EnumReceiveTradeState.TradeStatus:
          // Separators are never stored in the field text.
          if (dataByte == '|')
          {
            _trade_state = EnumReceiveTradeState.TradeCode;
          }
          else
          {
            _TradeData.Status += dataByte;
          }

          return true;

        case EnumReceiveTradeState.TradeCode:
          if (dataByte == '|')
          {
            _trade_state = EnumReceiveTradeState.TradeDate;
          }
          else
          {
            _TradeData.Code += dataByte;
          }

          return true;

        case EnumReceiveTradeState.TradeDate:
          if (dataByte == ';')
          {
            _trade_state = EnumReceiveTradeState.TradeTime;
          }
          else
          {
            _TradeData.TradeData.Date += dataByte;
          }

          return true;

        case EnumReceiveTradeState.TradeTime:
          if (dataByte == ';')
          {
            _trade_state = EnumReceiveTradeState.TradeNumber;
          }
          else
          {
            _TradeData.TradeData.Time += dataByte;
          }

          return true;

        case EnumReceiveTradeState.TradeNumber:
          if (dataByte == ';')
          {
            _trade_state = EnumReceiveTradeState.TradeCommand;
          }
          else
          {
            _TradeData.TradeData.TradeNumber += dataByte;
          }

          return true;

        case EnumReceiveTradeState.TradeCommand:
          if (dataByte == ';')
          {
            _trade_state = EnumReceiveTradeState.TradePrice;
          }
          else
          {
            _TradeData.TradeData.TradeCommand += dataByte;
          }

          return true;

        case EnumReceiveTradeState.TradePrice:
          if (dataByte == ';')
          {
            _trade_state = EnumReceiveTradeState.TradeVolume;
          }
          else
          {
            _TradeData.TradeData.Price += dataByte;
          }

          return true;

        case EnumReceiveTradeState.TradeVolume:
          if (dataByte == ';')
          {
            _trade_state = EnumReceiveTradeState.TradeBuyer;
          }
          else
          {
            _TradeData.TradeData.Volume += dataByte;
          }

          return true;

        case EnumReceiveTradeState.TradeBuyer:
          if (dataByte == ';')
          {
            _trade_state = EnumReceiveTradeState.TradeBuyerType;
          }
          else
          {
            _TradeData.TradeData.Buyer += dataByte;
          }

          return true;

        case EnumReceiveTradeState.TradeBuyerType:
          if (dataByte == ';')
          {
            _trade_state = EnumReceiveTradeState.TradeSeller;
          }
          else
          {
            _TradeData.TradeData.BuyerType += dataByte;
          }

          return true;

        case EnumReceiveTradeState.TradeSeller:
          if (dataByte == ';')
          {
            _trade_state = EnumReceiveTradeState.TradeSellerType;
          }
          else
          {
            _TradeData.TradeData.Seller += dataByte;
          }

          return true;

        case EnumReceiveTradeState.TradeSellerType:
          if (dataByte == ';')
          {
            _trade_state = EnumReceiveTradeState.TradeChange;
          }
          else
          {
            _TradeData.TradeData.SellerType += dataByte;
          }

          return true;

        case EnumReceiveTradeState.TradeChange:
          if (dataByte == ';')
          {
            _trade_state = EnumReceiveTradeState.TradeAveragePrice;
          }
          else
          {
            _TradeData.TradeData.Change += dataByte;
          }

          return true;

        case EnumReceiveTradeState.TradeAveragePrice:
          // A carriage return in the last field ends the frame.
          if (dataByte == '\r')
          {
            // Raise event.
            _TradeEArgs.TradeData = _TradeData;
            if (OnNewFrame != null)
            {
              // Clone gives the subscriber its own TradeUnitData, so later appends into _TradeData
              // do not change what was delivered.
              OnNewFrame(this, new TradeEventArgs(_TradeData.Clone()));
            }

            // The state stays TradeAveragePrice and the values remain. Without a reset, further
            // characters would extend AveragePrice, and another ';' or '\r' would raise the event
            // again.
            return false;
          }
          else
          {
            // A ';' also ends the frame here, so a separator after the average price is accepted.
            if (dataByte == ';')
            {
              // Raise event.
              _TradeEArgs.TradeData = _TradeData;
              if (OnNewFrame != null)
              {
                OnNewFrame(this, new TradeEventArgs(_TradeData.Clone()));
              }
            }
            else
            {
              _TradeData.TradeData.AveragePrice += dataByte;
              return true;
            }

            return false;
          }

        default:
          break;
      }

      // Should not be here...
      return false;
    }

    public string CreateFrame(IFramingData frameData)
    {
      // An argument that is not a TradeFrameData throws InvalidCastException. ProcessStream starts
      // reading at the Status field, so nothing there matches Header.
      TradeFrameData TradeData = (TradeFrameData)frameData;

      // Version.
      // Until now it seems Version = 2, maybe later change.
      return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}|{1}|{2}|{3};{4};{5};{6};{7};{8};{9};{10};{11};{12};{13};{14}\r\n",
          TradeFrameData.Header, TradeData.Status, TradeData.Code,
          TradeData.TradeData.Date, TradeData.TradeData.Time, TradeData.TradeData.TradeNumber, TradeData.TradeData.TradeCommand, TradeData.TradeData.Price, TradeData.TradeData.Volume,
          TradeData.TradeData.Buyer, TradeData.TradeData.BuyerType, TradeData.TradeData.Seller, TradeData.TradeData.SellerType, TradeData.TradeData.Change, TradeData.TradeData.AveragePrice);
    }

    /// <summary>
    /// dummy is not read; the text from CreateFrame is returned as UTF-8 bytes.
    /// </summary>
    public byte[] CreateFrame(IFramingData frameData, int dummy)
    {
      return System.Text.Encoding.UTF8.GetBytes(this.CreateFrame(frameData));
    }

    public Collection<IFraming> ChildFramings
    {
      // No nested framings; callers get null.
      get { return null; }
    }

    #endregion
  } // class
} // namespace
