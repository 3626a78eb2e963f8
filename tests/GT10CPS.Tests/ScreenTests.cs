/*
 * Drives each settings screen of the main window on the default radio and checks that edits reach
 * MainFrm.CurrRadio, that tree nodes and other open screens follow, and that limits and bad input
 * are handled. Each test runs inside Ui.Run, opens screens by their tree path with Ui.Open, sets
 * controls found by name, and then reads the stored structures back. Several tests close and
 * reopen a screen, switch language, or push a changed radio through ViewMng.DoChange, to check
 * that the screen reloads. Three helpers read channel bytes, GB2312 names and exact combo choices.
 */
namespace GT10CPS.Tests
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using Xunit;
    using ZENTANIX;
    using ZENTANIX.Dal;
    using ZENTANIX.Pol.Internal;

    /// <summary>Each job of a screen, driven through the main window on the default radio.</summary>
    public class ScreenTests
    {
        /// <summary>
        /// Reads the channel at a zero-based zone and index of the current radio and reinterprets
        /// its raw ChanDatas bytes as a digital channel structure, so Digital(1, 1) is the node
        /// Zone_2/Channel_2.
        /// </summary>
        private static SDigitalChannel Digital(int zone, int index)
        {
            return (SDigitalChannel)BytesConverter.BytesToStuct(MainFrm.CurrRadio.ZoneList.Zones[zone].Channels[index].ChanDatas, typeof(SDigitalChannel));
        }

        /// <summary>
        /// Names are held as GB2312 byte arrays padded with NUL; decoding them and trimming the
        /// trailing NULs gives the plain text, so a padded "Roam" field compares equal to "Roam".
        /// </summary>
        private static string Name(byte[] gb2312)
        {
            return Encoding.GetEncoding("GB2312").GetString(gb2312).TrimEnd('\0');
        }

        /// <summary>
        /// FindStringExact returns -1 when no item matches, and setting that index clears the
        /// selection instead of failing, so the assertion is what stops a test whose expected item
        /// is missing from the list.
        /// </summary>
        private static void Select(ComboBox cmb, string text)
        {
            cmb.SelectedIndex = cmb.FindStringExact(text);
            Assert.NotEqual(-1, cmb.SelectedIndex);
        }

        [Fact]
        public void FrequencyRangeLoadsItsDefaultRadioAndHoldsFrequenciesInside()
        {
            // Channel 1 is opened before the range changes, so the test can see that an already
            // open channel screen is refreshed.
            Ui.Run(main =>
            {
                WfmDigit digit = Ui.Open<WfmDigit>(main, "Zones", "Zone_1", "Channel_1");
                WfmBasInfo info = Ui.Open<WfmBasInfo>(main, "BasInfo");
                // Range index 3 must load that range's default radio: the device range, the global
                // index and channel 1's receive frequency, which must lie within 136 to 174, all
                // change with it.
                Ui.Ctl<ComboBox>(info, "cmbFreqRange").SelectedIndex = 3;
                Ui.Pump();
                Assert.Equal(3, MainFrm.CurrRadio.Device.FreqRange);
                Assert.Equal(3, MainFrm.Com_FreqIndex);
                Assert.InRange(Channel.ConvertFreq(Digital(0, 0).RxFreq), 136, 174);
                TextBox rx = Ui.Ctl<TextBox>(digit, "txtRxFreq");
                Assert.Equal(Channel.ConvertFreq(Digital(0, 0).RxFreq).ToString("f5"), rx.Text);
                // 450 is above the range, so on losing focus the box is clamped to the top value,
                // 174, shown with five decimals, and that same value is stored.
                rx.Text = "450";
                Ui.Raise(rx, "OnLostFocus", EventArgs.Empty);
                Assert.Equal("174.00000", rx.Text);
                Assert.Equal(174.0, Channel.ConvertFreq(Digital(0, 0).RxFreq));

                // a radio of another range, opened, is shown as it is: its range is selected, no default loaded over it
                SRadio opened = MainFrm.CurrRadio;
                opened.Device.FreqRange = 5;
                opened.BasicSet.RadName = "Opened";
                MainFrm.CurrRadio = opened;
                // DoChange is what pushes the changed radio to the open BasInfo screen.
                JCommon.ViewMng.GetInstance().DoChange(opened);
                Ui.Pump();
                Assert.Equal("5", Glob.Comb.GetSelectedValue(Ui.Ctl<ComboBox>(info, "cmbFreqRange")));
                Assert.Equal("Opened", MainFrm.CurrRadio.BasicSet.RadName);
                Assert.Equal(5, MainFrm.CurrRadio.Device.FreqRange);
            });
        }

        [Fact]
        public void BasicSettingsAreStored()
        {
            Ui.Run(main =>
            {
                WfmBaseSet set = Ui.Open<WfmBaseSet>(main, "BaseSet");
                Ui.Ctl<TextBox>(set, "txtRadioName").Text = "Base 7";
                // Eight nines are not kept as typed: the stored ID, and the text shown after
                // reopening, is 16776415.
                Ui.Ctl<TextBox>(set, "txtRadioID").Text = "99999999";
                // Turning the read password on must set ReadPwdOnOff to 1, while the write
                // password keeps the value it already had.
                Ui.Ctl<CheckBox>(set, "chkReadPwd").Checked = true;
                Ui.Ctl<TextBox>(set, "txtReadPWD").Text = "123456";
                Ui.Ctl<ComboBox>(set, "cmbSQ").SelectedIndex = 5;
                Ui.Ctl<TextBox>(set, "txtOpenLogo1").Text = "HELLO";
                SBasicSet basic = MainFrm.CurrRadio.BasicSet;
                Assert.Equal("Base 7", basic.RadName);
                Assert.Equal(16776415u, basic.GetRadioID());
                Assert.Equal("123456", Encoding.ASCII.GetString(basic.ReadPwd));
                Assert.Equal("655350", Encoding.ASCII.GetString(basic.WritePwd));
                Assert.Equal(1, basic.ReadPwdOnOff);
                Assert.Equal(5, MainFrm.CurrRadio.BasicSetSpl.SQ);
                // Only the first five logo bytes are read back, and each byte is turned into one
                // character.
                Assert.Equal("HELLO", DalBytesConverter.ConvertBytesArray(MainFrm.CurrRadio.OpenLogo.Logo1, 5).Aggregate("", (s, b) => s + (char)b));

                // Closing and reopening makes the screen load from the radio, so the name and the
                // limited ID must come back from storage and not from the old controls.
                set.Close();
                set = Ui.Open<WfmBaseSet>(main, "BaseSet");
                Assert.Equal("Base 7", Ui.Ctl<TextBox>(set, "txtRadioName").Text);
                Assert.Equal("16776415", Ui.Ctl<TextBox>(set, "txtRadioID").Text);
            });
        }

        [Fact]
        public void TonesAreStored()
        {
            Ui.Run(main =>
            {
                // The key tone volume is set on the radio and written back to CurrRadio before the
                // screen opens. The test then checks that editing the other tone controls leaves
                // the volume at 5 and the battery tone switch on.
                SRadio radio = MainFrm.CurrRadio;
                radio.ToneSet.SetKeyToneVolume(5);
                MainFrm.CurrRadio = radio;
                WfmToneSet tones = Ui.Open<WfmToneSet>(main, "ToneSet");
                Ui.Ctl<ComboBox>(tones, "cmbQJMode").SelectedIndex = 2;
                Ui.Ctl<CheckBox>(tones, "chkBtnKeyTone").Checked = false;
                Ui.Ctl<CheckBox>(tones, "chkPttKeyTone").Checked = false;
                Ui.Ctl<ComboBox>(tones, "cmbMsgTone").SelectedIndex = 0;
                STone tone = MainFrm.CurrRadio.ToneSet;
                Assert.False(tone.GetKeyToneSwitch());
                Assert.False(tone.GetPttKeyToneSwitch());
                Assert.True(tone.GetBatteryQuantityToneSwitch());
                Assert.Equal(0, tone.MsgTone);
                Assert.Equal(5, tone.GetKeyToneVolume());
                Assert.Equal(2, tone.GetQJModeValue());
            });
        }

        [Fact]
        public void KeysAndOneTouchCallsAreStoredAndTheGridFollowsTheMode()
        {
            Ui.Run(main =>
            {
                WfmBtnSet keys = Ui.Open<WfmBtnSet>(main, "BtnSet");
                Ui.Ctl<ComboBox>(keys, "cmbBlackLong").SelectedIndex = 9;
                Ui.Ctl<ComboBox>(keys, "cmbLongBtnTime").SelectedIndex = 4;
                // The one-touch grid is the only DataGridView inside plOneTouchCall; it shows five
                // rows even though the radio holds six entries.
                DataGridView grid = Ui.Ctl<Panel>(keys, "plOneTouchCall").Controls.OfType<DataGridView>().Single();
                Assert.Equal(5, grid.Rows.Count);
                // Row 3's column 2 stays read-only until the mode in column 1 takes index 1.
                // Likewise, column 4 opens when column 3 takes index 2, and mode 0 locks row 2's
                // column 3.
                Assert.True(grid.Rows[3].Cells[2].ReadOnly);
                Ui.SetComboCell(grid, 3, 1, 1);
                Assert.False(grid.Rows[3].Cells[2].ReadOnly);
                Assert.True(grid.Rows[3].Cells[4].ReadOnly);
                Ui.SetComboCell(grid, 3, 3, 2);
                Assert.False(grid.Rows[3].Cells[4].ReadOnly);
                Ui.SetComboCell(grid, 2, 1, 0);
                Assert.True(grid.Rows[2].Cells[3].ReadOnly);

                SRadio radio = MainFrm.CurrRadio;
                Assert.Equal(9, radio.ButtonKey.BtnBlackLongTime);
                Assert.Equal(4, radio.ButtonKey.BtnLongTime);
                Assert.Equal(1, radio.OneTouchCall[3].CallMode);
                Assert.Equal(2, radio.OneTouchCall[3].CallType);
                Assert.Equal(0, radio.OneTouchCall[2].CallMode);
                // The stored array keeps six entries while the grid shows five.
                Assert.Equal(6, radio.OneTouchCall.Length);

                // Switching to Chinese and back to English rebuilds the screen's texts. The grid
                // is fetched again and must keep its rows and the stored call type.
                foreach (string culture in new[] { "zh-CN", "en-US" }) Ui.SetLanguage(main, culture);
                grid = Ui.Ctl<Panel>(keys, "plOneTouchCall").Controls.OfType<DataGridView>().Single();
                Assert.Equal(5, grid.Rows.Count);
                Assert.Equal(6, MainFrm.CurrRadio.OneTouchCall.Length);
                Assert.Equal(2, MainFrm.CurrRadio.OneTouchCall[3].CallType);
                radio = MainFrm.CurrRadio;
                // A mode changed on the radio and pushed with DoChange must unlock row 2's column
                // 2 without changing the row count.
                radio.OneTouchCall[2].CallMode = 1;
                JCommon.ViewMng.GetInstance().DoChange(radio);
                Assert.Equal(5, grid.Rows.Count);
                Assert.False(grid.Rows[2].Cells[2].ReadOnly);
            });
        }

        [Fact]
        public void DmrSettingsAreStored()
        {
            Ui.Run(main =>
            {
                WfmDMRSet dmr = Ui.Open<WfmDMRSet>(main, "DMRSet");
                ComboBox tot = Ui.Ctl<ComboBox>(dmr, "cmbTOTTime");
                // The TOT combo first shows the stored TotTime, and index 6 stores 6, so here the
                // combo index and the stored value match.
                Assert.Equal(MainFrm.CurrRadio.BasicSetSpl.TotTime.ToString(), Glob.Comb.GetSelectedValue(tot));
                tot.SelectedIndex = 6;
                Assert.Equal(6, MainFrm.CurrRadio.BasicSetSpl.TotTime);
                Ui.Ctl<NumericUpDown>(dmr, "nupdFormeSendNum").Value = 9;
                Ui.Ctl<ComboBox>(dmr, "cmbCallKeepTime").SelectedIndex = 12;
                // Clearing the remote kill decode box must clear only the DIED flag; the CHECKED
                // flag stays set.
                Ui.Ctl<CheckBox>(dmr, "chkRmtKillDec").Checked = false;
                Assert.Equal(9, MainFrm.CurrRadio.DMR.FrontSend);
                Assert.Equal(12, MainFrm.CurrRadio.DMR.CallKeepTime);
                Assert.False(MainFrm.CurrRadio.DMR.GetRemoteDec(EmRemoteDecType.DIED));
                Assert.True(MainFrm.CurrRadio.DMR.GetRemoteDec(EmRemoteDecType.CHECKED));
            });
        }

        [Fact]
        public void DigitalChannelIsStoredIntoItsZoneAndItsNodeFollows()
        {
            Ui.Run(main =>
            {
                WfmDigit digit = Ui.Open<WfmDigit>(main, "Zones", "Zone_2", "Channel_2");
                // Six characters are typed, but only the first four are stored and shown on the
                // node, while the Alias byte array is 10 long.
                Ui.Ctl<TextBox>(digit, "txtChanName").Text = "电台频道一二";
                TextBox rx = Ui.Ctl<TextBox>(digit, "txtRxFreq");
                // 433.1234 is stored and shown again as 433.125 (433.12500), so the entered
                // frequency is rounded before it is stored.
                rx.Text = "433.1234";
                Ui.Raise(rx, "OnLostFocus", EventArgs.Empty);
                // Items are picked by their text: John is stored as contact 5, RX Group 3 as group
                // code 3, Alarm2 as urgency system 2, and Scan 2 as scan list 2.
                Select(Ui.Ctl<ComboBox>(digit, "cmbContact"), "John");
                Select(Ui.Ctl<ComboBox>(digit, "cmbGroupCall"), "RX Group 3");
                Ui.Ctl<NumericUpDown>(digit, "nupdCCode").Value = 7;
                Ui.Ctl<ComboBox>(digit, "cmbZJSlot").SelectedIndex = 1;
                Ui.Ctl<ComboBox>(digit, "cmbPwr").SelectedIndex = 0;
                Select(Ui.Ctl<ComboBox>(digit, "cmbScanList"), "Scan 2");
                Select(Ui.Ctl<ComboBox>(digit, "cmbUrgSys"), "Alarm2");
                Ui.Ctl<ComboBox>(digit, "cmbEncrypt").SelectedIndex = 3;
                Ui.Ctl<ComboBox>(digit, "comboBox_MixMode").SelectedIndex = 1;

                SDigitalChannel ch = Digital(1, 1);
                Assert.Equal("电台频道", ch.ChannelAlias);
                Assert.Equal(10, ch.Alias.Length);
                Assert.Equal(433.125, Channel.ConvertFreq(ch.RxFreq));
                Assert.Equal(5, ch.DefContact);
                Assert.Equal(3, ch.GetSQLAlarm(EmDigGCallAndAlarm.GroupCode));
                Assert.Equal(7, ch.GetScanCCode(EmScanCCode.CCodeAndOffsetFreq));
                Assert.Equal(1, ch.GetScanCCode(EmScanCCode.TimeSlot));
                Assert.Equal(0, ch.GetAnalogOtherProp(EmDigOtherProp.TPower));
                Assert.Equal(2, ch.UrgencySys);
                SRadio radio = MainFrm.CurrRadio;
                // Scan list, encryption and mixed mode are held in per-channel tables of the
                // radio, not in the channel bytes. GetChannelSupply is called with (2, 2) for this
                // channel, while ZoneCodes and ZoneMix are indexed [1][1].
                Assert.Equal(2, radio.GetChannelSupply(2, 2).ScanListCh);
                Assert.Equal(2, radio.ChEncryptCode.ZoneCodes[1].ChannelCode[1]);
                Assert.Equal(1, radio.RadioMix.ZoneMix[1].ChannelMix[1].MixFlag);
                Assert.Equal("电台频道", Ui.Node(main, "Zones", "Zone_2", "Channel_2").Text);

                // Reopening checks that the screen reads back the stored, rounded frequency and
                // the contact.
                digit.Close();
                digit = Ui.Open<WfmDigit>(main, "Zones", "Zone_2", "Channel_2");
                Assert.Equal("433.12500", Ui.Ctl<TextBox>(digit, "txtRxFreq").Text);
                Assert.Equal("John", Ui.Ctl<ComboBox>(digit, "cmbContact").Text);
            });
        }

        [Fact]
        public void DigitalChannelSetToAnalogBecomesAnAnalogChannel()
        {
            Ui.Run(main =>
            {
                WfmDigit digit = Ui.Open<WfmDigit>(main, "Zones", "Zone_1", "Channel_3");
                // Index 0 of the type combo is analog. The change converts the stored channel,
                // disposes this digital screen and relabels the node with an analog suffix.
                Ui.Ctl<ComboBox>(digit, "cmbChType").SelectedIndex = 0;
                Ui.Pump();
                Channel ch = MainFrm.CurrRadio.ZoneList.Zones[0].Channels[2];
                Assert.Equal(ChannelType.Analog, ch.GetChannelType());
                // The converted bytes, read as an analog structure, still carry the name CH3.
                Assert.Equal("CH3", ((SAnalogChannel)BytesConverter.BytesToStuct(ch.ChanDatas, typeof(SAnalogChannel))).ChannelAlias);
                Assert.True(digit.IsDisposed);
                Assert.Equal("CH3 (analog)", Ui.Node(main, "Zones", "Zone_1", "Channel_3").Text);
            });
        }

        [Fact]
        public void ScanListMembersMoveUpTo16AndSettingsAreStored()
        {
            Ui.Run(main =>
            {
                WfmScanList scan = Ui.Open<WfmScanList>(main, "ScanLists", "Scan_1");
                ListBox left = Ui.Ctl<ListBox>(scan, "listleft"), right = Ui.Ctl<ListBox>(scan, "listright");
                Button add = Ui.Ctl<Button>(scan, "btnAdd");
                // Scan_1 starts with three members; items are moved one at a time from the top of
                // the left list until the right list holds 16.
                Assert.Equal(3, right.Items.Count);
                while (right.Items.Count < 16)
                {
                    left.SelectedIndex = 0;
                    add.PerformClick();
                }
                left.SelectedIndex = 0;
                // A 17th add must be refused with exactly one message, MaxChannelOfScanList, which
                // Ui.CloseAll dismisses, and 16 members must remain.
                string[] messages = Ui.Dialogs(add.PerformClick, Ui.CloseAll);
                Assert.Equal(new[] { Glob.GetResString("MaxChannelOfScanList") }, messages);
                Assert.Equal(16, right.Items.Count);
                right.SelectedIndex = 0;
                // Removing one leaves 15 used members; the unused ones of the 16 slots have
                // ZoneNumber 0.
                Ui.Ctl<Button>(scan, "btnRemove").PerformClick();
                Ui.Ctl<TextBox>(scan, "txtScanName").Text = "Roam";
                // A hang time of 3.5 is stored in tenths, as 35.
                Ui.Ctl<NumericUpDown>(scan, "nupdHangTime").Value = 3.5m;
                Ui.Ctl<ComboBox>(scan, "cmbPriorMode1").SelectedIndex = 1;
                // Zone2 and CH18 are stored as priority zone 2 and priority channel 2.
                Select(Ui.Ctl<ComboBox>(scan, "cmbPri1Zone"), "Zone2");
                Select(Ui.Ctl<ComboBox>(scan, "cmbPriorCH1"), "CH18");

                SScan stored = MainFrm.CurrRadio.ScanList[0];
                Assert.Equal("Roam", Name(stored.ScanName));
                Assert.Equal(15, stored.ScanMembers.Count(m => m.ZoneNumber != 0));
                Assert.Equal(16, stored.ScanMembers.Length);
                SScanDataUnit unit = MainFrm.CurrRadio.ScanData[0];
                Assert.Equal(35, unit.HangTime);
                Assert.Equal(1, unit.PriorMode1);
                Assert.Equal(2, unit.PriorZone1);
                Assert.Equal(2, unit.PriorChan1);
                Assert.Equal("Roam", Ui.Node(main, "ScanLists", "Scan_1").Text);
            });
        }

        [Fact]
        public void NewScanListTakesTheFirstFreePlace()
        {
            Ui.Run(main =>
            {
                // Opening the NewScan node creates the list in the first free slot, index 2, with
                // the default name Scan 3, and clears MainFrm.CreateNewScan.
                WfmScanList scan = Ui.Open<WfmScanList>(main, "ScanLists", "NewScan");
                Assert.False(MainFrm.CreateNewScan);
                Assert.Equal("Scan 3", Name(MainFrm.CurrRadio.ScanList[2].ScanName));
                ListBox left = Ui.Ctl<ListBox>(scan, "listleft");
                // The first member added gets ZoneNumber 1, and the new list appears in the tree
                // as Scan_3.
                left.SelectedIndex = 0;
                Ui.Ctl<Button>(scan, "btnAdd").PerformClick();
                Assert.Equal(1, MainFrm.CurrRadio.ScanList[2].ScanMembers[0].ZoneNumber);
                Assert.Equal("Scan 3", Ui.Node(main, "ScanLists", "Scan_3").Text);
            });
        }

        [Fact]
        public void GroupListMembersMoveAndNameIsStored()
        {
            Ui.Run(main =>
            {
                // Group_2 is Groups[1]. It starts with one member, gains one and loses the first,
                // so one non-zero ContactIndex remains among the 33 slots.
                WfmGroupList group = Ui.Open<WfmGroupList>(main, "GroupLists", "Group_2");
                ListBox left = Ui.Ctl<ListBox>(group, "listleft"), right = Ui.Ctl<ListBox>(group, "listright");
                Assert.Equal(1, right.Items.Count);
                left.SelectedIndex = 0;
                Ui.Ctl<Button>(group, "btnAdd").PerformClick();
                Ui.Ctl<TextBox>(group, "txtScanName").Text = "Team";
                right.SelectedIndex = 0;
                Ui.Ctl<Button>(group, "btnRemove").PerformClick();
                SGroup stored = MainFrm.CurrRadio.Groups[1];
                Assert.Equal("Team", Name(stored.GroupName));
                Assert.Equal(1, stored.Members.Count(m => m.ContactIndex != 0));
                Assert.Equal(33, stored.Members.Length);
                // A member's call ID copies its contact's ID.
                Assert.Equal(MainFrm.CurrRadio.GetContact(stored.Members[0].ContactIndex).GetContactID(), stored.Members[0].GetCallID());
                Assert.Equal("Team", Ui.Node(main, "GroupLists", "Group_2").Text);
                // The screen's caption follows the new name, as the tree node does.
                Assert.Equal("Team", group.Text);

                // With nothing selected in the right list, Remove must show only the
                // WM_RemoveMemberOfGroupCall message.
                right.SelectedIndex = -1;
                string[] messages = Ui.Dialogs(Ui.Ctl<Button>(group, "btnRemove").PerformClick, Ui.CloseAll);
                Assert.Equal(new[] { Glob.GetString("WM_RemoveMemberOfGroupCall") }, messages);

                // a contact whose index begins as a member's does is still offered
                SContact[] contacts = MainFrm.CurrRadio.ContactList;
                contacts[7] = new SContact { CttIndex = 10, CallType = 4, ContactName = "Ten", CallID = 10 };
                contacts[8] = new SContact { CttIndex = 100, CallType = 4, ContactName = "Hundred", CallID = 100 };
                // DoChange(null) on the digital-call notifier makes the open screen reload its
                // contact lists, so the new contacts with indexes 10 and 100 are offered.
                Glob.m_DigCallMnt.DoChange(null);
                left.SelectedIndex = left.FindStringExact("Ten");
                Ui.Ctl<Button>(group, "btnAdd").PerformClick();
                // The node is opened again, and the left and right lists fetched earlier are
                // checked after that.
                Ui.Open<WfmGroupList>(main, "GroupLists", "Group_2");
                Assert.NotEqual(-1, left.FindStringExact("Hundred"));
                Assert.NotEqual(-1, right.FindStringExact("Ten"));
            });
        }

        [Fact]
        public void AlarmSystemIsStoredAndItsNodeFollows()
        {
            Ui.Run(main =>
            {
                // Alarm_2 is AlarmSys[1].
                WfmUgrAlarm alarm = Ui.Open<WfmUgrAlarm>(main, "AlarmSys", "Alarm_2");
                Ui.Ctl<TextBox>(alarm, "txtSysName").Text = "SOS";
                Ui.Ctl<ComboBox>(alarm, "cmbAlarmType").SelectedIndex = 2;
                Ui.Ctl<ComboBox>(alarm, "cmbAlarmMode").SelectedIndex = 1;
                // Zone2-CH18 is packed with zone index 1 in the high four bits and channel index 1
                // in the low four: 1 << 4 | 1 = 17.
                Select(Ui.Ctl<ComboBox>(alarm, "cmbAckChan"), "Zone2-CH18");
                // The value 6 is stored in RudeTXTimes.
                Ui.Ctl<NumericUpDown>(alarm, "nupdRuleTxTimes").Value = 6;
                SAlarmSys stored = MainFrm.CurrRadio.AlarmSys[1];
                Assert.Equal("SOS", stored.SysName);
                Assert.Equal(2, stored.GetAlarmAndID(EmAlarmAndID.AlarmType));
                Assert.Equal(2, stored.GetAlarmAndID(EmAlarmAndID.UrgentAlarmID));
                Assert.Equal(1, stored.AlarmMode);
                Assert.Equal(1 << 4 | 1, stored.AckChannel);
                Assert.Equal(6, stored.RudeTXTimes);
                Assert.Equal("SOS", Ui.Node(main, "AlarmSys", "Alarm_2").Text);

                // a change of the radio's alarm system is shown, and the next edit keeps it
                SRadio radio = MainFrm.CurrRadio;
                radio.AlarmSys[1].SysName = "Fire";
                JCommon.ViewMng.GetInstance().DoChange(radio);
                Assert.Equal("Fire", Ui.Ctl<TextBox>(alarm, "txtSysName").Text);
                // This later edit stores the screen's values again, so the name shown after
                // DoChange, Fire, must be what stays stored.
                Ui.Ctl<NumericUpDown>(alarm, "nupdRuleTxTimes").Value = 4;
                Assert.Equal("Fire", MainFrm.CurrRadio.AlarmSys[1].SysName);
            });
        }

        [Fact]
        public void DtmfCodesAreAddedModifiedAndDeleted()
        {
            Ui.Run(main =>
            {
                // The PTT template screen stays open so the test can see its Connect ID list
                // follow the DTMF codes.
                WfmDtmfPttTemp ptt = Ui.Open<WfmDtmfPttTemp>(main, "PttTemps", "PttTemp_1");
                WfmDTMFCodeSeq codes = Ui.Open<WfmDTMFCodeSeq>(main, "DTMFCodes");
                DataGridView grid = Ui.Ctl<Panel>(codes, "panel1").Controls.OfType<DataGridView>().Single();
                // The first entry dialog gets a code containing E. Any other dialog that follows
                // is closed, and then the entry dialog, still open, gets 12ab*# and is accepted.
                Ui.Dialogs(Ui.Ctl<Button>(codes, "btnAdd").PerformClick, d =>
                {
                    if (d is AddDtmfCode)
                    {
                        ((AddDtmfCode)d).DTMFCode = "12ABE";
                        d.AcceptButton.PerformClick();
                    }
                    else
                    {
                        d.Close();
                        Application.OpenForms.OfType<AddDtmfCode>().Single().DTMFCode = "12ab*#";
                        Application.OpenForms.OfType<AddDtmfCode>().Single().AcceptButton.PerformClick();
                    }
                });
                // The accepted code is stored upper-cased in slot 3, after three existing codes,
                // and the Connect ID list grows to 5 items.
                Assert.Equal("12AB*#", MainFrm.CurrRadio.DTMFCodeDiagram[3].GetDTMFCodeSTR());
                Assert.Equal(5, Ui.Ctl<ComboBox>(ptt, "cmbConnectID").Items.Count);

                // Modify acts on the chosen row, so both the row selection and the current cell
                // are set.
                grid.Rows[0].Selected = true;
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Ui.Dialogs(Ui.Ctl<Button>(codes, "btnModify").PerformClick, d =>
                {
                    ((AddDtmfCode)d).DTMFCode = "999";
                    d.AcceptButton.PerformClick();
                });
                Assert.Equal("999", MainFrm.CurrRadio.DTMFCodeDiagram[0].GetDTMFCodeSTR());

                grid.Rows[1].Selected = true;
                grid.CurrentCell = grid.Rows[1].Cells[0];
                // Deleting row 1 shifts the later codes up and leaves slot 3 empty. It also
                // renumbers the grid, so row 2 shows 3, and removes one Connect ID item.
                Ui.Ctl<Button>(codes, "btnDelete").PerformClick();
                Assert.Equal(new[] { "999", "A#B", "12AB*#", "" }, MainFrm.CurrRadio.DTMFCodeDiagram.Take(4).Select(c => c.GetDTMFCodeSTR()));
                Assert.Equal("3", grid.Rows[2].Cells[0].Value);
                Assert.Equal(4, Ui.Ctl<ComboBox>(ptt, "cmbConnectID").Items.Count);
            });
        }

        [Fact]
        public void PttTemplateIsStoredPerTemplate()
        {
            Ui.Run(main =>
            {
                // PttTemp_3 is PttDTMF[2].
                WfmDtmfPttTemp ptt = Ui.Open<WfmDtmfPttTemp>(main, "PttTemps", "PttTemp_3");
                Ui.Ctl<ComboBox>(ptt, "cmbDuoSysIndex").SelectedIndex = 2;
                Ui.Ctl<ComboBox>(ptt, "cmbPttID").SelectedIndex = 3;
                Ui.Ctl<ComboBox>(ptt, "cmbPttMode").SelectedIndex = 1;
                Ui.Ctl<ComboBox>(ptt, "cmbConnectID").SelectedIndex = 3;
                Ui.Ctl<ComboBox>(ptt, "cmbDisconnectID").SelectedIndex = 0;
                // The language switch must keep the chosen Connect ID. Opening template 1
                // afterwards must leave template 3 as stored and template 1 at its own values.
                foreach (string culture in new[] { "zh-CN", "en-US" }) Ui.SetLanguage(main, culture);
                Assert.Equal(3, Ui.Ctl<ComboBox>(ptt, "cmbConnectID").SelectedIndex);
                Ui.Open<WfmDtmfPttTemp>(main, "PttTemps", "PttTemp_1");
                SPttDTMFCode stored = MainFrm.CurrRadio.PttDTMF[2];
                // Each field stores its combo index, in this order: dual-tone system, PTT ID type,
                // mode, connect ID and disconnect ID.
                Assert.Equal(new byte[] { 2, 3, 1, 3, 0 }, new[] { stored.DualToneIndex, stored.PttIDType, stored.PttIDMode, stored.ConnectID, stored.DisconnectID });
                Assert.Equal(1, MainFrm.CurrRadio.PttDTMF[0].ConnectID);
                Assert.Equal(0, MainFrm.CurrRadio.PttDTMF[0].PttIDType);
            });
        }

        [Fact]
        public void ChannelEncryptionKeysAreStoredAndBadOnesRefused()
        {
            Ui.Run(main =>
            {
                // The Channel 1 screen stays open so the test can watch its encryption combo
                // follow the encryption type.
                WfmDigit digit = Ui.Open<WfmDigit>(main, "Zones", "Zone_1", "Channel_1");
                WfmChannelEncrypt encrypt = Ui.Open<WfmChannelEncrypt>(main, "ChEncrypt");
                DataGridView grid = Ui.Ctl<Panel>(encrypt, "panel1").Controls.OfType<DataGridView>().Single();
                // Sixteen keys are shown, with the ID in column 1 and the key text in column 2.
                Assert.Equal(16, grid.Rows.Count);
                Assert.Equal("12341111", grid.Rows[1].Cells[2].Value);
                Ui.SetCell(grid, 1, 2, "a1b2c3d4");
                Ui.SetCell(grid, 1, 1, "200");
                Assert.Equal("a1b2c3d4", Encoding.ASCII.GetString(MainFrm.CurrRadio.EncryptChannel.EncryptCodes[1].Code, 0, 8));
                Assert.Equal(200, MainFrm.CurrRadio.EncryptChannel.EncryptCodes[1].id);

                // A key with characters outside the hex digits brings one message, and the cell
                // returns to FFFFFFFF. An ID of 300, outside 1~255, shows the range text, and both
                // the cell and the stored ID stay 1.
                Assert.Equal(new[] { "输入格式错误" }, Ui.Dialogs(() => Ui.SetCell(grid, 2, 2, "XYZ"), Ui.CloseAll));
                Assert.Equal("FFFFFFFF", grid.Rows[2].Cells[2].Value);
                Assert.Equal(new[] { "ID (1~255)" }, Ui.Dialogs(() => Ui.SetCell(grid, 2, 1, "300"), Ui.CloseAll));
                Assert.Equal("1", grid.Rows[2].Cells[1].Value);
                Assert.Equal(1, MainFrm.CurrRadio.EncryptChannel.EncryptCodes[2].id);

                // Type index 2 is stored as Enabled 2 and gives the channel's encryption list 17
                // items; type 0 leaves one item.
                Ui.Ctl<ComboBox>(encrypt, "cmbEncryptType").SelectedIndex = 2;
                Assert.Equal(2, MainFrm.CurrRadio.EncryptChannel.Enabled);
                Assert.Equal(17, Ui.Ctl<ComboBox>(digit, "cmbEncrypt").Items.Count);
                Ui.Ctl<ComboBox>(encrypt, "cmbEncryptType").SelectedIndex = 0;
                Assert.Equal(1, Ui.Ctl<ComboBox>(digit, "cmbEncrypt").Items.Count);

                // After reopening, type 1 is chosen and row 0's key is set. Reopening again must
                // show that key, which is checked by its leading characters only.
                encrypt.Close();
                encrypt = Ui.Open<WfmChannelEncrypt>(main, "ChEncrypt");
                Ui.Ctl<ComboBox>(encrypt, "cmbEncryptType").SelectedIndex = 1;
                grid = Ui.Ctl<Panel>(encrypt, "panel1").Controls.OfType<DataGridView>().Single();
                Ui.SetCell(grid, 0, 2, "0badcafe");
                encrypt.Close();
                encrypt = Ui.Open<WfmChannelEncrypt>(main, "ChEncrypt");
                grid = Ui.Ctl<Panel>(encrypt, "panel1").Controls.OfType<DataGridView>().Single();
                Assert.StartsWith("0badcafe", (string)grid.Rows[0].Cells[2].Value);
            });
        }

        [Fact]
        public void GpsSystemsAreStored()
        {
            Ui.Run(main =>
            {
                WfmGPSSystem gps = Ui.Open<WfmGPSSystem>(main, "GPS");
                // The select combo chooses which GPS system is edited; index 1 writes into
                // GpsSystem[1] and leaves GpsSystem[0] at AckZone 1.
                Ui.Ctl<ComboBox>(gps, "cmbGPSSelect").SelectedIndex = 1;
                // Zone3 and CH35 are stored as 3 and 3, report time index 4 as 4, and Mary as
                // destination 6.
                Select(Ui.Ctl<ComboBox>(gps, "cmbAckZone"), "Zone3");
                Select(Ui.Ctl<ComboBox>(gps, "cmbAckChannel"), "CH35");
                Ui.Ctl<ComboBox>(gps, "cmbReportTime").SelectedIndex = 4;
                Select(Ui.Ctl<ComboBox>(gps, "cmbDestID"), "Mary");
                SGpsSystem stored = MainFrm.CurrRadio.GpsSystem[1];
                Assert.Equal(new byte[] { 3, 3, 4, 6 }, new[] { stored.AckZone, stored.AckChan, stored.ReportTime, stored.DestID });
                Assert.Equal(1, MainFrm.CurrRadio.GpsSystem[0].AckZone);
                // Switching to system 0 and back reloads system 1, which must show CH35 again.
                Ui.Ctl<ComboBox>(gps, "cmbGPSSelect").SelectedIndex = 0;
                Ui.Ctl<ComboBox>(gps, "cmbGPSSelect").SelectedIndex = 1;
                Assert.Equal("CH35", Ui.Ctl<ComboBox>(gps, "cmbAckChannel").Text);
            });
        }
    }
}
