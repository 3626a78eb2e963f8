namespace ZENTANIX
{
    partial class WfmDigit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            Glob.m_LangMnt.ViewElementChanged -= m_LangMnt_ViewElementChanged;
            JCommon.ViewMng.GetInstance().ViewElementChanged -= WfmDigit_ViewElementChanged;
            Glob.m_DigCallMnt.ViewElementChanged -= m_DigCallMnt_ViewElementChanged;
            Glob.m_AlamSysMnt.ViewElementChanged -= m_AlamSysMnt_ViewElementChanged;
            Glob.m_GrpListMnt.ViewElementChanged -= m_GrpListMnt_ViewElementChanged;
            Glob.m_ScanMnt.ViewElementChanged -= m_ScanMnt_ViewElementChanged;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmDigit));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboBox_MixTxDcs = new System.Windows.Forms.ComboBox();
            this.label_MixTxDcs = new System.Windows.Forms.Label();
            this.comboBox_MixRxDcs = new System.Windows.Forms.ComboBox();
            this.label_MixRxDcs = new System.Windows.Forms.Label();
            this.comboBox_MixTxCtc = new System.Windows.Forms.ComboBox();
            this.label_MixTxCtc = new System.Windows.Forms.Label();
            this.comboBox_MixTxType = new System.Windows.Forms.ComboBox();
            this.label_MixTxType = new System.Windows.Forms.Label();
            this.comboBox_MixRxCtc = new System.Windows.Forms.ComboBox();
            this.label_MixRxCtc = new System.Windows.Forms.Label();
            this.comboBox_MixRxType = new System.Windows.Forms.ComboBox();
            this.label_MixRxType = new System.Windows.Forms.Label();
            this.comboBox_MixMode = new System.Windows.Forms.ComboBox();
            this.label_MixMode = new System.Windows.Forms.Label();
            this.cmbChType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.nupdCCode = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtTxFreq = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbEncrypt = new System.Windows.Forms.ComboBox();
            this.cmbPCallType = new System.Windows.Forms.ComboBox();
            this.cmbAccessWay = new System.Windows.Forms.ComboBox();
            this.cmbPwr = new System.Windows.Forms.ComboBox();
            this.cmbUrgSys = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbContact = new System.Windows.Forms.ComboBox();
            this.cmbGPS = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbShortMsgType = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkVOX = new System.Windows.Forms.CheckBox();
            this.chkUrgCall = new System.Windows.Forms.CheckBox();
            this.chkEnableRecGPS = new System.Windows.Forms.CheckBox();
            this.chkEnableSendGPS = new System.Windows.Forms.CheckBox();
            this.chkAutoScan = new System.Windows.Forms.CheckBox();
            this.chkAlarmConfirm = new System.Windows.Forms.CheckBox();
            this.chkReceiveOnly = new System.Windows.Forms.CheckBox();
            this.chkTalkAround = new System.Windows.Forms.CheckBox();
            this.chkUrgAlarm = new System.Windows.Forms.CheckBox();
            this.cmbGroupCall = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtRxFreq = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbZJSlot = new System.Windows.Forms.ComboBox();
            this.cmbScanList = new System.Windows.Forms.ComboBox();
            this.cmbBandWidth = new System.Windows.Forms.ComboBox();
            this.txtChanName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdCCode)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboBox_MixTxDcs);
            this.groupBox3.Controls.Add(this.label_MixTxDcs);
            this.groupBox3.Controls.Add(this.comboBox_MixRxDcs);
            this.groupBox3.Controls.Add(this.label_MixRxDcs);
            this.groupBox3.Controls.Add(this.comboBox_MixTxCtc);
            this.groupBox3.Controls.Add(this.label_MixTxCtc);
            this.groupBox3.Controls.Add(this.comboBox_MixTxType);
            this.groupBox3.Controls.Add(this.label_MixTxType);
            this.groupBox3.Controls.Add(this.comboBox_MixRxCtc);
            this.groupBox3.Controls.Add(this.label_MixRxCtc);
            this.groupBox3.Controls.Add(this.comboBox_MixRxType);
            this.groupBox3.Controls.Add(this.label_MixRxType);
            this.groupBox3.Controls.Add(this.comboBox_MixMode);
            this.groupBox3.Controls.Add(this.label_MixMode);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // comboBox_MixTxDcs
            // 
            resources.ApplyResources(this.comboBox_MixTxDcs, "comboBox_MixTxDcs");
            this.comboBox_MixTxDcs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MixTxDcs.FormattingEnabled = true;
            this.comboBox_MixTxDcs.Name = "comboBox_MixTxDcs";
            // 
            // label_MixTxDcs
            // 
            resources.ApplyResources(this.label_MixTxDcs, "label_MixTxDcs");
            this.label_MixTxDcs.Name = "label_MixTxDcs";
            // 
            // comboBox_MixRxDcs
            // 
            resources.ApplyResources(this.comboBox_MixRxDcs, "comboBox_MixRxDcs");
            this.comboBox_MixRxDcs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MixRxDcs.FormattingEnabled = true;
            this.comboBox_MixRxDcs.Name = "comboBox_MixRxDcs";
            // 
            // label_MixRxDcs
            // 
            resources.ApplyResources(this.label_MixRxDcs, "label_MixRxDcs");
            this.label_MixRxDcs.Name = "label_MixRxDcs";
            // 
            // comboBox_MixTxCtc
            // 
            resources.ApplyResources(this.comboBox_MixTxCtc, "comboBox_MixTxCtc");
            this.comboBox_MixTxCtc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MixTxCtc.FormattingEnabled = true;
            this.comboBox_MixTxCtc.Name = "comboBox_MixTxCtc";
            // 
            // label_MixTxCtc
            // 
            resources.ApplyResources(this.label_MixTxCtc, "label_MixTxCtc");
            this.label_MixTxCtc.Name = "label_MixTxCtc";
            // 
            // comboBox_MixTxType
            // 
            resources.ApplyResources(this.comboBox_MixTxType, "comboBox_MixTxType");
            this.comboBox_MixTxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MixTxType.FormattingEnabled = true;
            this.comboBox_MixTxType.Name = "comboBox_MixTxType";
            // 
            // label_MixTxType
            // 
            resources.ApplyResources(this.label_MixTxType, "label_MixTxType");
            this.label_MixTxType.Name = "label_MixTxType";
            // 
            // comboBox_MixRxCtc
            // 
            resources.ApplyResources(this.comboBox_MixRxCtc, "comboBox_MixRxCtc");
            this.comboBox_MixRxCtc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MixRxCtc.FormattingEnabled = true;
            this.comboBox_MixRxCtc.Name = "comboBox_MixRxCtc";
            // 
            // label_MixRxCtc
            // 
            resources.ApplyResources(this.label_MixRxCtc, "label_MixRxCtc");
            this.label_MixRxCtc.Name = "label_MixRxCtc";
            // 
            // comboBox_MixRxType
            // 
            resources.ApplyResources(this.comboBox_MixRxType, "comboBox_MixRxType");
            this.comboBox_MixRxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MixRxType.FormattingEnabled = true;
            this.comboBox_MixRxType.Name = "comboBox_MixRxType";
            // 
            // label_MixRxType
            // 
            resources.ApplyResources(this.label_MixRxType, "label_MixRxType");
            this.label_MixRxType.Name = "label_MixRxType";
            // 
            // comboBox_MixMode
            // 
            resources.ApplyResources(this.comboBox_MixMode, "comboBox_MixMode");
            this.comboBox_MixMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MixMode.FormattingEnabled = true;
            this.comboBox_MixMode.Name = "comboBox_MixMode";
            // 
            // label_MixMode
            // 
            resources.ApplyResources(this.label_MixMode, "label_MixMode");
            this.label_MixMode.Name = "label_MixMode";
            // 
            // cmbChType
            // 
            resources.ApplyResources(this.cmbChType, "cmbChType");
            this.cmbChType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChType.FormattingEnabled = true;
            this.cmbChType.Name = "cmbChType";
            this.cmbChType.Click += new System.EventHandler(this.DocRequired);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // nupdCCode
            // 
            resources.ApplyResources(this.nupdCCode, "nupdCCode");
            this.nupdCCode.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nupdCCode.Name = "nupdCCode";
            this.nupdCCode.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupdCCode.ValueChanged += new System.EventHandler(this.TxtCtrlChanged);
            this.nupdCCode.Click += new System.EventHandler(this.DocRequired);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.txtTxFreq);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.cmbEncrypt);
            this.groupBox2.Controls.Add(this.cmbPCallType);
            this.groupBox2.Controls.Add(this.cmbAccessWay);
            this.groupBox2.Controls.Add(this.cmbPwr);
            this.groupBox2.Controls.Add(this.cmbUrgSys);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.cmbContact);
            this.groupBox2.Controls.Add(this.cmbGPS);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txtTxFreq
            // 
            resources.ApplyResources(this.txtTxFreq, "txtTxFreq");
            this.txtTxFreq.Name = "txtTxFreq";
            this.txtTxFreq.Click += new System.EventHandler(this.DocRequired);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cmbEncrypt
            // 
            this.cmbEncrypt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEncrypt.FormattingEnabled = true;
            resources.ApplyResources(this.cmbEncrypt, "cmbEncrypt");
            this.cmbEncrypt.Name = "cmbEncrypt";
            this.cmbEncrypt.SelectedIndexChanged += new System.EventHandler(this.ChkCtrlCheckedChanged);
            this.cmbEncrypt.Click += new System.EventHandler(this.count_click);
            // 
            // cmbPCallType
            // 
            this.cmbPCallType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPCallType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPCallType, "cmbPCallType");
            this.cmbPCallType.Name = "cmbPCallType";
            this.cmbPCallType.Click += new System.EventHandler(this.DocRequired);
            // 
            // cmbAccessWay
            // 
            this.cmbAccessWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccessWay.FormattingEnabled = true;
            resources.ApplyResources(this.cmbAccessWay, "cmbAccessWay");
            this.cmbAccessWay.Name = "cmbAccessWay";
            this.cmbAccessWay.Click += new System.EventHandler(this.DocRequired);
            // 
            // cmbPwr
            // 
            this.cmbPwr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPwr.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPwr, "cmbPwr");
            this.cmbPwr.Name = "cmbPwr";
            this.cmbPwr.SelectedIndexChanged += new System.EventHandler(this.cmbPwr_SelectedIndexChanged);
            this.cmbPwr.Click += new System.EventHandler(this.DocRequired);
            // 
            // cmbUrgSys
            // 
            this.cmbUrgSys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUrgSys.FormattingEnabled = true;
            resources.ApplyResources(this.cmbUrgSys, "cmbUrgSys");
            this.cmbUrgSys.Name = "cmbUrgSys";
            this.cmbUrgSys.Click += new System.EventHandler(this.DocRequired);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // cmbContact
            // 
            this.cmbContact.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbContact.FormattingEnabled = true;
            resources.ApplyResources(this.cmbContact, "cmbContact");
            this.cmbContact.Name = "cmbContact";
            this.cmbContact.Click += new System.EventHandler(this.DocRequired);
            // 
            // cmbGPS
            // 
            this.cmbGPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGPS.FormattingEnabled = true;
            resources.ApplyResources(this.cmbGPS, "cmbGPS");
            this.cmbGPS.Name = "cmbGPS";
            this.cmbGPS.Click += new System.EventHandler(this.count_click);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cmbShortMsgType
            // 
            this.cmbShortMsgType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShortMsgType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbShortMsgType, "cmbShortMsgType");
            this.cmbShortMsgType.Name = "cmbShortMsgType";
            this.cmbShortMsgType.Click += new System.EventHandler(this.DocRequired);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.chkVOX);
            this.groupBox1.Controls.Add(this.chkUrgCall);
            this.groupBox1.Controls.Add(this.chkEnableRecGPS);
            this.groupBox1.Controls.Add(this.chkEnableSendGPS);
            this.groupBox1.Controls.Add(this.chkAutoScan);
            this.groupBox1.Controls.Add(this.chkAlarmConfirm);
            this.groupBox1.Controls.Add(this.chkReceiveOnly);
            this.groupBox1.Controls.Add(this.chkTalkAround);
            this.groupBox1.Controls.Add(this.chkUrgAlarm);
            this.groupBox1.Controls.Add(this.cmbGroupCall);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtRxFreq);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkVOX
            // 
            resources.ApplyResources(this.chkVOX, "chkVOX");
            this.chkVOX.Name = "chkVOX";
            this.chkVOX.UseVisualStyleBackColor = true;
            this.chkVOX.Click += new System.EventHandler(this.count_click);
            // 
            // chkUrgCall
            // 
            resources.ApplyResources(this.chkUrgCall, "chkUrgCall");
            this.chkUrgCall.Name = "chkUrgCall";
            this.chkUrgCall.UseVisualStyleBackColor = true;
            this.chkUrgCall.Click += new System.EventHandler(this.DocRequired);
            // 
            // chkEnableRecGPS
            // 
            resources.ApplyResources(this.chkEnableRecGPS, "chkEnableRecGPS");
            this.chkEnableRecGPS.Name = "chkEnableRecGPS";
            this.chkEnableRecGPS.UseVisualStyleBackColor = true;
            this.chkEnableRecGPS.Click += new System.EventHandler(this.count_click);
            // 
            // chkEnableSendGPS
            // 
            resources.ApplyResources(this.chkEnableSendGPS, "chkEnableSendGPS");
            this.chkEnableSendGPS.Name = "chkEnableSendGPS";
            this.chkEnableSendGPS.UseVisualStyleBackColor = true;
            this.chkEnableSendGPS.Click += new System.EventHandler(this.count_click);
            // 
            // chkAutoScan
            // 
            resources.ApplyResources(this.chkAutoScan, "chkAutoScan");
            this.chkAutoScan.Name = "chkAutoScan";
            this.chkAutoScan.UseVisualStyleBackColor = true;
            this.chkAutoScan.Click += new System.EventHandler(this.count_click);
            // 
            // chkAlarmConfirm
            // 
            resources.ApplyResources(this.chkAlarmConfirm, "chkAlarmConfirm");
            this.chkAlarmConfirm.Name = "chkAlarmConfirm";
            this.chkAlarmConfirm.UseVisualStyleBackColor = true;
            this.chkAlarmConfirm.Click += new System.EventHandler(this.DocRequired);
            // 
            // chkReceiveOnly
            // 
            resources.ApplyResources(this.chkReceiveOnly, "chkReceiveOnly");
            this.chkReceiveOnly.Name = "chkReceiveOnly";
            this.chkReceiveOnly.UseVisualStyleBackColor = true;
            this.chkReceiveOnly.Click += new System.EventHandler(this.count_click);
            // 
            // chkTalkAround
            // 
            resources.ApplyResources(this.chkTalkAround, "chkTalkAround");
            this.chkTalkAround.Name = "chkTalkAround";
            this.chkTalkAround.UseVisualStyleBackColor = true;
            this.chkTalkAround.Click += new System.EventHandler(this.count_click);
            // 
            // chkUrgAlarm
            // 
            resources.ApplyResources(this.chkUrgAlarm, "chkUrgAlarm");
            this.chkUrgAlarm.Name = "chkUrgAlarm";
            this.chkUrgAlarm.UseVisualStyleBackColor = true;
            this.chkUrgAlarm.Click += new System.EventHandler(this.DocRequired);
            // 
            // cmbGroupCall
            // 
            this.cmbGroupCall.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroupCall.FormattingEnabled = true;
            resources.ApplyResources(this.cmbGroupCall, "cmbGroupCall");
            this.cmbGroupCall.Name = "cmbGroupCall";
            this.cmbGroupCall.Click += new System.EventHandler(this.DocRequired);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtRxFreq
            // 
            resources.ApplyResources(this.txtRxFreq, "txtRxFreq");
            this.txtRxFreq.Name = "txtRxFreq";
            this.txtRxFreq.Click += new System.EventHandler(this.DocRequired);
            this.txtRxFreq.TextChanged += new System.EventHandler(this.txtRxFreq_TextChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cmbZJSlot
            // 
            resources.ApplyResources(this.cmbZJSlot, "cmbZJSlot");
            this.cmbZJSlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZJSlot.FormattingEnabled = true;
            this.cmbZJSlot.Name = "cmbZJSlot";
            this.cmbZJSlot.Click += new System.EventHandler(this.DocRequired);
            // 
            // cmbScanList
            // 
            resources.ApplyResources(this.cmbScanList, "cmbScanList");
            this.cmbScanList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScanList.FormattingEnabled = true;
            this.cmbScanList.Name = "cmbScanList";
            this.cmbScanList.SelectedIndexChanged += new System.EventHandler(this.CmbCtrlSelectedIndexChanged);
            this.cmbScanList.Click += new System.EventHandler(this.DocRequired);
            // 
            // cmbBandWidth
            // 
            resources.ApplyResources(this.cmbBandWidth, "cmbBandWidth");
            this.cmbBandWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBandWidth.FormattingEnabled = true;
            this.cmbBandWidth.Name = "cmbBandWidth";
            this.cmbBandWidth.Click += new System.EventHandler(this.DocRequired);
            // 
            // txtChanName
            // 
            resources.ApplyResources(this.txtChanName, "txtChanName");
            this.txtChanName.Name = "txtChanName";
            this.txtChanName.Click += new System.EventHandler(this.DocRequired);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // WfmDigit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.cmbChType);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nupdCCode);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cmbShortMsgType);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmbZJSlot);
            this.Controls.Add(this.cmbScanList);
            this.Controls.Add(this.cmbBandWidth);
            this.Controls.Add(this.txtChanName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "WfmDigit";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.WfmDigit_Load);
            this.Shown += new System.EventHandler(this.WfmDigit_Shown);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdCCode)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtChanName;
        private System.Windows.Forms.ComboBox cmbBandWidth;
        private System.Windows.Forms.ComboBox cmbScanList;
        private System.Windows.Forms.ComboBox cmbZJSlot;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbGroupCall;
        private System.Windows.Forms.CheckBox chkUrgCall;
        private System.Windows.Forms.CheckBox chkAlarmConfirm;
        private System.Windows.Forms.CheckBox chkUrgAlarm;
        private System.Windows.Forms.TextBox txtRxFreq;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtTxFreq;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbContact;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbPCallType;
        private System.Windows.Forms.ComboBox cmbShortMsgType;
        private System.Windows.Forms.ComboBox cmbAccessWay;
        private System.Windows.Forms.ComboBox cmbPwr;
        private System.Windows.Forms.ComboBox cmbUrgSys;
        private System.Windows.Forms.NumericUpDown nupdCCode;
        private System.Windows.Forms.ComboBox cmbChType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkVOX;
        private System.Windows.Forms.CheckBox chkAutoScan;
        private System.Windows.Forms.CheckBox chkReceiveOnly;
        private System.Windows.Forms.CheckBox chkTalkAround;
        private System.Windows.Forms.ComboBox cmbEncrypt;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox chkEnableRecGPS;
        private System.Windows.Forms.CheckBox chkEnableSendGPS;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cmbGPS;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox comboBox_MixTxDcs;
        private System.Windows.Forms.Label label_MixTxDcs;
        private System.Windows.Forms.ComboBox comboBox_MixRxDcs;
        private System.Windows.Forms.Label label_MixRxDcs;
        private System.Windows.Forms.ComboBox comboBox_MixTxCtc;
        private System.Windows.Forms.Label label_MixTxCtc;
        private System.Windows.Forms.ComboBox comboBox_MixTxType;
        private System.Windows.Forms.Label label_MixTxType;
        private System.Windows.Forms.ComboBox comboBox_MixRxCtc;
        private System.Windows.Forms.Label label_MixRxCtc;
        private System.Windows.Forms.ComboBox comboBox_MixRxType;
        private System.Windows.Forms.Label label_MixRxType;
        private System.Windows.Forms.ComboBox comboBox_MixMode;
        private System.Windows.Forms.Label label_MixMode;
    }
}
