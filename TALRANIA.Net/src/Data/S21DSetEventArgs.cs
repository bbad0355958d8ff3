/*
 * Defines the EventArgs payloads the data layer raises for quotes, top-20 lists, remote-trading
 * logon results, client ratios and stock balances, plus a clipboard that windows share by name.
 * CommonClipBoard keeps one string per EnumClipboardName under a lock and raises
 * OnClipboardChanged after every Set, so each subscribed window sees values another window writes.
 * Get reads the same dictionary and never returns null.
 */
using System;
using System.Collections.Generic;
using TALRANIA.ProtocolFraming.RemoteTrading;

namespace TALRANIA.Net.Data
{
    public class QuoteDataEventArgs : EventArgs
    {
        public List<string> CodeList;
    }

    public class QuoteCompositeDataEventArgs : EventArgs
    {
        public string Open, High, Low, Close, Last, Change, Totalfreqbroker, Totalvolbroker, Totalvalbroker;
    }

    public class QuoteIDRDataEventArgs : EventArgs
    {
        public string Last;
    }

    public class QuoteLQ45DataEventArgs : EventArgs
    {
        public string Last, Change, Percent;
    }

    public class BestQuoteEventArgs : EventArgs
    {
        public string Code;
    }

    public class Top20DataEventArgs : EventArgs
    {
        public string Top20Type;
        public S21DSet.Top20Row[] Top20DataRows;
    }

    public class RTLogOnEventArgs : EventArgs
    {
        public RTLogOnAcceptedData Data;
    }

    public class RTLogOnDeniedEventArgs : EventArgs
    {
        public RTLogOnDeniedData Data;
    }

    public class RTLogOnPinEventArgs : EventArgs
    {
        public RTLogOnPinAccepted Data;
    }

    public class RTLogOnPinDeniedEventArgs : EventArgs
    {
        public RTLogOnPinDenied Data;
    }

    public class RTMessageEventArgs : EventArgs
    {
        public string Message;
    }

    /// <summary>
    /// Carries no data; the event being raised is the whole signal.
    /// </summary>
    public class RTCheckConnectStatusEventArgs : EventArgs
    {
    }

    public class RTClientPortfolioHeaderEventArgs : EventArgs
    {
        public RTClientPortfolioHeaderData Data;
    }

    public class ClientPorfolioDetailDataEventArgs : EventArgs
    {
    }

    public class ClientPositionPorfolioDataEventArgs : EventArgs
    {
    }

    public class CurrentRatioEventArgs : EventArgs
    {
        public string ClientID, ClientRatio;
    }

    public class PotentialRatioEventArgs : EventArgs
    {
        public string ClientID, PotentialRatio;
    }

    public class StockBalanceDataEventArgs : EventArgs
    {
        public string ClientID, StockID, Balance;
    }

    public class ClipboardChangeEArgs : EventArgs
    {
        /// <summary>
        /// Code says which name changed; Value is exactly what was passed to Set, so it can be
        /// null.
        /// </summary>
        public EnumClipboardName Code;
        public string Value;
    }

    public enum EnumClipboardName
    {
        Action, Bid, CurrentDate, IsDialogOpen, IsUpdateToText, OrderAmendSell, OrderID, OrderNoMask, Orig,
        PanyaBuySell, RapidOrder, STOCK_INPUT, STOCK_INPUT_V2, STOCK_INPUT_V6, SelectedPrice, SelectedStock, StockCode,
        StockId, StockIdFromPortfolio, StockText, WindowNames, clipMarketDepth_From_TradeList_OrderId, clipOrderEntry_Bid,
        clipOrderEntry_Code, clipOrderEntry_Offer, clipOrderEnty_state, clp_MarketCode, clp_PageName, clp_SYSTEM_MESSAGE,
        clp_StockCode, clp_StockCodeFull, clp_StockPrice, clp_lblOrder, eOrderMode, ssLastServerTime, ssViewOrderFirst
    }

    /// <summary>
    /// The form a grid double-click fills through the clipboard, by its form number (8 = Form008).
    /// </summary>
    public enum EnumClipboardTargetInput
    {
        StockSummary = 8
    }

    /// <summary>
    /// The values windows pass to each other by name; Set tells every listener.
    /// </summary>
    public class CommonClipBoard
    {
        /// <summary>
        /// Holds one value per name, and a later Set replaces the earlier one. Every read and write
        /// takes this lock, since Set and Get may be called from different threads.
        /// </summary>
        private readonly Dictionary<EnumClipboardName, string> values = new Dictionary<EnumClipboardName, string>();

        public event EventHandler<ClipboardChangeEArgs> OnClipboardChanged;

        public void Set(EnumClipboardName code, string value)
        {
            lock (values)
            {
                values[code] = value;
            }
            // The event is raised after the lock is released, so a slow handler does not block
            // other threads' Get or Set. It fires even when the value is unchanged: Set(StockCode,
            // "A") twice raises two events.
            if (OnClipboardChanged != null)
                OnClipboardChanged(this, new ClipboardChangeEArgs { Code = code, Value = value });
        }

        /// <summary>
        /// A name never set gives "".
        /// </summary>
        public string Get(EnumClipboardName code)
        {
            string value;
            lock (values)
            {
                // A stored null also reads as "", so callers cannot tell null, unset and "" apart.
                return values.TryGetValue(code, out value) && value != null ? value : "";
            }
        }
    }
}
