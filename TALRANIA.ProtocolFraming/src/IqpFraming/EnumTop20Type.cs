/*
 * Codes the top 20 ranking types. None is zero, and every other member has an explicit hexadecimal
 * value, grouped as listed.
 */
namespace TALRANIA.ProtocolFraming.IqpFraming
{
    /// <summary>
    /// Specifies the Top 20 Type
    /// </summary>
    public enum EnumTop20Type
    {
        None = 0,
        /// <summary>
        /// Each group runs Volume, Value, Frequecy, Gainer, Loser, PGainer, PLoser: RG takes
        /// 0x41-0x47 and NonRG 0x48-0x4E.
        /// </summary>
        Top20VolumeRG = 0x41,
        Top20ValueRG = 0x42,
        Top20FrequecyRG = 0x43,
        Top20GainerRG = 0x44,
        Top20LoserRG = 0x45,
        Top20PGainerRG = 0x46,
        Top20PLoserRG = 0x47,
        Top20VolumeNonRG = 0x48,
        Top20ValueNonRG = 0x49,
        Top20FrequecyNonRG = 0x4A,
        Top20GainerNonRG = 0x4B,
        Top20LoserNonRG = 0x4C,
        Top20PGainerNonRG = 0x4D,
        Top20PLoserNonRG = 0x4E,
        /// <summary>
        /// The Broker group has only Volume, Value and Frequency, at 0x4F-0x51.
        /// </summary>
        Top20VolumeBroker = 0x4F,
        Top20ValueBroker = 0x50,
        Top20FrequencyBroker = 0x51,
        /// <summary>
        /// Each JII member is 0x20 above the same ranking without JII, so Top20VolumeRG 0x41
        /// becomes 0x61; Broker has no JII members.
        /// </summary>
        Top20VolumeRGJII = 0x61,
        Top20ValueRGJII = 0x62,
        Top20FrequecyRGJII = 0x63,
        Top20GainerRGJII = 0x64,
        Top20LoserRGJII = 0x65,
        Top20PGainerRGJII = 0x66,
        Top20PLoserRGJII = 0x67,
        Top20VolumeNonRGJII = 0x68,
        Top20ValueNonRGJII = 0x69,
        Top20FrequecyNonRGJII = 0x6A,
        Top20GainerNonRGJII = 0x6B,
        Top20LoserNonRGJII = 0x6C,
        Top20PGainerNonRGJII = 0x6D,
        Top20PLoserNonRGJII = 0x6E,
    }
}
