/*
 * Edits one digital channel of the loaded radio. SetZone and SetChanelMnnd supply the zone and the
 * tree node, SetDigChannel loads the channel into the controls, and StoreViews writes every
 * control back into MainFrm.CurrRadio whenever a control changes. Raising m_isAssign during
 * loading, and wiring most change handlers only in Shown, keep the loading itself from writing
 * anything. Subscriptions to shared change notifiers rebuild the lookup lists (contacts, groups,
 * scan lists, alarm systems, encryption codes, language) and reload the channel when the radio as
 * a whole is replaced. A static click counter lets a click on the receive frequency followed by a
 * click on the transmit frequency copy one into the other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Core.Commons;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Components;
using ZENTANIX.Dal;
using ZENTANIX.Pol.Internal;
namespace ZENTANIX
{
    public partial class WfmDigit : WfmBase
    {
        /// <summary>
        /// The channel being edited. SetDigChannel replaces it, StoreViews rewrites it, and
        /// CloseCurrentData resets it to an empty channel whose ChannelNo of 0 makes StoreViews do
        /// nothing.
        /// </summary>
        SDigitalChannel m_CH;
        /// <summary>
        /// The zone that owns the channel. It must be set through SetZone before SetDigChannel,
        /// because ZoneNo is used as a 1-based index into the zone, encryption, GPS and mix tables.
        /// Glob.StoreChannel also updates it by reference.
        /// </summary>
        SZone m_Zn;
        //通道菜单节点
        Object m_Mn;
        //判断中英文状态
        bool m_UILangChanged;
        //计数对象
        static byte count = 0;

        /// <summary>
        /// Raised only from cmbChType_SelectedIndexChanged, with the value 0, when the channel type
        /// combo is switched to the entry whose value is 0.
        /// </summary>
        public event EventHandler<ChanChangedEventArgs> ChannelChanged;
        /// <summary>
        /// Populates every fixed-list combo, builds the radio-dependent lists, and subscribes to
        /// the shared notifiers. Change handlers for most controls are attached later, in
        /// WfmDigit_Shown.
        /// </summary>
        public WfmDigit()
        {
            // Raised before any control is filled so that any handler reaching StoreViews during
            // construction returns without writing.
            m_isAssign = true;
            InitializeComponent();
            //构造
            Glob.Comb.ConstructCombox(cmbBandWidth, "BandWidth", false);
            Glob.Comb.ConstructCombox(cmbZJSlot, "DigZJSlot", false);
            Glob.Comb.ConstructCombox(cmbPwr, "TPower", false);
            Glob.Comb.ConstructCombox(cmbAccessWay, "AccessWay", false);
            Glob.Comb.ConstructCombox(cmbShortMsgType, "ShortMsgType", false);
            Glob.Comb.ConstructCombox(cmbPCallType, "PCallWay", false);
            Glob.Comb.ConstructCombox(cmbChType, "ChannelType", false);
            Glob.Comb.ConstructCombox(cmbGPS, "GPSSystem", false);
            #region 添加混频设置
            // The mix receive and transmit type combos share the "RXSqlMode" list, and both tone
            // combos start with CTCSS codes. CmbCtrlSelectedIndexChanged later swaps a tone combo
            // to CDCSS codes when its type index is 2 or 3.
            Glob.Comb.ConstructCombox(comboBox_MixMode, "MixedType", false);
            Glob.Comb.ConstructCombox(comboBox_MixRxType, "RXSqlMode", false);
            Glob.Comb.ConstructCombox(comboBox_MixRxCtc, "CTCSSCode", false);
            Glob.Comb.ConstructCombox(comboBox_MixTxType, "RXSqlMode", false);
            Glob.Comb.ConstructCombox(comboBox_MixTxCtc, "CTCSSCode", false);
            
            // The tone combos stay disabled until CmbCtrlSelectedIndexChanged sees a mix type
            // index of 1, 2 or 3.
            this.comboBox_MixRxCtc.Enabled = false;
            this.comboBox_MixTxCtc.Enabled = false;

            //未启用
            this.label_MixTxDcs.Visible = this.comboBox_MixTxDcs.Visible = this.label_MixRxDcs.Visible = this.comboBox_MixRxDcs.Visible = false;
            #endregion
            this.groupBox3.Visible = false;
            // These lists depend on MainFrm.CurrRadio. A failure while building any of them is
            // logged, and construction continues with whatever lists were filled before the
            // failure.
            try
            {
                RefreshCallItems();
                Glob.ConstructUrgSys(cmbUrgSys);
                RefreshGroupLists();
                Glob.ConstructScanList(cmbScanList);
                ConstructChannelEncrypt();
            }
            catch (Exception ex)
            {
                Log.Warn("DigitCH.Construct:", ex);
            }
            #region 数据关系处理
            // The six handlers named here are removed again in Dispose. The two lambdas below are
            // attached inline.
            JCommon.ViewMng.GetInstance().ViewElementChanged += WfmDigit_ViewElementChanged;
            Glob.m_DigCallMnt.ViewElementChanged += m_DigCallMnt_ViewElementChanged;
            Glob.m_AlamSysMnt.ViewElementChanged += m_AlamSysMnt_ViewElementChanged;
            Glob.m_GrpListMnt.ViewElementChanged += m_GrpListMnt_ViewElementChanged;
            Glob.m_ScanMnt.ViewElementChanged += m_ScanMnt_ViewElementChanged;
            Glob.m_LangMnt.ViewElementChanged += m_LangMnt_ViewElementChanged;
            // When frequency ranges change, both frequency boxes are run through the same
            // normalisation as on losing focus. That also triggers StoreViews.
            Glob.m_FreqRangeMnt.ViewElementChanged += (s, e) =>
            {
                txtRxFreq_LostFocus(txtRxFreq, e);
                txtRxFreq_LostFocus(txtTxFreq, e);
            };
            Glob.m_ChEncrypt.ViewElementChanged += (s, e) =>
            {
                ConstructChannelEncrypt();
            };
            #endregion
            this.chkAlarmConfirm.Visible = this.chkUrgCall.Visible = false;
        }
        /// <summary>
        /// Fills cmbEncrypt with key "255" for none, then keys "1".."N", one for each entry in
        /// EncryptCodes. The keys are offset by one from the stored code: StoreViews writes key
        /// minus 1, and SetDigChannel selects stored code plus 1.
        /// </summary>
        private void ConstructChannelEncrypt()
        {
            SRadio currRadio = MainFrm.CurrRadio;
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            // When channel encryption is disabled, only the none entry is offered, whatever
            // EncryptCodes holds.
            if (currRadio.EncryptChannel.Enabled == 0)
            {
                list.Add(new DictionaryEntry("255", (MainFrm.UICulture == "en-US" ? "None" : "无")));
            }
            else
            {
                list.Add(new DictionaryEntry("255", (MainFrm.UICulture == "en-US" ? "None" : "无")));
                for (int i = 0; i < currRadio.EncryptChannel.EncryptCodes.Length; i++)
                {
                    // The key is a string and the display value is an int. Both read as i+1, so i
                    // = 2 gives "3".
                    list.Add(new DictionaryEntry((i + 1).ToString(), (i + 1)));
                }
            }

            cmbEncrypt.DataSource = list;
            cmbEncrypt.DisplayMember = "Value";
            cmbEncrypt.ValueMember = "Key";
        }

        //语言加载
        void m_LangMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            // While this flag is set, cmbChType_SelectedIndexChanged ignores the index changes
            // caused by repopulating cmbChType. The finally block clears it even if a step throws.
            m_UILangChanged = true;
            try
            {
                //更新语言
                ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmDigit));
                //加载combobox的条目
                Glob.UpdateCombobox(new ComboBox[]{cmbBandWidth,cmbZJSlot,cmbPwr,cmbAccessWay,
                    cmbShortMsgType,cmbPCallType,cmbChType,cmbGPS,comboBox_MixMode,
                    comboBox_MixRxType,comboBox_MixTxType},
                    new string[]{"BandWidth","DigZJSlot","TPower","AccessWay",
                    "ShortMsgType","PCallWay","ChannelType","GPSSystem","MixedType",
                    "RXSqlMode","RXSqlMode"});
                Glob.ConstructUrgSys(cmbUrgSys);
                Glob.ConstructScanList(cmbScanList);
            }
            finally
            {
                m_UILangChanged = false;
            }
        }

        void m_ScanMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            Glob.ConstructScanList(cmbScanList);
        }
        void m_GrpListMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            RefreshGroupLists();
        }
        void m_AlamSysMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            Glob.ConstructUrgSys(cmbUrgSys);
        }
        void m_DigCallMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            RefreshCallItems();
        }
        /// <summary>
        /// Detaches the form from any channel. The new, empty channel has ChannelNo 0, which makes
        /// StoreViews return immediately until SetDigChannel is called again.
        /// </summary>
        public void CloseCurrentData()
        {
            m_Mn = null;
            m_CH = new SDigitalChannel();
            m_isAssign = true;
        }


        /// <summary>
        /// Rebuilds the group call list as "0" for none, followed by key j+1 for each group whose
        /// GB2312-decoded name is non-empty once NULs are removed. The previous selection is
        /// restored by value. Any exception is swallowed and leaves the combo as it was.
        /// </summary>
        void RefreshGroupLists()
        {
            string scSelected = Glob.Comb.GetSelectedValue(cmbGroupCall);
            try
            {
                SRadio s = MainFrm.CurrRadio;
                //群发
                List<DictionaryEntry> lst = new List<DictionaryEntry>();
                lst.Add(new DictionaryEntry("0", (MainFrm.UICulture == "en-US" ? "None" : "无")));
                for (int j = 0; j < s.Groups.Length; j++)
                {
                    // A name made only of zero bytes decodes to NUL characters, so removing NULs
                    // is what detects an unused group slot. Group 0 that is used is shown under
                    // key 1.
                    if (!string.IsNullOrEmpty(Encoding.GetEncoding("GB2312").GetString(s.Groups[j].GroupName).Replace("\0", "")))
                        lst.Add(new DictionaryEntry(j + 1, Encoding.GetEncoding("GB2312").GetString(s.Groups[j].GroupName)));
                }
                cmbGroupCall.DataSource = lst;
                cmbGroupCall.DisplayMember = "value";
                cmbGroupCall.ValueMember = "key";
                //通用功能
                Glob.Comb.SetSelectedItem(cmbGroupCall, ComboxUtil.ComboFieldType.Value, scSelected);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Rebuilds the contact list from the radio's contact table and restores the previous
        /// selection by value. If that value no longer exists, it falls back to the none entry at
        /// index 0.
        /// </summary>
        void RefreshCallItems()
        {
            string scSelected = Glob.Comb.GetSelectedValue(cmbContact);
            try
            {
                // Detaching the data source first means that if building the list throws, the
                // combo is left empty rather than showing stale contacts.
                cmbContact.DataSource = null;
                List<DictionaryEntry> lst = new List<DictionaryEntry>();
                SRadio currRadio = MainFrm.CurrRadio;
                lst.Add(new DictionaryEntry("0", (MainFrm.UICulture == "en-US" ? "None" : "无")));
                for (int i = 0; i < currRadio.ContactList.Length; i++)
                {
                    // A contact with CallType 0 or CttIndex 0 is treated as the end of the table,
                    // so no later entry is considered even if it is filled.
                    if (currRadio.ContactList[i].CallType == 0 || currRadio.ContactList[i].CttIndex == 0)
                        break;
                    // Only call types 4 through 11 are listed. For example, an entry with CallType
                    // 3 is skipped but scanning continues past it. The key is CttIndex, not the
                    // table position.
                    if (currRadio.ContactList[i].CallType >= 4 && currRadio.ContactList[i].CallType <= 11)
                    {
                        //已经定义的通话类型
                        lst.Add(new DictionaryEntry(currRadio.ContactList[i].CttIndex, currRadio.ContactList[i].ContactName));
                    }
                }

                cmbContact.DataSource = lst;
                cmbContact.DisplayMember = "value";
                cmbContact.ValueMember = "key";
                Glob.Comb.SetSelectedItem(cmbContact, ComboxUtil.ComboFieldType.Value, scSelected);
                if (cmbContact.SelectedIndex == -1)
                {
                    cmbContact.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
            }
        }
        public void SetZone(SZone zone)
        {
            m_Zn = zone;
        }
        /// <summary>
        /// Stores the menu node for the channel. StoreViews updates it only if it is a TreeNode,
        /// setting the node's tag and text and its parent's tag.
        /// </summary>
        public void SetChanelMnnd(Object mn)
        {
            m_Mn = mn;
        }

        /// <summary>
        /// Runs when the radio as a whole is replaced. The event element is cast to SRadio. The
        /// handler finds the zone whose ZoneNo matches m_Zn, decodes each raw channel record, and
        /// reloads the form from the record whose ChannelNo equals the current one. The break stops
        /// only the channel loop; the zone loop continues.
        /// </summary>
        void WfmDigit_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            SRadio currRadio = ((SRadio)e.Element);
            for (int j = 0; j < currRadio.ZoneList.Zones.Length; j++)
            {
                if (m_Zn.ZoneNo == currRadio.ZoneList.Zones[j].ZoneNo)
                {
                    for (int i = 0; i < currRadio.ZoneList.Zones[j].Channels.Length; i++)
                    {
                        SDigitalChannel tmpch = (SDigitalChannel)BytesConverter.BytesToStuct(currRadio.ZoneList.Zones[j].Channels[i].ChanDatas, typeof(SDigitalChannel));
                        // Records with an empty alias are treated as unused slots and never
                        // matched.
                        if (!string.IsNullOrEmpty(tmpch.ChannelAlias))
                        {
                            if (tmpch.ChannelNo == m_CH.ChannelNo)
                            {
                                m_CH = tmpch;
                                SetDigChannel(m_CH);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads a channel into the controls. m_isAssign stays true for the whole load, so every
        /// handler fired along the way returns without storing. After loading, StoreViews runs
        /// once, which writes the displayed, normalised values straight back into the radio.
        /// </summary>
        public void SetDigChannel(SDigitalChannel channel)
        {
            m_isAssign = true;
            // Detached so that selecting channel type "1" below cannot raise ChannelChanged or
            // close child forms. It is reattached after the selection.
            this.cmbChType.SelectedIndexChanged -= new System.EventHandler(this.cmbChType_SelectedIndexChanged);
            // Resets the receive-then-transmit click state, so a click sequence from a previous
            // channel cannot copy frequencies into this one.
            count = 0;
            try
            {
                #region 没有处理可变化的数据
                m_CH = channel;
                txtChanName.Text = m_CH.ChannelAlias;
                // The stored raw frequency is converted, passed through Glob.HandleFrequency and
                // shown with five decimals. StoreViews later parses this text back and stores it
                // as the 8-byte double of the value.
                txtRxFreq.Text = Glob.HandleFrequency(Channel.ConvertFreq(m_CH.RxFreq)).ToString("f5");
                txtTxFreq.Text = Glob.HandleFrequency(Channel.ConvertFreq(m_CH.TxFreq)).ToString("f5");
                // The lists are rebuilt before any selection is made, so each stored value can be
                // found among current entries.
                Glob.ConstructScanList(cmbScanList);
                RefreshCallItems();
                Glob.ConstructUrgSys(cmbUrgSys);
                RefreshGroupLists();
                ConstructChannelEncrypt();
                #endregion
                int zoIndex = m_Zn.ZoneNo;
                int chIndex = m_CH.ChannelNo;
                // Scan list and the four scan flags are not in the channel record. They live in a
                // per-zone, per-channel supply object addressed by ZoneNo and ChannelNo.
                SChannelSupplyObj suppObj = MainFrm.CurrRadio.GetChannelSupply(zoIndex, chIndex);
                Glob.Comb.SetSelectedItem(cmbScanList, ComboxUtil.ComboFieldType.Value, suppObj.ScanListCh.ToString());
                chkAutoScan.Checked = suppObj.GetAuScanFlag(AuScanFlagType.AutoScan);
                chkReceiveOnly.Checked = suppObj.GetAuScanFlag(AuScanFlagType.ReceiveOnly);
                chkTalkAround.Checked = suppObj.GetAuScanFlag(AuScanFlagType.TalkAround);
                chkVOX.Checked = suppObj.GetAuScanFlag(AuScanFlagType.VOX);
                byte v = m_CH.GetScanCCode(EmScanCCode.CCodeAndOffsetFreq);
                // Values outside the control's range (Maximum 15) fall back to Minimum instead of
                // throwing. For example, a stored 20 shows as Minimum.
                nupdCCode.Value = (v >= this.nupdCCode.Minimum && v <= this.nupdCCode.Maximum ? v : this.nupdCCode.Minimum);
                Glob.Comb.SetSelectedItem(cmbZJSlot, ComboxUtil.ComboFieldType.Value, m_CH.GetScanCCode(EmScanCCode.TimeSlot).ToString());
                Glob.Comb.SetSelectedItem(cmbGroupCall, ComboxUtil.ComboFieldType.Value, m_CH.GetSQLAlarm(EmDigGCallAndAlarm.GroupCode).ToString());
                chkUrgAlarm.Checked = (m_CH.GetSQLAlarm(EmDigGCallAndAlarm.IdleCode) == 1);
                Glob.Comb.SetSelectedItem(cmbContact, ComboxUtil.ComboFieldType.Value, m_CH.DefContact.ToString());
                Glob.Comb.SetSelectedItem(cmbUrgSys, ComboxUtil.ComboFieldType.Value, m_CH.UrgencySys.ToString());
                Glob.Comb.SetSelectedItem(cmbPwr, ComboxUtil.ComboFieldType.Value, m_CH.GetAnalogOtherProp(EmDigOtherProp.TPower).ToString());
                Glob.Comb.SetSelectedItem(cmbAccessWay, ComboxUtil.ComboFieldType.Value, m_CH.GetAnalogOtherProp(EmDigOtherProp.AccessWay).ToString());
                Glob.Comb.SetSelectedItem(cmbShortMsgType, ComboxUtil.ComboFieldType.Value, m_CH.GetAnalogOtherProp(EmDigOtherProp.ShortDataType).ToString());
                Glob.Comb.SetSelectedItem(cmbPCallType, ComboxUtil.ComboFieldType.Value, m_CH.GetAnalogOtherProp(EmDigOtherProp.PCallType).ToString());
                //通道类型
                Glob.Comb.SetSelectedItem(cmbChType, ComboxUtil.ComboFieldType.Value, "1");
                //通道加密
                if (m_Zn.ZoneNo != 0)
                {
                    // Stored code plus one gives the combo key. Stored 0 selects key "1". Stored
                    // 255 becomes "256", matches nothing, and the check below falls back to index
                    // 0 (none). Stored 254 becomes "255", which is none as well.
                    Glob.Comb.SetSelectedItem(cmbEncrypt, ComboxUtil.ComboFieldType.Value, (MainFrm.CurrRadio.ChEncryptCode.ZoneCodes[m_Zn.ZoneNo - 1].ChannelCode[m_CH.ChannelNo - 1] + 1).ToString());
                }
                this.cmbChType.SelectedIndexChanged += new System.EventHandler(this.cmbChType_SelectedIndexChanged);
                if (cmbEncrypt.SelectedIndex == -1)
                {
                    cmbEncrypt.SelectedIndex = 0;
                }


                SRadio rd = MainFrm.CurrRadio;

                // GPS and mix settings are indexed by slot position within the zone, not by
                // channel number. The slot is the one whose first data byte equals ChannelNo; the
                // same search is repeated in StoreViews and CmbCtrlSelectedIndexChanged.
                for (int i = 0; i < rd.ZoneList.Zones[zoIndex - 1].Channels.Length; i++)
                {
                    if (rd.ZoneList.Zones[zoIndex - 1].Channels[i].ChanDatas[0] == m_CH.ChannelNo)
                    {
                        chkEnableSendGPS.Checked = (rd.RadioGps.GetTXGPSEnable((zoIndex - 1), i) == 1 ? true : false);
                        chkEnableRecGPS.Checked = (rd.RadioGps.GetRXGPSEnable((zoIndex - 1), i) == 1 ? true : false);
                        Glob.Comb.SetSelectedItem(cmbGPS, ComboxUtil.ComboFieldType.Value, rd.RadioGps.ZoneGps[zoIndex - 1].ChannelGps[i].GpsSystem.ToString());

                        Glob.Comb.SetSelectedItem(comboBox_MixMode, ComboxUtil.ComboFieldType.Value, rd.RadioMix.ZoneMix[zoIndex - 1].ChannelMix[i].MixFlag.ToString());
                        Glob.Comb.SetSelectedItem(comboBox_MixRxType, ComboxUtil.ComboFieldType.Value, rd.RadioMix.ZoneMix[zoIndex - 1].ChannelMix[i].MixRxType.ToString());
                        Glob.Comb.SetSelectedItem(comboBox_MixRxCtc, ComboxUtil.ComboFieldType.Value, rd.RadioMix.ZoneMix[zoIndex - 1].ChannelMix[i].MixRxCtc.ToString());
                        Glob.Comb.SetSelectedItem(comboBox_MixTxType, ComboxUtil.ComboFieldType.Value, rd.RadioMix.ZoneMix[zoIndex - 1].ChannelMix[i].MixTxType.ToString());
                        Glob.Comb.SetSelectedItem(comboBox_MixTxCtc, ComboxUtil.ComboFieldType.Value, rd.RadioMix.ZoneMix[zoIndex - 1].ChannelMix[i].MixTxCtc.ToString());
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure partway through leaves the earlier controls loaded and the later ones
                // unchanged. StoreViews below still writes whatever the controls then show.
                Log.Warn("SetDigCH:" + ex.Message);
            }
            m_isAssign = false;
            StoreViews();
        }
        /// <summary>
        /// Copies every control back into the channel and the radio's side tables, stores the
        /// channel through Glob.StoreChannel, updates the tree node, and notifies the channel and
        /// zone listeners. It returns without writing for an empty channel, while loading, or while
        /// the view manager reports a change in progress.
        /// </summary>
        private void StoreViews()
        {
            if (m_CH.ChannelNo == 0)
                return;
            // byte.TryParse sets this to 0 when a combo has no parsable value. Each unparsable
            // selection is therefore stored as 0 rather than keeping the old value.
            byte v = 0;
            if (!m_isAssign && !JCommon.ViewMng.GetInstance().IsOnChanging)
            {
                //存储默认修改频率
                SRadio r = MainFrm.CurrRadio;
                m_CH.ChannelAlias = txtChanName.Text;
                double f = 0;
                // An unparsable frequency leaves f at 0, so 0 is stored.
                double.TryParse(txtRxFreq.Text, out f);
                m_CH.RxFreq = BitConverter.GetBytes(f);
                double.TryParse(txtTxFreq.Text, out f);
                m_CH.TxFreq = BitConverter.GetBytes(f);
                //联系人
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbContact), out v);
                m_CH.DefContact = v;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbAccessWay), out v);
                m_CH.SetAnalogOtherProp(EmDigOtherProp.AccessWay, v);
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbPwr), out v);
                m_CH.SetAnalogOtherProp(EmDigOtherProp.TPower, v);
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbShortMsgType), out v);
                m_CH.SetAnalogOtherProp(EmDigOtherProp.ShortDataType, v);
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbPCallType), out v);
                m_CH.SetAnalogOtherProp(EmDigOtherProp.PCallType, v);
                //紧急系统
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbUrgSys), out v);
                m_CH.UrgencySys = v;
                //联系人
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbContact), out v);
                m_CH.DefContact = v;
                //扫描列表
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbScanList), out v);
                // Read-modify-write of the supply object. The scan list and the four flags are
                // written back together through StoreChannelSupply.
                SChannelSupplyObj suppObj = r.GetChannelSupply(m_Zn.ZoneNo, m_CH.ChannelNo);
                suppObj.ScanListCh = v;
                suppObj.SetAuScanFlag(AuScanFlagType.AutoScan, chkAutoScan.Checked);
                suppObj.SetAuScanFlag(AuScanFlagType.ReceiveOnly, chkReceiveOnly.Checked);
                suppObj.SetAuScanFlag(AuScanFlagType.TalkAround, chkTalkAround.Checked);
                suppObj.SetAuScanFlag(AuScanFlagType.VOX, chkVOX.Checked);
                r.StoreChannelSupply(m_Zn.ZoneNo, m_CH.ChannelNo, suppObj);

                byte.TryParse(Glob.Comb.GetSelectedValue(cmbZJSlot), out v);
                m_CH.SetScanCCode(EmScanCCode.TimeSlot, v);
                m_CH.SetScanCCode(EmScanCCode.CCodeAndOffsetFreq, (byte)nupdCCode.Value);
                //群呼
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbGroupCall), out v);
                m_CH.SetGCallAlarm(EmDigGCallAndAlarm.GroupCode, v);
                v = (chkUrgAlarm.Checked ? (byte)1 : (byte)0);
                m_CH.SetGCallAlarm(EmDigGCallAndAlarm.IdleCode, v);
                //通道加密
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbEncrypt), out v);
                // Key minus one gives the stored code. Key "1" stores 0, and the none key "255"
                // stores 254, which SetDigChannel maps back to none.
                r.ChEncryptCode.ZoneCodes[m_Zn.ZoneNo - 1].ChannelCode[m_CH.ChannelNo - 1] = (byte)(v - 1);
                //GPS
                for (int i = 0; i < r.ZoneList.Zones[m_Zn.ZoneNo - 1].Channels.Length; i++)
                {
                    if (r.ZoneList.Zones[m_Zn.ZoneNo - 1].Channels[i].ChanDatas[0] == m_CH.ChannelNo)
                    {
                        r.RadioGps.SetRXGPSEnable((m_Zn.ZoneNo - 1), i, (chkEnableRecGPS.Checked ? (byte)1 : (byte)0));
                        r.RadioGps.SetTXGPSEnable((m_Zn.ZoneNo - 1), i, (chkEnableSendGPS.Checked ? (byte)1 : (byte)0));
                        byte.TryParse(Glob.Comb.GetSelectedValue(cmbGPS), out v);
                        r.RadioGps.ZoneGps[m_Zn.ZoneNo - 1].ChannelGps[i].GpsSystem = v;
                        byte.TryParse(Glob.Comb.GetSelectedValue(comboBox_MixMode), out v);
                        r.RadioMix.ZoneMix[m_Zn.ZoneNo - 1].ChannelMix[i].MixFlag = v;
                        byte.TryParse(Glob.Comb.GetSelectedValue(comboBox_MixRxType), out v);
                        r.RadioMix.ZoneMix[m_Zn.ZoneNo - 1].ChannelMix[i].MixRxType = v;
                        byte.TryParse(Glob.Comb.GetSelectedValue(comboBox_MixRxCtc), out v);
                        r.RadioMix.ZoneMix[m_Zn.ZoneNo - 1].ChannelMix[i].MixRxCtc = v;
                        byte.TryParse(Glob.Comb.GetSelectedValue(comboBox_MixTxType), out v);
                        r.RadioMix.ZoneMix[m_Zn.ZoneNo - 1].ChannelMix[i].MixTxType = v;
                        byte.TryParse(Glob.Comb.GetSelectedValue(comboBox_MixTxCtc), out v);
                        r.RadioMix.ZoneMix[m_Zn.ZoneNo - 1].ChannelMix[i].MixTxCtc = v;
                        break;
                    }
                }

                // StoreChannel returns the radio that becomes current and may update m_Zn by
                // reference. The notifications below therefore read the stored zone from
                // MainFrm.CurrRadio.
                MainFrm.CurrRadio = Glob.StoreChannel(r, ref m_Zn, m_CH);
                if (m_Mn is TreeNode)
                {
                    TreeNode n = m_Mn as TreeNode;
                    n.Tag = m_CH;
                    n.Text = m_CH.ChannelAlias;
                    n.Parent.Tag = m_Zn;
                }
                Glob.m_DiglChaMnt.DoChange(null);
                Glob.m_ZoneMnt.DoChange(MainFrm.CurrRadio.ZoneList.Zones[m_Zn.ZoneNo - 1]);
            }
        }

        #region 各种事件
        /// <summary>
        /// Most change handlers are attached here rather than in the constructor, so the first
        /// SetDigChannel done before the form is shown cannot trigger writes through them.
        /// </summary>
        private void WfmDigit_Shown(object sender, EventArgs e)
        {
            //添加事件
            cmbAccessWay.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbContact.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbGroupCall.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbPCallType.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbPwr.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbScanList.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbShortMsgType.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbUrgSys.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbZJSlot.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            txtChanName.TextChanged += new EventHandler(TxtCtrlChanged);
            this.txtRxFreq.LostFocus += new EventHandler(txtRxFreq_LostFocus);
            this.txtTxFreq.LostFocus += new EventHandler(txtRxFreq_LostFocus);
            chkAlarmConfirm.CheckedChanged += new EventHandler(ChkCtrlCheckedChanged);
            chkUrgAlarm.CheckedChanged += new EventHandler(ChkCtrlCheckedChanged);
            chkUrgCall.CheckedChanged += new EventHandler(ChkCtrlCheckedChanged);

            chkAutoScan.CheckedChanged += new EventHandler(ChkCtrlCheckedChanged);
            chkTalkAround.CheckedChanged += new EventHandler(ChkCtrlCheckedChanged);
            chkVOX.CheckedChanged += new EventHandler(ChkCtrlCheckedChanged);
            chkReceiveOnly.CheckedChanged += new EventHandler(ChkCtrlCheckedChanged);

            chkEnableSendGPS.CheckedChanged += new EventHandler(ChkCtrlCheckedChanged);
            chkEnableRecGPS.CheckedChanged += new EventHandler(ChkCtrlCheckedChanged);
            cmbGPS.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);

            #region 混频事件添加
            comboBox_MixMode.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            comboBox_MixRxType.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            comboBox_MixRxCtc.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            comboBox_MixTxType.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            comboBox_MixTxCtc.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            #endregion

            //未启用
            this.chkEnableSendGPS.Visible = this.chkEnableRecGPS.Visible = false;
            this.label17.Visible = this.cmbGPS.Visible = false;
        }
        /// <summary>
        /// Shared by both frequency boxes. It reformats the sender's text through
        /// Glob.HandleFrequency to five decimals, with unparsable text becoming HandleFrequency(0),
        /// and then stores.
        /// </summary>
        void txtRxFreq_LostFocus(object sender, EventArgs e)
        {
            double f = 0;
            if (sender == txtTxFreq)
            {
                double.TryParse(txtTxFreq.Text, out f);
                txtTxFreq.Text = Glob.HandleFrequency(f).ToString("f5");
            }
            else if (sender == txtRxFreq)
            {
                double.TryParse(txtRxFreq.Text, out f);
                txtRxFreq.Text = Glob.HandleFrequency(f).ToString("f5");
            }
            StoreViews();
        }
        /// <summary>
        /// Wired to nupdCCode value changes and channel name edits. The name branch limits the
        /// name's GB2312 byte length, and every path ends in StoreViews.
        /// </summary>
        void TxtCtrlChanged(object sender, EventArgs e)
        {
            double f = 0;
            if (sender == txtTxFreq)
            {
                double.TryParse(txtTxFreq.Text, out f);
                txtTxFreq.Text = Glob.HandleFrequency(f).ToString("f5");
            }
            else if (sender == txtRxFreq)
            {
                double.TryParse(txtRxFreq.Text, out f);
                txtRxFreq.Text = Glob.HandleFrequency(f).ToString("f5");
            }
            else if (sender == txtChanName)
            {
                Encoding g = Encoding.GetEncoding("GB2312");
                String s = txtChanName.Text;
                int sLen = g.GetByteCount(s);
                // Below 10 bytes, MaxLength grows by one on each change, so the box never blocks
                // typing on its own. The byte limit below does the trimming.
                if (sLen < 10)
                {
                    txtChanName.MaxLength = ((txtChanName.MaxLength) + 1);
                }
                else if (sLen == 10)
                {
                    // At exactly 10 bytes the name is trimmed unless its last encoded byte is NUL.
                    // For example, "ABCDEFGHIJ" becomes "ABCDEFGHI", and five two-byte characters
                    // drop to four.
                    byte[] by = g.GetBytes(s);
                    if (by[by.Length - 1] != '\0')
                    {
                        txtChanName.Text = s.Substring(0, s.Length - 1);
                    }
                }
                else
                {
                    // Setting Text raises TextChanged again, so trimming repeats one character at
                    // a time until the length drops below 10 bytes. Each pass also calls
                    // StoreViews.
                    txtChanName.Text = s.Substring(0, s.Length - 1);
                }
            }

            StoreViews();

        }
        /// <summary>
        /// Stores first. Because of that, when a mix type changes, the tone value saved in this
        /// call is the one selected before the tone list is rebuilt below.
        /// </summary>
        void CmbCtrlSelectedIndexChanged(object sender, EventArgs e)
        {
            StoreViews();

            SRadio r = MainFrm.CurrRadio;

            if (sender == this.comboBox_MixRxType)
            {
                int index = comboBox_MixRxType.SelectedIndex;
                // Mix receive type index 1 uses the CTCSS list; indexes 2 and 3 use the CDCSS
                // list. Any other index disables the tone combo and leaves its list unchanged.
                if (1 == index)
                {
                    Glob.Comb.ConstructCombox(comboBox_MixRxCtc, "CTCSSCode", false);
                    // The tone stored for this channel's slot is reselected in the new list. If it
                    // is absent there, the first entry is selected.
                    for (int i = 0; i < r.ZoneList.Zones[m_Zn.ZoneNo - 1].Channels.Length; i++)
                    {
                        if (r.ZoneList.Zones[m_Zn.ZoneNo - 1].Channels[i].ChanDatas[0] == m_CH.ChannelNo)
                        {
                            Glob.Comb.SetSelectedItem(comboBox_MixRxCtc, ComboxUtil.ComboFieldType.Value, r.RadioMix.ZoneMix[m_Zn.ZoneNo - 1].ChannelMix[i].MixRxCtc.ToString());
                        }
                    }
                    this.comboBox_MixRxCtc.Enabled = true;
                    if (-1 == this.comboBox_MixRxCtc.SelectedIndex)
                    {
                        this.comboBox_MixRxCtc.SelectedIndex = 0;
                    }
                }
                else if (2 == index || 3 == index)
                {
                    Glob.Comb.ConstructCombox(comboBox_MixRxCtc, "CDCSSCode", false);
                    for (int i = 0; i < r.ZoneList.Zones[m_Zn.ZoneNo - 1].Channels.Length; i++)
                    {
                        if (r.ZoneList.Zones[m_Zn.ZoneNo - 1].Channels[i].ChanDatas[0] == m_CH.ChannelNo)
                        {
                            Glob.Comb.SetSelectedItem(comboBox_MixRxCtc, ComboxUtil.ComboFieldType.Value, r.RadioMix.ZoneMix[m_Zn.ZoneNo - 1].ChannelMix[i].MixRxCtc.ToString());
                        }
                    }
                    this.comboBox_MixRxCtc.Enabled = true;
                    if (this.comboBox_MixRxCtc.SelectedIndex == -1)
                    {
                        this.comboBox_MixRxCtc.SelectedIndex = 0;
                    }
                }
                else
                {
                    this.comboBox_MixRxCtc.Enabled = false;
                }

            }
            else if (sender == this.comboBox_MixTxType)
            {
               int index = comboBox_MixTxType.SelectedIndex;
               // Same rule for the transmit side: index 1 gives CTCSS, 2 or 3 give CDCSS, anything
               // else disables the transmit tone combo.
               if (1 == index)
               {
                   Glob.Comb.ConstructCombox(comboBox_MixTxCtc, "CTCSSCode", false);
                   for (int i = 0; i < r.ZoneList.Zones[m_Zn.ZoneNo - 1].Channels.Length; i++)
                   {
                       if (r.ZoneList.Zones[m_Zn.ZoneNo - 1].Channels[i].ChanDatas[0] == m_CH.ChannelNo)
                       {
                           Glob.Comb.SetSelectedItem(comboBox_MixTxCtc, ComboxUtil.ComboFieldType.Value, r.RadioMix.ZoneMix[m_Zn.ZoneNo - 1].ChannelMix[i].MixTxCtc.ToString());
                       }
                   }
                   this.comboBox_MixTxCtc.Enabled = true;
                   if (-1 == this.comboBox_MixTxCtc.SelectedIndex)
                   {
                       this.comboBox_MixTxCtc.SelectedIndex = 0;
                   }
               }
               else if (2 == index || 3 == index)
               {
                   Glob.Comb.ConstructCombox(comboBox_MixTxCtc, "CDCSSCode", false);
                   for (int i = 0; i < r.ZoneList.Zones[m_Zn.ZoneNo - 1].Channels.Length; i++)
                   {
                       if (r.ZoneList.Zones[m_Zn.ZoneNo - 1].Channels[i].ChanDatas[0] == m_CH.ChannelNo)
                       {
                           Glob.Comb.SetSelectedItem(comboBox_MixTxCtc, ComboxUtil.ComboFieldType.Value, r.RadioMix.ZoneMix[m_Zn.ZoneNo - 1].ChannelMix[i].MixTxCtc.ToString());
                       }
                   }
                   this.comboBox_MixTxCtc.Enabled = true;
                   if (this.comboBox_MixTxCtc.SelectedIndex == -1)
                   {
                       this.comboBox_MixTxCtc.SelectedIndex = 0;
                   }
               }
               else
               {
                   this.comboBox_MixTxCtc.Enabled = false;
               }
            }
        }
        private void ChkCtrlCheckedChanged(object sender, EventArgs e)
        {
            StoreViews();
        }

        private void cmbChType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored during a language change, because repopulating the combo fires this handler
            // without any user choice.
            if (!m_UILangChanged)
            {
                // Closes every MDI child whose Name equals the string compared here before the
                // type switch is reported.
                foreach (Form iterator in MdiChildren)
                {
                    if (iterator.Name == "数字信道")
                    {
                        iterator.Close();
                    }
                }
                int g = 0;
                int.TryParse(Glob.Comb.GetSelectedValue(cmbChType), out g);
                // Only a switch to value 0 is reported; other values do nothing beyond closing the
                // children above.
                if (0 == g && ChannelChanged != null)
                    ChannelChanged(this, new ChanChangedEventArgs(g));
            }
        }
        /// <summary>
        /// Click handler that picks the help key for the clicked control and shows it. It also
        /// drives the static count: clicking the receive frequency arms it, clicking the transmit
        /// frequency while armed copies the receive text into the transmit box, and clicks on other
        /// controls disarm it.
        /// </summary>
        private void DocRequired(object sender, EventArgs e)
        {
            String s = "";
            if (sender.Equals(this.txtRxFreq))
            {
                s = "IMITATERECVFREQ";
                count = 1;
            }
            else if (sender.Equals(this.txtTxFreq))
            {
                s = "IMITATESENDFREQ";
                if (count == 1)
                {
                    // The copied text is stored at once. The transmit box has no TextChanged
                    // handler in this form, so without this call the copy would not reach the
                    // radio until another change.
                    txtTxFreq.Text = txtRxFreq.Text;
                    StoreViews();
                }
                count = 0;
            }
            // This chain is separate from the frequency branch above. For the frequency boxes none
            // of its conditions match, so their help key is kept.
            if (sender.Equals(this.nupdCCode))
            {
                s = "COLORSET";
                count = 0;
            }
            else if (sender.Equals(this.cmbAccessWay))
            {
                count = 0;
            }
            else if (sender.Equals(this.cmbBandWidth))
            {
                s = "IMITATEBANDWIDTH";
                count = 0;
            }
            else if (sender.Equals(this.cmbChType))
            {
                s = "ChannelType";
                count = 0;
            }
            else if (sender.Equals(this.cmbContact))
            {
                s = "ContactPerson";
                count = 0;
            }
            else if (sender.Equals(this.cmbGroupCall))
            {
                s = "GROUPCALL";
                count = 0;
            }
            else if (sender.Equals(this.cmbPCallType))
            {
                s = "SINGTYPE";
                count = 0;
            }
            else if (sender.Equals(this.cmbPwr))
            {
                s = "IMITATEPOWERLEVEL";
                count = 0;
            }
            else if (sender.Equals(this.cmbScanList))
            {
                count = 0;
                s = "SAOMIAOLIST";
            }
            else if (sender.Equals(this.cmbShortMsgType))
            {
                count = 0;
                s = "SHORTTYPE";
            }
            else if (sender.Equals(this.cmbUrgSys))
            {
                count = 0;
                s = "ALARMSYS";
            }
            else if (sender.Equals(this.cmbZJSlot))
            {
                count = 0;
                s = "DIGITTS";
            }
            else if (sender.Equals(this.chkUrgAlarm))
            {
                count = 0;
                s = "IMITATEALARMSEL";
            }
            else if (sender.Equals(this.chkAlarmConfirm))
            {
                count = 0;
                s = "IMITATEALARMCONFIRM";
            }
            else if (sender.Equals(this.chkUrgCall))
            {
                count = 0;
                s = "IMITATEINDICATE";
            }
            else if (sender.Equals(this.txtChanName))
            {
                count = 0;
                s = "DIGITNAME";
            }
  
            Glob.ShowHelp(s);
        }
        #endregion

        private void cmbPwr_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void WfmDigit_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Typing in the receive frequency also arms the copy, so a following click on the transmit
        /// frequency copies the new receive text.
        /// </summary>
        private void txtRxFreq_TextChanged(object sender, EventArgs e)
        {
            count = 1;
        }

        /// <summary>
        /// Clicks on controls that have no help key only disarm the receive-to-transmit copy.
        /// </summary>
        private void count_click(object sender, EventArgs e)
        {
            count = 0;
        }
    }
}
