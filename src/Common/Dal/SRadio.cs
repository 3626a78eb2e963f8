/*
 * Serializable value types hold a radio's whole configuration: device data, basic settings, tones,
 * keys, zones with raw channel bytes, contacts, group and scan lists, alarms, DTMF codes,
 * encryption and GPS. Many settings are bit fields packed into one byte. They are read and written
 * through DalBytesConverter.GetBits and SetBits with a mask, given as a constant or as an enum
 * value cast to int. These are structs, so each set method changes only the copy it is called on,
 * and a changed struct must be stored back. Arrays inside them are shared by all copies.
 */
namespace ZENTANIX.Dal
{
    using System;
    using System.Text;
    using B = DalBytesConverter;

    /// <summary>The whole configuration of a GT-10 radio.</summary>
    [Serializable]
    public struct SRadio
    {
        public SDevice Device;
        public SBasicSet BasicSet;
        public SBasicSetSpl BasicSetSpl;
        public byte[] HangTimes;
        public SOpenLogo OpenLogo;
        public byte ChannelTone;
        public STone ToneSet;
        public SButtonKey ButtonKey;
        public SOneTouchCall[] OneTouchCall;
        public SDMR DMR;
        public SZoneList ZoneList;
        public SContact[] ContactList;
        public SGroup[] Groups;
        public SScan[] ScanList;
        public SScanDataUnit[] ScanData;
        /// <summary>
        /// Indexed [zone - 1][channel - 1] by GetChannelSupply and StoreChannelSupply.
        /// </summary>
        public SChannelSupplyObj[][] ChannelSupply;
        public SAlarmSys[] AlarmSys;
        public SDtmfCodeDiagram[] DTMFCodeDiagram;
        public SPttDTMFCode[] PttDTMF;
        public SEncryptChannel EncryptChannel;
        public SChEncryptCode ChEncryptCode;
        public SRadioGps RadioGps;
        public SRadioMix RadioMix;
        public SGpsSystem[] GpsSystem;

        /// <summary>The contact whose index is given, an empty one when there is none.</summary>
        public SContact GetContact(int index)
        {
            // Linear search by CttIndex in which the first match wins. The empty result has
            // CttIndex 0, which IsEmpty reports as empty.
            foreach (SContact c in ContactList)
            {
                if (c.CttIndex == index) return c;
            }
            return new SContact();
        }

        /// <summary>Gives every contact without a name an empty one.</summary>
        public void CheckNullContact()
        {
            // A null ContactList does nothing. The elements are changed inside the array, so every
            // copy of this radio sees the change.
            for (int i = 0; ContactList != null && i < ContactList.Length; i++)
            {
                if (ContactList[i].ContactName == null) ContactList[i].ContactName = "";
            }
        }

        public SChannelSupplyObj GetChannelSupply(int zoneNo, int chNo)
        {
            // Zone and channel numbers are 1-based, so zone 1, channel 1 is [0][0]; a 0 gives
            // index -1 and throws.
            return ChannelSupply[zoneNo - 1][chNo - 1];
        }

        public void StoreChannelSupply(int zoneNo, int chNo, SChannelSupplyObj obj)
        {
            ChannelSupply[zoneNo - 1][chNo - 1] = obj;
        }
    }

    [Serializable]
    public struct SDevice
    {
        public byte[] SeriesNum, ModelNum, MachineCode, McuVer, FirmwareVer, CpsDate;
        /// <summary>
        /// MainFrm passes its decimal text to Glob.SetFreqType.
        /// </summary>
        public byte FreqRange;
    }

    [Serializable]
    public struct SBasicSet
    {
        public string RadName;
        public byte[] ReadPwd, WritePwd;
        public byte ReadPwdOnOff, WritePwdOnOff, BattSaveStartupTime, InternalMicGain1, InternalMicGain2;
        public uint RadioID;
        public byte MicGain, LangLockGPS;

        public uint GetRadioID() { return RadioID; }
        public void SetRadioID(uint id) { RadioID = id; }
        /// <summary>
        /// The mask is the enum value's integer. For example, mask 0x0C on 0b1011 gives 0b1000
        /// shifted right 2, which is 2.
        /// </summary>
        public byte GetGain(EmMicGain g) { return B.GetBits(MicGain, (int)g); }
        /// <summary>
        /// The value is shifted up and masked, so bits beyond the field are dropped; writing 5
        /// under mask 0x0C stores 1.
        /// </summary>
        public void SetGain(EmMicGain g, byte v) { MicGain = B.SetBits(MicGain, (int)g, v); }
        public byte GetLangLockGPS(EmLangLockGPS f) { return B.GetBits(LangLockGPS, (int)f); }
        public bool GetLangLockGPSBL(EmLangLockGPS f) { return GetLangLockGPS(f) != 0; }
        public void SetLangLockGPS(EmLangLockGPS f, byte v) { LangLockGPS = B.SetBits(LangLockGPS, (int)f, v); }
    }

