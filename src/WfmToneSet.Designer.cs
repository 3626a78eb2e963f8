namespace ZENTANIX
{
    partial class WfmToneSet
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            JCommon.ViewMng.GetInstance().ViewElementChanged -= new System.EventHandler<JCommon.ViewElementChangedEventArgs>(WfmToneSet_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged -= new System.EventHandler<JCommon.ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            MainFrm.ReleaseObj(this.Name);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmToneSet));
            this.chkPttKeyTone = new System.Windows.Forms.CheckBox();
            this.nupdBatQuantVolume = new System.Windows.Forms.NumericUpDown();
            this.nupdKeyVolume = new System.Windows.Forms.NumericUpDown();
            this.ChannelVolume = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.chkBattQuant = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkBtnKeyTone = new System.Windows.Forms.CheckBox();
            this.cmbGCallTone = new System.Windows.Forms.ComboBox();
            this.cmbPCallTone = new System.Windows.Forms.ComboBox();
            this.cmbMsgTone = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbQJMode = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.chk3minHit = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nupdBatQuantVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdKeyVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChannelVolume)).BeginInit();
            this.SuspendLayout();
            // 
            // chkPttKeyTone
            // 
            resources.ApplyResources(this.chkPttKeyTone, "chkPttKeyTone");
            this.chkPttKeyTone.Name = "chkPttKeyTone";
            this.chkPttKeyTone.UseVisualStyleBackColor = true;
            this.chkPttKeyTone.CheckedChanged += new System.EventHandler(this.chkKeyAndPowerChanged);
            // 
            // nupdBatQuantVolume
            // 
            resources.ApplyResources(this.nupdBatQuantVolume, "nupdBatQuantVolume");
            this.nupdBatQuantVolume.Maximum = new decimal(new int[] { 13, 0, 0, 0 });
            this.nupdBatQuantVolume.Name = "nupdBatQuantVolume";
            this.nupdBatQuantVolume.ValueChanged += new System.EventHandler(this.nupdBatQuantVolume_ValueChanged);
            this.nupdBatQuantVolume.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured);
            // 
            // nupdKeyVolume
            // 
            resources.ApplyResources(this.nupdKeyVolume, "nupdKeyVolume");
            this.nupdKeyVolume.Maximum = new decimal(new int[] { 13, 0, 0, 0 });
            this.nupdKeyVolume.Name = "nupdKeyVolume";
            this.nupdKeyVolume.ValueChanged += new System.EventHandler(this.nupdBatQuantVolume_ValueChanged);
            this.nupdKeyVolume.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured);
            // 
            // ChannelVolume
            // 
            resources.ApplyResources(this.ChannelVolume, "ChannelVolume");
            this.ChannelVolume.Maximum = new decimal(new int[] { 13, 0, 0, 0 });
            this.ChannelVolume.Name = "ChannelVolume";
            this.ChannelVolume.ValueChanged += new System.EventHandler(this.nupdBatQuantVolume_ValueChanged);
            this.ChannelVolume.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // chkBattQuant
            // 
            resources.ApplyResources(this.chkBattQuant, "chkBattQuant");
            this.chkBattQuant.Name = "chkBattQuant";
            this.chkBattQuant.UseVisualStyleBackColor = true;
            this.chkBattQuant.CheckedChanged += new System.EventHandler(this.chkKeyAndPowerChanged);
            this.chkBattQuant.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // chkBtnKeyTone
            // 
            resources.ApplyResources(this.chkBtnKeyTone, "chkBtnKeyTone");
            this.chkBtnKeyTone.Name = "chkBtnKeyTone";
            this.chkBtnKeyTone.UseVisualStyleBackColor = true;
            this.chkBtnKeyTone.CheckedChanged += new System.EventHandler(this.chkKeyAndPowerChanged);
            this.chkBtnKeyTone.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured);
            // 
            // cmbGCallTone
            // 
            this.cmbGCallTone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGCallTone.FormattingEnabled = true;
            resources.ApplyResources(this.cmbGCallTone, "cmbGCallTone");
            this.cmbGCallTone.Name = "cmbGCallTone";
            this.cmbGCallTone.SelectedIndexChanged += new System.EventHandler(this.cmbQJMode_SelectedIndexChanged);
            this.cmbGCallTone.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured);
            // 
            // cmbPCallTone
            // 
            this.cmbPCallTone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPCallTone.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPCallTone, "cmbPCallTone");
            this.cmbPCallTone.Name = "cmbPCallTone";
            this.cmbPCallTone.SelectedIndexChanged += new System.EventHandler(this.cmbQJMode_SelectedIndexChanged);
            this.cmbPCallTone.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured);
            // 
            // cmbMsgTone
            // 
            resources.ApplyResources(this.cmbMsgTone, "cmbMsgTone");
            this.cmbMsgTone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsgTone.FormattingEnabled = true;
            this.cmbMsgTone.Name = "cmbMsgTone";
            this.cmbMsgTone.SelectedIndexChanged += new System.EventHandler(this.cmbQJMode_SelectedIndexChanged);
            this.cmbMsgTone.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cmbQJMode
            // 
            resources.ApplyResources(this.cmbQJMode, "cmbQJMode");
            this.cmbQJMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQJMode.FormattingEnabled = true;
            this.cmbQJMode.Name = "cmbQJMode";
            this.cmbQJMode.SelectedIndexChanged += new System.EventHandler(this.cmbQJMode_SelectedIndexChanged);
            this.cmbQJMode.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured);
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
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // chk3minHit
            // 
            resources.ApplyResources(this.chk3minHit, "chk3minHit");
            this.chk3minHit.Name = "chk3minHit";
            this.chk3minHit.UseVisualStyleBackColor = true;
            this.chk3minHit.CheckedChanged += new System.EventHandler(this.chkKeyAndPowerChanged);
            // 
            // WfmToneSet
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chk3minHit);
            this.Controls.Add(this.chkPttKeyTone);
            this.Controls.Add(this.nupdBatQuantVolume);
            this.Controls.Add(this.nupdKeyVolume);
            this.Controls.Add(this.ChannelVolume);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkBattQuant);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkBtnKeyTone);
            this.Controls.Add(this.cmbGCallTone);
            this.Controls.Add(this.cmbPCallTone);
            this.Controls.Add(this.cmbMsgTone);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbQJMode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label18);
            this.Name = "WfmToneSet";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.WfmToneSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nupdBatQuantVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdKeyVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChannelVolume)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cmbGCallTone;
        private System.Windows.Forms.ComboBox cmbPCallTone;
        private System.Windows.Forms.ComboBox cmbMsgTone;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbQJMode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox chkBtnKeyTone;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkBattQuant;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nupdKeyVolume;
        private System.Windows.Forms.NumericUpDown nupdBatQuantVolume;
        private System.Windows.Forms.CheckBox chkPttKeyTone;
        private System.Windows.Forms.CheckBox chk3minHit;
        private System.Windows.Forms.NumericUpDown ChannelVolume;
    }
}
