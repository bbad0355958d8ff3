using System;

namespace TALRANIA.ProtocolFraming
{
    /// <summary>
    /// Base for framings that holds a display name and shared delimiter characters. The parser in
    /// this library does not read the delimiters.
    /// </summary>
    public class FramingStuffs
    {
        /// <summary>
        /// '|' separates frame parts and ';' separates items inside a part, as the names suggest.
        /// </summary>
        protected const char ConstExtDelimiter = '|';
        protected const char ConstIntDelimiter = ';';
        protected const char ConstReturn = '\r';
        protected const char ConstLinefeed = '\n';
        protected const char HeaderSeparator = ConstExtDelimiter;
        protected const char FieldSeparator = ConstExtDelimiter;
        protected const string TrailingSeparator = "\r\n";

        private String _FramingName;
        public String FramingName
        {
            get { return _FramingName; }
            set { _FramingName = value; }
        }
    }


    /// <summary>
    /// Special class to perform the checksum calculation.
    /// </summary>
    public static class Crc8Calculator
    {
        /// <summary>
        /// Iterate the Crc when new data is appended.
        /// </summary>
        /// <param name="lastCrc">The last Crc value</param>
        /// <param name="newData">The new data frame (only 1 byte) to perform the checksum calculation</param>
        /// <returns>Crc value</returns>
        public static Byte Iterate(Byte lastCrc, Byte newData)
        {
            // A byte XOR byte is promoted to int, so the result must be cast back to Byte.
            return (Byte)(lastCrc ^ newData);
        }

        /// <summary>
        /// Iterate the Crc when new data is appended.
        /// </summary>
        /// <param name="lastCrc">The last Crc value</param>
        /// <param name="newData">The array of new data frame to be appended to the checksum calculation.</param>
        /// <returns>Crc value</returns>
        public static Byte IterateRange(Byte lastCrc, Byte[] newData)
        {
            // Every byte of newData enters the result in order. An empty array returns lastCrc,
            // and a null array throws NullReferenceException.
            Byte crc = lastCrc;
            foreach (Byte b in newData)
                crc = Iterate(crc, b);
            return crc;
        }
    }

    /// <summary>
    /// Special class to perform the checksum calculation.
    /// </summary>
    public static class Crc16Calculator
    {
        /// <summary>
        /// Iterate the Crc when new data is appended.
        /// </summary>
        /// <param name="lastCrc">The last Crc value</param>
        /// <param name="newData">The new data frame (only 1 byte) to perform the checksum calculation</param>
        /// <returns>Crc value</returns>
        public static Int16 Iterate(Int16 lastCrc, Byte newData)
        {
            // The byte only affects the low 8 bits, so the high byte of lastCrc passes through
            // unchanged.
            return (Int16)(lastCrc ^ newData);
        }

        /// <summary>
        /// Iterate the Crc when new data is appended.
        /// </summary>
        /// <param name="lastCrc">The last Crc value</param>
        /// <param name="newData">The array of new data frame to be appended to the checksum calculation.</param>
        /// <returns>Crc value</returns>
        public static Int16 IterateRange(Int16 lastCrc, Byte[] newData)
        {
            // As in the 8-bit version, every element is used, and a null array throws.
            Int16 crc = lastCrc;
            foreach (Byte b in newData)
                crc = Iterate(crc, b);
            return crc;
        }
    }

    /// <summary>
    /// Carries a decoded packet to OnNewFrame subscribers. RemoteTradingFraming always passes a
    /// fresh RTData copy here.
    /// </summary>
    public class NewFrameEventArgs : EventArgs
    {

        private IFramingData _Data;
        public IFramingData Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        public NewFrameEventArgs(IFramingData data)
            : base()
        {
            Data = data;
        }
    }
     
}
