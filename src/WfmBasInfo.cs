/*
 * Shows the device identity fields of an SRadio (serial, model, codes, version, date) as ASCII
 * text and its frequency range in a combo box, and writes edits back into MainFrm.CurrRadio. A
 * ViewMng change event refills the controls from a radio, while m_isAssign keeps edits from being
 * written back until the first fill is done. Every text box and combo change goes through
 * InputTextChanged, which re-encodes each field into a fixed-length byte array. Choosing a
 * frequency range also loads a default data file picked by index and language, and hands the
 * result to ViewMng.DoChange.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Components;
using ZENTANIX.Dal;
using ZENTANIX.Pol;
using JCommon;

namespace ZENTANIX
{
    public class WfmBasInfo : WfmBase
    {
        #region 窗体设计器代码
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox txtSeriesNum;
        private TextBox txtModel;
        private TextBox txtMachineCode;
        private TextBox txtFreqRange;
        private TextBox txtSoftVer;
        private TextBox txtVerDate;
        private Label label7;
        private TextBox txtFactoryID;
        #endregion

        // 选择频段
        private ComboBox cmbFreqRange;
        public WfmBasInfo()
        {
            // Set before InitializeComponent and the first fill, so TextChanged events raised
            // while controls are populated are ignored by InputTextChanged; it is cleared at the
            // end of WfmBasInfo_ViewElementChanged.
            m_isAssign = true;

            InitializeComponent();

            // The combo must hold its items before the fill below tries to select the device's
            // FreqRange value.
            Glob.Comb.ConstructCombox(cmbFreqRange, "FreqRange", false);

            // 控件按语言改变
            ViewMng.GetInstance().ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(WfmBasInfo_ViewElementChanged);
            // Fills the controls once from the current radio, the same way a later ViewMng change
            // does.
            WfmBasInfo_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));

            StartPosition = FormStartPosition.CenterParent;
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);

            System.Windows.Forms.Components.CtrlHandlers.SetLetterOrDigitControl(new Control[] { txtModel, txtSeriesNum, txtMachineCode });
            Shown += new EventHandler(WfmBasInfo_Shown);
        }
        /// <summary>
        /// After a new load, restores the saved combo index with cmbFreqRange_SelectedIndexChanged
        /// detached, so no default file is reloaded.
        /// </summary>
        private void WfmBasInfo_Shown(object sender, EventArgs e)
        {
            if (MainFrm.LoadNew)
            {
                cmbFreqRange.SelectedIndexChanged -= cmbFreqRange_SelectedIndexChanged;
                cmbFreqRange.SelectedIndex = MainFrm.Com_FreqIndex;
                cmbFreqRange.SelectedIndexChanged += cmbFreqRange_SelectedIndexChanged;
            }
        }

        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmBasInfo));
        }

        private void WfmBasInfo_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            // e.Element must be an SRadio; any other type throws InvalidCastException here.
            SDevice dev = ((SRadio)e.Element).Device;

            txtSeriesNum.Text = Encoding.ASCII.GetString(dev.SeriesNum);
            txtModel.Text = Encoding.ASCII.GetString(dev.ModelNum);
            // The pairing is crossed: txtFactoryID shows MachineCode and txtMachineCode shows
            // McuVer, and InputTextChanged writes them back with the same pairing.
            txtFactoryID.Text = Encoding.ASCII.GetString(dev.MachineCode);
            txtMachineCode.Text = Encoding.ASCII.GetString(dev.McuVer);
            txtSoftVer.Text = Encoding.ASCII.GetString(dev.FirmwareVer);
            txtVerDate.Text = Encoding.ASCII.GetString(dev.CpsDate);

            // The handler stays detached while the selection is set, so showing a radio does not
            // trigger a default-file reload; if no item matches, index 0 is chosen.
            cmbFreqRange.SelectedIndexChanged -= cmbFreqRange_SelectedIndexChanged;
            Glob.Comb.SetSelectedItem(cmbFreqRange, ComboxUtil.ComboFieldType.Value, dev.FreqRange.ToString());
            // 设置默认选择值
            if (cmbFreqRange.SelectedIndex == -1)
                cmbFreqRange.SelectedIndex = 0;
            // Removing before adding leaves exactly one subscription, since removing a delegate
            // that is not attached does nothing.
            cmbFreqRange.SelectedIndexChanged -= cmbFreqRange_SelectedIndexChanged;
            cmbFreqRange.SelectedIndexChanged += cmbFreqRange_SelectedIndexChanged;

            m_isAssign = false;

            if (MainFrm.LoadNew)
            {
                cmbFreqRange.SelectedIndexChanged -= cmbFreqRange_SelectedIndexChanged;
                cmbFreqRange.SelectedIndexChanged += cmbFreqRange_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Skipped during the first fill and while ViewMng is broadcasting a change, so a refill is
        /// not echoed back into the radio.
        /// </summary>
        private void InputTextChanged(object sender, EventArgs e)
        {
            if (!m_isAssign && !ViewMng.GetInstance().IsOnChanging)
            {
                SRadio radio = MainFrm.CurrRadio;
                // 变化
                radio.Device.SeriesNum = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(txtSeriesNum.Text), 16);
                radio.Device.ModelNum = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(txtModel.Text), 8);
                radio.Device.MachineCode = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(txtFactoryID.Text), 10);
                radio.Device.McuVer = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(txtMachineCode.Text), 5);
                radio.Device.FirmwareVer = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(txtSoftVer.Text), 5);
                radio.Device.CpsDate = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(txtVerDate.Text), 5);
                try
                {
                    // If the selected value does not parse as a byte, the exception is swallowed
                    // and FreqRange keeps its previous value.
                    radio.Device.FreqRange = byte.Parse(Glob.Comb.GetSelectedValue(cmbFreqRange));
                }
                catch (Exception)
                {
                }

                MainFrm.CurrRadio = radio;
                Glob.SetFreqType(Glob.Comb.GetSelectedValue(cmbFreqRange));
            }
        }

        /// <summary>
        /// Maps the clicked control to a help topic name; any other sender, including txtFactoryID,
        /// falls through to factoryID.
        /// </summary>
        private void DocRequiredTrigged(object sender, MouseEventArgs e)
        {
            string docName = "";
            if (sender == txtFreqRange || sender == cmbFreqRange)
            {
                docName = "freqScope";
            }
            else if (sender == txtMachineCode)
            {
                docName = "Hardware";
            }
            else if (sender == txtModel)
            {
                docName = "machineType";
            }
            else if (sender == txtSeriesNum)
            {
                docName = "seqNo";
            }
            else if (sender == txtSoftVer)
            {
                docName = "softVer";
            }
            else if (sender == txtVerDate)
            {
                docName = "VERDATE";
            }
            else
            {
                docName = "factoryID";
            }

            Glob.ShowHelp(docName);
        }
        /// <summary>
        /// Saves the index, commits the current fields through InputTextChanged, then loads the
        /// default file for that index. Example: index 3 with m_CurrResType "zh-CN" gives
        /// StartupPath + "\\134def.dat", other languages the "134def2.dat" variant; index 0 or
        /// above 7 keeps def.dat or def2.dat.
        /// </summary>
        private void cmbFreqRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            MainFrm.Com_FreqIndex = cmbFreqRange.SelectedIndex;
            // 根据选择的频率范围来初始化当前电台
            InputTextChanged(sender, e);

            SRadio radio = MainFrm.CurrRadio;
            string default_dat = Application.StartupPath + (MainFrm.m_CurrResType =="zh-CN"?"\\def.dat":"\\def2.dat");
            if (MainFrm.Com_FreqIndex == 1)
                default_dat = Application.StartupPath + (MainFrm.m_CurrResType=="zh-CN"?"\\480def.dat":"\\480def2.dat");
            else if (MainFrm.Com_FreqIndex == 2)
                default_dat = Application.StartupPath + (MainFrm.m_CurrResType=="zh-CN"?"\\260def.dat":"\\260def2.dat");
            else if (MainFrm.Com_FreqIndex == 3)
                default_dat = Application.StartupPath + (MainFrm.m_CurrResType=="zh-CN"?"\\134def.dat":"\\134def2.dat");
            else if (MainFrm.Com_FreqIndex == 4)
                default_dat = Application.StartupPath + (MainFrm.m_CurrResType=="zh-CN"?"\\350def.dat":"\\350def2.dat");
            else if (MainFrm.Com_FreqIndex == 5)
                default_dat = Application.StartupPath + (MainFrm.m_CurrResType=="zh-CN"?"\\520def.dat":"\\520def2.dat");
            else if (MainFrm.Com_FreqIndex == 6)
                default_dat = Application.StartupPath + (MainFrm.m_CurrResType=="zh-CN"?"\\UVHFdef.dat":"\\UVHFdef2.dat");
            else if (MainFrm.Com_FreqIndex == 7)
                default_dat = Application.StartupPath + (MainFrm.m_CurrResType=="zh-CN"?"\\450def.dat":"\\450def2.dat");

            // The file is loaded by ref into radio; CheckNullContact runs whether or not the load
            // succeeded.
            ExecResult eResult = CPSService.Service.LoadRadioDataFromFile(ref radio, ref default_dat);
            radio.CheckNullContact();

            if (eResult.Result)
            {
                // On success both internal mic gains are forced to 5 before the radio is passed to
                // ViewMng.DoChange.
                radio.BasicSet.InternalMicGain1 = 5;
                radio.BasicSet.InternalMicGain2 = 5;
                MainFrm.CurrRadio = radio;
                ViewMng.GetInstance().DoChange(radio);
            }
            else
            {
                Glob.Print(eResult.Message);
            }

            // Runs on both paths, so after a failed load CurrRadio holds the radio as the load
            // left it.
            MainFrm.CurrRadio = radio;
        }

        private void cmbFreqRange_MouseClick(object sender, MouseEventArgs e)
        {
            DocRequiredTrigged(sender, e);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Unsubscribes from both long-lived events so they no longer reference this form; a new
        /// delegate removes the old one because delegate equality compares target and method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            ViewMng.GetInstance().ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(WfmBasInfo_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            MainFrm.ReleaseObj(this.Name);
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every text box's TextChanged goes to InputTextChanged and its MouseClick to
        /// DocRequiredTrigged; the combo's SelectedIndexChanged also goes to InputTextChanged,
        /// separate from the handler attached in code. txtMachineCode, txtSoftVer, txtVerDate and
        /// txtFactoryID are read-only.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WfmBasInfo));
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.txtSeriesNum = new TextBox();
            this.txtModel = new TextBox();
            this.txtMachineCode = new TextBox();
            this.txtFreqRange = new TextBox();
            this.txtSoftVer = new TextBox();
            this.txtVerDate = new TextBox();
            this.label7 = new Label();
            this.txtFactoryID = new TextBox();
            this.cmbFreqRange = new ComboBox();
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
            // txtSeriesNum
            // 
            resources.ApplyResources(this.txtSeriesNum, "txtSeriesNum");
            this.txtSeriesNum.Name = "txtSeriesNum";
            this.txtSeriesNum.MouseClick += new MouseEventHandler(DocRequiredTrigged);
            this.txtSeriesNum.TextChanged += new EventHandler(InputTextChanged);
            // 
            // txtModel
            // 
            resources.ApplyResources(this.txtModel, "txtModel");
            this.txtModel.Name = "txtModel";
            this.txtModel.MouseClick += new MouseEventHandler(DocRequiredTrigged);
            this.txtModel.TextChanged += new EventHandler(InputTextChanged);
            // 
            // txtMachineCode
            // 
            resources.ApplyResources(this.txtMachineCode, "txtMachineCode");
            this.txtMachineCode.Name = "txtMachineCode";
            this.txtMachineCode.ReadOnly = true;
            this.txtMachineCode.MouseClick += new MouseEventHandler(DocRequiredTrigged);
            this.txtMachineCode.TextChanged += new EventHandler(InputTextChanged);
            // 
            // txtFreqRange
            // 
            resources.ApplyResources(this.txtFreqRange, "txtFreqRange");
            this.txtFreqRange.Name = "txtFreqRange";
            this.txtFreqRange.MouseClick += new MouseEventHandler(DocRequiredTrigged);
            this.txtFreqRange.TextChanged += new EventHandler(InputTextChanged);
            // 
            // txtSoftVer
            // 
            resources.ApplyResources(this.txtSoftVer, "txtSoftVer");
            this.txtSoftVer.Name = "txtSoftVer";
            this.txtSoftVer.ReadOnly = true;
            this.txtSoftVer.MouseClick += new MouseEventHandler(DocRequiredTrigged);
            this.txtSoftVer.TextChanged += new EventHandler(InputTextChanged);
            // 
            // txtVerDate
            // 
            resources.ApplyResources(this.txtVerDate, "txtVerDate");
            this.txtVerDate.Name = "txtVerDate";
            this.txtVerDate.ReadOnly = true;
            this.txtVerDate.MouseClick += new MouseEventHandler(DocRequiredTrigged);
            this.txtVerDate.TextChanged += new EventHandler(InputTextChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtFactoryID
            // 
            resources.ApplyResources(this.txtFactoryID, "txtFactoryID");
            this.txtFactoryID.Name = "txtFactoryID";
            this.txtFactoryID.ReadOnly = true;
            this.txtFactoryID.MouseClick += new MouseEventHandler(DocRequiredTrigged);
            this.txtFactoryID.TextChanged += new EventHandler(InputTextChanged);
            // 
            // cmbFreqRange
            // 
            resources.ApplyResources(this.cmbFreqRange, "cmbFreqRange");
            this.cmbFreqRange.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFreqRange.FormattingEnabled = true;
            this.cmbFreqRange.Name = "cmbFreqRange";
            this.cmbFreqRange.SelectedIndexChanged += new EventHandler(InputTextChanged);
            this.cmbFreqRange.MouseClick += new MouseEventHandler(cmbFreqRange_MouseClick);
            // 
            // WfmBasInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cmbFreqRange);
            this.Controls.Add(this.txtVerDate);
            this.Controls.Add(this.txtSoftVer);
            this.Controls.Add(this.txtFreqRange);
            this.Controls.Add(this.txtMachineCode);
            this.Controls.Add(this.txtFactoryID);
            this.Controls.Add(this.txtModel);
            this.Controls.Add(this.txtSeriesNum);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "WfmBasInfo";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
