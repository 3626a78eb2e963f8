/*
 * Edits one alarm-system record of the current radio. SetUrgAlarm copies a record into m_AlaSys
 * and into the controls under the m_isAssign guard. StoreViews then writes every control back into
 * m_AlaSys, passes it to Glob.StoreUrgAlarm to update MainFrm.CurrRadio, and refreshes the tree
 * node held in m_SelObj. A view change reloads the record whose UrgentAlarmID matches the one
 * being edited, and CloseCurrentData stores pending edits before detaching the form from the
 * record.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Components;

using JCommon;
using ZENTANIX.Dal;
using ZENTANIX.Pol;
using ZENTANIX.Pol.Internal;

namespace ZENTANIX
{
    public partial class WfmUgrAlarm : WfmBase
    {
        /// <summary>
        /// Working copy of the edited record; its UrgentAlarmID is the key for finding it again in
        /// a radio.
        /// </summary>
        private SAlarmSys m_AlaSys;
        private object m_SelObj;
        public WfmUgrAlarm()
        {
            m_isAssign = true;
            InitializeComponent();
            Glob.Comb.ConstructCombox(cmbAlarmMode, "UrgAlarmMode", false);
            Glob.Comb.ConstructCombox(cmbAlarmType, "UrgAlarmType", false);
            // Filled from the radio that is current at construction; SetUrgAlarm rebuilds the list
            // for each record it loads.
            ConstructAckChannels();
            ViewMng.GetInstance().ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(WfmUgrAlarm_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            this.label6.Visible = nupdUrgMicTime.Visible = false;
        }

        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(),this,typeof(WfmUgrAlarm));
            Glob.UpdateCombobox(new ComboBox[] { cmbAlarmMode, cmbAlarmType }, new string[] { "UrgAlarmMode", "UrgAlarmType" });
        }

        private void ConstructAckChannels()
        {
            //选项中包括无
            List<DictionaryEntry> datas = new List<DictionaryEntry>();
            // The fixed first entry uses the string key "255", while the channel entries added
            // below use int keys.
            datas.Add(new DictionaryEntry("255", MainFrm.UICulture == "en-US" ? "None" : "无"));
            // An exception ends the scan but keeps the entries already added, so the first entry
            // is always present.
            try
            {
                SRadio m_radio = MainFrm.CurrRadio;
            
                int zonecnt = 0;
                // ZONE_TYPE 0 limits the scan to the first two zones; any other value scans every
                // zone.
                if (MainFrm.ZONE_TYPE == 0)
                {
                    zonecnt = 2;
                }
                else
                    zonecnt = m_radio.ZoneList.Zones.Length;
                for(int z_i = 0;z_i<zonecnt;z_i++)
                {
                    if (m_radio.ZoneList.Zones[z_i].Channels == null)
                    {
                        // The scan stops at the first zone without channels, so later zones add no
                        // entries.
                        break;
                    }
                    for (int ch_i = 0; ch_i < m_radio.ZoneList.Zones[z_i].Channels.Length; ch_i++)
                    {
                        if (m_radio.ZoneList.Zones[z_i].Channels[ch_i].GetChannelType() == ChannelType.Digital)
                        {
                            SDigitalChannel sdc = (SDigitalChannel)BytesConverter.BytesToStuct(
                                m_radio.ZoneList.Zones[z_i].Channels[ch_i].ChanDatas, typeof(SDigitalChannel));
                            // Only digital channels with a non-zero ChannelNo are listed. The key
                            // puts the zone index above the low four bits and ChannelNo minus one
                            // below them, so zone 1, channel 3 gives 1 << 4 | 2 = 18.
                            if (sdc.ChannelNo != 0)
                                datas.Add(new DictionaryEntry(z_i << 4 | (sdc.ChannelNo - 1), m_radio.ZoneList.Zones[z_i].ZoneName + "-" + sdc.ChannelAlias));
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // The list shows each entry's value text and uses its key as the selected value that
            // StoreViews parses.
            cmbAckChan.DataSource = datas;
            cmbAckChan.DisplayMember = "value";
            cmbAckChan.ValueMember = "key";
        }



        public void CloseCurrentData()
        {
            // Stores first, while the guard still allows it. Then it resets the record and sets
            // m_isAssign, so later control events write nothing into the emptied copy.
            StoreViews();
            this.m_SelObj = null;
            this.m_AlaSys = default(SAlarmSys);
            this.m_isAssign = true;
        }

        void WfmUgrAlarm_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            SRadio _CurrRadio = (SRadio)e.Element;
            // If no record in the new radio has the same UrgentAlarmID, the form keeps its old
            // values.
            for (int i = 0; i < _CurrRadio.AlarmSys.Length; i++)
            {
                if (m_AlaSys.GetAlarmAndID(EmAlarmAndID.UrgentAlarmID) ==
                            _CurrRadio.AlarmSys[i].GetAlarmAndID(EmAlarmAndID.UrgentAlarmID))
                {
                    SetUrgAlarm(_CurrRadio.AlarmSys[i]);
                    break;
                }
            }
        }

        /// <summary>
        /// 初始化界面信息
        /// </summary>
        public void SetUrgAlarm(SAlarmSys alarmSys)
        {
            m_isAssign = true;
            this.m_AlaSys = alarmSys;
            ConstructAckChannels();
            txtSysName.Text = m_AlaSys.SysName;
            // Values outside the control's range fall back to Minimum, not to the nearest bound,
            // which also avoids the setter's range exception; a RudeTXTimes of 20 or 0 shows as 1.
            nupdRuleTxTimes.Value = m_AlaSys.RudeTXTimes >= nupdRuleTxTimes.Minimum
                && m_AlaSys.RudeTXTimes <= nupdRuleTxTimes.Maximum ? m_AlaSys.RudeTXTimes : nupdRuleTxTimes.Minimum;
            nupdUrgMicTime.Value = m_AlaSys.UrgentMicTime >= nupdUrgMicTime.Minimum
                && m_AlaSys.UrgentMicTime <= nupdUrgMicTime.Maximum ? m_AlaSys.UrgentMicTime : nupdUrgMicTime.Minimum;
            Glob.Comb.SetSelectedItem(cmbAlarmType, ComboxUtil.ComboFieldType.Value,
                    m_AlaSys.GetAlarmAndID(EmAlarmAndID.AlarmType).ToString());
            Glob.Comb.SetSelectedItem(cmbAlarmMode, ComboxUtil.ComboFieldType.Value,
                    m_AlaSys.AlarmMode.ToString());
            Glob.Comb.SetSelectedItem(cmbAckChan, ComboxUtil.ComboFieldType.Value,
                    m_AlaSys.AckChannel.ToString());
            // With no matching key, the first entry is selected.
            if (this.cmbAckChan.SelectedIndex == -1)
            {
                this.cmbAckChan.SelectedIndex = 0;
            }
            // The guard is lifted before StoreViews, so the loaded record, including any fallback
            // values chosen above, is written back at once.
            m_isAssign = false;
            this.Text = m_AlaSys.SysName;
            StoreViews();
        }

        public void SetSelObj(object obj)
        {
            this.m_SelObj = obj;
        }

        private void StoreViews()
        {
            byte val = 0;
            if (!m_isAssign && !ViewMng.GetInstance().IsOnChanging)
            {
                SRadio radio = MainFrm.CurrRadio;
                // A value that does not parse as a byte stores 0.
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbAckChan), out val);
                m_AlaSys.AckChannel = val;
                m_AlaSys.SysName = txtSysName.Text;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbAlarmType), out val);
                m_AlaSys.SetAlarmAndID(EmAlarmAndID.AlarmType, val);
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbAlarmMode), out val);
                m_AlaSys.AlarmMode = val;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbAckChan), out val);
                m_AlaSys.AckChannel = val;
                m_AlaSys.RudeTXTimes = (byte)nupdRuleTxTimes.Value;
                m_AlaSys.UrgentMicTime = (byte)nupdUrgMicTime.Value;
                // StoreUrgAlarm returns the updated radio, which is assigned back to
                // MainFrm.CurrRadio.
                radio = Glob.StoreUrgAlarm(radio, m_AlaSys);
                MainFrm.CurrRadio = radio;
                if (m_SelObj is TreeNode)
                {
                    TreeNode node = m_SelObj as TreeNode;
                    node.Tag = m_AlaSys;
                    node.Text = m_AlaSys.SysName;
                }
                //强制通道重绘
                Glob.m_AlamSysMnt.DoChange(null);
            }
        }

        /// <summary>
        /// Handlers are attached here rather than in the designer, so values set before the form is
        /// shown do not trigger StoreViews.
        /// </summary>
        private void WfmUgrAlarm_Shown(object sender, EventArgs e)
        {
            txtSysName.TextChanged += new EventHandler(txtSysName_TextChanged);
            cmbAckChan.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbAlarmMode.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbAlarmType.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            nupdRuleTxTimes.ValueChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            nupdUrgMicTime.ValueChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
        }

        private void CmbCtrlSelectedIndexChanged(object sender, EventArgs e) { StoreViews(); }

        private void txtSysName_TextChanged(object sender, EventArgs e)
        {
            string val = txtSysName.Text;
            // Exactly ten UTF-16 bytes means five characters, and the last byte is the fifth
            // character's high byte. If that byte is non-zero, the character is dropped: "ABCDE"
            // stays, but a fifth character at or above U+0100 is cut, leaving four. Setting Text
            // raises this handler again, and that call stores the shorter name.
            if (Encoding.Unicode.GetByteCount(val) == 10)
            {
                byte[] bb = Encoding.Unicode.GetBytes(val);
                if (bb[bb.Length - 1] != 0)
                {
                    txtSysName.Text = val.Substring(0, val.Length - 1);
                }
            }
            StoreViews();
        }

        private void DocRequireOccured(object sender,MouseEventArgs e)
        {
            // Maps the clicked control to a help key for Glob.ShowHelp.
            string key = "";
            if (sender == txtSysName)
            {
                key = "ALARMNAME";
            }
            else if (sender == nupdRuleTxTimes)
            {
                key = "IMPOLITE";
            }
            else if (sender == nupdUrgMicTime)
            {
                key = "JINJITIME";
            }
            else if (sender == cmbAckChan)
            {
                key = "ANSWERCHA";
            }
            else if (sender == cmbAlarmMode)
            {
                key = "ALARMMODAL";
            }
            else if (sender == cmbAlarmType)
            {
                key = "ALARMTYPE";
            }
            Glob.ShowHelp(key);
        }
    }
}
