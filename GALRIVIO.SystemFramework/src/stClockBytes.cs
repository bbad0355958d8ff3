/*
 * Converts a DateTime to and from a fixed 9-byte little-endian record: 2 bytes of year, 5 single
 * bytes, then 2 bytes of millisecond. FromDateTimeObject and ToDateTimeObject map the fields one
 * to one. GetObjectData writes them, and FactoryExecute reads them back in the same order, so both
 * must keep that order.
 */
using System;
using System.IO;

namespace GALRIVIO.SystemFramework
{
    /// <summary>
    /// A clock value as it travels in a message: year (UInt16), month, day, hour, minute, second
    /// (one byte each) and millisecond (UInt16), little-endian.
    /// </summary>
    public struct stClockBytes
    {
        public UInt16 Year;
        public Byte Month;
        public Byte Day;
        public Byte Hour;
        public Byte Minute;
        public Byte Second;
        public UInt16 Millisecond;

        public static stClockBytes FromDateTimeObject(DateTime Value)
        {
            // Year 1–9999 fits in a UInt16, the other fields fit in a byte and milliseconds stay
            // under 1000. Ticks below a millisecond and the DateTime's Kind are lost.
            stClockBytes clock = new stClockBytes();
            clock.Year = (UInt16)Value.Year;
            clock.Month = (Byte)Value.Month;
            clock.Day = (Byte)Value.Day;
            clock.Hour = (Byte)Value.Hour;
            clock.Minute = (Byte)Value.Minute;
            clock.Second = (Byte)Value.Second;
            clock.Millisecond = (UInt16)Value.Millisecond;
            return clock;
        }

        public DateTime ToDateTimeObject()
        {
            // Throws when the fields do not form a valid date, for example a default struct with
            // Year 0 and Month 0.
            return new DateTime(Year, Month, Day, Hour, Minute, Second, Millisecond);
        }

        public void GetObjectData(Stream info)
        {
            // The writer is flushed but not disposed, so the caller's stream stays open after the
            // write.
            BinaryWriter bw = new BinaryWriter(info);
            bw.Write(Year);
            bw.Write(Month);
            bw.Write(Day);
            bw.Write(Hour);
            bw.Write(Minute);
            bw.Write(Second);
            bw.Write(Millisecond);
            bw.Flush();
        }

        public static stClockBytes FactoryExecute(Stream info)
        {
            // Reads 9 bytes from the current position and throws if the stream ends first.
            BinaryReader br = new BinaryReader(info);
            stClockBytes clock = new stClockBytes();
            clock.Year = br.ReadUInt16();
            clock.Month = br.ReadByte();
            clock.Day = br.ReadByte();
            clock.Hour = br.ReadByte();
            clock.Minute = br.ReadByte();
            clock.Second = br.ReadByte();
            clock.Millisecond = br.ReadUInt16();
            return clock;
        }
    }
}
