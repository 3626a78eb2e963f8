/*
 * Edits one PTT DTMF template (SPttDTMFCode) through five drop-downs: dual-tone index, PTT ID
 * type, PTT ID mode, and connect and disconnect codes chosen from the radio's DTMF code list.
 * SetMnt binds the form to a tree node, and SetPttTemp loads a template into the combos. After
 * that, each combo change calls StoreViews, which copies all five values into m_Ptt, stores it on
 * the node's Tag and in radio.PttDTMF at the slot named by the node, then signals
 * Glob.m_PttTempMnt. The m_isAssign flag blocks storing while combos are filled from code. The
 * connect and disconnect lists are rebuilt when the code list or the language changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using System.Windows.Forms.Components;
using ZENTANIX.Dal;
using ZENTANIX.Pol;
using JCommon;
using System.Collections.Generic;
using System.Collections;

namespace ZENTANIX
{
    public class WfmDtmfPttTemp : WfmBase
    {
        /// <summary>
        /// The template being edited; StoreViews writes into it and publishes it.
        /// </summary>
        private SPttDTMFCode m_Ptt;
        /// <summary>
        /// The owner object; the code acts on it only when it is a TreeNode.
        /// </summary>
        private object m_Mn;
        private IContainer components;
        private ComboBox cmbDuoSysIndex;
        private Label label19;
        private Label label1;
        private ComboBox cmbPttID;
        private Label label2;
        private ComboBox cmbPttMode;
        private Label label3;
        private ComboBox cmbConnectID;
        private Label label4;
        private ComboBox cmbDisconnectID;

        public WfmDtmfPttTemp()
        {
            // Set before the combos are filled so any SelectedIndexChanged raised during
            // construction does not store into the radio.
            m_isAssign = true;
            InitializeComponent();
            Glob.Comb.ConstructCombox(cmbDuoSysIndex, "DTMFToneIndex", false);
            Glob.Comb.ConstructCombox(cmbPttID, "PttIDType", false);
            Glob.Comb.ConstructCombox(cmbPttMode, "PttIDMode", false);
            InitDtmfSeqs();

            ViewMng.GetInstance().ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(WfmDtmfPttTemp_ViewElementChanged);
            this.Shown += new EventHandler(WfmDtmfPttTemp_Shown);
            // Rebuilds the connect and disconnect choices when the DTMF code list changes, which
            // the code list form signals through DoChange after each edit.
            Glob.m_DTMFCodeMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_DTMFCodeMnt_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
        }
        
        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmDtmfPttTemp));
            // Refreshes the three fixed lists, while InitDtmfSeqs rebuilds the two code-based
            // lists with translated labels.
            Glob.UpdateCombobox(new ComboBox[] { cmbDuoSysIndex, cmbPttID, cmbPttMode },
                                     new string[] { "DTMFToneIndex", "PttIDType", "PttIDMode" });
            InitDtmfSeqs();
        }
        void m_DTMFCodeMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            InitDtmfSeqs();
        }
        void WfmDtmfPttTemp_Shown(object sender, EventArgs e)
        {
            WfmDtmfPttTemp_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));
        }
        void WfmDtmfPttTemp_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
        }

        /// <summary>
        /// Flushes the current selections (StoreViews writes only when m_isAssign is false),
        /// detaches the node and resets m_Ptt. It then sets m_isAssign so later combo events store
        /// nothing until SetPttTemp runs again.
        /// </summary>
        public void CloseCurrentData()
        {
            StoreViews();
            m_Mn = null;
            m_Ptt = new SPttDTMFCode();
            m_isAssign = true;
        }

        /// <summary>
        /// The tree node's text becomes the form title; any other object is kept but not shown.
        /// </summary>
        public void SetMnt(object mn)
        {
            m_Mn = mn;
            if (m_Mn is TreeNode)
            {
                this.Text = (m_Mn as TreeNode).Text;
            }
        }

        /// <summary>
        /// The order matters. With storing blocked, the fixed combos are set, the code lists are
        /// rebuilt, and the connect and disconnect choices are selected again. Storing is then
        /// unblocked and StoreViews writes the values as the combos show them back into m_Ptt and
        /// the radio.
        /// </summary>
        public void SetPttTemp(SPttDTMFCode pttTemp)
        {

            m_isAssign = true;
            m_Ptt = pttTemp;
            Glob.Comb.SetSelectedItem(cmbDuoSysIndex, ComboxUtil.ComboFieldType.Value, m_Ptt.DualToneIndex.ToString());
            Glob.Comb.SetSelectedItem(cmbPttID, ComboxUtil.ComboFieldType.Value, m_Ptt.PttIDType.ToString());
            Glob.Comb.SetSelectedItem(cmbPttMode, ComboxUtil.ComboFieldType.Value, m_Ptt.PttIDMode.ToString());
            InitDtmfSeqs();
            Glob.Comb.SetSelectedItem(cmbConnectID, ComboxUtil.ComboFieldType.Value, m_Ptt.ConnectID.ToString());
            Glob.Comb.SetSelectedItem(cmbDisconnectID, ComboxUtil.ComboFieldType.Value, m_Ptt.DisconnectID.ToString());
            m_isAssign = false;
            StoreViews();
        }

        /// <summary>
        /// Saves and restores m_isAssign, because rebinding DataSource raises SelectedIndexChanged
        /// and would otherwise store half-built state.
        /// </summary>
        void InitDtmfSeqs()
        {
            bool isAssign = m_isAssign;
            m_isAssign = true;
            List<DictionaryEntry> op_Model = new List<DictionaryEntry>();
            SRadio tRadio = MainFrm.CurrRadio;
            // Key 0 means no code, and the label is English only when UICulture is en-US.
            op_Model.Add(new DictionaryEntry(0, MainFrm.UICulture == "en-US" ? "None" : "无"));
            // One entry per code up to the first empty one, keyed by its 1-based position. Three
            // codes give keys 0 to 3.
            for (int i = 0; i < tRadio.DTMFCodeDiagram.Length; i++)
            {
                if (0 == tRadio.DTMFCodeDiagram[i].Length)
                {
                    break;
                }
                op_Model.Add(new DictionaryEntry(i + 1, Glob.GetString("UI_DTMFCode") + (i + 1).ToString()));
            }
            List<DictionaryEntry> op_Model1 = new List<DictionaryEntry>();
            // A separate list object for the second combo. Binding both to the same list would
            // make them share one currency position, so both would always show the same choice.
            op_Model1.AddRange(op_Model.ToArray());

            cmbConnectID.DataSource = op_Model;
            cmbDisconnectID.DataSource = op_Model1;
            cmbConnectID.ValueMember=cmbDisconnectID.ValueMember = "key";
            cmbDisconnectID.DisplayMember = cmbConnectID.DisplayMember = "value";
            Glob.Comb.SetSelectedItem(cmbConnectID, ComboxUtil.ComboFieldType.Value, m_Ptt.ConnectID.ToString());
            Glob.Comb.SetSelectedItem(cmbDisconnectID, ComboxUtil.ComboFieldType.Value, m_Ptt.DisconnectID.ToString());
            m_isAssign = isAssign;
        }

        void StoreViews()
        {
            // Skips writing while values are being assigned from code or while the view manager
            // reports a change in progress.
            if (!m_isAssign && !ViewMng.GetInstance().IsOnChanging)
            {
                SRadio radio = MainFrm.CurrRadio;
                byte val = 0;
                // TryParse leaves 0 on failure, so an unparsable or missing selection is stored as
                // 0.
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbConnectID), out val);
                m_Ptt.ConnectID = val;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbDisconnectID), out val);
                m_Ptt.DisconnectID = val;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbDuoSysIndex), out val);
                m_Ptt.DualToneIndex = val;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbPttID), out val);
                m_Ptt.PttIDType = val;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbPttMode), out val);
                m_Ptt.PttIDMode = val;
                if (m_Mn is TreeNode)
                {
                    TreeNode node = m_Mn as TreeNode;
                    node.Tag = m_Ptt;
                    // Takes the text after the last underscore as a 1-based slot. A node named
                    // node_3 maps to PttDTMF[2], and a non-numeric suffix gives 0, so no slot is
                    // written.
                    string str = node.Name.Substring(node.Name.LastIndexOf("_") + 1, node.Name.Length - node.Name.LastIndexOf("_") - 1);
                    int index = 0;
                    int.TryParse(str, out index);

                    for (int i = 0; i < radio.PttDTMF.Length; i++)
                    {
                        if (i + 1 == index)
                        {
                            radio.PttDTMF[i] = m_Ptt;
                            break;
                        }
                    }
                    // The template-change signal fires only when the form is bound to a tree node.
                    Glob.m_PttTempMnt.DoChange(null);
                }
                MainFrm.CurrRadio = radio;
            }
        }

        /// <summary>
        /// Shared by all five combos, so any change stores the full set of values.
        /// </summary>
        private void CmbCtrlSelectedIndexChanged(object sender, EventArgs e)
        {
            StoreViews();
        }


        /// <summary>
        /// A click on a combo opens the help topic for that field, and an unknown sender opens help
        /// with an empty name.
        /// </summary>
        private void DocRequiredOccured(object sender, EventArgs e)
        {
            string itemName = "";
            if (sender == this.cmbConnectID)
            {
                itemName = "ConnectID";
            }
            else if (sender == this.cmbDisconnectID)
            {
                itemName = "DisconnectID";
            }
            else if (sender == this.cmbPttMode)
            {
                itemName = "pttmode";
            }
            else if (sender == this.cmbDuoSysIndex)
            {
                itemName = "pttTempDtmf";
            }
            else if (sender == this.cmbPttID)
            {
                itemName = "pttKeyMa";
            }
          
            Glob.ShowHelp(itemName);
        }

        protected override void Dispose(bool disposing)
        {
            Glob.m_LangMnt.ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            ViewMng.GetInstance().ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(WfmDtmfPttTemp_ViewElementChanged);
            Glob.m_DTMFCodeMnt.ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(m_DTMFCodeMnt_ViewElementChanged);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads labels and combo layout from resources. Every combo is a drop-down list wired to
        /// the shared change handler and the help handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WfmDtmfPttTemp));
            this.cmbDuoSysIndex = new ComboBox();
            this.label19 = new Label();
            this.label1 = new Label();
            this.cmbPttID = new ComboBox();
            this.label2 = new Label();
            this.cmbPttMode = new ComboBox();
            this.label3 = new Label();
            this.cmbConnectID = new ComboBox();
            this.label4 = new Label();
            this.cmbDisconnectID = new ComboBox();
            this.SuspendLayout();
            // 
            // cmbDuoSysIndex
            // 
            resources.ApplyResources(this.cmbDuoSysIndex, "cmbDuoSysIndex");
            this.cmbDuoSysIndex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDuoSysIndex.FormattingEnabled = true;
            this.cmbDuoSysIndex.Name = "cmbDuoSysIndex";
            this.cmbDuoSysIndex.SelectedIndexChanged += new EventHandler(this.CmbCtrlSelectedIndexChanged);
            this.cmbDuoSysIndex.Click += new EventHandler(this.DocRequiredOccured);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmbPttID
            // 
            resources.ApplyResources(this.cmbPttID, "cmbPttID");
            this.cmbPttID.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPttID.FormattingEnabled = true;
            this.cmbPttID.Name = "cmbPttID";
            this.cmbPttID.SelectedIndexChanged += new EventHandler(this.CmbCtrlSelectedIndexChanged);
            this.cmbPttID.Click += new EventHandler(this.DocRequiredOccured);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmbPttMode
            // 
            resources.ApplyResources(this.cmbPttMode, "cmbPttMode");
            this.cmbPttMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPttMode.FormattingEnabled = true;
            this.cmbPttMode.Name = "cmbPttMode";
            this.cmbPttMode.SelectedIndexChanged += new EventHandler(this.CmbCtrlSelectedIndexChanged);
            this.cmbPttMode.Click += new EventHandler(this.DocRequiredOccured);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cmbConnectID
            // 
            resources.ApplyResources(this.cmbConnectID, "cmbConnectID");
            this.cmbConnectID.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbConnectID.FormattingEnabled = true;
            this.cmbConnectID.Name = "cmbConnectID";
            this.cmbConnectID.SelectedIndexChanged += new EventHandler(this.CmbCtrlSelectedIndexChanged);
            this.cmbConnectID.Click += new EventHandler(this.DocRequiredOccured);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cmbDisconnectID
            // 
            resources.ApplyResources(this.cmbDisconnectID, "cmbDisconnectID");
            this.cmbDisconnectID.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDisconnectID.FormattingEnabled = true;
            this.cmbDisconnectID.Name = "cmbDisconnectID";
            this.cmbDisconnectID.SelectedIndexChanged += new EventHandler(this.CmbCtrlSelectedIndexChanged);
            this.cmbDisconnectID.Click += new EventHandler(this.DocRequiredOccured);
            // 
            // WfmDtmfPttTemp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cmbDisconnectID);
            this.Controls.Add(this.cmbConnectID);
            this.Controls.Add(this.cmbPttMode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbPttID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbDuoSysIndex);
            this.Controls.Add(this.label19);
            this.Name = "WfmDtmfPttTemp";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
