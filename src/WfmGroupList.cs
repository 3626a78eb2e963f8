/*
 * Edits the member list of one group in MainFrm.CurrRadio. The right list box holds the current
 * members and the left one holds CallType-4 contacts not yet in the group, each keyed
 * "contactIndex-callID". SetGroupMnt must come before SetGroupObj, because the group slot is read
 * from the tree node's name. Add and Remove rebind both lists; StoreViews then rebuilds m_Group
 * from the right list, writes it into radio.Groups and the node, assigns CurrRadio back and
 * notifies m_GrpListMnt. m_isAssign stops StoreViews while the form is being filled.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Data;
using ZENTANIX.Dal;
using System.Collections.Generic;
using System.Collections;

namespace ZENTANIX
{
    public partial class WfmGroupList : WfmBase
    {
        /// <summary>
        /// Group being edited; InitGroupList replaces it with the radio's copy and StoreViews
        /// writes it back into radio.Groups.
        /// </summary>
        private SGroup m_Group;
        /// <summary>
        /// When null, GetCurrentGroupIndex returns -1 and StoreViews skips the node and
        /// radio.Groups update.
        /// </summary>
        private object m_Mn;

        public WfmGroupList()
        {
           
            // Set before InitializeComponent so StoreViews ignores control events until the form
            // has been shown.
            m_isAssign = true;
            InitializeComponent();
            // These three subscriptions are removed again in Dispose.
            JCommon.ViewMng.GetInstance().ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(WfmGroupList_ViewElementChanged);
            this.Shown += new EventHandler(WfmGroupList_Shown);
            Glob.m_DigCallMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_DigCallMnt_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            this.Text = Glob.GetString("WM_GrpList");
        }
        

        /// <summary>
        /// 根据硬件语言显示数据
        /// </summary>
        private void m_LangMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmGroupList));
        }

        private void m_DigCallMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            // Rebuilds both lists from the current radio whenever m_DigCallMnt raises
            // ViewElementChanged.
            InitGroupList();
        }

        private void WfmGroupList_Shown(object sender, EventArgs e)
        {
            WfmGroupList_ViewElementChanged(this, new JCommon.ViewElementChangedEventArgs(MainFrm.CurrRadio));
            // From here on, name edits and list moves are written back by StoreViews.
            m_isAssign = false;
        }

        public void CloseCurrentData()
        {
            // Commits pending edits first, then detaches from the node and sets m_isAssign so
            // later control events cannot write into radio.Groups.
            StoreViews();
            m_Mn = null;
            m_Group = new SGroup(null);
            m_isAssign = true;
        }

        public void SetGroupMnt(object mn)
        {
            this.m_Mn = mn;
        }

        public void SetGroupObj(ZENTANIX.Dal.SGroup group)
        {
            IsHidden = false;
            m_isAssign = true;
            m_Group = group;
            // The stored name is GB2312 bytes padded with NUL characters, which are stripped for
            // display; setting Text raises TextChanged, but m_isAssign is still true so nothing is
            // stored.
            txtScanName.Text = Encoding.GetEncoding("GB2312").GetString(this.m_Group.GroupName).Replace("\0", "");
            this.Text = txtScanName.Text;
            InitGroupList();
            m_isAssign = false;
            // Saves once, so the radio immediately holds the member array rebuilt from the right
            // list.
            StoreViews();
        }


        private void InitGroupList()
        {
            List<DictionaryEntry> leftList = new List<DictionaryEntry>();
            List<DictionaryEntry> rightList = new List<DictionaryEntry>();
            SRadio radio = MainFrm.CurrRadio;
            int groIndex = GetCurrentGroupIndex();

            // Picks radio.Groups[groIndex] when groIndex is in range; with -1 m_Group keeps its
            // previous value.
            for (int j = 0; j < radio.Groups.Length; j++)
            {
                if (j == groIndex)
                {
                    m_Group = radio.Groups[j];
                    break;
                }
            }

            if (m_Group.Members != null)
            {
                List<GroupMember> memList = new List<GroupMember>(m_Group.Members);
                int removed = 0;
                for (int i = 0; i < m_Group.Members.Length; i++)
                {
                    // A zero ContactIndex marks the end of the used members.
                    if (m_Group.Members[i].ContactIndex == 0)
                        break;
                    SContact con = radio.GetContact(m_Group.Members[i].ContactIndex);
                    if (!con.IsEmpty())
                    {
                        // Only CallType 4 contacts are listed; other non-empty members stay in
                        // memList but are not shown.
                        if (con.CallType == 4)
                        {
                            rightList.Add(new DictionaryEntry(m_Group.Members[i].ContactIndex + "-" + m_Group.Members[i].GetCallID(), con.ContactName));
                        }
                    }
                    else
                    {
                        // Example: members 3,5,7,0 with contact 5 empty: index 1 minus 0 removed
                        // drops 5 and an empty member is appended, giving 3,7,0,…,empty; removed
                        // keeps later positions aligned and the array length is unchanged.
                        memList.RemoveAt(i - removed);
                        removed++;
                        memList.Add(new GroupMember(null));
                    }
                }
                m_Group.Members = memList.ToArray();
            }

            for (int i = 0; i < radio.ContactList.Length; i++)
            {
                if (radio.ContactList[i].CttIndex != 0 && radio.ContactList[i].CallType == 4)
                {
                    // Key format is "CttIndex-ContactID", e.g. "12-1001"; the part before the dash
                    // identifies the contact.
                    string str = radio.ContactList[i].CttIndex + "-" + radio.ContactList[i].GetContactID();
                    bool isUsed = false;
                    for (int j = 0; j < rightList.Count; j++)
                    {
                        string s = rightList[j].Key.ToString();
                        // Membership is decided by contact index alone, so a contact already in
                        // the group is left out of the left list even if its call ID differs.
                        if (str.Split('-')[0] == s.Split('-')[0])
                        {
                            isUsed = true;
                            break;
                        }
                    }
                    if (isUsed == false)
                    {
                        leftList.Add(new DictionaryEntry(str, radio.ContactList[i].ContactName));
                    }
                }
            }


            // Fresh lists are bound on each rebuild; the list boxes are never edited item by item.
            listleft.DataSource = leftList;
            listright.DataSource = rightList;
            listleft.DisplayMember = listright.DisplayMember = "value";
            listright.ValueMember = listleft.ValueMember = "key";
        }

        private void StoreViews()
        {
            uint sub = 0;
            SRadio radio = MainFrm.CurrRadio;
            // Skips while the form is being filled or while ViewMng reports IsOnChanging, so
            // half-built state is not written.
            if (this.m_isAssign == false && JCommon.ViewMng.GetInstance().IsOnChanging == false)
            {
                List<GroupMember> groMemList = new List<GroupMember>();
                for (int i = 0; i < this.listright.Items.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)listright.Items[i];
                    string[] s = de.Key.ToString().Split('-');
                    GroupMember mem = new GroupMember();
                    // A failed parse yields 0; the cast to byte keeps only the low 8 bits, e.g.
                    // 300 becomes 44.
                    uint.TryParse(s[0], out sub);
                    mem.ContactIndex = (byte)sub;
                    uint.TryParse(s[1], out sub);
                    mem.SetCallID(sub);
                    groMemList.Add(mem);
                }
                // Pads to 33 entries with empty members; anything not in the right list, including
                // unlisted non-CallType-4 members, is dropped.
                while (groMemList.Count < 33)
                {
                    groMemList.Add(new GroupMember(null));
                }
                m_Group.Members = groMemList.ToArray();

                // The name is re-encoded as GB2312 and passed with length 10 to
                // DalBytesConverter.ConvertBytesArray.
                m_Group.GroupName = DalBytesConverter.ConvertBytesArray(Encoding.GetEncoding("GB2312").GetBytes(txtScanName.Text), 10);
                
                if (this.m_Mn != null)
                {
                    TreeNode node = m_Mn as TreeNode;
                    this.Text = node.Text = Encoding.GetEncoding("GB2312").GetString(m_Group.GroupName).Replace("\0", "");
                    // Reads the 1-based slot after the last underscore, e.g. "Group_3" gives 3 and
                    // the loop writes radio.Groups[2]; a non-numeric suffix gives 0 and no slot is
                    // written.
                    string sindex = node.Name.Substring(node.Name.LastIndexOf("_") + 1, node.Name.Length - node.Name.LastIndexOf("_") - 1);
                    node.Tag = m_Group;
                    int index = 0;
                    int.TryParse(sindex, out index);
                    for (int i = 0; i < radio.Groups.Length; i++)
                    {
                        if (i+1 == index)
                        {
                            radio.Groups[i] = m_Group;
                            break;
                        }
                    }
                }
                // CurrRadio is reassigned before m_GrpListMnt is notified, so listeners read the
                // updated group.
                MainFrm.CurrRadio = radio;
                Glob.m_GrpListMnt.DoChange( null);
            }

        }

        private int GetCurrentGroupIndex()
        {
            int index = 0;
            TreeNode node = m_Mn as TreeNode;
            if (node != null)
            {
                int.TryParse(node.Name.Substring(node.Name.LastIndexOf("_") + 1, node.Name.Length - node.Name.LastIndexOf("_") - 1), out index);
            }
            // Converts to zero-based: "Group_1" gives 0; no node or a non-numeric suffix gives -1.
            return index - 1;
        }

        private void WfmGroupList_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
        }

        private void txtScanName_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke commits the name once m_isAssign is false.
            StoreViews();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            
            // With nothing selected, shows a message and leaves both lists unchanged.
            if (listleft.SelectedItem == null)
            {
                Glob.PrintMsg(Glob.GetString("WM_SelectMemberOfGroupCall"), true);
                return;
            }
            DictionaryEntry item = (DictionaryEntry)listleft.SelectedItem;
            List<DictionaryEntry> listSource = new List<DictionaryEntry>();
            List<DictionaryEntry> listDest = new List<DictionaryEntry>();
            for (int i = 0; i < listleft.Items.Count; i++)
            {
                // Keys are compared as strings by value, so only the selected entry is left out;
                // it is appended at the end of the right list.
                if ((string)((DictionaryEntry)listleft.Items[i]).Key != (string)item.Key)
                {
                    listSource.Add((DictionaryEntry)listleft.Items[i]);
                }
            }
            for (int i = 0; i < listright.Items.Count; i++)
            {
                listDest.Add((DictionaryEntry)listright.Items[i]);
            }
            listDest.Add(item);
            listleft.DataSource = listSource;
            listright.DataSource = listDest;
            StoreViews();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (listright.SelectedItem == null)
            {
                Glob.PrintMsg(Glob.GetString("WM_RemoveMemberOfGroupCall"), true);
                return;
            }
            DictionaryEntry item = (DictionaryEntry)listright.SelectedItem;
            List<DictionaryEntry> listSource = new List<DictionaryEntry>();
            List<DictionaryEntry> listDest = new List<DictionaryEntry>();
            for (int i = 0; i < this.listright.Items.Count; i++)
            {
                if ((string)((DictionaryEntry)listright.Items[i]).Key != (string)item.Key)
                {
                    listDest.Add((DictionaryEntry)listright.Items[i]);
                }
            }
            for (int i = 0; i < this.listleft.Items.Count; i++)
            {
                listSource.Add((DictionaryEntry)listleft.Items[i]);
            }
            // The removed entry goes to the end of the left list, not back to its earlier
            // position.
            listSource.Add(item);
            listleft.DataSource = listSource;
            listright.DataSource = listDest;
            StoreViews();
        }
    }
}
