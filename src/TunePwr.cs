/*
 * A dialog for adjusting per-channel radio power: seven channel radio buttons choose which pair of
 * high and low NumericUpDowns can be edited, and the values are read from and written to the
 * device through CPSService. When the form is shown it selects channel 1 and loads the stored
 * values with ReadTune, raising m_IsRead so the ValueChanged handler does not echo those values
 * back. Each later edit sends all fourteen values, with the current channel, as a live adjustment.
 * Save sends the same values again, but only after the password dialog succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZENTANIX.Dal;
using ZENTANIX.Pol;
using ZENTANIX.Pol.CpsCore;
using System.Core.Commons;

namespace ZENTANIX
{
    /// <summary>
    /// 通道射频功率调试
    /// </summary>
    public class TunePwr : Form
    {
        /// <summary>
        /// Raised only while ReadTune fills the controls, so PwrValueChanged skips the ValueChanged
        /// events caused by loading instead of sending them back to the device.
        /// </summary>
        private volatile bool m_IsRead = false;
        public TunePwr()
        {
            this.InitializeComponent();
            this.Shown += this.TunePwr_Shown;
            // Passed to every later ARCP_Adjust call as its last argument, so adjustments made
            // while the form closes carry the value 1 instead of 0.
            this.FormClosing += (s, e) => { this.m_IsExit = 1; };
            StartPosition = FormStartPosition.CenterParent;
        }

        private uint[] m_FreqPoints = new uint[] { 403025000, 420025000, 435025000, 454025000, 469975000 };
        private Color COLOR_ON = Color.Lime;
        private Color COLOR_OFF = Color.Silver;
        /// <summary>
        /// The text entered in WfmPwdInput must equal this value exactly, or btnSave_Click stops
        /// before sending anything.
        /// </summary>
        private const string SAVE_PWD = "654312";
        /// <summary>
        /// Holds the channel digit taken from the selected radio button's name, from 1 to 7, or 0
        /// if parsing fails; it is written into both freq-point fields of every adjust and save.
        /// </summary>
        private int m_FreqPoint = 0;
        private int m_IsExit = 0;

        /// <summary>
        /// Filled from the controls just before each ARCP_Adjust or ARCP_SaveTune call; ReadTune
        /// does not update it.
        /// </summary>
        private STune m_TuneData ;

        private void TunePwr_Shown(object sender, EventArgs e)
        {
            // Checking the button may already raise CheckedChanged; the handler is also called
            // directly so the controls are enabled for channel 1 even when it was already checked.
            this.rdbtnCH1.Checked = true;
            this.ChannelSwithCheckedChanged(this.rdbtnCH1, EventArgs.Empty);
            this.ReadTune();
        }

        /// <summary>
        /// Checked is not tested, so this also runs for the button losing the check as well as the
        /// one gaining it.
        /// </summary>
        private void ChannelSwithCheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdbtn = sender as RadioButton;
            //save freqpoint
            if (rdbtn != null && rdbtn.Tag !=null)
            {
                // The channel comes from the last character of the button name: "rdbtnCH3" gives
                // 3. Tag only has to be non-null; its value is not read. If parsing fails,
                // TryParse leaves num at 0.
                int num = 1;
                if(rdbtn.Name.Length>0)
                    int.TryParse(rdbtn.Name.Substring(rdbtn.Name.Length - 1, 1), out num);
                this.m_FreqPoint = num;
            }
            else
            {
                Log.Warn("Radio button tag sets error.");
            }
            for (int i = 0; i < this.paneChs.Controls.Count; i++)
            {
                NumericUpDown nupd = this.paneChs.Controls[i] as NumericUpDown;
                if (nupd != null)
                {
                    // Matching is by substring, so channel 3 enables nupdPwr3Hig and nupdPwr3Low
                    // and disables the other twelve. A channel of 0 matches no name and disables
                    // them all.
                    if (nupd.Name.Contains(this.m_FreqPoint.ToString()))
                    {
                        nupd.Enabled = true;
                    }
                    else
                    {
                        nupd.Enabled = false;
                    }
                }
            }
        }

        private void PwrValueChanged(object sender, EventArgs e)
        {
            if (this.m_IsRead) return;
            NumericUpDown nupd = sender as NumericUpDown;
            if (nupd != null)
            {
                try
                {
                    string name = nupd.Name;
                    int level = 1;
                    // Names ending in "Low", in any case, send level 0; all others, the "Hig"
                    // controls, send level 1.
                    if (name.ToLower().EndsWith("low")) level = 0;
                    ushort pwr = (ushort)nupd.Value;
                    // Both freq-point fields get the same channel number. All seven high and seven
                    // low values are sent on every edit, not just the one that changed.
                    m_TuneData.HiFreqPoint = (byte)(this.m_FreqPoint);
                    m_TuneData.LoFreqPoint = (byte)(this.m_FreqPoint);

                    List<ushort> pwrs = new List<ushort>();
                    pwrs.Add((ushort)nupdPwr1Hig.Value);
                    pwrs.Add((ushort)nupdPwr2Hig.Value);
                    pwrs.Add((ushort)nupdPwr3Hig.Value);
                    pwrs.Add((ushort)nupdPwr4Hig.Value);
                    pwrs.Add((ushort)nupdPwr5Hig.Value);
                    pwrs.Add((ushort)nupdPwr6Hig.Value);
                    pwrs.Add((ushort)nupdPwr7Hig.Value);
                    this.m_TuneData.HiPowers = pwrs.ToArray();

                    pwrs.Clear();
                    pwrs.Add((ushort)nupdPwr1Low.Value);
                    pwrs.Add((ushort)nupdPwr2Low.Value);
                    pwrs.Add((ushort)nupdPwr3Low.Value);
                    pwrs.Add((ushort)nupdPwr4Low.Value);
                    pwrs.Add((ushort)nupdPwr5Low.Value);
                    pwrs.Add((ushort)nupdPwr6Low.Value);
                    pwrs.Add((ushort)nupdPwr7Low.Value);
                    this.m_TuneData.LoPowers = pwrs.ToArray();

                    // Result is read synchronously, so the UI thread waits for the device's reply.
                    // A false result only shows a message; the controls keep the new value.
                    if (!CPSService.Service.ARCP_Adjust(m_TuneData, level, this.m_IsExit).Result)
                    {
                        Glob.PrintMsg("Tune power failed.", false);
                    }
                }
                catch (Exception ex)
                {
                    Log.Warn("TestTune.PWR.EX:", ex);
                    Glob.PrintMsg(ex.Message, false);
                }
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            this.ReadTune();
        }

        private void ReadTune()
        {
            ExecResult er = new ExecResult();
            string version = CPSService.Service.ReadCustomID(er);
            // The device must return this exact custom ID string before anything else is read; any
            // other reply, including a failed read, is reported as a communication timeout.
            if (version != "WELVELIA368")
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }
            //read pwds
            CPS.ReadPwds(er, CPS_TYPE.GT10);
            if (!er.Result)
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }

            STune stune = CPSService.Service.ARCP_TuneRead(er);
            if (er.Result)
            {
                this.m_IsRead = true;
                // Index i of HiPowers and LoPowers feeds channel i+1, so both arrays must hold at
                // least seven entries or this throws.
                Glob.AssignNumericValue(this.nupdPwr1Hig, stune.HiPowers[0]);
                Glob.AssignNumericValue(this.nupdPwr1Low, stune.LoPowers[0]);

                Glob.AssignNumericValue(this.nupdPwr2Hig, stune.HiPowers[1]);
                Glob.AssignNumericValue(this.nupdPwr2Low, stune.LoPowers[1]);

                Glob.AssignNumericValue(this.nupdPwr3Hig, stune.HiPowers[2]);
                Glob.AssignNumericValue(this.nupdPwr3Low, stune.LoPowers[2]);

                Glob.AssignNumericValue(this.nupdPwr4Hig, stune.HiPowers[3]);
                Glob.AssignNumericValue(this.nupdPwr4Low, stune.LoPowers[3]);

                Glob.AssignNumericValue(this.nupdPwr5Hig, stune.HiPowers[4]);
                Glob.AssignNumericValue(this.nupdPwr5Low, stune.LoPowers[4]);

                Glob.AssignNumericValue(this.nupdPwr6Hig, stune.HiPowers[5]);
                Glob.AssignNumericValue(this.nupdPwr6Low, stune.LoPowers[5]);

                Glob.AssignNumericValue(this.nupdPwr7Hig, stune.HiPowers[6]);
                Glob.AssignNumericValue(this.nupdPwr7Low, stune.LoPowers[6]);


                // Cleared only after all fourteen assignments, so no ValueChanged raised during
                // loading reaches the device.
                this.m_IsRead = false;
            }
            else
            {
                Glob.PrintMsg(er.Message, false);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string pwdResut;
            using (WfmPwdInput pwd = new WfmPwdInput())
            {
                // Cancelling or closing the password dialog ends the save silently, with no
                // message.
                if(pwd.ShowDialog() != DialogResult.OK)return ;
                pwdResut = pwd.PwdResut;
            }
            if (pwdResut != SAVE_PWD)
            {
                Glob.Print(Glob.GetString("WM_PwdError"));
                return;
            }

            // Builds the same buffer as PwrValueChanged, so what is saved is exactly what the
            // controls show now, not what the device last returned.
            this.m_TuneData.HiFreqPoint = (byte)(this.m_FreqPoint);
            this.m_TuneData.LoFreqPoint = (byte)(this.m_FreqPoint);

            List<ushort> powers = new List<ushort>();
            powers.Add((ushort)nupdPwr1Hig.Value);
            powers.Add((ushort)nupdPwr2Hig.Value);
            powers.Add((ushort)nupdPwr3Hig.Value);
            powers.Add((ushort)nupdPwr4Hig.Value);
            powers.Add((ushort)nupdPwr5Hig.Value);
            powers.Add((ushort)nupdPwr6Hig.Value);
            powers.Add((ushort)nupdPwr7Hig.Value);
            this.m_TuneData.HiPowers = powers.ToArray();

            powers.Clear();
            powers.Add((ushort)nupdPwr1Low.Value);
            powers.Add((ushort)nupdPwr2Low.Value);
            powers.Add((ushort)nupdPwr3Low.Value);
            powers.Add((ushort)nupdPwr4Low.Value);
            powers.Add((ushort)nupdPwr5Low.Value);
            powers.Add((ushort)nupdPwr6Low.Value);
            powers.Add((ushort)nupdPwr7Low.Value);
            this.m_TuneData.LoPowers = powers.ToArray();

            if (CPSService.Service.ARCP_SaveTune(this.m_TuneData).Result)
            {
                Glob.Print(Glob.GetString("WM_SaveTuneSucc"));
            }
            else
            {
                Glob.Print(Glob.GetString("WM_SaveTuneFail"));
            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created; managed disposal happens only when
            // disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TunePwr));
            this.gboxOper = new System.Windows.Forms.GroupBox();
            this.paneChs = new System.Windows.Forms.Panel();
            this.nupdPwr7Hig = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr6Hig = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr5Hig = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr4Hig = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr3Hig = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr7Low = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr2Hig = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr6Low = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr1Hig = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr5Low = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr4Low = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr3Low = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr2Low = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr1Low = new System.Windows.Forms.NumericUpDown();
            this.rdbtnCH7 = new System.Windows.Forms.RadioButton();
            this.rdbtnCH6 = new System.Windows.Forms.RadioButton();
            this.rdbtnCH5 = new System.Windows.Forms.RadioButton();
            this.rdbtnCH4 = new System.Windows.Forms.RadioButton();
            this.rdbtnCH3 = new System.Windows.Forms.RadioButton();
            this.rdbtnCH2 = new System.Windows.Forms.RadioButton();
            this.rdbtnCH1 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.gboxOper.SuspendLayout();
            this.paneChs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr7Hig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr6Hig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr5Hig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr4Hig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr3Hig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr7Low)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr2Hig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr6Low)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr1Hig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr5Low)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr4Low)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr3Low)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr2Low)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr1Low)).BeginInit();
            this.SuspendLayout();
            // 
            // gboxOper
            // 
            resources.ApplyResources(this.gboxOper, "gboxOper");
            this.gboxOper.Controls.Add(this.paneChs);
            this.gboxOper.Controls.Add(this.label3);
            this.gboxOper.Controls.Add(this.label2);
            this.gboxOper.Controls.Add(this.label1);
            this.gboxOper.Controls.Add(this.btnRead);
            this.gboxOper.Controls.Add(this.btnSave);
            this.gboxOper.Name = "gboxOper";
            this.gboxOper.TabStop = false;
            // 
            // paneChs
            // 
            this.paneChs.Controls.Add(this.nupdPwr7Hig);
            this.paneChs.Controls.Add(this.nupdPwr6Hig);
            this.paneChs.Controls.Add(this.nupdPwr5Hig);
            this.paneChs.Controls.Add(this.nupdPwr4Hig);
            this.paneChs.Controls.Add(this.nupdPwr3Hig);
            this.paneChs.Controls.Add(this.nupdPwr7Low);
            this.paneChs.Controls.Add(this.nupdPwr2Hig);
            this.paneChs.Controls.Add(this.nupdPwr6Low);
            this.paneChs.Controls.Add(this.nupdPwr1Hig);
            this.paneChs.Controls.Add(this.nupdPwr5Low);
            this.paneChs.Controls.Add(this.nupdPwr4Low);
            this.paneChs.Controls.Add(this.nupdPwr3Low);
            this.paneChs.Controls.Add(this.nupdPwr2Low);
            this.paneChs.Controls.Add(this.nupdPwr1Low);
            this.paneChs.Controls.Add(this.rdbtnCH7);
            this.paneChs.Controls.Add(this.rdbtnCH6);
            this.paneChs.Controls.Add(this.rdbtnCH5);
            this.paneChs.Controls.Add(this.rdbtnCH4);
            this.paneChs.Controls.Add(this.rdbtnCH3);
            this.paneChs.Controls.Add(this.rdbtnCH2);
            this.paneChs.Controls.Add(this.rdbtnCH1);
            resources.ApplyResources(this.paneChs, "paneChs");
            this.paneChs.Name = "paneChs";
            // 
            // nupdPwr7Hig
            // 
            resources.ApplyResources(this.nupdPwr7Hig, "nupdPwr7Hig");
            this.nupdPwr7Hig.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nupdPwr7Hig.Name = "nupdPwr7Hig";
            this.nupdPwr7Hig.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr6Hig
            // 
            resources.ApplyResources(this.nupdPwr6Hig, "nupdPwr6Hig");
            this.nupdPwr6Hig.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nupdPwr6Hig.Name = "nupdPwr6Hig";
            this.nupdPwr6Hig.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr5Hig
            // 
            resources.ApplyResources(this.nupdPwr5Hig, "nupdPwr5Hig");
            this.nupdPwr5Hig.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nupdPwr5Hig.Name = "nupdPwr5Hig";
            this.nupdPwr5Hig.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr4Hig
            // 
            resources.ApplyResources(this.nupdPwr4Hig, "nupdPwr4Hig");
            this.nupdPwr4Hig.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nupdPwr4Hig.Name = "nupdPwr4Hig";
            this.nupdPwr4Hig.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr3Hig
            // 
            resources.ApplyResources(this.nupdPwr3Hig, "nupdPwr3Hig");
            this.nupdPwr3Hig.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nupdPwr3Hig.Name = "nupdPwr3Hig";
            this.nupdPwr3Hig.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr7Low
            // 
            resources.ApplyResources(this.nupdPwr7Low, "nupdPwr7Low");
            this.nupdPwr7Low.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nupdPwr7Low.Name = "nupdPwr7Low";
            this.nupdPwr7Low.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr2Hig
            // 
            resources.ApplyResources(this.nupdPwr2Hig, "nupdPwr2Hig");
            this.nupdPwr2Hig.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nupdPwr2Hig.Name = "nupdPwr2Hig";
            this.nupdPwr2Hig.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr6Low
            // 
            resources.ApplyResources(this.nupdPwr6Low, "nupdPwr6Low");
            this.nupdPwr6Low.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nupdPwr6Low.Name = "nupdPwr6Low";
            this.nupdPwr6Low.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr1Hig
            // 
            resources.ApplyResources(this.nupdPwr1Hig, "nupdPwr1Hig");
            this.nupdPwr1Hig.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nupdPwr1Hig.Name = "nupdPwr1Hig";
            this.nupdPwr1Hig.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr5Low
            // 
            resources.ApplyResources(this.nupdPwr5Low, "nupdPwr5Low");
            this.nupdPwr5Low.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nupdPwr5Low.Name = "nupdPwr5Low";
            this.nupdPwr5Low.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr4Low
            // 
            resources.ApplyResources(this.nupdPwr4Low, "nupdPwr4Low");
            this.nupdPwr4Low.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nupdPwr4Low.Name = "nupdPwr4Low";
            this.nupdPwr4Low.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr3Low
            // 
            resources.ApplyResources(this.nupdPwr3Low, "nupdPwr3Low");
            this.nupdPwr3Low.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nupdPwr3Low.Name = "nupdPwr3Low";
            this.nupdPwr3Low.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr2Low
            // 
            resources.ApplyResources(this.nupdPwr2Low, "nupdPwr2Low");
            this.nupdPwr2Low.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nupdPwr2Low.Name = "nupdPwr2Low";
            this.nupdPwr2Low.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr1Low
            // 
            resources.ApplyResources(this.nupdPwr1Low, "nupdPwr1Low");
            this.nupdPwr1Low.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nupdPwr1Low.Name = "nupdPwr1Low";
            this.nupdPwr1Low.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // rdbtnCH7
            // 
            resources.ApplyResources(this.rdbtnCH7, "rdbtnCH7");
            this.rdbtnCH7.Name = "rdbtnCH7";
            this.rdbtnCH7.TabStop = true;
            this.rdbtnCH7.Tag = "469975000";
            this.rdbtnCH7.UseVisualStyleBackColor = true;
            this.rdbtnCH7.CheckedChanged += new System.EventHandler(this.ChannelSwithCheckedChanged);
            // 
            // rdbtnCH6
            // 
            resources.ApplyResources(this.rdbtnCH6, "rdbtnCH6");
            this.rdbtnCH6.Name = "rdbtnCH6";
            this.rdbtnCH6.TabStop = true;
            this.rdbtnCH6.Tag = "469975000";
            this.rdbtnCH6.UseVisualStyleBackColor = true;
            this.rdbtnCH6.CheckedChanged += new System.EventHandler(this.ChannelSwithCheckedChanged);
            // 
            // rdbtnCH5
            // 
            resources.ApplyResources(this.rdbtnCH5, "rdbtnCH5");
            this.rdbtnCH5.Name = "rdbtnCH5";
            this.rdbtnCH5.TabStop = true;
            this.rdbtnCH5.Tag = "469975000";
            this.rdbtnCH5.UseVisualStyleBackColor = true;
            this.rdbtnCH5.CheckedChanged += new System.EventHandler(this.ChannelSwithCheckedChanged);
            // 
            // rdbtnCH4
            // 
            resources.ApplyResources(this.rdbtnCH4, "rdbtnCH4");
            this.rdbtnCH4.Name = "rdbtnCH4";
            this.rdbtnCH4.TabStop = true;
            this.rdbtnCH4.Tag = "454025000";
            this.rdbtnCH4.UseVisualStyleBackColor = true;
            this.rdbtnCH4.CheckedChanged += new System.EventHandler(this.ChannelSwithCheckedChanged);
            // 
            // rdbtnCH3
            // 
            resources.ApplyResources(this.rdbtnCH3, "rdbtnCH3");
            this.rdbtnCH3.Name = "rdbtnCH3";
            this.rdbtnCH3.TabStop = true;
            this.rdbtnCH3.Tag = "435025000";
            this.rdbtnCH3.UseVisualStyleBackColor = true;
            this.rdbtnCH3.CheckedChanged += new System.EventHandler(this.ChannelSwithCheckedChanged);
            // 
            // rdbtnCH2
            // 
            resources.ApplyResources(this.rdbtnCH2, "rdbtnCH2");
            this.rdbtnCH2.Name = "rdbtnCH2";
            this.rdbtnCH2.TabStop = true;
            this.rdbtnCH2.Tag = "420025000";
            this.rdbtnCH2.UseVisualStyleBackColor = true;
            this.rdbtnCH2.CheckedChanged += new System.EventHandler(this.ChannelSwithCheckedChanged);
            // 
            // rdbtnCH1
            // 
            resources.ApplyResources(this.rdbtnCH1, "rdbtnCH1");
            this.rdbtnCH1.Name = "rdbtnCH1";
            this.rdbtnCH1.TabStop = true;
            this.rdbtnCH1.Tag = "403025000";
            this.rdbtnCH1.UseVisualStyleBackColor = true;
            this.rdbtnCH1.CheckedChanged += new System.EventHandler(this.ChannelSwithCheckedChanged);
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
            // btnRead
            // 
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.Name = "btnRead";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // TunePwr
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gboxOper);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TunePwr";
            this.gboxOper.ResumeLayout(false);
            this.gboxOper.PerformLayout();
            this.paneChs.ResumeLayout(false);
            this.paneChs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr7Hig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr6Hig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr5Hig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr4Hig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr3Hig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr7Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr2Hig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr6Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr1Hig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr5Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr4Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr3Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr2Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr1Low)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gboxOper;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Holds every channel radio button and NumericUpDown; ChannelSwithCheckedChanged scans its
        /// Controls to enable the pair that belongs to the selected channel.
        /// </summary>
        private System.Windows.Forms.Panel paneChs;
        private System.Windows.Forms.RadioButton rdbtnCH5;
        private System.Windows.Forms.RadioButton rdbtnCH4;
        private System.Windows.Forms.RadioButton rdbtnCH3;
        private System.Windows.Forms.RadioButton rdbtnCH2;
        private System.Windows.Forms.RadioButton rdbtnCH1;
        private System.Windows.Forms.NumericUpDown nupdPwr5Hig;
        private System.Windows.Forms.NumericUpDown nupdPwr4Hig;
        private System.Windows.Forms.NumericUpDown nupdPwr3Hig;
        private System.Windows.Forms.NumericUpDown nupdPwr2Hig;
        private System.Windows.Forms.NumericUpDown nupdPwr1Hig;
        private System.Windows.Forms.NumericUpDown nupdPwr5Low;
        private System.Windows.Forms.NumericUpDown nupdPwr4Low;
        private System.Windows.Forms.NumericUpDown nupdPwr3Low;
        private System.Windows.Forms.NumericUpDown nupdPwr2Low;
        private System.Windows.Forms.NumericUpDown nupdPwr1Low;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.RadioButton rdbtnCH7;
        private System.Windows.Forms.RadioButton rdbtnCH6;
        private System.Windows.Forms.NumericUpDown nupdPwr7Hig;
        private System.Windows.Forms.NumericUpDown nupdPwr6Hig;
        private System.Windows.Forms.NumericUpDown nupdPwr7Low;
        private System.Windows.Forms.NumericUpDown nupdPwr6Low;
    }
}
