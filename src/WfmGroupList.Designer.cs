namespace ZENTANIX
{
    partial class WfmGroupList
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
            JCommon.ViewMng.GetInstance().ViewElementChanged -= new System.EventHandler<JCommon.ViewElementChangedEventArgs>(WfmGroupList_ViewElementChanged);
            Glob.m_DigCallMnt.ViewElementChanged -= new System.EventHandler<JCommon.ViewElementChangedEventArgs>(m_DigCallMnt_ViewElementChanged);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmGroupList));
            this.listleft = new System.Windows.Forms.ListBox();
            this.listright = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtScanName = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listleft
            // 
            resources.ApplyResources(this.listleft, "listleft");
            this.listleft.FormattingEnabled = true;
            this.listleft.Name = "listleft";
            // 
            // listright
            // 
            resources.ApplyResources(this.listright, "listright");
            this.listright.FormattingEnabled = true;
            this.listright.Name = "listright";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtScanName
            // 
            resources.ApplyResources(this.txtScanName, "txtScanName");
            this.txtScanName.Name = "txtScanName";
            this.txtScanName.TextChanged += new System.EventHandler(this.txtScanName_TextChanged);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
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
            // WfmGroupList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtScanName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listright);
            this.Controls.Add(this.listleft);
            this.Name = "WfmGroupList";
            this.ShowIcon = false;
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





    }
}
