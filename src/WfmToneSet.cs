/*
 * Binds the current radio's tone settings to a form. When the form is shown, and whenever ViewMng
 * reports a new view element, WfmToneSet_ViewElementChanged copies the radio's ToneSet into the
 * controls. Every user change then goes through StoreViewData, which writes all controls back into
 * MainFrm.CurrRadio. Two guards stop the control events raised during loading from writing
 * half-filled values back: the m_isAssign flag, which is true from construction until the first
 * load finishes, and ViewMng's IsOnChanging.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Components;
using JCommon;
using ZENTANIX.Dal;

namespace ZENTANIX
{
    public partial class WfmToneSet : WfmBase
    {
        public WfmToneSet()
        {
            // Set before InitializeComponent so that events raised while the designer code and the
            // combo setup assign values cannot store anything.
            m_isAssign = true;
            InitializeComponent();
            Glob.Comb.ConstructCombox(this.cmbGCallTone, "AlertTone", false);
            Glob.Comb.ConstructCombox(this.cmbMsgTone, "AlertTone", false);
            Glob.Comb.ConstructCombox(this.cmbPCallTone, "AlertTone", false);
            Glob.Comb.ConstructCombox(cmbQJMode,"QingjingMode",false);
            ViewMng.GetInstance().ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(WfmToneSet_ViewElementChanged);
            this.Shown += new EventHandler(WfmToneSet_Shown);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            label4.Visible = label9.Visible = false;
            
            cmbPCallTone.Visible = cmbGCallTone.Visible = false;
            label18.Visible = cmbQJMode.Visible = false;
            chkPttKeyTone.Visible = true;
            chk3minHit.Visible = false;
            label1.Visible = nupdKeyVolume.Visible = false;
            label2.Visible = nupdBatQuantVolume.Visible = false;
            this.ChannelVolume.Visible = false;
            
        }

        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(),this,typeof(WfmToneSet));
            // The list names are paired with the combo boxes by position and match the
            // constructor's keys, so both arrays must keep the same order.
            Glob.UpdateCombobox(new ComboBox[] { this.cmbGCallTone, cmbMsgTone, this.cmbPCallTone, cmbQJMode }, new string[] { "AlertTone", "AlertTone", "AlertTone", "QingjingMode" });
        }

        void WfmToneSet_Shown(object sender, EventArgs e)
        {
            // The first load happens here, from MainFrm.CurrRadio, rather than in the constructor.
            WfmToneSet_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));
        }

        void WfmToneSet_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            SRadio radio = (SRadio)e.Element;
            STone stn = radio.ToneSet;
            // Any exception stops the load at that point and leaves the later controls unchanged.
            // For example, a stored battery volume of 14 exceeds the control's Maximum of 13, so
            // the setter throws and the key volume update is skipped.
            try
            {
                Glob.Comb.SetSelectedItem(cmbGCallTone, ComboxUtil.ComboFieldType.Value, stn.GroupTone.ToString());
                Glob.Comb.SetSelectedItem(cmbMsgTone, ComboxUtil.ComboFieldType.Value, stn.MsgTone.ToString());
                Glob.Comb.SetSelectedItem(cmbPCallTone, ComboxUtil.ComboFieldType.Value, stn.CallTone.ToString());
                chkPttKeyTone.Checked = stn.GetPttKeyToneSwitch();
                chk3minHit.Checked = stn.Get3MinBeepSwitch();
                cmbQJMode.SelectedIndex = stn.GetQJModeValue();
                this.chkBtnKeyTone.Checked = stn.GetKeyToneSwitch();
                this.chkBattQuant.Checked = stn.GetBatteryQuantityToneSwitch();
                this.nupdBatQuantVolume.Value = stn.GetBattQuantyVolume();
                this.nupdKeyVolume.Value = stn.GetKeyToneVolume();
                // CheckedChanged fires only on an actual change, so this call makes
                // nupdKeyVolume.Enabled follow the loaded switch every time; the StoreViewData
                // inside it writes nothing because m_isAssign is still true.
                chkKeyAndPowerChanged(this.chkBtnKeyTone, EventArgs.Empty);
                
                
            }
            catch (Exception)
            {
            }
            // Cleared even after a failed load, so user edits are stored from here on.
            m_isAssign = false;
        }

        /// <summary>
        /// The key-tone box toggles its own volume field. Every other box, including the PTT and
        /// three-minute ones, re-syncs the battery volume field with chkBattQuant and then stores.
        /// </summary>
        private void chkKeyAndPowerChanged(object sender,EventArgs e)
        {
            if (sender == chkBtnKeyTone)
            {
                nupdKeyVolume.Enabled = chkBtnKeyTone.Checked;
            }
            else
            {
                nupdBatQuantVolume.Enabled = chkBattQuant.Checked;
            }
            StoreViewData();
        }

        private void StoreViewData()
        {
            // Writes the whole tone set, not just the control that changed.
            if (!this.m_isAssign && !ViewMng.GetInstance().IsOnChanging)
            {
                SRadio radio = MainFrm.CurrRadio;
                radio.ToneSet.SetBatteryQuantityToneSwitch(chkBattQuant.Checked ? (byte)1 : (byte)0);
                radio.ToneSet.SetBattQuantyVolume((byte)nupdBatQuantVolume.Value);
                radio.ToneSet.SetKeyToneSwitch(chkBtnKeyTone.Checked ? (byte)1 : (byte)0);
                radio.ToneSet.SetKeyToneVolume((byte)nupdKeyVolume.Value);
                radio.ToneSet.SetPttKeyToneSwitch(chkPttKeyTone.Checked ? (byte)1 : (byte)0);
                radio.ToneSet.Set3MinBeepSwitch(chk3minHit.Checked ? (byte)1 : (byte)0);
                radio.ToneSet.SetQJModeValue((byte)cmbQJMode.SelectedIndex);
                // Based on whether ChannelVolume is enabled, not on its number: 128 when enabled,
                // 0 otherwise.
                radio.ChannelTone = ChannelVolume.Enabled ? (byte)128 : (byte)0;
                byte val = 0;

                // If the selected value does not parse as a byte, TryParse leaves val at 0, so 0
                // is stored.
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbGCallTone), out val);
                radio.ToneSet.GroupTone = val;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbMsgTone), out val);
                radio.ToneSet.MsgTone = val;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbPCallTone), out val);
                radio.ToneSet.CallTone = val;
                MainFrm.CurrRadio = radio;
            }
        }

       

        private void nupdBatQuantVolume_ValueChanged(object sender, EventArgs e)
        {
            StoreViewData();
        }

        private void cmbQJMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            StoreViewData();
        }

        private void DocRequiredOccured(object sender,MouseEventArgs e)
        {
            string key = "";
            // Maps the clicked control to a help key; any sender not listed, such as
            // ChannelVolume, keeps the initial key.
            if (sender == nupdBatQuantVolume)
            {
                key = "DIANVOLVAL";
            }
            else if (sender == nupdKeyVolume)
            {
                key = "KEYVOLVAL";
            }
            else if (sender == chkBattQuant)
            {
                key = "ELETIP";
            }
            else if (sender == chkBtnKeyTone)
            {
                key = "KEYTIP";
            }
            else if (sender == cmbGCallTone)
            {
                key = "CALLGROUPTIP";
            }
            else if (sender == cmbMsgTone)
            {
                key = "NOTETIP";
            }
            else if(sender == cmbPCallTone)
            {
                key = "CALLSINTIP";
            }
            else if (sender == cmbQJMode)
            {
                key = "SCENEMODAL";
            }
            Glob.ShowHelp(key);
        }

        private void WfmToneSet_Load(object sender, EventArgs e)
        {

        }
    }
}
