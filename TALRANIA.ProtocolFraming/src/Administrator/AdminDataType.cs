/*
 * Numbers each administrator packet type; AdminData stores the number in PacketType as an
 * invariant decimal string, and TypedPacketType parses it back.
 */
namespace TALRANIA.ProtocolFraming.Administrator
{
    /// <summary>
    /// The different Administrator data packet types
    /// </summary>
    public enum AdminDataType : int
    {
        /// <summary>
        /// Each reply is its request plus one, and the subclass copy constructors hard-code these
        /// values.
        /// </summary>
        LogOn = 0,
        LogOnReply = 1,
        SetLogOnPassword = 2,
        SetLogOnPasswordReply = 3,
        Authenticate = 4,
        AuthenticateReply = 5,
        GetAuthenticationCode = 6,
        GetAuthenticationCodeReply = 7,
        SetAuthenticationCode = 8,
        SetAuthenticationCodeReply = 9
    }
}
