/*
 * A Windows Forms settings view that shows DMR fields of the current radio (MainFrm.CurrRadio) in
 * controls and writes edits back. The constructor fills the combo boxes, subscribes to view-change
 * and language-change events, and hides several controls. On Shown and on each view element
 * change, WfmDMRSet_ViewElementChanged loads the SRadio into the controls. Every control change
 * calls StoreViews, which copies all controls back into the radio unless m_isAssign or
 * ViewMng.IsOnChanging is set. Mouse clicks open a help topic keyed per control.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Components;
using ZENTANIX.Dal;

#endregion

namespace ZENTANIX
{
    /// <summary>
    /// Editor form for one radio's DMR options; it holds no radio data itself and always reads and
    /// writes MainFrm.CurrRadio.
    /// </summary>
    public class WfmDMRSet : WfmBase
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private CheckBox chkActivateDec;
        private CheckBox chkCheckDec;
        private CheckBox chkRmtKillDec;
        private CheckBox chkRmtMonitorDec;
        private CheckBox chkAlertDec;
        private NumericUpDown nupdOASCURsendTimes;
        private NumericUpDown nupdActivResendTimes;
        private NumericUpDown nupdFormeSendNum;
        private ComboBox cmbPGcallKeepTime;
        private ComboBox cmbRMMonitorTime;
        private ComboBox cmbActiveWaitTime;
        private ComboBox cmbOASCUWaitTime;
        private ComboBox cmbCallKeepTime;
        private ComboBox cmbTOTTime;
        private Label label9;
        private CheckBox chkRX;
        private CheckBox chkTX;

        /// <summary>
        /// m_isAssign is set before InitializeComponent so change events raised while designer
        /// defaults are applied and combos are filled cannot reach StoreViews' write path.
        /// </summary>
        public WfmDMRSet()
        {
            m_isAssign = true;
            InitializeComponent();
            JCommon.ViewMng.GetInstance().ViewElementChanged += WfmDMRSet_ViewElementChanged;
            Shown += WfmDMRSet_Shown;
            // Must follow InitializeComponent, which creates the combo boxes; the two wait-time
            // combos get the same item list.
            Glob.ConstructPGcallKeepTime(cmbPGcallKeepTime);
            Glob.ConstructDMRActivateWaitTime(cmbActiveWaitTime);
            Glob.ConstructDMRActivateWaitTime(cmbOASCUWaitTime);
            Glob.ConstructCallKeepTime(cmbCallKeepTime);
            Glob.ConstructTOTTime(cmbTOTTime);
            Glob.Comb.ConstructCombox(cmbRMMonitorTime, "RemoteMntTime", false);
            Glob.m_LangMnt.ViewElementChanged += m_LangMnt_ViewElementChanged;


            // Hidden controls are still loaded and stored, so their fields keep round-tripping
            // whatever value was loaded.
            label2.Visible = label3.Visible = cmbOASCUWaitTime.Visible = nupdOASCURsendTimes.Visible = false;
            label7.Visible = label8.Visible = cmbRMMonitorTime.Visible = chkRmtMonitorDec.Visible = cmbPGcallKeepTime.Visible = false;
            chkAlertDec.Visible = false;

            chkRX.Visible = chkTX.Visible = false;
            
        }

        /// <summary>
        /// Reapplies localized texts, then rebuilds the remote monitor combo, whose entries come
        /// from the "RemoteMntTime" combo data.
        /// </summary>
        private void m_LangMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof (WfmDMRSet));
            Glob.UpdateCombobox(new[] { cmbRMMonitorTime }, new[] { "RemoteMntTime" });
        }

        /// <summary>
        /// Loads the current radio first and only then clears m_isAssign, so the initial load is
        /// not written back but later user edits are.
        /// </summary>
        private void WfmDMRSet_Shown(object sender, EventArgs e)
        {
            WfmDMRSet_ViewElementChanged(this, new JCommon.ViewElementChangedEventArgs(MainFrm.CurrRadio));
            m_isAssign = false;
        }

        /// <summary>
        /// The cast sits outside the try, so a non-SRadio element throws here instead of being
        /// printed.
        /// </summary>
        private void WfmDMRSet_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            SRadio rdo = (SRadio) e.Element;
            try
            {
                // Setting a NumericUpDown outside its range throws; the catch prints it and every
                // later assignment is skipped. Ranges are 1–10 for both resend counts and 0–63 for
                // FrontSend, so a JiHuoResendTime of 0 throws before FrontSend is set.
                nupdActivResendTimes.Value = rdo.DMR.JiHuoResendTime;
                nupdFormeSendNum.Value = rdo.DMR.FrontSend;
                nupdOASCURsendTimes.Value = rdo.DMR.OACResendTime;
                // Combos are matched by their value text, e.g. CallKeepTime 5 selects the item
                // whose value is "5".
                Glob.Comb.SetSelectedItem(cmbCallKeepTime, ComboxUtil.ComboFieldType.Value, rdo.DMR.CallKeepTime.ToString());
                Glob.Comb.SetSelectedItem(cmbOASCUWaitTime, ComboxUtil.ComboFieldType.Value, rdo.DMR.OACWaitTime.ToString());
                Glob.Comb.SetSelectedItem(cmbRMMonitorTime, ComboxUtil.ComboFieldType.Value, rdo.DMR.RemoteListen.ToString());
                // cmbPGcallKeepTime shows DMR.ToTTime, while cmbTOTTime below shows
                // BasicSetSpl.TotTime.
                Glob.Comb.SetSelectedItem(cmbPGcallKeepTime, ComboxUtil.ComboFieldType.Value, rdo.DMR.ToTTime.ToString());
                Glob.Comb.SetSelectedItem(cmbTOTTime, ComboxUtil.ComboFieldType.Value, rdo.BasicSetSpl.TotTime.ToString());
                // The activation wait combo is matched by scanning items as DictionaryEntry and
                // comparing each Key with the value's text; if no key matches, the current
                // selection is left unchanged.
                for (int i = 0; i < cmbActiveWaitTime.Items.Count; i++)
                {
                    if (((DictionaryEntry) cmbActiveWaitTime.Items[i]).Key.Equals(rdo.DMR.JiHuoWaitTime.ToString()))
                    {
                        cmbActiveWaitTime.SelectedIndex = i;
                        break;
                    }
                }
                // Each check box mirrors one remote flag read through GetRemoteDec.
                chkActivateDec.Checked = rdo.DMR.GetRemoteDec(EmRemoteDecType.ACTIVERR);
                chkAlertDec.Checked = rdo.DMR.GetRemoteDec(EmRemoteDecType.Alert);
                chkCheckDec.Checked = rdo.DMR.GetRemoteDec(EmRemoteDecType.CHECKED);
                chkRmtKillDec.Checked = rdo.DMR.GetRemoteDec(EmRemoteDecType.DIED);
                chkRmtMonitorDec.Checked = rdo.DMR.GetRemoteDec(EmRemoteDecType.REMOTELISTEN);


                chkTX.Checked = rdo.DMR.GetRemoteDec(EmRemoteDecType.Disable_TX);
                chkRX.Checked = rdo.DMR.GetRemoteDec(EmRemoteDecType.Disable_RX);
            }
            catch (Exception ex)
            {
                Glob.Print(ex.Message);
            }
        }

        /// <summary>
        /// Writes every control back into the radio in one pass, whichever control changed, so all
        /// fields are rewritten together.
        /// </summary>
        private void StoreViews()
        {
            byte bValue = 0;
            if (!m_isAssign && !JCommon.ViewMng.GetInstance().IsOnChanging)
            {
                SRadio rdo = MainFrm.CurrRadio;
                // On a failed parse (no selection, non-numeric text, or above 255) TryParse sets
                // bValue to 0, so that field is stored as 0; "300" becomes 0.
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbCallKeepTime), out bValue);
                rdo.DMR.CallKeepTime = bValue;
                // The decimal-to-byte casts fit because the controls' maxima are 10 and 63.
                rdo.DMR.FrontSend = (byte) nupdFormeSendNum.Value;
                rdo.DMR.JiHuoResendTime = (byte) nupdActivResendTimes.Value;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbActiveWaitTime), out bValue);
                rdo.DMR.JiHuoWaitTime = bValue;
                rdo.DMR.OACResendTime = (byte) nupdOASCURsendTimes.Value;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbOASCUWaitTime), out bValue);
                rdo.DMR.OACWaitTime = bValue;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbRMMonitorTime), out bValue);
                rdo.DMR.RemoteListen = bValue;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbPGcallKeepTime), out bValue);
                rdo.DMR.ToTTime = bValue;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbTOTTime), out bValue);
                rdo.BasicSetSpl.TotTime = bValue;
                // Each check box sets its one remote flag through SetRemoteDec, matching the flags
                // read in WfmDMRSet_ViewElementChanged.
                rdo.DMR.SetRemoteDec(EmRemoteDecType.Alert, chkAlertDec.Checked);
                rdo.DMR.SetRemoteDec(EmRemoteDecType.CHECKED, chkCheckDec.Checked);
                rdo.DMR.SetRemoteDec(EmRemoteDecType.ACTIVERR, chkActivateDec.Checked);
                rdo.DMR.SetRemoteDec(EmRemoteDecType.DIED, chkRmtKillDec.Checked);
                rdo.DMR.SetRemoteDec(EmRemoteDecType.REMOTELISTEN, chkRmtMonitorDec.Checked);



                rdo.DMR.SetRemoteDec(EmRemoteDecType.Disable_RX, chkRX.Checked);
                rdo.DMR.SetRemoteDec(EmRemoteDecType.Disable_TX, chkTX.Checked);
                // Assigns the edited radio back through MainFrm.CurrRadio.
                MainFrm.CurrRadio = rdo;
            }
        }


        /// <summary>
        /// Shared by the NumericUpDown ValueChanged events and by every combo's
        /// SelectedIndexChanged.
        /// </summary>
        private void NupdCtrlValueChanged(object sender, EventArgs e)
        {
            StoreViews();
        }

        private void ChkCtrlCheckedChanged(object sender, EventArgs e)
        {
            StoreViews();

        }

        /// <summary>
        /// Maps the clicked control to a help key; a control with no branch here, such as
        /// cmbTOTTime, leaves itemKey empty and ShowHelp receives that.
        /// </summary>
        private void DocRequireOccured(object sender, MouseEventArgs e)
        {
            string itemKey = "";
            if (sender == cmbActiveWaitTime)
            {
                itemKey = "ACTIVATEWAITE";
            }
            else if (sender == cmbCallKeepTime)
            {
                itemKey = "CALLKEEPTIME";

            }
            else if (sender == cmbOASCUWaitTime)
            {
                itemKey = "OACSUWAITTIME";

            }
            else if (sender == cmbRMMonitorTime)
            {
                itemKey = "REMOTELISTEN";

            }
            else if (sender == cmbPGcallKeepTime) 
            {
                itemKey = "PGCALLKeepTime";
            }
            else if (sender == chkActivateDec)
            {
                itemKey = "INTERPHONEACTIVATE";

            }
            else if (sender == chkAlertDec)
            {
                itemKey = "INTERPHONEACTIVATE2";

            }
            else if (sender == chkCheckDec)
            {
                itemKey = "INTERPHONE";

            }
            else if (sender == chkRmtKillDec)
            {
                itemKey = "YAODIEDMR";

            }
            else if (sender == chkRmtMonitorDec)
            {
                itemKey = "REMOTELISTENCODE";

            }
            else if (sender == nupdActivResendTimes)
            {
                itemKey = "ACTIVATERESEND";

            }
            else if (sender == nupdFormeSendNum)
            {
                itemKey = "PIONEER";

            }
            else if (sender == nupdOASCURsendTimes)
            {
                itemKey = "OACSURESEND";

            }




            else if (sender == chkTX)
            {
                itemKey = "DisableTX";
            }
            else if (sender == chkRX)
            {
                itemKey = "DisableRX";
            } 



            Glob.ShowHelp(itemKey);
        }

        private void label3_Click(object sender, EventArgs e)
        {
        }

        private void label2_Click(object sender, EventArgs e)
        {
        }

        private void WfmDMRSet_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Unsubscribes from both event sources so they stop calling into this form once it is
        /// disposed; ReleaseObj runs whether or not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            JCommon.ViewMng.GetInstance().ViewElementChanged -= WfmDMRSet_ViewElementChanged;
            Glob.m_LangMnt.ViewElementChanged -= m_LangMnt_ViewElementChanged;
            MainFrm.ReleaseObj(Name);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires each check box's CheckedChanged to ChkCtrlCheckedChanged, each numeric and combo
        /// change to NupdCtrlValueChanged, and each control's MouseClick to DocRequireOccured; the
        /// NumericUpDown BeginInit/EndInit pairs let Minimum, Maximum and Value be set in any
        /// order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmDMRSet));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.chkActivateDec = new System.Windows.Forms.CheckBox();
            this.chkCheckDec = new System.Windows.Forms.CheckBox();
            this.chkRmtKillDec = new System.Windows.Forms.CheckBox();
            this.chkRmtMonitorDec = new System.Windows.Forms.CheckBox();
            this.chkAlertDec = new System.Windows.Forms.CheckBox();
            this.nupdOASCURsendTimes = new System.Windows.Forms.NumericUpDown();
            this.nupdActivResendTimes = new System.Windows.Forms.NumericUpDown();
            this.nupdFormeSendNum = new System.Windows.Forms.NumericUpDown();
            this.cmbPGcallKeepTime = new System.Windows.Forms.ComboBox();
            this.cmbRMMonitorTime = new System.Windows.Forms.ComboBox();
            this.cmbActiveWaitTime = new System.Windows.Forms.ComboBox();
            this.cmbOASCUWaitTime = new System.Windows.Forms.ComboBox();
            this.cmbCallKeepTime = new System.Windows.Forms.ComboBox();
            this.cmbTOTTime = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.chkRX = new System.Windows.Forms.CheckBox();
            this.chkTX = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nupdOASCURsendTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdActivResendTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdFormeSendNum)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // chkActivateDec
            // 
            resources.ApplyResources(this.chkActivateDec, "chkActivateDec");
            this.chkActivateDec.Name = "chkActivateDec";
            this.chkActivateDec.UseVisualStyleBackColor = true;
            this.chkActivateDec.CheckedChanged += new System.EventHandler(this.ChkCtrlCheckedChanged);
            this.chkActivateDec.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // chkCheckDec
            // 
            resources.ApplyResources(this.chkCheckDec, "chkCheckDec");
            this.chkCheckDec.Name = "chkCheckDec";
            this.chkCheckDec.UseVisualStyleBackColor = true;
            this.chkCheckDec.CheckedChanged += new System.EventHandler(this.ChkCtrlCheckedChanged);
            this.chkCheckDec.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // chkRmtKillDec
            // 
            resources.ApplyResources(this.chkRmtKillDec, "chkRmtKillDec");
            this.chkRmtKillDec.Name = "chkRmtKillDec";
            this.chkRmtKillDec.UseVisualStyleBackColor = true;
            this.chkRmtKillDec.CheckedChanged += new System.EventHandler(this.ChkCtrlCheckedChanged);
            this.chkRmtKillDec.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // chkRmtMonitorDec
            // 
            resources.ApplyResources(this.chkRmtMonitorDec, "chkRmtMonitorDec");
            this.chkRmtMonitorDec.Name = "chkRmtMonitorDec";
            this.chkRmtMonitorDec.UseVisualStyleBackColor = true;
            this.chkRmtMonitorDec.CheckedChanged += new System.EventHandler(this.ChkCtrlCheckedChanged);
            this.chkRmtMonitorDec.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // chkAlertDec
            // 
            resources.ApplyResources(this.chkAlertDec, "chkAlertDec");
            this.chkAlertDec.Name = "chkAlertDec";
            this.chkAlertDec.UseVisualStyleBackColor = true;
            this.chkAlertDec.CheckedChanged += new System.EventHandler(this.ChkCtrlCheckedChanged);
            this.chkAlertDec.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // nupdOASCURsendTimes
            // 
            resources.ApplyResources(this.nupdOASCURsendTimes, "nupdOASCURsendTimes");
            this.nupdOASCURsendTimes.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdOASCURsendTimes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupdOASCURsendTimes.Name = "nupdOASCURsendTimes";
            this.nupdOASCURsendTimes.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupdOASCURsendTimes.ValueChanged += new System.EventHandler(this.NupdCtrlValueChanged);
            this.nupdOASCURsendTimes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // nupdActivResendTimes
            // 
            resources.ApplyResources(this.nupdActivResendTimes, "nupdActivResendTimes");
            this.nupdActivResendTimes.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdActivResendTimes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupdActivResendTimes.Name = "nupdActivResendTimes";
            this.nupdActivResendTimes.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupdActivResendTimes.ValueChanged += new System.EventHandler(this.NupdCtrlValueChanged);
            this.nupdActivResendTimes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // nupdFormeSendNum
            // 
            resources.ApplyResources(this.nupdFormeSendNum, "nupdFormeSendNum");
            this.nupdFormeSendNum.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.nupdFormeSendNum.Name = "nupdFormeSendNum";
            this.nupdFormeSendNum.ValueChanged += new System.EventHandler(this.NupdCtrlValueChanged);
            this.nupdFormeSendNum.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // cmbPGcallKeepTime
            // 
            resources.ApplyResources(this.cmbPGcallKeepTime, "cmbPGcallKeepTime");
            this.cmbPGcallKeepTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPGcallKeepTime.FormattingEnabled = true;
            this.cmbPGcallKeepTime.Name = "cmbPGcallKeepTime";
            this.cmbPGcallKeepTime.SelectedIndexChanged += new System.EventHandler(this.NupdCtrlValueChanged);
            this.cmbPGcallKeepTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // cmbRMMonitorTime
            // 
            resources.ApplyResources(this.cmbRMMonitorTime, "cmbRMMonitorTime");
            this.cmbRMMonitorTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRMMonitorTime.FormattingEnabled = true;
            this.cmbRMMonitorTime.Name = "cmbRMMonitorTime";
            this.cmbRMMonitorTime.SelectedIndexChanged += new System.EventHandler(this.NupdCtrlValueChanged);
            this.cmbRMMonitorTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // cmbActiveWaitTime
            // 
            resources.ApplyResources(this.cmbActiveWaitTime, "cmbActiveWaitTime");
            this.cmbActiveWaitTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActiveWaitTime.FormattingEnabled = true;
            this.cmbActiveWaitTime.Name = "cmbActiveWaitTime";
            this.cmbActiveWaitTime.SelectedIndexChanged += new System.EventHandler(this.NupdCtrlValueChanged);
            this.cmbActiveWaitTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // cmbOASCUWaitTime
            // 
            resources.ApplyResources(this.cmbOASCUWaitTime, "cmbOASCUWaitTime");
            this.cmbOASCUWaitTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOASCUWaitTime.FormattingEnabled = true;
            this.cmbOASCUWaitTime.Name = "cmbOASCUWaitTime";
            this.cmbOASCUWaitTime.SelectedIndexChanged += new System.EventHandler(this.NupdCtrlValueChanged);
            this.cmbOASCUWaitTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // cmbCallKeepTime
            // 
            resources.ApplyResources(this.cmbCallKeepTime, "cmbCallKeepTime");
            this.cmbCallKeepTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCallKeepTime.FormattingEnabled = true;
            this.cmbCallKeepTime.Name = "cmbCallKeepTime";
            this.cmbCallKeepTime.SelectedIndexChanged += new System.EventHandler(this.NupdCtrlValueChanged);
            this.cmbCallKeepTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // cmbTOTTime
            // 
            resources.ApplyResources(this.cmbTOTTime, "cmbTOTTime");
            this.cmbTOTTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTOTTime.FormattingEnabled = true;
            this.cmbTOTTime.Name = "cmbTOTTime";
            this.cmbTOTTime.SelectedIndexChanged += new System.EventHandler(this.NupdCtrlValueChanged);
            this.cmbTOTTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // chkRX
            // 
            resources.ApplyResources(this.chkRX, "chkRX");
            this.chkRX.Name = "chkRX";
            this.chkRX.UseVisualStyleBackColor = true;
            this.chkRX.CheckedChanged += new System.EventHandler(this.ChkCtrlCheckedChanged);
            this.chkRX.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // chkTX
            // 
            resources.ApplyResources(this.chkTX, "chkTX");
            this.chkTX.Name = "chkTX";
            this.chkTX.UseVisualStyleBackColor = true;
            this.chkTX.CheckedChanged += new System.EventHandler(this.ChkCtrlCheckedChanged);
            this.chkTX.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // WfmDMRSet
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbActiveWaitTime);
            this.Controls.Add(this.cmbCallKeepTime);
            this.Controls.Add(this.cmbOASCUWaitTime);
            this.Controls.Add(this.cmbRMMonitorTime);
            this.Controls.Add(this.cmbTOTTime);
            this.Controls.Add(this.cmbPGcallKeepTime);
            this.Controls.Add(this.nupdFormeSendNum);
            this.Controls.Add(this.nupdActivResendTimes);
            this.Controls.Add(this.nupdOASCURsendTimes);
            this.Controls.Add(this.chkAlertDec);
            this.Controls.Add(this.chkActivateDec);
            this.Controls.Add(this.chkCheckDec);
            this.Controls.Add(this.chkTX);
            this.Controls.Add(this.chkRX);
            this.Controls.Add(this.chkRmtKillDec);
            this.Controls.Add(this.chkRmtMonitorDec);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "WfmDMRSet";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.WfmDMRSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nupdOASCURsendTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdActivResendTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdFormeSendNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
