/*
 * Holds small shared types: a logon result event argument, price rounding against the PriceFraksi
 * tier table, a trace listener that forwards output through UdpDebugSender, and a property bag for
 * bot order settings. FloorPriceFraksi reads the tiers from Program.DSetTALRANIA on every call, so
 * that dataset must be loaded before any price is rounded.
 */
using System;
using System.Data;
using System.Linq;
using System.IO.Compression;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Timers;
using TALRANIA.Net.Communication;
using TALRANIA.Net.Data;
using TALRANIA.SecureMultiSocket;
using TALRANIA.ProtocolFraming;
using TALRANIA.LayoutTools;
using TALRANIA.StringTicker;

namespace TALRANIA.Net
{
    /// <summary>
    /// Carries only whether the logon succeeded; the value is fixed at construction and has no
    /// setter.
    /// </summary>
    public class LogonPINEventArg : EventArgs
    {
        private bool logonStatus;
        public LogonPINEventArg(bool status)
        {
            logonStatus = status;
        }
        public bool LogonStatus
        {
            get { return logonStatus; }
        }

    }

    /// <summary>
    /// Pairs a price with its step size. The static FloorPriceFraksi rounds a price down onto the
    /// step grid of the tier that contains it.
    /// </summary>
    public class PriceFraksi
    {
        private double price;
        private double fraksi;
        /// <summary>
        /// Walks the tiers from last to first and uses the first whose PriceFrom is strictly below
        /// the price. The rows must therefore be in ascending PriceFrom order for the match to be
        /// the highest applicable tier. A price equal to a tier start uses the tier below: with
        /// tiers 0/1 and 200/2, a price of 200 falls to tier 0 and stays 200. With no match,
        /// including an empty table or a price of 0 or less, the price comes back unchanged.
        /// </summary>
        public static double FloorPriceFraksi(double Price)
        {
            S21DSet.PriceFraksiRow[] arrFraksi = (S21DSet.PriceFraksiRow[])Program.DSetTALRANIA.PriceFraksi.Select("PriceFrom >= 0");
            if (arrFraksi != null && arrFraksi.Length > 0)
            {
                for (int i = arrFraksi.Length - 1; i >= 0; i--)
                {
                    if (Price > arrFraksi[i].PriceFrom)
                    {

                        // Math.Floor rounds down to the whole number at or below the value.
                        // For example, with PriceFrom 200 and Fraksi 2, a price
                        // of 205 gives 2.5, then step 2, then 204. A price of 207 gives 3.5, then
                        // step 3, then 206.
                        int step = (int)Math.Floor((Price - arrFraksi[i].PriceFrom) / arrFraksi[i].Fraksi);
                        double PriceFloor = arrFraksi[i].PriceFrom + (step * arrFraksi[i].Fraksi);

                        return PriceFloor;
                    }

                }
            }
            return Price;
        }
        public PriceFraksi() { }
        public PriceFraksi(double dblPrice, double dblFraksi)
        {
            price = dblPrice;
            fraksi = dblFraksi;
        }

        public double Price
        {
            get { return price; }
            set { price = value; }
        }

        public double Fraksi
        {
            get { return fraksi; }
            set { fraksi = value; }
        }

    }
    /// <summary>
    /// Sends trace output through a UdpDebugSender created with each listener. WriteLine swallows
    /// send errors, while Write lets them reach whoever called Trace.
    /// </summary>
    public class MyTrace : TraceListener
    {
        UdpDebugSender dbg = new UdpDebugSender(12123);
        public override void Write(string message)
        {
            dbg.SendDebug(message);
        }
        public override void WriteLine(string message)
        {
            try
            {
                dbg.SendDebug(message);
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Holds one bot's settings and order status as set by its callers. Every value except BotId is
    /// a string, Price and Volume included, so any parsing happens wherever they are used.
    /// </summary>
    public class Bots
    {
        private int _BotId;
        private string _BotName;
        private string _Group;
        private string _ClientId;
        private string _ClientOrderID;
        private string _State;
        private string _StockID;
        private string _BuySell;
        private string _Rule;
        private string _Price;
        private string _Volume;
        private string _FireAt;
        private string _VolumeFire;
        private string _PriceFire;
        private string _BotExpire;
        private string _EntryBy;
        private string _DeleteAt;
        private string _DeleteBy;
        private string _CreateAt;
        private string _RTOrderStatus;
        private string _RTOrderID;
        private string _Remarks;

        public int BotId
        {
            get { return this._BotId; }
            set { this._BotId = value; }
        }
        public string BotName
        {
            get { return this._BotName; }
            set { this._BotName = value; }
        }
        public string Group
        {
            get { return this._Group; }
            set { this._Group = value; }
        }
        public string ClientId
        {
            get { return this._ClientId; }
            set { this._ClientId = value; }
        }
        public string ClientOrderID
        {
            get { return this._ClientOrderID; }
            set { this._ClientOrderID = value; }
        }
        public string State
        {
            get { return this._State; }
            set { this._State = value; }
        }
        public string StockID
        {
            get { return this._StockID; }
            set { this._StockID = value; }
        }
        public string BuySell
        {
            get { return this._BuySell; }
            set { this._BuySell = value; }
        }
        public string Rule
        {
            get { return this._Rule; }
            set { this._Rule = value; }
        }
        public string Price
        {
            get { return this._Price; }
            set { this._Price = value; }
        }
        public string Volume
        {
            get { return this._Volume; }
            set { this._Volume = value; }
        }
        public string FireAt
        {
            get { return this._FireAt; }
            set { this._FireAt = value; }
        }
        public string VolumeFire
        {
            get { return this._VolumeFire; }
            set { this._VolumeFire = value; }
        }
        public string PriceFire
        {
            get { return this._PriceFire; }
            set { this._PriceFire = value; }
        }
        public string BotExpire
        {
            get { return this._BotExpire; }
            set { this._BotExpire = value; }
        }
        public string EntryBy
        {
            get { return this._EntryBy; }
            set { this._EntryBy = value; }
        }
        public string DeleteAt
        {
            get { return this._DeleteAt; }
            set { this._DeleteAt = value; }
        }
        public string DeleteBy
        {
            get { return this._DeleteBy; }
            set { this._DeleteBy = value; }
        }
        public string CreateAt
        {
            get { return this._CreateAt; }
            set { this._CreateAt = value; }
        }
        public string RTOrderStatus
        {
            get { return this._RTOrderStatus; }
            set { this._RTOrderStatus = value; }
        }
        public string RTOrderID
        {
            get { return this._RTOrderID; }
            set { this._RTOrderID = value; }
        }
        public string Remarks
        {
            get { return this._Remarks; }
            set { this._Remarks = value; }
        }

        public Bots() { }
        /// <summary>
        /// Sets only BotId; every other property stays null until assigned.
        /// </summary>
        public Bots(int Botid)
        {
            _BotId = Botid;
        }

    }
}
