/*
 * Main MDI window of the program. The constructor picks zh-CN or en-US from the system culture,
 * loads that culture's combo lists and a default radio file into the static CurrRadio, then builds
 * the menus and a tree with one node per settings screen and per list entry. Clicking a node opens
 * one shared MDI child per screen type, cached by type name in screens, and fills it with the node
 * and its data. Language changes and view-change events rebuild the tree in place through Put and
 * Prune, so nodes already handed to open screens keep their identity.
 */
namespace ZENTANIX
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using System.Windows.Forms.Components;
    using JCommon;
    using ZENTANIX.Dal;
    using ZENTANIX.Pol;
    using ZENTANIX.Pol.Internal;

    /// <summary>The main window: the tree of the radio's screens, the help pane and the menus.</summary>
    public class MainFrm : Form
    {
        /// <summary>
        /// Culture used for strings and the combo XML; the constructor and SetLanguage always set
        /// it together with m_CurrResType.
        /// </summary>
        public static string UICulture = "zh-CN";
        /// <summary>The culture of the default data files: zh-CN def.dat, else def2.dat.</summary>
        public static string m_CurrResType = "zh-CN";
        /// <summary>True while the radio is a default one just loaded.</summary>
        public static bool LoadNew;
        /// <summary>
        /// Reset to 0 when the default radio is loaded.
        /// </summary>
        public static int Com_FreqIndex;
        /// <summary>0 a two-zone radio without power-on logo, 1 the GT-10 with all its zones.</summary>
        public static int ZONE_TYPE = 1;
        /// <summary>True while a scan list is being made by "new scan list".</summary>
        public static bool CreateNewScan;

        /// <summary>
        /// Open MDI children keyed by their type name. It is static so that ReleaseObj can drop an
        /// entry when a screen closes, after which Open makes a new screen.
        /// </summary>
        private static readonly Dictionary<string, Form> screens = new Dictionary<string, Form>();
        private readonly TreeView tree = new TreeView { Dock = DockStyle.Left, Width = 230, HideSelection = false };
        private readonly MenuStrip menu = new MenuStrip();
        private readonly ToolStripMenuItem mnuLang = new ToolStripMenuItem(), mnuTools = new ToolStripMenuItem(), mnuTunePwr = new ToolStripMenuItem();
        /// <summary>
        /// The digital channel node last opened; Digit_ChannelChanged converts the channel held by
        /// this node, not one taken from the event.
        /// </summary>
        private TreeNode digitNode;

        public static SRadio CurrRadio { get; set; }

        public MainFrm()
        {
            // Every culture whose name starts with "zh" (zh-TW too) maps to zh-CN and every other
            // culture to en-US, so only the two bundled resource sets are used.
            UICulture = m_CurrResType = CultureInfo.CurrentUICulture.Name.StartsWith("zh") ? "zh-CN" : "en-US";
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(UICulture);
            // Loads the combo lists of that culture from Comb_zh-CN.xml or Comb_en-US.xml beside
            // the program; XmlDocument.Load throws when the file is missing.
            Glob.Comb = new ComboxUtil(ProgramFile(string.Format(@"\Comb_{0}.xml", UICulture)));
            SRadio radio = new SRadio();
            string path = ProgramFile(m_CurrResType == "zh-CN" ? @"\def.dat" : @"\def2.dat");
            // A failed load only shows the message; the constructor goes on with the radio as the
            // call left it.
            ExecResult er = CPSService.Service.LoadRadioDataFromFile(ref radio, ref path);
            if (!er.Result) Glob.Print(er.Message, true);
            // Fills in empty names for nameless contacts before the radio becomes CurrRadio.
            // ContactList is an array, so the change is kept in the copy stored next.
            radio.CheckNullContact();
            CurrRadio = radio;
            LoadNew = true;
            Com_FreqIndex = 0;
            // The frequency type comes from the device's FreqRange byte, passed as its decimal
            // text.
            Glob.SetFreqType(radio.Device.FreqRange.ToString());

            IsMdiContainer = true;
            Size = new System.Drawing.Size(1100, 800);
            WindowState = FormWindowState.Maximized;
            Glob.HelpPane = new TextBox { Dock = DockStyle.Bottom, Height = 80, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            foreach (string culture in new[] { "zh-CN", "en-US" })
            {
                // Each language item carries its culture name in Tag, and the click handler reads
                // that Tag back.
                ToolStripMenuItem item = new ToolStripMenuItem(new CultureInfo(culture).NativeName) { Tag = culture };
                item.Click += (s, e) => SetLanguage((string)((ToolStripItem)s).Tag);
                mnuLang.DropDownItems.Add(item);
            }
            // The TunePwr dialog is modal and is disposed when it closes.
            mnuTunePwr.Click += (s, e) => { using (TunePwr tune = new TunePwr()) tune.ShowDialog(this); };
            mnuTools.DropDownItems.Add(mnuTunePwr);
            menu.Items.AddRange(new ToolStripItem[] { mnuLang, mnuTools });
            Controls.AddRange(new Control[] { tree, Glob.HelpPane, menu });
            MainMenuStrip = menu;
            tree.NodeMouseClick += (s, e) => OpenNode(e.Node);
            // Rebuilds from the radio carried in the event, not from CurrRadio.
            ViewMng.GetInstance().ViewElementChanged += (s, e) => BuildTree((SRadio)e.Element);
            // Scan list changes only retext the existing scan nodes; they do not add or remove
            // any.
            Glob.m_ScanMnt.ViewElementChanged += (s, e) => RenameScanNodes();
            BuildTexts();
            BuildTree(CurrRadio);
        }

        /// <summary>Forgets a screen that has closed.</summary>
        public static void ReleaseObj(string formName)
        {
            screens.Remove(formName);
        }

        /// <summary>The path of a file beside the program (name given with a leading \).</summary>
        internal static string ProgramFile(string name)
        {
            // Application.StartupPath is glued directly to the name, so the name's leading
            // backslash acts as the separator. For example "\def.dat" becomes <startup>/def.dat on
            // a system whose separator is '/'.
            return (Application.StartupPath + name).Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Repeats the constructor's language steps, notifies Glob.m_LangMnt, then rebuilds the
        /// menu texts and the tree. The radio is not reloaded, although m_CurrResType now names the
        /// other default file.
        /// </summary>
        private void SetLanguage(string culture)
        {
            UICulture = m_CurrResType = culture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            Glob.Comb = new ComboxUtil(ProgramFile(string.Format(@"\Comb_{0}.xml", culture)));
            Glob.m_LangMnt.DoChange(culture);
            BuildTexts();
            BuildTree(CurrRadio);
        }

        private void BuildTexts()
        {
            Text = Glob.GetString("MF_Title");
            mnuLang.Text = Glob.GetString("MF_Language");
            mnuTools.Text = Glob.GetString("MF_Tools");
            mnuTunePwr.Text = Glob.GetString("MF_TunePwr");
        }

        /// <summary>Brings the tree in line with the radio, keeping each node that stays (open screens hold theirs).</summary>
        private void BuildTree(SRadio radio)
        {
            tree.BeginUpdate();
            // Top-level order is fixed: these eight screens take indexes 0 to 7, then PttTemps 8,
            // GroupLists 9, ScanLists 10, AlarmSys 11 and Zones 12.
            string[] names = { "BasInfo", "BaseSet", "ToneSet", "BtnSet", "DMRSet", "ChEncrypt", "GPS", "DTMFCodes" };
            for (int i = 0; i < names.Length; i++)
            {
                Put(tree.Nodes, i, names[i], Glob.GetString("TN_" + names[i]), null);
            }
            TreeNode ptts = Put(tree.Nodes, names.Length, "PttTemps", Glob.GetString("TN_PttTemps"), null);
            for (int i = 0; i < radio.PttDTMF.Length; i++)
            {
                // One child per PTT template, named and labelled by its 1-based position.
                Put(ptts.Nodes, i, "PttTemp_" + (i + 1), Glob.GetString("TN_PttTemp") + (i + 1), radio.PttDTMF[i]);
            }
            Prune(ptts.Nodes, radio.PttDTMF.Length);
            TreeNode groups = Put(tree.Nodes, names.Length + 1, "GroupLists", Glob.GetString("TN_GroupLists"), null);
            for (int i = 0; i < radio.Groups.Length; i++)
            {
                // Group nodes show the GB2312-decoded group name.
                Put(groups.Nodes, i, "Group_" + (i + 1), DalBytesConverter.GetName(radio.Groups[i].GroupName), radio.Groups[i]);
            }
            Prune(groups.Nodes, radio.Groups.Length);
            TreeNode scans = Put(tree.Nodes, names.Length + 2, "ScanLists", Glob.GetString("TN_ScanLists"), null);
            int count = 0;
            // Only named scan lists get a node; each is keyed by its slot and packed at
            // consecutive indexes. For example, names in slots 1 and 3 give Scan_1 at 0 and Scan_3
            // at 1.
            for (int i = 0; i < radio.ScanList.Length; i++)
            {
                string name = DalBytesConverter.GetName(radio.ScanList[i].ScanName);
                if (name != "") Put(scans.Nodes, count++, "Scan_" + (i + 1), name, radio.ScanList[i]);
            }
            // NewScan always comes last, just after the named lists.
            Put(scans.Nodes, count++, "NewScan", Glob.GetString("TN_NewScan"), null);
            Prune(scans.Nodes, count);
            TreeNode alarms = Put(tree.Nodes, names.Length + 3, "AlarmSys", Glob.GetString("TN_AlarmSys"), null);
            count = 0;
            // Also stops at UrgAlarmSysMaximum, so alarm systems past that count never appear even
            // when the array is longer.
            for (int i = 0; i < radio.AlarmSys.Length && i < UrgAlarmConstants.UrgAlarmSysMaximum; i++)
            {
                if (!string.IsNullOrEmpty(radio.AlarmSys[i].SysName)) Put(alarms.Nodes, count++, "Alarm_" + (i + 1), radio.AlarmSys[i].SysName, radio.AlarmSys[i]);
            }
            Prune(alarms.Nodes, count);
            TreeNode zones = Put(tree.Nodes, names.Length + 4, "Zones", Glob.GetString("TN_Zones"), null);
            count = 0;
            foreach (SZone zone in radio.ZoneList.Zones)
            {
                // ZoneNo 0 marks an empty zone slot.
                if (zone.ZoneNo == 0) continue;
                TreeNode zn = Put(zones.Nodes, count++, "Zone_" + zone.ZoneNo, zone.ZoneName, zone);
                for (int i = 0; i < zone.Channels.Length; i++)
                {
                    Channel ch = zone.Channels[i];
                    // The raw channel bytes are decoded as a digital or an analog struct by
                    // channel type; analog nodes get the TN_Analog suffix.
                    if (ch.GetChannelType() == ChannelType.Digital)
                    {
                        SDigitalChannel dc = (SDigitalChannel)BytesConverter.BytesToStuct(ch.ChanDatas, typeof(SDigitalChannel));
                        Put(zn.Nodes, i, "Channel_" + dc.ChannelNo, dc.ChannelAlias, dc);
                    }
                    else
                    {
                        SAnalogChannel ac = (SAnalogChannel)BytesConverter.BytesToStuct(ch.ChanDatas, typeof(SAnalogChannel));
                        Put(zn.Nodes, i, "Channel_" + ac.ChannelNo, ac.ChannelAlias + Glob.GetString("TN_Analog"), ac);
                    }
                }
                // Each channel keeps index i even though other nodes are keyed by channel number,
                // so the zone's child count always equals Channels.Length.
                Prune(zn.Nodes, zone.Channels.Length);
            }
            Prune(zones.Nodes, count);
            // The whole tree is expanded again on every rebuild.
            tree.ExpandAll();
            tree.EndUpdate();
        }

        /// <summary>The node of that name, made or moved to that place when needed, with its text and data set.</summary>
        private static TreeNode Put(TreeNodeCollection nodes, int index, string name, string text, object tag)
        {
            // The lookup by key searches only these direct children. A node found at another index
            // is detached and reinserted, so the same TreeNode object moves and any screen holding
            // it stays linked to it. For example, Scan_3 at index 2 that is Put at 1 is removed
            // and inserted at 1.
            TreeNode node = nodes[name];
            if (node == null || node.Index != index)
            {
                if (node == null) node = new TreeNode { Name = name }; else node.Remove();
                nodes.Insert(index, node);
            }
            node.Text = text;
            node.Tag = tag;
            return node;
        }

        /// <summary>Removes the nodes past the first count, those the radio no longer has.</summary>
        private static void Prune(TreeNodeCollection nodes, int count)
        {
            while (nodes.Count > count) nodes.RemoveAt(count);
        }

        /// <summary>The scan list nodes follow the names of the scan lists.</summary>
        private void RenameScanNodes()
        {
            // Only nodes named Scan_<n> parse. "NewScan".Substring(5) is "an", so the NewScan node
            // is skipped. The number is the 1-based slot in ScanList. A list whose name became
            // empty keeps its node, with empty text, until BuildTree runs.
            foreach (TreeNode node in tree.Nodes["ScanLists"].Nodes)
            {
                int index;
                if (int.TryParse(node.Name.Substring("Scan_".Length), out index)) node.Text = DalBytesConverter.GetName(CurrRadio.ScanList[index - 1].ScanName);
            }
        }

        /// <summary>Opens (or brings forward) the screen of the node, filled with the node's data.</summary>
        private void OpenNode(TreeNode node)
        {
            // Top-level nodes are classed by their own name and children by their parent's name. A
            // channel node's parent is a Zone_n node, so channel nodes fall through to default.
            string kind = node.Parent == null ? node.Name : node.Parent.Name;
            switch (kind)
            {
                case "BasInfo": Open<WfmBasInfo>(); break;
                case "BaseSet": Open<WfmBaseSet>(); break;
                case "ToneSet": Open<WfmToneSet>(); break;
                case "BtnSet": Open<WfmBtnSet>(); break;
                case "DMRSet": Open<WfmDMRSet>(); break;
                case "ChEncrypt": Open<WfmChannelEncrypt>(); break;
                case "GPS": Open<WfmGPSSystem>(); break;
                case "DTMFCodes": Open<WfmDTMFCodeSeq>(); break;
                case "PttTemps":
                    // Category nodes carry no Tag, so clicking the PttTemps node itself opens
                    // nothing.
                    if (node.Tag == null) return;
                    // The same form instance serves every template, so each fill first closes what
                    // the form showed before.
                    Open<WfmDtmfPttTemp>(f => { f.CloseCurrentData(); f.SetMnt(node); f.SetPttTemp((SPttDTMFCode)node.Tag); });
                    break;
                case "GroupLists":
                    if (node.Tag == null) return;
                    Open<WfmGroupList>(f => { f.CloseCurrentData(); f.SetGroupMnt(node); f.SetGroupObj((SGroup)node.Tag); });
                    break;
                case "ScanLists":
                    // Clicking NewScan inserts a node for the first free slot just before it. When
                    // every slot is named, the result is null and nothing opens.
                    if (node.Name == "NewScan") node = NewScanNode(node);
                    if (node == null || node.Tag == null) return;
                    Open<WfmScanList>(f => { f.CloseCurrentData(); f.SetScanMnt(node); f.SetScanObj((SScan)node.Tag); });
                    // CreateNewScan is true only while the screen is filled for a freshly made
                    // scan list.
                    CreateNewScan = false;
                    break;
                case "AlarmSys":
                    if (node.Tag == null) return;
                    Open<WfmUgrAlarm>(f => { f.CloseCurrentData(); f.SetSelObj(node); f.SetUrgAlarm((SAlarmSys)node.Tag); });
                    break;
                default:
                    // Only digital channel nodes open a screen; analog channel nodes and zone
                    // nodes do nothing.
                    if (!(node.Tag is SDigitalChannel)) return;
                    digitNode = node;
                    Open<WfmDigit>(f => { f.CloseCurrentData(); f.SetZone((SZone)node.Parent.Tag); f.SetChanelMnnd(node); f.SetDigChannel((SDigitalChannel)node.Tag); });
                    break;
            }
        }

        /// <summary>
        /// One form per type name. A form is reused while it lives and made again when it was never
        /// made or has been disposed. fill runs in both cases, before Show for a new form, so a new
        /// screen appears already filled. ChannelChanged is hooked only when the WfmDigit is
        /// created, so the handler is never attached twice.
        /// </summary>
        private void Open<T>(Action<T> fill = null) where T : Form, new()
        {
            Form f;
            bool isNew = !screens.TryGetValue(typeof(T).Name, out f) || f.IsDisposed;
            if (isNew)
            {
                f = new T { MdiParent = this };
                screens[typeof(T).Name] = f;
                if (f is WfmDigit) ((WfmDigit)f).ChannelChanged += Digit_ChannelChanged;
            }
            if (fill != null) fill((T)f);
            if (isNew) f.Show();
            f.Activate();
        }

        /// <summary>The node of a new scan list in the first free place, null when all are used.</summary>
        private TreeNode NewScanNode(TreeNode newScan)
        {
            // Picks the first slot whose name decodes as empty. The default name is TN_Scan plus
            // the slot number, GB2312-encoded and padded or cut to 10 bytes; with slot 3 free the
            // node is Scan_3. The new SScan lives only in the node's Tag, and radio.ScanList is
            // not changed here.
            SRadio radio = CurrRadio;
            for (int i = 0; i < radio.ScanList.Length; i++)
            {
                if (DalBytesConverter.GetName(radio.ScanList[i].ScanName) != "") continue;
                CreateNewScan = true;
                SScan scan = new SScan { ScanName = Glob.ConvertBytesArray(DalBytesConverter.GB2312.GetBytes(Glob.GetString("TN_Scan") + (i + 1)), 10) };
                TreeNode node = newScan.Parent.Nodes.Insert(newScan.Index, "Scan_" + (i + 1), DalBytesConverter.GetName(scan.ScanName));
                node.Tag = scan;
                return node;
            }
            return null;
        }

        /// <summary>The digital channel's type was set to analog: it becomes an analog channel of the same number and name.</summary>
        private void Digit_ChannelChanged(object sender, ChanChangedEventArgs e)
        {
            // The zone is located as Zones[ZoneNo - 1], so zone numbers are used as 1-based
            // positions.
            SDigitalChannel dc = (SDigitalChannel)digitNode.Tag;
            SZone zone = (SZone)digitNode.Parent.Tag;
            SAnalogChannel ac = new SAnalogChannel { ChannelNo = dc.ChannelNo, ChType = (byte)ChannelType.Analog, ChannelAlias = dc.ChannelAlias };
            SRadio radio = CurrRadio;
            Channel[] chans = radio.ZoneList.Zones[zone.ZoneNo - 1].Channels;
            for (int i = 0; i < chans.Length; i++)
            {
                // A channel matches when its first data byte equals the channel number. A match is
                // overwritten with the analog struct's bytes, padded or cut to the old length, so
                // the array sizes stay the same.
                if (chans[i].ChanDatas[0] == dc.ChannelNo)
                {
                    chans[i].ChanDatas = Glob.ConvertBytesArray(BytesConverter.StructToBytes(ac), chans[i].ChanDatas.Length);
                }
            }
            // SRadio is a struct, so the local copy is written back; the channel arrays it holds
            // are the same references.
            CurrRadio = radio;
            digitNode.Tag = ac;
            digitNode.Text = ac.ChannelAlias + Glob.GetString("TN_Analog");
            Form digit = (Form)sender;
            // The close is deferred until this handler, raised by that form, has returned.
            BeginInvoke(new Action(digit.Close));
            Glob.m_AnalChaMnt.DoChange(null);
        }
    }
}
