/*
 * Checks the rules under the screens: packed bit fields, channel byte layouts and GB2312 names,
 * Glob's store, naming and conversion helpers, frequency clamping, the default data files and how
 * the radio link fails. The data files and the Comb list are read from the test's base directory.
 * The link test points the shared CPSService.RadioPort at a local listener and restores it in a
 * finally block, which relies on tests never running in parallel.
 */
namespace GT10CPS.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Windows.Forms.Components;
    using Xunit;
    using ZENTANIX;
    using ZENTANIX.Dal;
    using ZENTANIX.Pol;
    using ZENTANIX.Pol.Internal;

    /// <summary>The rules of the radio data, the default files and the radio link that the jobs rest on.</summary>
    public class RuleTests
    {
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        private static SRadio Load(string file)
        {
            SRadio radio = new SRadio();
            // The backslash is accepted on every system, because LoadRadioDataFromFile swaps it
            // for Path.DirectorySeparatorChar.
            string path = Dir + "\\" + file;
            // Any load error fails the calling test here rather than handing back an empty radio.
            Assert.True(CPSService.Service.LoadRadioDataFromFile(ref radio, ref path).Result);
            return radio;
        }

        [Fact]
        public void PackedFieldsRoundTripWithoutTouchingTheirNeighbours()
        {
            SBasicSet basic = new SBasicSet();
            basic.SetGain(EmMicGain.emVoice2, 7);
            basic.SetGain(EmMicGain.emLowerLimit, 5);
            basic.SetGain(EmMicGain.emMicGainMode, 1);
            basic.SetLangLockGPS(EmLangLockGPS.EmLanguagesetting, 1);
            basic.SetLangLockGPS(EmLangLockGPS.EmLockKey, 1);
            // emVoice2 is set again after its neighbours were written: 7 then 2 must read 2, so
            // old bits are cleared and the neighbours keep 5, 1 and an untouched 0.
            basic.SetGain(EmMicGain.emVoice2, 2);
            basic.SetRadioID(16776415);
            Assert.Equal(new byte[] { 2, 5, 1, 0 }, new[] { basic.GetGain(EmMicGain.emVoice2), basic.GetGain(EmMicGain.emLowerLimit), basic.GetGain(EmMicGain.emMicGainMode), basic.GetGain(EmMicGain.emIntensity) });
            Assert.Equal(1, basic.GetLangLockGPS(EmLangLockGPS.EmLanguagesetting));
            Assert.True(basic.GetLangLockGPSBL(EmLangLockGPS.EmLockKey));
            Assert.False(basic.GetLangLockGPSBL(EmLangLockGPS.EmBacklight));
            Assert.Equal(16776415u, basic.GetRadioID());

            STone tone = new STone();
            tone.SetKeyToneVolume(13);
            tone.SetBattQuantyVolume(9);
            tone.Set3MinBeepSwitch(1);
            tone.SetBatteryQuantityToneSwitch(1);
            tone.SetQJModeValue(3);
            // Each packed value is read back next to the others: 13, 9 and 3, and the switches
            // that were never set read false.
            Assert.Equal(new[] { 13, 9, 3 }, new int[] { tone.GetKeyToneVolume(), tone.GetBattQuantyVolume(), tone.GetQJModeValue() });
            Assert.Equal(new[] { false, true, false, true }, new[] { tone.GetPttKeyToneSwitch(), tone.Get3MinBeepSwitch(), tone.GetKeyToneSwitch(), tone.GetBatteryQuantityToneSwitch() });

            SDigitalChannel ch = new SDigitalChannel();
            ch.SetScanCCode(EmScanCCode.CCodeAndOffsetFreq, 15);
            ch.SetScanCCode(EmScanCCode.TimeSlot, 1);
            ch.SetGCallAlarm(EmDigGCallAndAlarm.GroupCode, 127);
            ch.SetGCallAlarm(EmDigGCallAndAlarm.IdleCode, 1);
            ch.SetAnalogOtherProp(EmDigOtherProp.PCallType, 3);
            ch.SetAnalogOtherProp(EmDigOtherProp.AccessWay, 2);
            // GetSQLAlarm reads the field that SetGCallAlarm wrote. The largest values, 15 and
            // 127, fill their fields without spilling into neighbours, and TPower, never set,
            // reads 0.
            Assert.Equal(new byte[] { 15, 1, 127, 1, 3, 2, 0 }, new[] { ch.GetScanCCode(EmScanCCode.CCodeAndOffsetFreq), ch.GetScanCCode(EmScanCCode.TimeSlot), ch.GetSQLAlarm(EmDigGCallAndAlarm.GroupCode), ch.GetSQLAlarm(EmDigGCallAndAlarm.IdleCode), ch.GetAnalogOtherProp(EmDigOtherProp.PCallType), ch.GetAnalogOtherProp(EmDigOtherProp.AccessWay), ch.GetAnalogOtherProp(EmDigOtherProp.TPower) });

            SAlarmSys alarm = new SAlarmSys();
            alarm.SetAlarmAndID(EmAlarmAndID.UrgentAlarmID, 8);
            alarm.SetAlarmAndID(EmAlarmAndID.AlarmType, 3);
            Assert.Equal(new byte[] { 8, 3 }, new[] { alarm.GetAlarmAndID(EmAlarmAndID.UrgentAlarmID), alarm.GetAlarmAndID(EmAlarmAndID.AlarmType) });

            SDMR dmr = new SDMR();
            SBasicSetSpl spl = new SBasicSetSpl();
            SChannelSupplyObj supply = new SChannelSupplyObj();
            // Every remote-decode flag is set except DIED, which must then read false on its own.
            foreach (EmRemoteDecType t in Enum.GetValues(typeof(EmRemoteDecType))) dmr.SetRemoteDec(t, t != EmRemoteDecType.DIED);
            spl.SetEnableflag(BassetSupEnable.EmManDowenUse, true);
            supply.SetAuScanFlag(AuScanFlagType.VOX, true);
            supply.SetAuScanFlag(AuScanFlagType.AutoScan, true);
            // VOX is cleared after AutoScan was set, so clearing one flag must leave the other
            // standing.
            supply.SetAuScanFlag(AuScanFlagType.VOX, false);
            Assert.False(dmr.GetRemoteDec(EmRemoteDecType.DIED));
            Assert.True(dmr.GetRemoteDec(EmRemoteDecType.Disable_RX) && dmr.GetRemoteDec(EmRemoteDecType.ACTIVERR));
            Assert.True(spl.GetEnableflag(BassetSupEnable.EmManDowenUse) && !spl.GetEnableflag(BassetSupEnable.EmWorloneUse));
            Assert.True(supply.GetAuScanFlag(AuScanFlagType.AutoScan) && !supply.GetAuScanFlag(AuScanFlagType.VOX));

            SRadioGps gps = new SRadioGps { ZoneGps = new[] { new SZoneGps { ChannelGps = new SChannelGps[2] } } };
            // Only the TX flag of channel 1 in zone 0 is set, so that channel's RX flag and
            // channel 0's TX flag must stay 0.
            gps.SetTXGPSEnable(0, 1, 1);
            Assert.Equal(new byte[] { 0, 1, 0 }, new[] { gps.GetRXGPSEnable(0, 1), gps.GetTXGPSEnable(0, 1), gps.GetTXGPSEnable(0, 0) });

            GroupMember member = new GroupMember(null);
            member.SetCallID(16776415);
            Assert.Equal(16776415u, member.GetCallID());
            // The call ID is kept in three bytes; 16776415 is below 2^24 = 16777216, so it
            // round-trips whole.
            Assert.Equal(3, member.CallID.Length);
        }

        [Fact]
        public void ChannelBytesConvertBothWaysAndNamesKeepTenGb2312Bytes()
        {
            // Frequencies are stored as the bytes of a double and read back through
            // Channel.ConvertFreq.
            SDigitalChannel ch = new SDigitalChannel { ChannelNo = 9, ChType = 1, RxFreq = BitConverter.GetBytes(435.5), TxFreq = BitConverter.GetBytes(436.0), DefContact = 4 };
            // Six Chinese characters are given, but each takes two bytes in GB2312, so the
            // ten-byte Alias keeps only the first five.
            ch.ChannelAlias = "中文信道名称";
            Assert.Equal(10, ch.Alias.Length);
            Assert.Equal("中文信道名", ch.ChannelAlias);
            byte[] bytes = BytesConverter.StructToBytes(ch);
            Channel channel = new Channel { ChanDatas = bytes };
            Assert.Equal(9, bytes[0]);
            // ChType 1 is what makes the raw bytes read as a digital channel.
            Assert.Equal(ChannelType.Digital, channel.GetChannelType());
            SDigitalChannel back = (SDigitalChannel)BytesConverter.BytesToStuct(bytes, typeof(SDigitalChannel));
            Assert.Equal(435.5, Channel.ConvertFreq(back.RxFreq));
            Assert.Equal(436.0, Channel.ConvertFreq(back.TxFreq));
            Assert.Equal(4, back.DefContact);
            // The same bytes read as an analog channel give the same alias, so both layouts put
            // the name at the same place.
            Assert.Equal("中文信道名", ((SAnalogChannel)BytesConverter.BytesToStuct(bytes, typeof(SAnalogChannel))).ChannelAlias);
            // A two-byte input still converts: ChannelNo comes from its first byte and the alias
            // is empty.
            SDigitalChannel fromShort = (SDigitalChannel)BytesConverter.BytesToStuct(new byte[] { 3, 0 }, typeof(SDigitalChannel));
            Assert.Equal(3, fromShort.ChannelNo);
            Assert.Equal("", fromShort.ChannelAlias);
        }

        [Fact]
        public void GlobStoresChannelsAndAlarmsAndNamesChannels()
        {
            SRadio radio = Load("def2.dat");
            SZone zone = radio.ZoneList.Zones[1];
            SDigitalChannel ch = (SDigitalChannel)BytesConverter.BytesToStuct(zone.Channels[2].ChanDatas, typeof(SDigitalChannel));
            ch.ChannelAlias = "Moved";
            ch.ChType = 0;
            SZone stale = new SZone { ZoneNo = 2 };
            // The stale zone carries only ZoneNo 2, which is index 1. After the call, the copy
            // passed by ref holds that zone's four channels.
            radio = Glob.StoreChannel(radio, ref stale, ch);
            Assert.Equal(4, stale.Channels.Length);
            Assert.Equal(ChannelType.Digital, radio.ZoneList.Zones[1].Channels[2].GetChannelType());
            Assert.Equal("Moved", Glob.GetChannelName(radio.ZoneList, 2, ch.ChannelNo));
            Assert.Equal("CH17", Glob.GetChannelName(radio.ZoneList, 2, 1));
            Assert.Equal("Analog5", Glob.GetChannelName(radio.ZoneList, 1, 5));
            // Zone and channel numbers start at 1; a channel number or zone number with no entry
            // gives an empty name rather than an error.
            Assert.Equal("", Glob.GetChannelName(radio.ZoneList, 2, 9));
            Assert.Equal("", Glob.GetChannelName(radio.ZoneList, 7, 1));

            SAlarmSys alarm = radio.AlarmSys[4];
            alarm.SysName = "Fifth";
            // The fifth alarm is stored back and renamed, while the first keeps its name Alarm1.
            radio = Glob.StoreUrgAlarm(radio, alarm);
            Assert.Equal("Fifth", radio.AlarmSys[4].SysName);
            Assert.Equal("Alarm1", radio.AlarmSys[0].SysName);

            // ConvertBytesArray pads with zeros or cuts to the asked length, and null gives all
            // zeros.
            Assert.Equal(new byte[] { 1, 2, 0, 0 }, Glob.ConvertBytesArray(new byte[] { 1, 2 }, 4));
            Assert.Equal(new byte[] { 1 }, Glob.ConvertBytesArray(new byte[] { 1, 2 }, 1));
            Assert.Equal(new byte[3], Glob.ConvertBytesArray(null, 3));
            Assert.Equal("00FF", Glob.EncryptCodeBytesToHexString(Encoding.ASCII.GetBytes("00FF")));
            Assert.Equal(200, Glob.ConvertBytes("200"));
            // ConvertBytes gives 0 for text that is not a number instead of throwing.
            Assert.Equal(0, Glob.ConvertBytes("x"));
        }

        [Fact]
        public void FrequenciesAreHeldInsideTheRangeAndOnTheStep()
        {
            // Glob.Comb is set from the English list file before the frequency type is chosen.
            Glob.Comb = new ComboxUtil(Dir + "\\Comb_en-US.xml");
            Glob.SetFreqType("0");
            Assert.Equal(400.0, Glob.HandleFrequency(400.0));
            // Type 0 holds frequencies inside 400 to 470. Values outside go to the nearer end, and
            // values inside go to the nearest 6.25 kHz step: 435.0124 becomes 435.0125 and 435.006
            // becomes 435.00625.
            Assert.Equal(400.0, Glob.HandleFrequency(12.5));
            Assert.Equal(470.0, Glob.HandleFrequency(470.0));
            Assert.Equal(470.0, Glob.HandleFrequency(999));
            Assert.Equal(435.0125, Glob.HandleFrequency(435.0124));
            Assert.Equal(435.00625, Glob.HandleFrequency(435.006));
            Glob.SetFreqType("6");
            // Type 6 leaves a gap between 174 and 400, and a value in the gap goes to the nearer
            // edge: 200 is 26 from 174 and becomes 174, while 380 is 20 from 400 and becomes 400.
            Assert.Equal(174.0, Glob.HandleFrequency(200));
            Assert.Equal(400.0, Glob.HandleFrequency(380));
            Assert.Equal(150.0, Glob.HandleFrequency(150));
        }

        [Fact]
        public void DefaultFilesLoadAndAMissingFileSaysWhy()
        {
            // The order matters: the index of each name must equal the FreqRange stored in its
            // files. A name with no suffix is the Chinese file, and the same name plus 2 is the
            // English one.
            string[] ranges = { "def", "480def", "260def", "134def", "350def", "520def", "UVHFdef", "450def" };
            for (int i = 0; i < ranges.Length; i++)
            {
                SRadio zh = Load(ranges[i] + ".dat"), en = Load(ranges[i] + "2.dat");
                Assert.Equal(i, zh.Device.FreqRange);
                Assert.Equal(i, en.Device.FreqRange);
                Assert.Equal("Zone1", en.ZoneList.Zones[0].ZoneName);
                Assert.Equal("区域1", zh.ZoneList.Zones[0].ZoneName);
            }
            SRadio radio = new SRadio();
            string path = Dir + "\\nothere.dat";
            ExecResult er = CPSService.Service.LoadRadioDataFromFile(ref radio, ref path);
            Assert.False(er.Result);
            Assert.Contains("nothere.dat", er.Message);
            // On failure the radio passed by ref is left as it was, so its zone list stays null.
            Assert.Null(radio.ZoneList.Zones);
        }

        [Fact]
        public void LinkFailsOnNoAnswerAndOnABadChecksum()
        {
            TcpListener fake = new TcpListener(IPAddress.Loopback, 0);
            fake.Start();
            string setting = CPSService.RadioPort;
            // The host:port form makes the link use TCP to the local listener instead of a serial
            // port.
            CPSService.RadioPort = "127.0.0.1:" + ((IPEndPoint)fake.LocalEndpoint).Port;
            // The fake radio takes two connections in turn. The first reads a byte and then stays
            // silent past RadioLink.TIMEOUT_MS. The second answers with a framed ID whose last
            // byte is raised by one, so the frame's check fails.
            Thread radio = new Thread(() =>
            {
                using (TcpClient silent = fake.AcceptTcpClient())
                {
                    silent.GetStream().ReadByte();
                    Thread.Sleep(RadioLink.TIMEOUT_MS + 1000);
                }
                using (TcpClient wrong = fake.AcceptTcpClient())
                {
                    byte cmd;
                    RadioLink.ReadFrame(wrong.GetStream(), out cmd);
                    byte[] answer = RadioLink.Frame(cmd, Encoding.ASCII.GetBytes("WELVELIA368"));
                    answer[answer.Length - 1]++;
                    wrong.GetStream().Write(answer, 0, answer.Length);
                }
            }) { IsBackground = true };
            radio.Start();
            try
            {
                ExecResult er = new ExecResult();
                Assert.Equal("", CPSService.Service.ReadCustomID(er));
                // The silent connection gives an empty ID and a false Result.
                Assert.False(er.Result);
                Assert.Equal("", CPSService.Service.ReadCustomID(er));
                Assert.False(er.Result);
                // The same ExecResult is reused; the altered frame must be rejected with this
                // message, not read as an ID.
                Assert.Equal("Bad answer from the radio.", er.Message);
            }
            finally
            {
                // The setting is restored and the listener stopped even if an assertion fails, so
                // later tests keep their own port.
                CPSService.RadioPort = setting;
                fake.Stop();
            }
        }
    }
}
