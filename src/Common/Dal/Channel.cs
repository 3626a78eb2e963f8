/*
 * Describes channel bytes as the radio lays them out. Channel keeps a zone slot's raw bytes, and
 * the two structs map those bytes by sequential layout with Pack = 1. The digital struct is 33
 * bytes: number, type, a 10-byte name, two 8-byte frequencies and five single bytes. The analog
 * struct is just its first 12 bytes. Several of the single bytes pack more than one field, and the
 * Get/Set pairs reach them through a mask from Enums.
 */
namespace ZENTANIX.Dal
{
    using System;
    using System.Runtime.InteropServices;
    using B = DalBytesConverter;

    /// <summary>A channel of a zone as the radio holds it: ChanDatas[0] the channel number, [1] its type.</summary>
    [Serializable]
    public struct Channel
    {
        public byte[] ChanDatas;

        public ChannelType GetChannelType()
        {
            // The raw byte is cast as it is, so a value other than 0 or 1 yields an unnamed
            // ChannelType.
            return (ChannelType)ChanDatas[1];
        }

        /// <summary>The frequency in MHz held in 8 bytes.</summary>
        public static double ConvertFreq(byte[] freq)
        {
            // The 8 bytes are read in the machine's byte order; null gives 0.
            return freq == null ? 0 : BitConverter.ToDouble(freq, 0);
        }
    }

    /// <summary>
    /// Pack = 1 leaves no padding, so the marshalled size is exactly 33 bytes and the offsets match
    /// the radio's layout.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SDigitalChannel
    {
        public byte ChannelNo;
        public byte ChType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] Alias;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] RxFreq;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] TxFreq;
        public byte DefContact;
        public byte UrgencySys;
        public byte ScanCCode;
        public byte GCallAlarm;
        public byte OtherProp;

        /// <summary>The name, 10 bytes of GB2312.</summary>
        public string ChannelAlias
        {
            get { return B.GetName(Alias); }
            // A null name is stored as empty; longer text is cut to 10 bytes and shorter text is
            // padded with zero bytes, which the getter strips.
            set { Alias = B.ConvertBytesArray(B.GB2312.GetBytes(value ?? ""), 10); }
        }

        /// <summary>
        /// For example, ScanCCode 0x5A gives TimeSlot 5 and CCodeAndOffsetFreq 10.
        /// </summary>
        public byte GetScanCCode(EmScanCCode f) { return B.GetBits(ScanCCode, (int)f); }
        /// <summary>
        /// The value is shifted and then masked, so bits outside the field are dropped: setting
        /// CCodeAndOffsetFreq to 0x13 stores 3.
        /// </summary>
        public void SetScanCCode(EmScanCCode f, byte v) { ScanCCode = B.SetBits(ScanCCode, (int)f, v); }
        public byte GetSQLAlarm(EmDigGCallAndAlarm f) { return B.GetBits(GCallAlarm, (int)f); }
        public void SetGCallAlarm(EmDigGCallAndAlarm f, byte v) { GCallAlarm = B.SetBits(GCallAlarm, (int)f, v); }
        public byte GetAnalogOtherProp(EmDigOtherProp f) { return B.GetBits(OtherProp, (int)f); }
        public void SetAnalogOtherProp(EmDigOtherProp f, byte v) { OtherProp = B.SetBits(OtherProp, (int)f, v); }
    }

    /// <summary>
    /// These 12 bytes repeat the head of SDigitalChannel, so either kind of channel's bytes can be
    /// read through this struct.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SAnalogChannel
    {
        public byte ChannelNo;
        public byte ChType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] Alias;

        /// <summary>The name, 10 bytes of GB2312.</summary>
        public string ChannelAlias
        {
            get { return B.GetName(Alias); }
            set { Alias = B.ConvertBytesArray(B.GB2312.GetBytes(value ?? ""), 10); }
        }
    }
}