    [Serializable]
    public struct SBasicSetSpl
    {
        public byte Vox, SQ, TotTime, BER, TailCancel, WorkloneTime, WorloneAlertTime, ManDownAlarmDelay, ManDownAlertTime, TimeDisplay, SettingItemCtrl;
        public byte Enableflag;

        /// <summary>
        /// Single flags, reported as true when the masked field is non-zero.
        /// </summary>
        public bool GetEnableflag(BassetSupEnable f) { return B.GetBits(Enableflag, (int)f) != 0; }
        public void SetEnableflag(BassetSupEnable f, bool on) { Enableflag = B.SetBits(Enableflag, (int)f, on ? 1 : 0); }
    }

    [Serializable]
    public struct SOpenLogo
    {
        public byte OpenLogo;
        public byte[] Logo1, Logo2;
    }

    [Serializable]
    public struct STone
    {
        public byte GroupTone, MsgTone, CallTone;
        /// <summary>Bit 0 PTT key tone, 1 three-minute beep, 2 key tone, 3 battery quantity tone; high nibble the scene mode.</summary>
        public byte Switches;
        /// <summary>Low nibble key tone volume, high nibble battery quantity volume.</summary>
        public byte Volumes;

        /// <summary>
        /// Single-bit masks, so the setters keep only the low bit of v: any odd v stores 1 and any
        /// even v stores 0.
        /// </summary>
        public bool GetPttKeyToneSwitch() { return B.GetBits(Switches, 0x01) == 1; }
        public void SetPttKeyToneSwitch(byte v) { Switches = B.SetBits(Switches, 0x01, v); }
        public bool Get3MinBeepSwitch() { return B.GetBits(Switches, 0x02) == 1; }
        public void Set3MinBeepSwitch(byte v) { Switches = B.SetBits(Switches, 0x02, v); }
        public bool GetKeyToneSwitch() { return B.GetBits(Switches, 0x04) == 1; }
        public void SetKeyToneSwitch(byte v) { Switches = B.SetBits(Switches, 0x04, v); }
        public bool GetBatteryQuantityToneSwitch() { return B.GetBits(Switches, 0x08) == 1; }
        public void SetBatteryQuantityToneSwitch(byte v) { Switches = B.SetBits(Switches, 0x08, v); }
        /// <summary>
        /// Four-bit fields holding 0 to 15; Volumes 0x3A gives key tone volume 10 and battery
        /// volume 3.
        /// </summary>
        public byte GetKeyToneVolume() { return B.GetBits(Volumes, 0x0F); }
        public void SetKeyToneVolume(byte v) { Volumes = B.SetBits(Volumes, 0x0F, v); }
        public byte GetBattQuantyVolume() { return B.GetBits(Volumes, 0xF0); }
        public void SetBattQuantyVolume(byte v) { Volumes = B.SetBits(Volumes, 0xF0, v); }
        /// <summary>
        /// The scene mode shares Switches with the four tone switches in its low nibble.
        /// </summary>
        public byte GetQJModeValue() { return B.GetBits(Switches, 0xF0); }
        public void SetQJModeValue(byte v) { Switches = B.SetBits(Switches, 0xF0, v); }
    }

    [Serializable]
    public struct SButtonKey
    {
        public byte BtnLongTime, BtnBlackLongTime, BtnBlackShortTime, BtnBlueLongTime, BtnBlueShortTime,
            BtnYellowLongTime, BtnYellowShortTime, BtnP1LongTime, BtnP1ShortTime, BtnP2LongTime, BtnP2ShortTime;
    }

    [Serializable]
    public struct SOneTouchCall
    {
        public byte CallMode, Call, CallType, CallMessage;

        /// <summary>A one-touch call from its four bytes (mode, call, type, message); null gives an empty one.</summary>
        public SOneTouchCall(byte[] data) : this()
        {
            if (data != null)
            {
                // Reads only the first four bytes, so a shorter array throws.
                CallMode = data[0]; Call = data[1]; CallType = data[2]; CallMessage = data[3];
            }
        }
    }

