/*
 * Shows one radio's basic settings (name, ID, passwords, language, VOX, squelch, timers, hang
 * times, power-on logo and channel tone) in form controls and writes every edit back into
 * MainFrm.CurrRadio. WfmBaseSet_ViewElementChanged copies the model into the controls, and each
 * change handler ends in StoreViewValue, which rebuilds the whole basic-settings record from the
 * controls. Channel tone takes a separate path: comboBox1 sets ChannelToneIndex and StoreViewData
 * writes it. Order matters: the constructor fills the combo lists and leaves m_isAssign true,
 * Shown attaches the text handlers and loads the radio, and only then clears m_isAssign so later
 * user edits are stored.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ZENTANIX.Dal;
using ZENTANIX.Pol;
using JCommon;
using System.Windows.Forms.Components;

namespace ZENTANIX
{
    public partial class WfmBaseSet : WfmBase
    {
        /// <summary>
        /// Password text that stands for "no password": a blank box is stored as this string, and a
        /// stored password equal to it is shown blank, so loading and storing map the two states
        /// into each other.
        /// </summary>
        internal const String DEF_EMPTY_PWD = "655350";
        /// <summary>
        /// Upper bound for the radio ID text; TxtInputChanged replaces any value below 1 or above
        /// this with this value.
        /// </summary>
        internal const int MAX_ID = 16776415;
         /// <summary>
         /// Copy of comboBox1's selected index, set in comboBox1_SelectedIndexChanged just before
         /// StoreViewData reads it.
         /// </summary>
         public byte ChannelToneIndex;
        #region - 初始化 -

        /// <summary>
        /// Used both to decode the logo bytes into text and to encode the text back, so a loaded
        /// logo is stored as the same bytes.
        /// </summary>
        private Encoding encode = Encoding.GetEncoding("gb2312");
        public WfmBaseSet()
        {
            // Set before InitializeComponent so that change events raised while the controls are
            // built and filled skip StoreViewValue and StoreViewData; cleared at the end of
            // WfmBaseSet_Shown.
            m_isAssign = true;
            InitializeComponent();
            // The lists must exist before WfmBaseSet_ViewElementChanged selects items by value;
            // both hang-time combos share the "CallHangTimes" list.
            Glob.Comb.ConstructCombox(cmbLang, "Lang", false);
            Glob.Comb.ConstructCombox(cmbVox, "VOXSesitivity", false);
            Glob.Comb.ConstructCombox(cmbSQ, "SquelchLevel", false);
            Glob.Comb.ConstructCombox(comboBox1, "channel", false);
            Glob.Comb.ConstructCombox(cmbTOTDelay, "TotDelay1", false);
            Glob.Comb.ConstructCombox(cmbTOTWarning, "TotDelay2", false);
            Glob.Comb.ConstructCombox(cmbBER, "BerMode", false);
            Glob.Comb.ConstructCombox(cmbGroupHangTime, "CallHangTimes", false);
            Glob.Comb.ConstructCombox(cmbSingHangTime, "CallHangTimes", false);
            Glob.Comb.ConstructCombox(cmbOpenLogo, "OpenLogo", false);
            Glob.ConstructTOTTime(cmbTOTTime);
            Glob.Comb.ConstructCombox(comboBox_TailCancel, "TailCancel", false);
            // Dispose in the designer file removes these two handlers and releases the form from
            // MainFrm.
            ViewMng.GetInstance().ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(WfmBaseSet_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            this.Shown += new EventHandler(WfmBaseSet_Shown);
            StartPosition = FormStartPosition.CenterParent;
            // The range set here for nupdBattSaveStartTime replaces the designer's;
            // WfmBaseSet_ViewElementChanged falls back to its Minimum for stored values outside
            // it.
            CtrlHandlers.SetNumericStable(nupdBattSaveStartTime, nupdMaindownAlert, nupdMaindownDelay, nupdWorkloneAlertTime, nupdWorkloneTime);
            CtrlHandlers.SetNumericMaxMinum(nupdBattSaveStartTime, ParaRanges.MAX_BATT_SAVE_TIME, ParaRanges.MIN_BATT_SAVE_TIME);
            CtrlHandlers.SetDigitControl(txtReadPWD, txtWritePWD, txtRadioID);
            // Hidden controls stay in the data path: StoreViewValue still writes their current
            // values into the radio.
            label15.Visible = label16.Visible = false;
            chkMandown.Visible = false;
            chkGPS.Visible = false;
            nupdMaindownAlert.Visible = nupdMaindownDelay.Visible = false;
            chkRadioID.Visible = false;
            label14.Visible = label13.Visible = true;
            chkWorklone.Visible = false;
            nupdWorkloneAlertTime.Visible = nupdWorkloneTime.Visible = true;
            // Only a start value; WfmBaseSet_Load then picks the index from the radio's
            // ChannelTone, and neither change is stored while m_isAssign is true.
            comboBox1.SelectedIndex = 1;
groupBox4.Visible=false;
label7.Visible= cmbTOTDelay.Visible=false;
label8.Visible=cmbTOTWarning.Visible = false;
label_TailCancel.Visible = comboBox_TailCancel.Visible = false;
label9.Visible = cmbVox.Visible = true;            

        }

        /// <summary>
        /// Reapplies localized resources to the form and rebuilds the listed combos; the two arrays
        /// are paired by position, so combo i is rebuilt from key i and the order must match.
        /// </summary>
        private void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(),this,typeof(WfmBaseSet));
            Glob.UpdateCombobox(new ComboBox[] {cmbLang,cmbVox,cmbSQ,cmbTOTDelay,cmbTOTWarning,comboBox_TailCancel,comboBox1 },new string[] {"Lang", "VOXSesitivity", "SquelchLevel", "TotDelay1",
            "TotDelay2","TailCancel","channel"});
   
        }

        /// <summary>
        /// The text boxes and most combos get TxtInputChanged only here, after the form is visible.
        /// chk_SettingCtrl and chk_TimeDisplay are also wired in the designer, so each toggle of
        /// them runs StoreViewValue twice.
        /// </summary>
        void WfmBaseSet_Shown(object sender, EventArgs e)
        {
    
            txtRadioName.TextChanged += new EventHandler(TxtInputChanged);
            txtReadPWD.TextChanged += new EventHandler(TxtInputChanged);
            txtWritePWD.TextChanged += new EventHandler(TxtInputChanged);
            txtRadioID.TextChanged += new EventHandler(TxtInputChanged);

            cmbLang.SelectedIndexChanged += new EventHandler(TxtInputChanged);
            cmbVox.SelectedIndexChanged += new EventHandler(TxtInputChanged);
            cmbSQ.SelectedIndexChanged += new EventHandler(TxtInputChanged);
            cmbTOTTime.SelectedIndexChanged += new EventHandler(TxtInputChanged);
            nupdBattSaveStartTime.ValueChanged += new EventHandler(TxtInputChanged);
            cmbTOTDelay.SelectedIndexChanged += new EventHandler(TxtInputChanged);
            cmbTOTWarning.SelectedIndexChanged += new EventHandler(TxtInputChanged);
            comboBox_TailCancel.SelectedIndexChanged += new EventHandler(TxtInputChanged);
            chkWorklone.CheckedChanged += new EventHandler(chkWorklone_CheckedChanged);
            chkMandown.CheckedChanged += new EventHandler(chkMandown_CheckedChanged);
            chk_SettingCtrl.CheckedChanged += new EventHandler(chk_SettingCtrl_CheckedChanged);
            chk_TimeDisplay.CheckedChanged += new EventHandler(chk_TimeDisplay_CheckedChanged);
            cmbSingHangTime.SelectedIndexChanged += new EventHandler(TxtInputChanged);
            cmbGroupHangTime.SelectedIndexChanged += new EventHandler(TxtInputChanged);
            txtOpenLogo2.TextChanged += new EventHandler(TxtInputChanged);
            txtOpenLogo1.TextChanged += new EventHandler(TxtInputChanged);
            // With zone type 0 the power-on logo group is hidden; its values are still loaded and
            // stored.
            if (MainFrm.ZONE_TYPE == 0)
            {
                groupBox2.Visible = false;
            }
            // Loads the current radio into the controls; every store it triggers is skipped
            // because m_isAssign is still true.
            WfmBaseSet_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));
            // Applies the battery-save rule once: if the box is unchecked, the start time is
            // disabled and set to the minimum.
            ChkValueChanged(chkBattSave, null);
            // From here on, any change to a control is written back to the radio.
            m_isAssign = false;
        }

        private void chkMandown_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking also resets both values to their minimum through
            // HandleEnableRelationship, and that reset is what StoreViewValue then writes.
            nupdMaindownAlert.Enabled = nupdMaindownDelay.Enabled = chkMandown.Checked;
            HandleEnableRelationship();
            StoreViewValue();
        }

        private void chkWorklone_CheckedChanged(object sender, EventArgs e)
        {
            // Both boxes are enabled whatever the checkbox state; only the values are reset when
            // the feature is off.
            nupdWorkloneAlertTime.Enabled = nupdWorkloneTime.Enabled = true;
            HandleEnableRelationship();
            StoreViewValue();

        }

        /// <summary>
        /// A disabled feature is stored with its numeric settings at their Minimum, not at the last
        /// values the user typed.
        /// </summary>
        private void HandleEnableRelationship()
        {
            if (!chkWorklone.Checked)
            {
                nupdWorkloneAlertTime.Value = nupdWorkloneAlertTime.Minimum;
                nupdWorkloneTime.Value = nupdWorkloneTime.Minimum;
            }
            if (!chkMandown.Checked)
            {
                nupdMaindownAlert.Value = nupdMaindownAlert.Minimum;
                nupdMaindownDelay.Value = nupdMaindownDelay.Minimum;
            }
        }


        /// <summary>
        /// Copies the radio carried by the event (cast to SRadio) into every control. Fields come
        /// from BasicSet, BasicSetSpl, HangTimes and OpenLogo, the same places StoreViewValue
        /// writes them.
        /// </summary>
        void WfmBaseSet_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            SRadio sRadio = (SRadio)e.Element;
            SBasicSet basicSet = sRadio.BasicSet;
            
            txtRadioName.Text = basicSet.RadName;           
            txtRadioID.Text = basicSet.GetRadioID().ToString();
            // Passwords are compared as ASCII text; a stored value equal to DEF_EMPTY_PWD is shown
            // as an empty box.
            txtReadPWD.Text = Encoding.ASCII.GetString(basicSet.ReadPwd) == DEF_EMPTY_PWD ? "" :
                Encoding.ASCII.GetString(basicSet.ReadPwd);
            txtWritePWD.Text = Encoding.ASCII.GetString(basicSet.WritePwd) == DEF_EMPTY_PWD ? "" :
                Encoding.ASCII.GetString(basicSet.WritePwd);
            chkBacklight.Checked = basicSet.GetLangLockGPSBL(EmLangLockGPS.EmBacklight);
            chkBattSave.Checked = basicSet.GetLangLockGPSBL(EmLangLockGPS.EmBattleSave);
            chkGPS.Checked = basicSet.GetLangLockGPSBL(EmLangLockGPS.EmConvGPS);
            chkKeylock.Checked = basicSet.GetLangLockGPSBL(EmLangLockGPS.EmLockKey);
            chkWritePWD.Checked = basicSet.WritePwdOnOff == 1;
            chkReadPwd.Checked = basicSet.ReadPwdOnOff == 1;
            chkMicGain1.Checked = basicSet.GetGain(EmMicGain.emMicGainMode) == 1;
            // The TOT delay and warning combos take their values from the gain fields emVoice2 and
            // emLowerLimit, matching the SetGain calls in StoreViewValue.
            Glob.Comb.SetSelectedItem(cmbTOTDelay, ComboxUtil.ComboFieldType.Value, basicSet.GetGain(EmMicGain.emVoice2).ToString());
            Glob.Comb.SetSelectedItem(cmbTOTWarning, ComboxUtil.ComboFieldType.Value, basicSet.GetGain(EmMicGain.emLowerLimit).ToString());
            chkMicGain2.Checked = basicSet.GetGain(EmMicGain.emIntensity) == 1;
            // Out-of-range stored values fall back to the minimum: with a 10 to 60 range, a stored
            // 5 shows 10 and a stored 30 shows 30.
            nupdBattSaveStartTime.Value = sRadio.BasicSet.BattSaveStartupTime >= nupdBattSaveStartTime.Minimum &&
                sRadio.BasicSet.BattSaveStartupTime <= nupdBattSaveStartTime.Maximum ? sRadio.BasicSet.BattSaveStartupTime : nupdBattSaveStartTime.Minimum;
            Glob.Comb.SetSelectedItem(cmbVox, ComboxUtil.ComboFieldType.Value, sRadio.BasicSetSpl.Vox.ToString());
            Glob.Comb.SetSelectedItem(cmbLang, ComboxUtil.ComboFieldType.Value, basicSet.GetLangLockGPS(EmLangLockGPS.EmLanguagesetting).ToString());
            Glob.Comb.SetSelectedItem(cmbSQ, ComboxUtil.ComboFieldType.Value, sRadio.BasicSetSpl.SQ.ToString());
            Glob.Comb.SetSelectedItem(cmbTOTTime, ComboxUtil.ComboFieldType.Value, sRadio.BasicSetSpl.TotTime.ToString());
            Glob.Comb.SetSelectedItem(cmbBER, ComboxUtil.ComboFieldType.Value, sRadio.BasicSetSpl.BER.ToString());
            // Index 0 of HangTimes feeds the group combo and index 1 the single combo, the same
            // order StoreViewValue uses.
            Glob.Comb.SetSelectedItem(cmbGroupHangTime, ComboxUtil.ComboFieldType.Value, sRadio.HangTimes[0].ToString());
            Glob.Comb.SetSelectedItem(cmbSingHangTime, ComboxUtil.ComboFieldType.Value, sRadio.HangTimes[1].ToString());
            Glob.Comb.SetSelectedItem(comboBox_TailCancel, ComboxUtil.ComboFieldType.Value, sRadio.BasicSetSpl.TailCancel.ToString());
            Glob.AssignNumericValue(nupdWorkloneTime, sRadio.BasicSetSpl.WorkloneTime);
            Glob.AssignNumericValue(nupdWorkloneAlertTime, sRadio.BasicSetSpl.WorloneAlertTime);
            // The values are assigned before the enable flags so that HandleEnableRelationship,
            // run just below, can reset them when a feature is off.
            chkWorklone.Checked = sRadio.BasicSetSpl.GetEnableflag(BassetSupEnable.EmWorloneUse);
            Glob.AssignNumericValue(nupdMaindownDelay, sRadio.BasicSetSpl.ManDownAlarmDelay);
            Glob.AssignNumericValue(nupdMaindownAlert, sRadio.BasicSetSpl.ManDownAlertTime);
            chkMandown.Checked = sRadio.BasicSetSpl.GetEnableflag(BassetSupEnable.EmManDowenUse);
            // Called directly because CheckedChanged fires only when the state changes; this keeps
            // the enable and reset logic right when the loaded flag equals the previous one.
            chkWorklone_CheckedChanged(chkWorklone, EventArgs.Empty);
            chkMandown_CheckedChanged(chkMandown, EventArgs.Empty);
            chk_TimeDisplay.Checked = sRadio.BasicSetSpl.TimeDisplay == 1 ? true : false;
            chk_SettingCtrl.Checked = sRadio.BasicSetSpl.SettingItemCtrl == 1 ? true : false;
            // These checkboxes are hidden on every load even though their values were just set.
            chk_SettingCtrl.Visible = chk_TimeDisplay.Visible = chkKeylock.Visible = false;
            chkBacklight.Visible = false;
            Glob.Comb.SetSelectedItem(cmbOpenLogo, ComboxUtil.ComboFieldType.Value, sRadio.OpenLogo.OpenLogo.ToString());
              // Logo bytes are decoded with the gb2312 encoding from the field, the inverse of the
              // encoding in StoreViewValue.
              txtOpenLogo1.Text=encode.GetString(sRadio.OpenLogo.Logo1);
        txtOpenLogo2.Text=    encode.GetString(sRadio.OpenLogo.Logo2);
        }

        /// <summary>
        /// Shared change handler for text boxes, combos and one numeric box: it shows help or
        /// checks the range for some senders, then stores the whole view.
        /// </summary>
        private void TxtInputChanged(object sender, EventArgs e)
        {
            if (sender == cmbTOTTime)
            {
                Glob.ShowHelp("ONECALLTIME");
            }

            if (sender == txtRadioID)
            {
                int temp;
                // TryParse leaves temp at 0 on failure, so empty or non-numeric text counts as out
                // of range; "0" or "abc" both become MAX_ID. Setting Text raises TextChanged
                // again, which runs this handler with the corrected value.
                int.TryParse(txtRadioID.Text, out temp);
                if (temp < 1 || temp > MAX_ID) txtRadioID.Text = MAX_ID.ToString();
            }
            StoreViewValue();
        }


        /// <summary>
        /// Rewrites every basic-settings field from the controls, not only the one that changed. It
        /// does nothing while the form is loading (m_isAssign) or while ViewMng reports a view
        /// change.
        /// </summary>
        private void StoreViewValue()
        {
            if (!m_isAssign && !ViewMng.GetInstance().IsOnChanging)
            {
                // Reused for each combo; a failed byte.TryParse, such as a combo with no valid
                // selection, stores 0.
                byte temp = 0;
                uint radID = 0;
                // An ID that does not parse is stored as 0.
                uint.TryParse(txtRadioID.Text, out radID);
                SRadio sRadio = MainFrm.CurrRadio;
                sRadio.BasicSet.BattSaveStartupTime = (byte)nupdBattSaveStartTime.Value;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbTOTDelay), out temp);
                sRadio.BasicSet.SetGain(EmMicGain.emVoice2, temp);
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbTOTWarning), out temp);
                sRadio.BasicSet.SetGain(EmMicGain.emLowerLimit, temp);
                sRadio.BasicSet.SetGain(EmMicGain.emMicGainMode, chkMicGain1.Checked ? (byte)1 : (byte)0);
                sRadio.BasicSet.SetGain(EmMicGain.emIntensity, chkMicGain2.Checked ? (byte)1 : (byte)0);
                sRadio.BasicSet.SetRadioID(radID);
                sRadio.BasicSet.SetLangLockGPS(EmLangLockGPS.EmBacklight, chkBacklight.Checked ? (byte)1 : (byte)0);
                sRadio.BasicSet.SetLangLockGPS(EmLangLockGPS.EmBattleSave, chkBattSave.Checked ? (byte)1 : (byte)0);
                sRadio.BasicSet.SetLangLockGPS(EmLangLockGPS.EmConvGPS, chkGPS.Checked ? (byte)1 : (byte)0);
                sRadio.BasicSet.SetLangLockGPS(EmLangLockGPS.EmLockKey, chkKeylock.Checked ? (byte)1 : (byte)0);
                sRadio.BasicSet.RadName = txtRadioName.Text;
                // Blank password boxes are stored as DEF_EMPTY_PWD; the ASCII bytes go through
                // ConvertBytesArray with length 6.
                sRadio.BasicSet.ReadPwd = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(string.IsNullOrEmpty(txtReadPWD.Text) ?
                     DEF_EMPTY_PWD : txtReadPWD.Text), 6);
                sRadio.BasicSet.WritePwd = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(String.IsNullOrEmpty(txtWritePWD.Text) ?
                     DEF_EMPTY_PWD : txtWritePWD.Text), 6);

                sRadio.BasicSet.ReadPwdOnOff = chkReadPwd.Checked ? (byte)1 : (byte)0;
                sRadio.BasicSet.WritePwdOnOff = chkWritePWD.Checked ? (byte)1 : (byte)0;
                sRadio.BasicSet.BattSaveStartupTime = (byte)nupdBattSaveStartTime.Value;

                sRadio.BasicSetSpl.TimeDisplay = chk_TimeDisplay.Checked ? (byte)1 : (byte)0;
                sRadio.BasicSetSpl.SettingItemCtrl = chk_SettingCtrl.Checked ? (byte)1 : (byte)0;

                byte.TryParse(Glob.Comb.GetSelectedValue(cmbLang), out temp);
                sRadio.BasicSet.SetLangLockGPS(EmLangLockGPS.EmLanguagesetting, temp);
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbVox), out temp);
                sRadio.BasicSetSpl.Vox = temp;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbSQ), out temp);
                sRadio.BasicSetSpl.SQ = temp;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbTOTTime), out temp);
                sRadio.BasicSetSpl.TotTime = temp;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbBER), out temp);
                sRadio.BasicSetSpl.BER = temp;
                byte.TryParse(Glob.Comb.GetSelectedValue(comboBox_TailCancel), out temp);
                sRadio.BasicSetSpl.TailCancel = temp;
                // These decimal-to-byte casts stay in range while the boxes' Maximum values stay
                // at or below 255.
                sRadio.BasicSetSpl.ManDownAlertTime = (byte)nupdMaindownAlert.Value;
                sRadio.BasicSetSpl.ManDownAlarmDelay = (byte)nupdMaindownDelay.Value;
                sRadio.BasicSetSpl.WorloneAlertTime = (byte)nupdWorkloneAlertTime.Value;
                sRadio.BasicSetSpl.WorkloneTime = (byte)nupdWorkloneTime.Value;
                sRadio.BasicSetSpl.SetEnableflag(BassetSupEnable.EmManDowenUse, chkMandown.Checked);
                sRadio.BasicSetSpl.SetEnableflag(BassetSupEnable.EmWorloneUse, chkWorklone.Checked);
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbGroupHangTime), out temp);
                sRadio.HangTimes[0] = temp;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbSingHangTime), out temp);
                sRadio.HangTimes[1] = temp;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbOpenLogo), out temp);
                sRadio.OpenLogo.OpenLogo = temp;
                // Logo text is encoded with gb2312, and ConvertBytesArray is given a length of 15
                // for each logo line.
                sRadio.OpenLogo.Logo1 = Glob.ConvertBytesArray(encode.GetBytes(txtOpenLogo1.Text), 15);
                sRadio.OpenLogo.Logo2 = Glob.ConvertBytesArray(encode.GetBytes(txtOpenLogo2.Text), 15);
                // Writes the edited record back through MainFrm.CurrRadio.
                MainFrm.CurrRadio = sRadio;
            }
        }


        private void NupdValueChanged(object sender, EventArgs e)
        {
            StoreViewValue();
        }

        private void ChkValueChanged(object sender, EventArgs e)
        {
            // The battery-save rule runs for every checkbox that uses this handler, not only
            // chkBattSave; turning it off forces the start time to MIN_BATT_SAVE_TIME.
            if (!chkBattSave.Checked)
            {
                nupdBattSaveStartTime.Enabled = false;
                nupdBattSaveStartTime.Value = ParaRanges.MIN_BATT_SAVE_TIME;
            }
            else
            {
                nupdBattSaveStartTime.Enabled = true;
            }
            // Unchecking a password box disables it and clears its text; the store that follows
            // writes DEF_EMPTY_PWD for that password.
            if (sender == chkWritePWD)
            {
                txtWritePWD.Enabled = chkWritePWD.Checked;
                if (!chkWritePWD.Checked) txtWritePWD.Text = "";
            }
            if (sender == chkReadPwd)
            {
                txtReadPWD.Enabled = chkReadPwd.Checked;
                if (!chkReadPwd.Checked) txtReadPWD.Text = "";
            }
            StoreViewValue();
        }


        /// <summary>
        /// Maps the clicked control to a help topic key; a sender not listed here passes an empty
        /// topic to Glob.ShowHelp.
        /// </summary>
        private void DocRequiedOccred(object sender, MouseEventArgs e)
        {
            string topic = "";
            if (sender == txtRadioID)
            {
                topic = "TELCODE";
            }
            else if (sender == txtRadioName)
            {
                topic = "SELFNAME";
            }
            else if (sender == txtReadPWD)
            {
                topic = "RREQPSWD1";
            }
            else if (sender == txtWritePWD)
            {
                topic = "WREQPSWDval";
            }
            else if (sender == nupdBattSaveStartTime)
            {
                topic = "DIANTIME";
            }
            else if (sender == chkBacklight)
            {
                topic = "LAMP";
            }
            else if (sender == chkBattSave)
            {
                topic = "DIANMODAL";
            }
            else if (sender == chkGPS)
            {
                topic = "gps";
            }
            else if (sender == chkKeylock)
            {
                topic = "Lock";
            }
            else if (sender == chkMicGain1)
            {
                topic = "mic1";
            }
            else if (sender == chkMicGain2)
            {
                topic = "mic3";
            }
            else if (sender == cmbTOTDelay)
            {
                topic = "mic2";
            }
            else if (sender == cmbTOTWarning)
            {
                topic = "mic4";
            }
            else if (sender == chkReadPwd)
            {
                topic = "RREQPSWD";
            }
            else if (sender == chkWritePWD)
            {
                topic = "WREQPSWD";
            }
            else if (sender == cmbLang)
            {
                topic = "LANGUAGE";
            }
            else if (sender == cmbSQ)
            {
                topic = "sq";
            }
            else if (sender == cmbVox)
            {
                topic = "vox";
            }
            else if (sender == cmbTOTTime)
            {
                topic = "ONECALLTIME";
            }
            Glob.ShowHelp(topic);
        }
       
        private void chkRadioID_CheckedChanged(object sender, EventArgs e)
        {
            // Detached so that setting Text here does not run the range check on intermediate
            // text; the direct call after reattaching checks and stores the final text once.
            txtRadioID.TextChanged -= new EventHandler(TxtInputChanged);
            txtRadioID.Enabled = chkRadioID.Checked;
            if (txtRadioID.Enabled)
            {
                // When enabled, an empty box starts at "1", the lowest ID the range check accepts.
                txtRadioID.Text = string.IsNullOrEmpty(txtRadioID.Text) ? "1" :
                    txtRadioID.Text;
            }
            else
            {
                txtRadioID.Text = "";
            }
            txtRadioID.TextChanged += new EventHandler(TxtInputChanged);
            TxtInputChanged(txtRadioID, EventArgs.Empty);
        }
        #endregion


        private void chk_SettingCtrl_CheckedChanged(object sender, EventArgs e)
        {
            StoreViewValue();
        }

        private void chk_TimeDisplay_CheckedChanged(object sender, EventArgs e)
        {
            StoreViewValue();
        }

        private void cmbLang_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Maps the stored ChannelTone to the combo in reverse order: 0 selects index 2, 1 selects
        /// index 1, 2 selects index 0, and any other value selects index 1.
        /// </summary>
        private void WfmBaseSet_Load(object sender, EventArgs e)
        {
            switch (MainFrm.CurrRadio.ChannelTone)
            {
                case 0:
                    comboBox1.SelectedIndex = 2;
                    break;
                case 1:
                    comboBox1.SelectedIndex = 1;
                    break;
                case 2:
                    comboBox1.SelectedIndex = 0;
                    break;
                default:
                    comboBox1.SelectedIndex = 1;
                    break;
            }

        }
        /// <summary>
        /// Writes ChannelTone from comboBox1, using the same guard as StoreViewValue.
        /// ChannelToneIndex always equals the selected index, so index 0 stores 2, index 1 stores 1
        /// and index 2 stores 0, the reverse of the mapping in WfmBaseSet_Load.
        /// </summary>
        private void StoreViewData()
        {
            if (!m_isAssign && !ViewMng.GetInstance().IsOnChanging)
            {

                SRadio sRadio = MainFrm.CurrRadio;
                switch (ChannelToneIndex)
                {
                    case 0: sRadio.ChannelTone = comboBox1.SelectedIndex == 0 ? (byte)2 : (byte)0; break;
                    case 1: sRadio.ChannelTone = comboBox1.SelectedIndex == 1 ? (byte)1 : (byte)0; break;
                    case 2: sRadio.ChannelTone = comboBox1.SelectedIndex == 2 ? (byte)0 : (byte)0; break;
                    default: break;
                }
                MainFrm.CurrRadio = sRadio;
            }
        }
        /// <summary>
        /// An index of -1 (no selection) matches no branch and stores nothing.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.SelectedIndex == 0)
            {
                ChannelToneIndex = 0;
                StoreViewData();
            }
            if (comboBox1.SelectedIndex == 1)
            {
                ChannelToneIndex = 1;
                StoreViewData();
            }
            if (comboBox1.SelectedIndex == 2)
            {
                ChannelToneIndex = 2;
                StoreViewData();
            }
        }
/// <summary>
/// Wired to groupBox2.Enter in the designer; its body is empty, so entering the logo group does
/// nothing.
/// </summary>
private void groupBox2_Enter(object sender, EventArgs e)
{

}
    }
}
