namespace ZENTANIX
{
    partial class WfmScanList
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            Glob.m_LangMnt.ViewElementChanged -= new System.EventHandler<JCommon.ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            JCommon.ViewMng.GetInstance().ViewElementChanged -= new System.EventHandler<JCommon.ViewElementChangedEventArgs>(WfmScanList_ViewElementChanged);
            Glob.m_AnalChaMnt.ViewElementChanged -= new System.EventHandler<JCommon.ViewElementChangedEventArgs>(m_AnalChaMnt_ViewElementChanged);
            Glob.m_DiglChaMnt.ViewElementChanged -= new System.EventHandler<JCommon.ViewElementChangedEventArgs>(m_AnalChaMnt_ViewElementChanged);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmScanList));
            this.nupdSendHangTime = new System.Windows.Forms.NumericUpDown();
            this.nupdHangTime = new System.Windows.Forms.NumericUpDown();
            this.cmbSendAckCH = new System.Windows.Forms.ComboBox();
            this.cmbPriorMode2 = new System.Windows.Forms.ComboBox();
            this.cmbAssignCH = new System.Windows.Forms.ComboBox();
            this.cmbPriorCH2 = new System.Windows.Forms.ComboBox();
            this.cmbPriorCH1 = new System.Windows.Forms.ComboBox();
            this.cmbAssignZone = new System.Windows.Forms.ComboBox();
            this.cmbPri2Zone = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbPri1Zone = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbPriorMode1 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txtScanName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.listright = new System.Windows.Forms.ListBox();
            this.listleft = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.nupdSendHangTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdHangTime)).BeginInit();
            this.SuspendLayout();
            // 
            // nupdSendHangTime
            // 
            resources.ApplyResources(this.nupdSendHangTime, "nupdSendHangTime");
            this.nupdSendHangTime.DecimalPlaces = 1;
            this.nupdSendHangTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nupdSendHangTime.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nupdSendHangTime.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nupdSendHangTime.Name = "nupdSendHangTime";
            this.nupdSendHangTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nupdSendHangTime.ValueChanged += new System.EventHandler(this.SettingChanged);
            // 
            // nupdHangTime
            // 
            resources.ApplyResources(this.nupdHangTime, "nupdHangTime");
            this.nupdHangTime.DecimalPlaces = 1;
            this.nupdHangTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nupdHangTime.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdHangTime.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nupdHangTime.Name = "nupdHangTime";
            this.nupdHangTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nupdHangTime.ValueChanged += new System.EventHandler(this.SettingChanged);
            // 
            // cmbSendAckCH
            // 
            resources.ApplyResources(this.cmbSendAckCH, "cmbSendAckCH");
            this.cmbSendAckCH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSendAckCH.FormattingEnabled = true;
            this.cmbSendAckCH.Name = "cmbSendAckCH";
            // 
            // cmbPriorMode2
            // 
            resources.ApplyResources(this.cmbPriorMode2, "cmbPriorMode2");
            this.cmbPriorMode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriorMode2.FormattingEnabled = true;
            this.cmbPriorMode2.Name = "cmbPriorMode2";
            this.cmbPriorMode2.SelectedIndexChanged += new System.EventHandler(this.cmbPriorMode2_SelectedIndexChanged);
            // 
            // cmbAssignCH
            // 
            resources.ApplyResources(this.cmbAssignCH, "cmbAssignCH");
            this.cmbAssignCH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAssignCH.FormattingEnabled = true;
            this.cmbAssignCH.Name = "cmbAssignCH";
            this.cmbAssignCH.SelectedIndexChanged += new System.EventHandler(this.cmbAssignCH_SelectedIndexChanged);
            // 
            // cmbPriorCH2
            // 
            resources.ApplyResources(this.cmbPriorCH2, "cmbPriorCH2");
            this.cmbPriorCH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriorCH2.FormattingEnabled = true;
            this.cmbPriorCH2.Name = "cmbPriorCH2";
            this.cmbPriorCH2.SelectedIndexChanged += new System.EventHandler(this.cmbAssignCH_SelectedIndexChanged);
            // 
            // cmbPriorCH1
            // 
            resources.ApplyResources(this.cmbPriorCH1, "cmbPriorCH1");
            this.cmbPriorCH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriorCH1.FormattingEnabled = true;
            this.cmbPriorCH1.Name = "cmbPriorCH1";
            this.cmbPriorCH1.SelectedIndexChanged += new System.EventHandler(this.cmbAssignCH_SelectedIndexChanged);
            // 
            // cmbAssignZone
            // 
            resources.ApplyResources(this.cmbAssignZone, "cmbAssignZone");
            this.cmbAssignZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAssignZone.FormattingEnabled = true;
            this.cmbAssignZone.Name = "cmbAssignZone";
            // 
            // cmbPri2Zone
            // 
            resources.ApplyResources(this.cmbPri2Zone, "cmbPri2Zone");
            this.cmbPri2Zone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPri2Zone.FormattingEnabled = true;
            this.cmbPri2Zone.Name = "cmbPri2Zone";
            this.cmbPri2Zone.SelectedIndexChanged += new System.EventHandler(this.cmbAssignCH_SelectedIndexChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // cmbPri1Zone
            // 
            resources.ApplyResources(this.cmbPri1Zone, "cmbPri1Zone");
            this.cmbPri1Zone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPri1Zone.FormattingEnabled = true;
            this.cmbPri1Zone.Name = "cmbPri1Zone";
            this.cmbPri1Zone.SelectedIndexChanged += new System.EventHandler(this.cmbAssignCH_SelectedIndexChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // cmbPriorMode1
            // 
            resources.ApplyResources(this.cmbPriorMode1, "cmbPriorMode1");
            this.cmbPriorMode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriorMode1.FormattingEnabled = true;
            this.cmbPriorMode1.Name = "cmbPriorMode1";
            this.cmbPriorMode1.SelectedIndexChanged += new System.EventHandler(this.cmbPriorMode1_SelectedIndexChanged);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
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
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtScanName
            // 
            resources.ApplyResources(this.txtScanName, "txtScanName");
            this.txtScanName.Name = "txtScanName";
            this.txtScanName.TextChanged += new System.EventHandler(this.txtScanName_TextChanged);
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
            // listright
            // 
            resources.ApplyResources(this.listright, "listright");
            this.listright.FormattingEnabled = true;
            this.listright.Name = "listright";
            // 
            // listleft
            // 
            resources.ApplyResources(this.listleft, "listleft");
            this.listleft.FormattingEnabled = true;
            this.listleft.Name = "listleft";
            // 
            // WfmScanList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nupdSendHangTime);
            this.Controls.Add(this.nupdHangTime);
            this.Controls.Add(this.cmbSendAckCH);
            this.Controls.Add(this.cmbPriorMode2);
            this.Controls.Add(this.cmbAssignCH);
            this.Controls.Add(this.cmbPriorCH2);
            this.Controls.Add(this.cmbPriorCH1);
            this.Controls.Add(this.cmbAssignZone);
            this.Controls.Add(this.cmbPri2Zone);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cmbPri1Zone);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbPriorMode1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtScanName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listright);
            this.Controls.Add(this.listleft);
            this.Name = "WfmScanList";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.nupdSendHangTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdHangTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ListBox listleft;
        private System.Windows.Forms.ListBox listright;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtScanName;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbPriorMode1;
        private System.Windows.Forms.ComboBox cmbPriorMode2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbPri1Zone;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbPri2Zone;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbPriorCH1;
        private System.Windows.Forms.ComboBox cmbPriorCH2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbSendAckCH;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbAssignZone;
        private System.Windows.Forms.ComboBox cmbAssignCH;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown nupdHangTime;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown nupdSendHangTime;
    }
}