    [Serializable]
    public struct SMessage
    {
        public string Msg;
    }

    [Serializable]
    public struct SDMR
    {
        public byte CallKeepTime, FrontSend, JiHuoResendTime, JiHuoWaitTime, OACResendTime, OACWaitTime, RemoteListen, ToTTime;
        public byte RemoteDec;
        /// <summary>
        /// Up to the caller to size; a default SDMR has none.
        /// </summary>
        public SMessage[] Messages;

        public bool GetRemoteDec(EmRemoteDecType t) { return B.GetBits(RemoteDec, (int)t) != 0; }
        public void SetRemoteDec(EmRemoteDecType t, bool on) { RemoteDec = B.SetBits(RemoteDec, (int)t, on ? 1 : 0); }
    }

    [Serializable]
    public struct SZoneList
    {
        public SZone[] Zones;

        /// <summary>The zone of that number, an empty one (ZoneNo 0) when there is none.</summary>
        public SZone GetZone(int zoneNo)
        {
            foreach (SZone z in Zones)
            {
                // ZoneNo 0 marks an empty slot, so asking for zone 0 always gives a new empty
                // zone.
                if (z.ZoneNo != 0 && z.ZoneNo == zoneNo) return z;
            }
            return new SZone();
        }
    }

    [Serializable]
    public struct SZone
    {
        public byte ZoneNo;
        public string ZoneName;
        public Channel[] Channels;
    }

    [Serializable]
    public struct SContact
    {
        public byte CttIndex;
        /// <summary>4 group call, 5..11 the other digital call types, 0 unused.</summary>
        public byte CallType;
        public string ContactName;
        public uint CallID;

        public uint GetContactID() { return CallID; }
        /// <summary>
        /// CttIndex 0 marks an unused entry.
        /// </summary>
        public bool IsEmpty() { return CttIndex == 0; }
    }

    [Serializable]
    public struct SGroup
    {
        public byte[] GroupName;
        public GroupMember[] Members;

        /// <summary>An empty group list of that name (GB2312; null gives no name).</summary>
        public SGroup(byte[] groupName)
        {
            // The name is held at exactly 10 bytes. All 33 members start as defaults, with
            // ContactIndex 0 and a null CallID.
            GroupName = B.ConvertBytesArray(groupName, 10);
            Members = new GroupMember[33];
        }
    }

    [Serializable]
    public struct GroupMember
    {
        public byte ContactIndex;
        public byte[] CallID;

        /// <summary>A member with no contact and the call ID bytes given (null gives 0).</summary>
        public GroupMember(byte[] callId)
        {
            ContactIndex = 0;
            // Held as exactly 3 bytes.
            CallID = B.ConvertBytesArray(callId, 3);
        }

        public uint GetCallID()
        {
            // Padded to 4 bytes with a zero top byte, so IDs run from 0 to 16777215. On a
            // little-endian machine {0x01, 0x02, 0x03} gives 0x030201 = 197121, and a null CallID
            // gives 0.
            byte[] id = B.ConvertBytesArray(CallID, 4);
            return BitConverter.ToUInt32(id, 0);
        }

        public void SetCallID(uint id)
        {
            // On a little-endian machine the low three bytes are kept and the top one dropped, so
            // 0x01000005 stores 5.
            CallID = B.ConvertBytesArray(BitConverter.GetBytes(id), 3);
        }
    }

    [Serializable]
    public struct SScan
    {
        public byte[] ScanName;
        public SScanData[] ScanMembers;
    }

    [Serializable]
    public struct SScanData
    {
        public byte ZoneNumber, ChannelNumber;
    }

    [Serializable]
    public struct SScanDataUnit
    {
        public byte AsignZone, AsignChan, PriorZone1, PriorZone2, PriorChan1, PriorChan2, PriorMode1, PriorMode2, SendACKChan, HangTime, SendHangTime;
    }

    [Serializable]
    public struct SChannelSupplyObj
    {
        public byte ScanListCh;
        public byte AuScanFlag;

        public bool GetAuScanFlag(AuScanFlagType t) { return B.GetBits(AuScanFlag, (int)t) != 0; }
        public void SetAuScanFlag(AuScanFlagType t, bool on) { AuScanFlag = B.SetBits(AuScanFlag, (int)t, on ? 1 : 0); }
    }

