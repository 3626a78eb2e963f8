/*
 * Holds what the screens share: texts read per culture from XML, combo lists built from the
 * current radio, a notifier per kind of data, and the rules for storing radio data. Comb must be
 * set before any combo method runs, because Bind and UpdateCombobox call it. SetFreqType must run
 * before HandleFrequency, which clamps only to the bands it left in freqBands. The combo builders
 * share Bind, which keeps the chosen value across a rebuild and leaves an identical list alone.
 * The store methods write into the arrays the radio holds and hand the radio back.
 */
namespace ZENTANIX
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Windows.Forms.Components;
    using System.Xml;
    using JCommon;
    using ZENTANIX.Dal;
    using ZENTANIX.Pol.Internal;

    /// <summary>What the screens share: combo lists, texts, help, notifiers and the rules of the radio data.</summary>
    public static class Glob
    {
        /// <summary>Frequencies are held on this step (MHz).</summary>
        public const double FREQ_STEP = 0.00625;

        /// <summary>
        /// Builds, reads and selects combo items; it must be assigned before any combo method here
        /// is called.
        /// </summary>
        public static ComboxUtil Comb;
        /// <summary>The main window's help pane.</summary>
        internal static TextBox HelpPane;

        /// <summary>
        /// Each field is its own notifier, so DoChange on one reaches only the handlers subscribed
        /// to that one.
        /// </summary>
        public static readonly ViewMng m_LangMnt = new ViewMng(), m_DigCallMnt = new ViewMng(), m_AnaCallMnt = new ViewMng(),
            m_AlamSysMnt = new ViewMng(), m_GrpListMnt = new ViewMng(), m_ScanMnt = new ViewMng(), m_FreqRangeMnt = new ViewMng(),
            m_ChEncrypt = new ViewMng(), m_DiglChaMnt = new ViewMng(), m_AnalChaMnt = new ViewMng(), m_ZoneMnt = new ViewMng(),
            m_DTMFCodeMnt = new ViewMng(), m_PttTempMnt = new ViewMng(), m_MsgMnt = new ViewMng(), FrmClosed = new ViewMng();

        /// <summary>
        /// A cache of texts keyed by culture, then by "kind:key"; each culture's file is read once.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, string>> texts = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>The bands (lo, hi MHz) of the current frequency range.</summary>
        private static List<double[]> freqBands = new List<double[]>();

        #region texts and messages

        public static string GetString(string key)
        {
            // Strings are stored under elements named S, so "Title" is looked up as "S:Title".
            return Text("S:" + key);
        }

        public static string GetResString(string key)
        {
            return GetString(key);
        }

        /// <summary>Shows the help text of the field in the help pane.</summary>
        public static void ShowHelp(string topic)
        {
            // Before the help pane is assigned nothing is shown; an unknown topic clears the pane
            // to "".
            if (HelpPane != null) HelpPane.Text = Text("H:" + topic);
        }

        public static void Print(string msg)
        {
            Print(msg, false);
        }

        public static void Print(string msg, bool warning)
        {
            MessageBox.Show(msg, GetString("MF_Title"), MessageBoxButtons.OK, warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
        }

        public static void PrintMsg(string msg, bool warning)
        {
            Print(msg, warning);
        }

        /// <summary>The text of that key in the current culture, read from Text_&lt;culture&gt;.xml ("" when none).</summary>
        private static string Text(string key)
        {
            // The cache key is the culture in use at call time, so switching MainFrm.UICulture
            // loads that culture's file on its first lookup.
            string culture = MainFrm.UICulture;
            if (!texts.ContainsKey(culture))
            {
                Dictionary<string, string> table = new Dictionary<string, string>();
                XmlDocument doc = new XmlDocument();
                // If loading fails, nothing is cached, so the next call tries the file again.
                doc.Load(MainFrm.ProgramFile(string.Format(@"\Text_{0}.xml", culture)));
                foreach (XmlElement e in doc.DocumentElement.ChildNodes.OfType<XmlElement>())
                {
                    // The key joins the element name and its Key attribute, for example
                    // S:MF_Title; a duplicate key keeps the last element's text.
                    table[e.Name + ":" + e.GetAttribute("Key")] = e.InnerText;
                }
                texts[culture] = table;
            }
            string text;
            return texts[culture].TryGetValue(key, out text) ? text : "";
        }

        #endregion

        #region controls

        /// <summary>Reloads the lists in the current culture, keeping each selection.</summary>
        public static void UpdateCombobox(ComboBox[] cmbs, string[] listNames)
        {
            // cmbs and listNames are parallel arrays, so listNames needs at least as many entries
            // as cmbs.
            for (int i = 0; i < cmbs.Length; i++)
            {
                string selected = Comb.GetSelectedValue(cmbs[i]);
                Comb.ConstructCombox(cmbs[i], listNames[i], false);
                // The value read before the rebuild is selected again, so the selection survives
                // the language switch.
                Comb.SetSelectedItem(cmbs[i], ComboxUtil.ComboFieldType.Value, selected);
            }
        }

        /// <summary>Sets the value, held inside the control's range.</summary>
        public static void AssignNumericValue(NumericUpDown nupd, decimal value)
        {
            // The value is clamped into the control's range, e.g. with 10..60 a value of 75
            // becomes 60 instead of throwing.
            nupd.Value = Math.Max(nupd.Minimum, Math.Min(nupd.Maximum, value));
        }

        public static void ConstructUrgSys(ComboBox cmb)
        {
            List<DictionaryEntry> list = NoneList();
            SAlarmSys[] alarms = MainFrm.CurrRadio.AlarmSys;
            for (int i = 0; i < alarms.Length; i++)
            {
                // The key is the 1-based slot number, leaving 0 for "none"; an unnamed slot is
                // skipped but keeps its number, so the third system is "3" even when the second is
                // empty.
                if (!string.IsNullOrEmpty(alarms[i].SysName)) list.Add(new DictionaryEntry((i + 1).ToString(), alarms[i].SysName));
            }
            Bind(cmb, list);
        }

        public static void ConstructScanList(ComboBox cmb)
        {
            List<DictionaryEntry> list = NoneList();
            SScan[] scans = MainFrm.CurrRadio.ScanList;
            for (int i = 0; i < scans.Length; i++)
            {
                string name = DalBytesConverter.GetName(scans[i].ScanName);
                // Scan names are stored as bytes; one that decodes to "" is an unused slot and is
                // left out.
                if (name != "") list.Add(new DictionaryEntry((i + 1).ToString(), name));
            }
            Bind(cmb, list);
        }

        public static void ConstructZones(ComboBox cmb, string culture)
        {
            List<DictionaryEntry> list = NoneList(culture);
            foreach (SZone z in MainFrm.CurrRadio.ZoneList.Zones)
            {
                // A zone numbered 0 is unused and is left out.
                if (z.ZoneNo != 0) list.Add(new DictionaryEntry(z.ZoneNo.ToString(), z.ZoneName));
            }
            Bind(cmb, list);
        }

        /// <summary>All channels of the zone of that index.</summary>
        public static void ConstructChannels(ComboBox cmb, int zoneIndex, string culture)
        {
            ConstructChannels(cmb, zoneIndex, culture, false);
        }

        /// <summary>The digital channels of the zone of that index.</summary>
        public static void ConstructDigitChannels(ComboBox cmb, int zoneIndex, string culture)
        {
            ConstructChannels(cmb, zoneIndex, culture, true);
        }

        /// <summary>The contacts, by index.</summary>
        public static void ConstructCall(ComboBox cmb)
        {
            List<DictionaryEntry> list = NoneList();
            foreach (SContact c in MainFrm.CurrRadio.ContactList)
            {
                // The key is the contact's own index, not its position in the list.
                if (!c.IsEmpty()) list.Add(new DictionaryEntry(c.CttIndex.ToString(), c.ContactName));
            }
            Bind(cmb, list);
        }

        public static void ConstructReportTime(ComboBox cmb)
        {
            // 21 items from 0s to 600s in steps of 30s.
            ConstructSteps(cmb, 21, 30, "s");
        }

        public static void ConstructTOTTime(ComboBox cmb)
        {
            // 38 items from 0s to 555s in steps of 15s.
            ConstructSteps(cmb, 38, 15, "s");
        }

        public static void ConstructPGcallKeepTime(ComboBox cmb)
        {
            // 31 items from 0s to 15s in steps of 0.5s.
            ConstructSteps(cmb, 31, 0.5, "s");
        }

        public static void ConstructDMRActivateWaitTime(ComboBox cmb)
        {
            // 21 items from 0ms to 2000ms in steps of 100ms.
            ConstructSteps(cmb, 21, 100, "ms");
        }

        public static void ConstructCallKeepTime(ComboBox cmb)
        {
            ConstructSteps(cmb, 31, 1, "s");
        }

        private static void ConstructChannels(ComboBox cmb, int zoneIndex, string culture, bool digitalOnly)
        {
            List<DictionaryEntry> list = NoneList(culture);
            SZone[] zones = MainFrm.CurrRadio.ZoneList.Zones;
            // An index outside the zone array gives a list holding only the "none" entry.
            if (zoneIndex >= 0 && zoneIndex < zones.Length)
            {
                foreach (Channel ch in zones[zoneIndex].Channels)
                {
                    if (digitalOnly && ch.GetChannelType() != ChannelType.Digital) continue;
                    // Both channel kinds start with the same 12-byte layout (number, type, 10-byte
                    // name), so any channel's bytes can be read as SAnalogChannel to get its
                    // number and alias.
                    SAnalogChannel named = (SAnalogChannel)BytesConverter.BytesToStuct(ch.ChanDatas, typeof(SAnalogChannel));
                    list.Add(new DictionaryEntry(named.ChannelNo.ToString(), named.ChannelAlias));
                }
            }
            Bind(cmb, list);
        }

        /// <summary>Items 0..count-1 whose text is the value times the step.</summary>
        private static void ConstructSteps(ComboBox cmb, int count, double step, string unit)
        {
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            for (int i = 0; i < count; i++)
            {
                // The invariant culture keeps the decimal point fixed, so 0.5 always reads "0.5"
                // whatever the UI culture.
                list.Add(new DictionaryEntry(i.ToString(), (i * step).ToString(CultureInfo.InvariantCulture) + unit));
            }
            Bind(cmb, list);
        }

        private static List<DictionaryEntry> NoneList(string culture = null)
        {
            // Every list starts with key "0"; its label is "None" only for en-US, and every other
            // culture gets the other label.
            return new List<DictionaryEntry> { new DictionaryEntry("0", (culture ?? MainFrm.UICulture) == "en-US" ? "None" : "无") };
        }

        /// <summary>Binds the list, keeping the selected value; a list equal to the one bound is left as it is.</summary>
        private static void Bind(ComboBox cmb, List<DictionaryEntry> list)
        {
            List<DictionaryEntry> bound = cmb.DataSource as List<DictionaryEntry>;
            // An unchanged list returns here, keeping the current binding and selection as they
            // are.
            if (bound != null && bound.Count == list.Count && bound.Zip(list, (a, b) => Equals(a.Key, b.Key) && Equals(a.Value, b.Value)).All(same => same)) return;
            string selected = Comb.GetSelectedValue(cmb);
            cmb.DataSource = list;
            cmb.DisplayMember = "value";
            cmb.ValueMember = "key";
            // An empty value means nothing was selected, so nothing is reselected.
            if (selected != "") Comb.SetSelectedItem(cmb, ComboxUtil.ComboFieldType.Value, selected);
        }

        #endregion

        #region radio data rules

        /// <summary>A copy of the bytes, padded with 0 or cut to len.</summary>
        public static byte[] ConvertBytesArray(byte[] bytes, int len)
        {
            return DalBytesConverter.ConvertBytesArray(bytes, len);
        }

        /// <summary>The byte written in decimal in the text (0 when it is none).</summary>
        public static byte ConvertBytes(string text)
        {
            byte b;
            // A failed parse leaves b at 0, so "256", "-1" or "abc" all give 0.
            byte.TryParse(text, out b);
            return b;
        }

        /// <summary>The key's text: its bytes are ASCII hex digits.</summary>
        public static string EncryptCodeBytesToHexString(byte[] code)
        {
            // A null key gives "".
            return code == null ? "" : Encoding.ASCII.GetString(code);
        }

        public static string EncryptCodeBytesToDecString(byte id)
        {
            return id.ToString();
        }

        /// <summary>Makes the range of that FreqRange value the current one and tells the screens.</summary>
        public static void SetFreqType(string freqRangeValue)
        {
            foreach (DictionaryEntry range in Comb.GetList("FreqRange"))
            {
                // Only the entry whose key equals the value applies; if no key matches, the bands
                // and the screens stay unchanged.
                if (range.Key.ToString() != freqRangeValue) continue;
                List<double[]> bands = new List<double[]>();
                // Each "lo-hi" pair in the display text becomes a band, e.g. "136-174/400-480MHz"
                // gives [136,174] and [400,480].
                foreach (Match m in Regex.Matches(range.Value.ToString(), @"(\d+(?:\.\d+)?)-(\d+(?:\.\d+)?)"))
                {
                    bands.Add(new double[] { double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture) });
                }
                // A new list replaces the old one, so bands never mix across ranges.
                freqBands = bands;
                m_FreqRangeMnt.DoChange(freqRangeValue);
            }
        }

        /// <summary>The frequency (MHz) held inside the nearest band of the current range and on the channel step.</summary>
        public static double HandleFrequency(double mhz)
        {
            // With no bands loaded, the input is only rounded to 5 decimals and is not put on the
            // step.
            double best = mhz;
            double distance = double.MaxValue;
            foreach (double[] band in freqBands)
            {
                // The value is snapped to the step and then clamped into this band; e.g. 150.003
                // gives 150.003/0.00625 = 24000.48, rounded to 24000, so 150.0.
                double f = Math.Max(band[0], Math.Min(band[1], Math.Round(mhz / FREQ_STEP) * FREQ_STEP));
                // The band whose clamped value lies nearest the input wins; for 150.003 with bands
                // 136-174 and 400-480 the first gives 150.0 (0.003 away) and the second 400
                // (249.997 away).
                if (Math.Abs(f - mhz) < distance)
                {
                    distance = Math.Abs(f - mhz);
                    best = f;
                }
            }
            // Rounding to 5 decimals removes the floating error left by the multiplication.
            return Math.Round(best, 5);
        }

        /// <summary>Stores the digital channel into its zone of the radio; the zone given back is the stored one.</summary>
        public static SRadio StoreChannel(SRadio radio, ref SZone zone, SDigitalChannel channel)
        {
            byte[] data = BytesConverter.StructToBytes(channel);
            // Byte 1 holds the type, so the stored bytes always mark the channel as digital
            // whatever ChType held.
            data[1] = (byte)ChannelType.Digital;
            // ZoneNo is 1-based, so it must be at least 1.
            Channel[] chans = radio.ZoneList.Zones[zone.ZoneNo - 1].Channels;
            for (int i = 0; i < chans.Length; i++)
            {
                // Each slot whose byte 0 matches the channel number gets the new bytes; with no
                // match nothing is stored.
                if (chans[i].ChanDatas[0] == channel.ChannelNo) chans[i].ChanDatas = data;
            }
            // The caller's zone is replaced with the radio's zone so it shows the stored channel.
            zone = radio.ZoneList.Zones[zone.ZoneNo - 1];
            return radio;
        }

        /// <summary>Stores the alarm system in the place of the one with its ID.</summary>
        public static SRadio StoreUrgAlarm(SRadio radio, SAlarmSys alarm)
        {
            // Only the first UrgAlarmSysMaximum slots are searched.
            for (int i = 0; i < radio.AlarmSys.Length && i < UrgAlarmConstants.UrgAlarmSysMaximum; i++)
            {
                // Systems match on the UrgentAlarmID field only, the low 4 bits; the first match
                // is replaced, and with no match the radio is returned unchanged.
                if (radio.AlarmSys[i].GetAlarmAndID(EmAlarmAndID.UrgentAlarmID) == alarm.GetAlarmAndID(EmAlarmAndID.UrgentAlarmID))
                {
                    radio.AlarmSys[i] = alarm;
                    break;
                }
            }
            return radio;
        }

        /// <summary>The name of the channel of that number in the zone of that number, "" when there is none.</summary>
        public static string GetChannelName(SZoneList zones, byte zoneNo, byte chNo)
        {
            SZone zone = zones.GetZone(zoneNo);
            if (zone.ZoneNo == 0 || zone.Channels == null) return "";
            foreach (Channel ch in zone.Channels)
            {
                // Channel number 0 never matches, so it always gives "".
                if (ch.ChanDatas[0] == chNo && chNo != 0)
                {
                    return ((SAnalogChannel)BytesConverter.BytesToStuct(ch.ChanDatas, typeof(SAnalogChannel))).ChannelAlias;
                }
            }
            return "";
        }

        #endregion
    }
}
