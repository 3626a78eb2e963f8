namespace ZENTANIX
{
    partial class WfmUgrAlarm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            Glob.m_LangMnt.ViewElementChanged -= new System.EventHandler<JCommon.ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            JCommon.ViewMng.GetInstance().ViewElementChanged -= new System.EventHandler<JCommon.ViewElementChangedEventArgs>(WfmUgrAlarm_ViewElementChanged);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmUgrAlarm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSysName = new System.Windows.Forms.TextBox();
            this.cmbAlarmType = new System.Windows.Forms.ComboBox();
            this.cmbAlarmMode = new System.Windows.Forms.ComboBox();
            this.cmbAckChan = new System.Windows.Forms.ComboBox();
            this.nupdRuleTxTimes = new System.Windows.Forms.NumericUpDown();
            this.nupdUrgMicTime = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nupdRuleTxTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdUrgMicTime)).BeginInit();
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
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            // txtSysName
            // 
            resources.ApplyResources(this.txtSysName, "txtSysName");
            this.txtSysName.Name = "txtSysName";
            this.txtSysName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // cmbAlarmType
            // 
            resources.ApplyResources(this.cmbAlarmType, "cmbAlarmType");
            this.cmbAlarmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlarmType.FormattingEnabled = true;
            this.cmbAlarmType.Name = "cmbAlarmType";
            this.cmbAlarmType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // cmbAlarmMode
            // 
            resources.ApplyResources(this.cmbAlarmMode, "cmbAlarmMode");
            this.cmbAlarmMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlarmMode.FormattingEnabled = true;
            this.cmbAlarmMode.Name = "cmbAlarmMode";
            this.cmbAlarmMode.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // cmbAckChan
            // 
            resources.ApplyResources(this.cmbAckChan, "cmbAckChan");
            this.cmbAckChan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAckChan.FormattingEnabled = true;
            this.cmbAckChan.Name = "cmbAckChan";
            this.cmbAckChan.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // nupdRuleTxTimes
            // 
            resources.ApplyResources(this.nupdRuleTxTimes, "nupdRuleTxTimes");
            this.nupdRuleTxTimes.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.nupdRuleTxTimes.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nupdRuleTxTimes.Name = "nupdRuleTxTimes";
            this.nupdRuleTxTimes.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.nupdRuleTxTimes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // nupdUrgMicTime
            // 
            resources.ApplyResources(this.nupdUrgMicTime, "nupdUrgMicTime");
            this.nupdUrgMicTime.Maximum = new decimal(new int[] { 150, 0, 0, 0 });
            this.nupdUrgMicTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nupdUrgMicTime.Name = "nupdUrgMicTime";
            this.nupdUrgMicTime.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nupdUrgMicTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // WfmUgrAlarm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nupdUrgMicTime);
            this.Controls.Add(this.nupdRuleTxTimes);
            this.Controls.Add(this.cmbAckChan);
            this.Controls.Add(this.cmbAlarmMode);
            this.Controls.Add(this.cmbAlarmType);
            this.Controls.Add(this.txtSysName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "WfmUgrAlarm";
            this.ShowIcon = false;
            this.Shown += new System.EventHandler(this.WfmUgrAlarm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.nupdRuleTxTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdUrgMicTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSysName;
        private System.Windows.Forms.ComboBox cmbAlarmType;
        private System.Windows.Forms.ComboBox cmbAlarmMode;
        private System.Windows.Forms.ComboBox cmbAckChan;
        private System.Windows.Forms.NumericUpDown nupdRuleTxTimes;
        private System.Windows.Forms.NumericUpDown nupdUrgMicTime;
    }
}