    [Serializable]
    public struct SAlarmSys
    {
        public string SysName;
        public byte AlarmMode, AckChannel, RudeTXTimes, UrgentMicTime;
        public byte AlarmAndID;

        public byte GetAlarmAndID(EmAlarmAndID f) { return B.GetBits(AlarmAndID, (int)f); }
        public void SetAlarmAndID(EmAlarmAndID f, byte v) { AlarmAndID = B.SetBits(AlarmAndID, (int)f, v); }
    }

    [Serializable]
    public struct SDtmfCodeDiagram
    {
        /// <summary>
        /// The length in characters of the Code buffer and the cap on Length.
        /// </summary>
        public const int MaxLength = 20;
        public byte Length;
        public byte[] Code;

        /// <summary>A DTMF code holding the digits given (null gives an empty one).</summary>
        public SDtmfCodeDiagram(string code) : this()
        {
            SetDTMFCodeSTR(code ?? "");
        }

        /// <summary>
        /// Decodes the first Length bytes as ASCII; bytes past Length are ignored.
        /// </summary>
        public string GetDTMFCodeSTR() { return Encoding.ASCII.GetString(Code, 0, Length); }

        public void SetDTMFCodeSTR(string code)
        {
            // Code is always 20 bytes, and Length is capped at 20. "123#" gives Length 4 followed
            // by 16 zero bytes, and non-ASCII characters become '?'.
            Code = B.ConvertBytesArray(Encoding.ASCII.GetBytes(code), MaxLength);
            Length = (byte)Math.Min(code.Length, MaxLength);
        }
    }

    [Serializable]
    public struct SPttDTMFCode
    {
        public byte DualToneIndex, PttIDType, PttIDMode, ConnectID, DisconnectID;
    }

    [Serializable]
    public struct SEncryptChannel
    {
        /// <summary>The encryption type: 0 none.</summary>
        public byte Enabled;
        /// <summary>
        /// Each key carries its own id byte, kept apart from its position in the array.
        /// </summary>
        public SEncryptCode[] EncryptCodes;
    }

    [Serializable]
    public struct SEncryptCode
    {
        public byte id;
        /// <summary>The key as ASCII hex digits.</summary>
        public byte[] Code;
    }

    [Serializable]
    public struct SChEncryptCode
    {
        public SZoneCode[] ZoneCodes;
    }

    [Serializable]
    public struct SZoneCode
    {
        /// <summary>Per channel number - 1: the key number - 1 (254 none).</summary>
        public byte[] ChannelCode;
    }

    [Serializable]
    public struct SRadioGps
    {
        public SZoneGps[] ZoneGps;

        /// <summary>
        /// zone and i are 0-based array indexes here, unlike the 1-based ChannelSupply helpers. Bit
        /// 0 of Enable is RX and bit 1 is TX.
        /// </summary>
        public byte GetRXGPSEnable(int zone, int i) { return B.GetBits(ZoneGps[zone].ChannelGps[i].Enable, 0x01); }
        /// <summary>
        /// The nested element is changed in place through the arrays, so the change is kept in
        /// every copy of this struct.
        /// </summary>
        public void SetRXGPSEnable(int zone, int i, byte v) { ZoneGps[zone].ChannelGps[i].Enable = B.SetBits(ZoneGps[zone].ChannelGps[i].Enable, 0x01, v); }
        public byte GetTXGPSEnable(int zone, int i) { return B.GetBits(ZoneGps[zone].ChannelGps[i].Enable, 0x02); }
        public void SetTXGPSEnable(int zone, int i, byte v) { ZoneGps[zone].ChannelGps[i].Enable = B.SetBits(ZoneGps[zone].ChannelGps[i].Enable, 0x02, v); }
    }

    [Serializable]
    public struct SZoneGps
    {
        public SChannelGps[] ChannelGps;
    }

    [Serializable]
    public struct SChannelGps
    {
        public byte GpsSystem;
        public byte Enable;
    }

    [Serializable]
    public struct SRadioMix
    {
        public SZoneMix[] ZoneMix;
    }

    [Serializable]
    public struct SZoneMix
    {
        public SChannelMix[] ChannelMix;
    }

    [Serializable]
    public struct SChannelMix
    {
        public byte MixFlag, MixRxType, MixRxCtc, MixTxType, MixTxCtc;
    }

    [Serializable]
    public struct SGpsSystem
    {
        public byte AckZone, AckChan, ReportTime, DestID;
    }
}
