/*
 * The enums name radio byte values: ChannelType gives the value of a channel's type byte, and each
 * other enum lists the bit masks of the fields packed into one byte.
 */
namespace ZENTANIX.Dal
{
    // Each member of a packed-byte enum is the bit mask of its field in that byte.
    public enum ChannelType { Analog = 0, Digital = 1 }
    /// <summary>
    /// The low nibble holds the color code and offset; the high nibble holds the time slot, read as
    /// 0..15.
    /// </summary>
    public enum EmScanCCode { CCodeAndOffsetFreq = 0x0F, TimeSlot = 0xF0 }
    public enum EmDigGCallAndAlarm { GroupCode = 0x7F, IdleCode = 0x80 }
    /// <summary>
    /// Each field here is 2 bits wide, so it holds 0..3.
    /// </summary>
    public enum EmDigOtherProp { TPower = 0x03, AccessWay = 0x0C, ShortDataType = 0x30, PCallType = 0xC0 }
    public enum EmAlarmAndID { UrgentAlarmID = 0x0F, AlarmType = 0xF0 }
    /// <summary>
    /// The language field is 2 bits wide (0..3); the other members are single on/off bits.
    /// </summary>
    public enum EmLangLockGPS { EmLanguagesetting = 0x03, EmBacklight = 0x04, EmBattleSave = 0x08, EmConvGPS = 0x10, EmLockKey = 0x20 }
    /// <summary>
    /// emVoice2 spans bits 2-4 (0..7), and emLowerLimit spans bits 5-7 (0..7).
    /// </summary>
    public enum EmMicGain { emMicGainMode = 0x01, emIntensity = 0x02, emVoice2 = 0x1C, emLowerLimit = 0xE0 }
    public enum EmRemoteDecType { ACTIVERR = 0x01, Alert = 0x02, CHECKED = 0x04, DIED = 0x08, REMOTELISTEN = 0x10, Disable_TX = 0x20, Disable_RX = 0x40 }
    public enum AuScanFlagType { AutoScan = 0x01, ReceiveOnly = 0x02, TalkAround = 0x04, VOX = 0x08 }
    public enum BassetSupEnable { EmWorloneUse = 0x01, EmManDowenUse = 0x02 }
}
