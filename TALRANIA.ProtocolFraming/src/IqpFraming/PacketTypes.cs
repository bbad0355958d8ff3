namespace TALRANIA.ProtocolFraming.IqpFraming
{
    /// <summary>
    /// IQP packet types: the number after "IQP|" in each frame's Header.
    /// </summary>
    public enum PacketTypes : int
    {
        PACKETTYPE_CONTROL = 0,
        PACKETTYPE_QUOTE = 1,
        PACKETTYPE_TRADE = 2,
        PACKETTYPE_ORDER = 3,
        PACKETTYPE_TOP20 = 4,
        PACKETTYPE_BESTQUOTEORDERBOOK = 5,
        PACKETTYPE_SUBSORDERBOOK = 6,
        PACKETTYPE_SUBSQUOTE = 7,
        PACKETTYPE_SUBSTOP20 = 8,
        PACKETTYPE_SUBSLIVETRADE = 9,
        PACKETTYPE_SUBSLIVEORDER = 10
    }

    /// <summary>
    /// Separators of the IQP frames: '|' between parts, ';' between the items of a part.
    /// </summary>
    public static class Constant
    {
        public const char PackageSeparator = '|';
        public const char FieldSeparator = ';';
        public const char CR = '\r';
        public const char LF = '\n';
        public const string CRLF = "\r\n";
    }
}
