/*
 * Edits one scan list of the current radio: the left list shows channels of every zone that are
 * not yet members, and the right list shows the members, beside per-scan settings for priority,
 * assignment, acknowledgement and hang times. SetScanMnt supplies the tree node that locates the
 * scan, then SetScanObj fills the lists and combos while m_isAssign is true, which keeps
 * StoreViews from writing anything back. Once loading ends, each control event calls StoreViews,
 * which rebuilds the members from the right list and writes them, the name and the settings into
 * MainFrm.CurrRadio at the index taken from that node. It then notifies Glob.m_ScanMnt so other
 * views can refresh.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Components;
using System.Core.Commons;

using ZENTANIX.Pol.Internal;
using ZENTANIX.Dal;
using JCommon;

namespace ZENTANIX
{
    /// <summary>
    /// 扫描表窗口
    /// </summary>
    public partial class WfmScanList : WfmBase
    {   
        /// <summary>
        /// Scan being edited; StoreViews overwrites its ScanMembers and ScanName, and SaveScanList
        /// puts it into CurrRadio.ScanList and the node's Tag.
        /// </summary>
        private SScan m_Scan; 
        /// <summary>
        /// Treated as a TreeNode whose Name ends in "_" plus a 1-based scan number; GetIndexOfScan
        /// derives the ScanList and ScanData index from it.
        /// </summary>
        private Object m_Mn;

        public WfmScanList()
        {
            // Set before InitializeComponent so that handlers fired while the controls get their
            // initial values reach StoreViews and write nothing.
            m_isAssign = true;
            InitializeComponent();

            // These four subscriptions are removed again in Dispose; the analog and digital
            // channel managers share one handler that reloads the lists.
            ViewMng.GetInstance().ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(WfmScanList_ViewElementChanged);
            Glob.m_AnalChaMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_AnalChaMnt_ViewElementChanged);
            Glob.m_DiglChaMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_AnalChaMnt_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged +=new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
           
            
            Glob.Comb.ConstructCombox(this.cmbPriorMode1, "PriorMode", false);
            Glob.Comb.ConstructCombox(this.cmbPriorMode2, "PriorMode", false);
            Glob.Comb.ConstructCombox(this.cmbSendAckCH, "SendACKChannel", false);
            // Attached only after the combo is filled, so building its items does not run the
            // enable logic or a store.
            this.cmbSendAckCH.SelectedIndexChanged += new System.EventHandler(this.cmbSendAckCH_SelectedIndexChanged);
            this.Text = Glob.GetString("WM_ScanList");
        }

        #region ChangeDisplay
        /// <summary>
        /// Assignment zone and channel are editable only when the ack-channel value parses to 1; a
        /// non-numeric value parses to 0 and disables them.
        /// </summary>
        private void cmbSendAckCH_SelectedIndexChanged(object sender, EventArgs e)
        {
            int ch = 0;
            int.TryParse(Glob.Comb.GetSelectedValue(cmbSendAckCH), out ch);
            cmbAssignZone.Enabled = cmbAssignCH.Enabled = ch == 1;
            StoreViews();
        }

        private void cmbAssignZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            int zone = 0;
            int.TryParse(Glob.Comb.GetSelectedValue(cmbAssignZone), out zone);
            // Zone values are 1-based while ConstructChannels takes a zero-based index, so zone 3
            // builds the channels at index 2; a failed parse passes -1.
            Glob.ConstructChannels(cmbAssignCH, zone-1, MainFrm.UICulture);
            StoreViews();
        }
        /// <summary>
        /// Shared by both priority zone combos; the sender decides which priority channel combo is
        /// rebuilt for the newly chosen zone.
        /// </summary>
        private void PriorZoneChanged(object sender, EventArgs e)
        {
            ComboBox o = sender as ComboBox;
            if (o == null) return;
            int zone = 0;
            int.TryParse(Glob.Comb.GetSelectedValue(o), out zone);
            Glob.ConstructChannels((sender == cmbPri1Zone) ? cmbPriorCH1 : cmbPriorCH2, zone - 1, MainFrm.UICulture);
            StoreViews();
        }

        void m_LangMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmScanList));
            // Rebuilds the option combos with the same option-set names the constructor used, so
            // their texts follow the new language.
            Glob.UpdateCombobox(new ComboBox[] { cmbPriorMode1, cmbPriorMode2, cmbSendAckCH }, new string[] { "PriorMode", "PriorMode", "SendACKChannel" });
        }

        void m_AnalChaMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            // Channels may have been added, renamed or deleted, so both lists are rebuilt, and the
            // cleaned membership is then stored.
            LoadScanList();
            StoreViews();
        }
        #endregion ChangeDisplay

        #region Data opertion

        /// <summary>
        /// 关闭当前数据
        /// </summary>
        public void CloseCurrentData()
        {
            // Pending edits are stored first, while m_isAssign is still false; setting it to true
            // afterwards keeps later events from writing the empty SScan into the radio.
            StoreViews();
            m_Mn = null;
            m_Scan = new SScan();
            m_isAssign = true;
        }

        /// <summary>
        /// 设置scan 的管理者
        /// </summary>
        public void SetScanMnt(Object mn)
        {
            m_Mn = mn;
        }
        /// <summary>
        /// 设置Scan
        /// </summary>
        /// <param name="scan">The scan.</param>
        public void SetScanObj(SScan scan)
        {
            // Blocks StoreViews while the controls are being populated from the radio data.
            m_isAssign = true;

            m_Scan = scan;
            // ScanName holds GB2312 bytes padded with NUL characters, which are stripped for
            // display; StoreViews converts the text back to a 10-byte array.
            this.Text = txtScanName.Text = Encoding.GetEncoding("GB2312").GetString(this.m_Scan.ScanName).Replace("\0", "");

            LoadScanList();
            Glob.ConstructZones(cmbPri1Zone, MainFrm.UICulture);
            Glob.ConstructZones(cmbPri2Zone, MainFrm.UICulture);
            Glob.ConstructZones(cmbAssignZone, MainFrm.UICulture);
            // Zone handlers are attached only after the zone combos are built; they rebuild the
            // matching channel combo whenever a zone is selected.
            cmbPri2Zone.SelectedIndexChanged += new EventHandler(PriorZoneChanged);
            cmbPri1Zone.SelectedIndexChanged += new EventHandler(PriorZoneChanged);
            cmbAssignZone.SelectedIndexChanged += new EventHandler(cmbAssignZone_SelectedIndexChanged);

            // Selecting the stored zones here triggers those handlers, so the channel combos are
            // filled before their stored channels are selected.
            LoadScanData();

            // Still inside the assign phase, so this call writes nothing.
            StoreViews();
            m_isAssign = false;
            if (MainFrm.CreateNewScan)
            {
                // A newly created scan is written back at once, so the radio holds the cleaned
                // member list and the current settings.
                StoreViews();
            }
        }

        /// <summary>
        /// Loads the scan list.
        /// </summary>
        private void LoadScanList()
        {
            //这是左边列表（来自当前Radio的频道表）
            List<DictionaryEntry> leftDataSource = new List<DictionaryEntry>();  //左边列表
            //这是右边列表 （来自当前的ScanList 的成员表）
            List<DictionaryEntry> rightDataSource = new List<DictionaryEntry>(); //右边列表

            #region  检查扫描列表的成员的正确性

            SRadio radio = MainFrm.CurrRadio;
            // Checks the members: an entry with zone 0 and channel 0 ends the list, members of a
            // zone whose ZoneNo is 0 are skipped but kept, and members whose channel has no name
            // are removed, with a blank entry appended so the array keeps its length.
            if (this.m_Scan.ScanMembers != null)
            {
                List<SScanData> NewScanMembers = new List<SScanData>(m_Scan.ScanMembers);
                int removed = 0;
                for (int i = 0; i < m_Scan.ScanMembers.Length;i++)
                {
                    byte zonenumber = m_Scan.ScanMembers[i].ZoneNumber;
                    byte channelnumber = m_Scan.ScanMembers[i].ChannelNumber;
                    if (zonenumber == 0 && channelnumber == 0)
                        break;
                    SZone zone = radio.ZoneList.GetZone(zonenumber);
                    if (zone.ZoneNo == 0)
                        continue;
                    string channelName = Glob.GetChannelName(radio.ZoneList, zonenumber, channelnumber);   //这里考虑了ZoneNo为0的情况
                    if (!string.IsNullOrEmpty(channelName))
                    {
                        // Keys have the form "zone-channel", for example "2-5"; StoreViews and the
                        // add and remove buttons all rely on this format.
                        rightDataSource.Add(new DictionaryEntry(zonenumber.ToString() + "-" + channelnumber.ToString(), zone.ZoneName + channelName));
                    }
                    else
                    {
                        // i indexes the original array, while the copy has shrunk by the number
                        // already removed; with invalid members at positions 1 and 3, they are
                        // removed at 1 and then at 3-1=2.
                        NewScanMembers.RemoveAt(i - removed);
                        removed++;
                        NewScanMembers.Add(new SScanData());
                    }
                }
                m_Scan.ScanMembers = NewScanMembers.ToArray();
            }


            #endregion

            #region 类型分析

            // Offers every channel of every zone with a nonzero ZoneNo whose key is not already in
            // the right list. The channel bytes are decoded as SDigitalChannel or SAnalogChannel,
            // according to the channel's type.
            for (int i = 0; i < radio.ZoneList.Zones.Length; i++)
            {
                if (radio.ZoneList.Zones[i].ZoneNo != 0)
                {
                    //遍历当前的区域列表
                    Channel[] chans = radio.ZoneList.Zones[i].Channels;
                    if (chans == null) continue;
                    for (int j = 0; j < chans.Length; j++)
                    {
                        if (chans[j].GetChannelType() == ChannelType.Digital)
                        {
                            //数字信道
                            SDigitalChannel sdc = (SDigitalChannel)BytesConverter.BytesToStuct(chans[j].ChanDatas, typeof(SDigitalChannel));
                            // A ChannelNo of 0 ends the scan of this zone, so channels stored
                            // after it are not offered.
                            if (sdc.ChannelNo == 0) break;
                            string sdcKey = radio.ZoneList.Zones[i].ZoneNo.ToString() + "-" + sdc.ChannelNo.ToString();

                            bool f_HaveFound = false;
                            for (int z = 0; z < rightDataSource.Count; z++)     //遍历当前的区域成员表
                            {
                                DictionaryEntry d = rightDataSource[z];

                                string k = d.Key.ToString();
                                if (sdcKey == k)            //成员表的信道是否和列表的一样
                                {
                                    f_HaveFound = true;
                                    break;
                                }
                            }

                            if (f_HaveFound == false)       //由此保证右边的列表不出现重复信道
                                leftDataSource.Add(new DictionaryEntry(sdcKey, radio.ZoneList.Zones[i].ZoneName + sdc.ChannelAlias));
                        }
                        else
                        {
                            //模拟信道
                            SAnalogChannel sac = (SAnalogChannel)BytesConverter.BytesToStuct(chans[j].ChanDatas, typeof(SAnalogChannel));
                            string sacKey = radio.ZoneList.Zones[i].ZoneNo.ToString() + "-" + sac.ChannelNo.ToString();
                            bool f_HaveFound = false;
                            if (sac.ChannelNo == 0) break;
                            for (int z = 0; z < rightDataSource.Count; z++)
                            {
                                DictionaryEntry d = rightDataSource[z];
                                string k2 = d.Key.ToString();
                                if (sacKey == k2)
                                {
                                    f_HaveFound = true;
                                    break;
                                }
                            }

                            if (f_HaveFound == false)
                                leftDataSource.Add(new DictionaryEntry(sacKey, radio.ZoneList.Zones[i].ZoneName + "-" + sac.ChannelAlias));
                        }
                    }
                } //-----------------一个区域处理完毕
            }//-----------------所有区域处理完毕
            #endregion 类型分析

            // New list objects are bound each time; both lists show the entry value and use the
            // "zone-channel" key as their value.
            listleft.DataSource = leftDataSource;
            listright.DataSource = rightDataSource;
            listleft.DisplayMember = listright.DisplayMember = "value";
            listright.ValueMember = listleft.ValueMember = "key";
        }

        /// <summary>
        /// Parses the text after the last "_" of the node name as a 1-based number, so "Scan_3"
        /// gives 2; a failed parse gives 0 and so returns -1.
        /// </summary>
        private int GetIndexOfScan(Object nodeScan)
        {
            int wzone = 0;
            TreeNode tnZone = nodeScan as TreeNode;
            int.TryParse(tnZone.Name.Substring(tnZone.Name.LastIndexOf("_") + 1, tnZone.Name.Length - tnZone.Name.LastIndexOf("_") - 1), out wzone);
            return wzone - 1;
        }

        /// <summary>
        /// Saves the scan list.
        /// </summary>
        private void SaveScanList(SScan sc)
        {
            SRadio radio = MainFrm.CurrRadio;
            // The index is checked before writing; an out-of-range index is only logged, and the
            // node's Tag and CurrRadio are still updated.
            int ind = GetIndexOfScan(m_Mn);
            if ((ind < radio.ScanList.Length) && (ind >= 0))
            {
                radio.ScanList[ind] = m_Scan;
            }
            else
            {
                //has occurs out of range
                Log.Warn("argument is out of ScanList");
            }

            if (m_Mn is TreeNode)
            {
                //update the Tag of the TreeNode
                ((TreeNode)m_Mn).Tag = m_Scan;
            }

            //save to CurrRadio
            MainFrm.CurrRadio = radio; 
        }



        /// <summary>
        /// Stores the view.
        /// </summary>
        private void StoreViews()
        {
            byte temp = 0;
            // Writes only after loading has finished and while the view manager is not in the
            // middle of a change.
            if (m_isAssign == false && ViewMng.GetInstance().IsOnChanging == false)
            {
                List<SScanData> sds = new List<SScanData>();

                // Each right-list key "zone-channel" is split on '-'; a part that does not parse
                // becomes 0, because TryParse sets its output to 0 on failure.
                for (int i = 0; i < this.listright.Items.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)this.listright.Items[i];
                    string[] Keys = de.Key.ToString().Split(new char[] { '-' });
                    SScanData sdItem = new SScanData();
                    byte.TryParse(Keys[0], out temp);
                    sdItem.ZoneNumber = temp;
                    byte.TryParse(Keys[1], out temp);
                    sdItem.ChannelNumber = temp;
                    sds.Add(sdItem);
                }

                while (sds.Count < 16) sds.Add(new SScanData());

                m_Scan.ScanMembers = sds.ToArray();
                m_Scan.ScanName = DalBytesConverter.ConvertBytesArray(Encoding.GetEncoding("GB2312").GetBytes(txtScanName.Text), 10);

                // Stores the members and name first, then the settings for the same index, and
                // notifies the scan manager only after both.
                SaveScanList(m_Scan);

                SaveScanUnit(GetIndexOfScan(m_Mn));

                Glob.m_ScanMnt.DoChange(null);
            }
        }

        void WfmScanList_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            LoadScanData();
        }

        /// <summary>
        /// zoneIdx is Index of m_Mn node actually
        /// </summary>
        /// <param name="zoneIdx">m_Mn node</param>
        private void SaveScanUnit(int zoneIdx)
        {
            // Reads the unit at this index, overwrites each field from the combos (an unparsable
            // selection gives 0), and writes the unit back to the same slot.
            SScanDataUnit sdu = MainFrm.CurrRadio.ScanData[zoneIdx];
            byte temp = 0;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbAssignCH), out temp);
            sdu.AsignChan = temp;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbAssignZone), out temp);
            sdu.AsignZone = temp;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbPri1Zone), out temp);
            sdu.PriorZone1 = temp;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbPri2Zone), out temp);
            sdu.PriorZone2 = temp;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbPriorCH1), out temp);
            sdu.PriorChan1 = temp;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbPriorCH2), out temp);
            sdu.PriorChan2 = temp;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbPriorMode1), out temp);
            sdu.PriorMode1 = temp;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbPriorMode2), out temp);
            sdu.PriorMode2 = temp;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbSendAckCH), out temp);
            sdu.SendACKChan = temp;

            // Hang times are stored in tenths of a second: 1.5 gives 15, and the designer ranges
            // of 0.5–10 and 0.5–5 give 5–100 and 5–50, which fit a byte.
            sdu.HangTime = (byte)(nupdHangTime.Value / (decimal)0.1);
            sdu.SendHangTime = (byte)(nupdSendHangTime.Value / (decimal)0.1);
            MainFrm.CurrRadio.ScanData[zoneIdx] = sdu;
        }

        private void LoadScanData()
        {

            // Without a node there is no index, so the controls keep their current values.
            if (m_Mn == null) return;
                try
                {
                    SScanDataUnit sdu = MainFrm.CurrRadio.ScanData[GetIndexOfScan(m_Mn)];
                    // Each zone is selected before its channel, so the zone handlers have rebuilt
                    // the channel items before the stored channel value is looked up.
                    Glob.Comb.SetSelectedItem(cmbAssignZone, ComboxUtil.ComboFieldType.Value, sdu.AsignZone.ToString());
                    Glob.Comb.SetSelectedItem(cmbAssignCH, ComboxUtil.ComboFieldType.Value, sdu.AsignChan.ToString());
                    Glob.Comb.SetSelectedItem(cmbPri1Zone, ComboxUtil.ComboFieldType.Value, sdu.PriorZone1.ToString());
                    Glob.Comb.SetSelectedItem(cmbPri2Zone, ComboxUtil.ComboFieldType.Value, sdu.PriorZone2.ToString());
                    Glob.Comb.SetSelectedItem(cmbPriorCH1, ComboxUtil.ComboFieldType.Value, sdu.PriorChan1.ToString());
                    Glob.Comb.SetSelectedItem(cmbPriorCH2, ComboxUtil.ComboFieldType.Value, sdu.PriorChan2.ToString());
                    Glob.Comb.SetSelectedItem(cmbPriorMode1, ComboxUtil.ComboFieldType.Value, sdu.PriorMode1.ToString());
                    Glob.Comb.SetSelectedItem(cmbPriorMode2, ComboxUtil.ComboFieldType.Value, sdu.PriorMode2.ToString());
                    Glob.Comb.SetSelectedItem(cmbSendAckCH, ComboxUtil.ComboFieldType.Value, sdu.SendACKChan.ToString());
                    // Converts tenths back to seconds, so 15 gives 1.5; a stored value outside the
                    // control's range, such as 0, makes the setter throw the caught exception, and
                    // any settings after that point are not applied.
                    nupdHangTime.Value = (decimal)(sdu.HangTime * 0.1);
                    nupdSendHangTime.Value = (decimal)(sdu.SendHangTime * 0.1);

                    // Called directly so the assignment controls' enabled state matches the loaded
                    // ack channel even when the selection did not change.
                    cmbSendAckCH_SelectedIndexChanged(this.cmbSendAckCH, null);
                }
                catch (ArgumentOutOfRangeException)
                {
                    //has occurs out of range
                    Log.Warn("The index we get is out of range of ScanData");
                }

                

        }

        #endregion Data opertion

        #region Gui event
        private void txtScanName_TextChanged(object sender, EventArgs e)
        {
             // Each edit of the name is stored at once.
             StoreViews();
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Nothing is added without a selected channel, or when the right list already has 16
            // members.
            if (listleft.SelectedItem == null)
                return;

            //最多不能超过16个信道
            if (listright.Items.Count == 16)
            {
                Glob.Print(Glob.GetResString("MaxChannelOfScanList"), true);
                return;
            }

            DictionaryEntry d = (DictionaryEntry)listleft.SelectedItem;

            List<DictionaryEntry> leftDataSource = new List<DictionaryEntry>();             //左边的数据源
            List<DictionaryEntry> rightDataSource = new List<DictionaryEntry>();            //右边的数据源

            // Both lists are rebuilt as new data sources instead of editing Items, because bound
            // list boxes do not allow direct changes to Items; every left entry with the chosen
            // key is removed, and the channel is appended to the end of the member list.
            for (int i = 0; i < listleft.Items.Count; i++)
            {
                //把需要的内容添加到新的左列表中
                if (((DictionaryEntry)listleft.Items[i]).Key.ToString() != d.Key.ToString())
                    leftDataSource.Add((DictionaryEntry)listleft.Items[i]);
            }
            for (int i = 0; i < listright.Items.Count; i++)
            {
                rightDataSource.Add((DictionaryEntry)listright.Items[i]);   //把现有的内容添加到新的右列表中
            }
            rightDataSource.Add(d);                                         //添加新的成员

            listleft.DataSource = leftDataSource;
            listright.DataSource = rightDataSource;

            StoreViews();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Mirrors btnAdd: the member is removed from the right list and appended to the end of
            // the left list, so the left list keeps that order until LoadScanList runs again.
            if (listright.SelectedItem == null)
            {
                Glob.PrintMsg(Glob.GetString("WM_RemoveMemberOfChannel"), true);
                return;
            }
            DictionaryEntry d = (DictionaryEntry)listright.SelectedItem;
            List<DictionaryEntry> leftDataSource = new List<DictionaryEntry>();         //左边的数据来源
            List<DictionaryEntry> rightDataSource = new List<DictionaryEntry>();        //右边的数据来源

            for (int i = 0; i < listright.Items.Count; i++)
            {
                if (((DictionaryEntry)listright.Items[i]).Key.ToString() != d.Key.ToString())
                    rightDataSource.Add((DictionaryEntry)listright.Items[i]);
            }
            for (int i = 0; i < listleft.Items.Count; i++)
            {
                leftDataSource.Add((DictionaryEntry)listleft.Items[i]);
            }
            leftDataSource.Add(d);

            listleft.DataSource = leftDataSource;
            listright.DataSource = rightDataSource;

            StoreViews();
        }

        #endregion Gui event

        /// <summary>
        /// Handler for both hang-time controls.
        /// </summary>
        private void SettingChanged(object sender, EventArgs e)
        {
            StoreViews();
        }

        private void cmbPriorMode1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The priority zone and channel can be edited only when the priority mode value is
            // "1".
            this.cmbPri1Zone.Enabled = this.cmbPriorCH1.Enabled = (Glob.Comb.GetSelectedValue(this.cmbPriorMode1) == "1");
            this.StoreViews();
        }

        private void cmbPriorMode2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbPri2Zone.Enabled = this.cmbPriorCH2.Enabled = (Glob.Comb.GetSelectedValue(this.cmbPriorMode2) == "1");
            this.StoreViews();
        }

        /// <summary>
        /// The designer wires this to the assignment channel, both priority channel combos and both
        /// priority zone combos; it only stores the settings.
        /// </summary>
        private void cmbAssignCH_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.StoreViews();
        }
    }
}
