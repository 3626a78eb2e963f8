/*
 * Edits the GPS settings of the radio in MainFrm.CurrRadio: one combo picks an entry of the
 * GpsSystem array, and four combos show that entry's acknowledge zone, acknowledge channel, report
 * time and destination ID. Choosing an entry loads it into the gps field and fills the four combos
 * while m_isAssign is set. Any later change to those combos runs StoreViews, which writes gps back
 * into CurrRadio at gpsIndex. The change handlers for the four combos are attached only in the
 * Shown handler, after construction has filled the lists.
 */
using System;
using System.Windows.Forms;
using JCommon;
using System.Resources;
using System.Drawing;
using System.Windows.GridCtrl;
using static System.Windows.Forms.Components.ComboxUtil;
using System.Core.Commons;

using ZENTANIX.Dal;

namespace ZENTANIX
{
    /// <summary>
    /// GPS 系统
    /// </summary>
    public class WfmGPSSystem : WfmBase
    {
        /// <summary>
        /// Position in GpsSystem where StoreViews writes gps back.
        /// </summary>
        int gpsIndex;
        SGpsSystem gps;

        private System.ComponentModel.IContainer components;
        private Label label1;
        private ComboBox cmbGPSSelect;
        private GroupBox groupBox1;
        private Label label3;
        private Label label2;
        private ComboBox cmbAckChannel;
        private ComboBox cmbAckZone;
        private Label label4;
        private ComboBox cmbReportTime;
        private Label label5;
        private ComboBox cmbDestID;

        public WfmGPSSystem()
        {
            this.InitializeComponent();
            Glob.Comb.ConstructCombox(this.cmbGPSSelect, "GPSSelect", false);

            Glob.ConstructZones(this.cmbAckZone, MainFrm.UICulture);
            Glob.ConstructReportTime(this.cmbReportTime);
            
            Glob.ConstructCall(this.cmbDestID);
            
            this.Shown += new EventHandler(WfmGPSSystem_Shown);
            this.FormClosed += new FormClosedEventHandler(WfmGPSSystem_FormClosed);
            this.cmbGPSSelect.SelectedIndexChanged += new EventHandler(cmbGPSSelect_SelectedIndexChanged);
        }

        private void cmbGPSSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Held true while the four combos are set, so their change events don't store
                // half-loaded values; the finally block clears it even after an error.
                // int.TryParse writes 0 when parsing fails, so index is then 0.
                m_isAssign = true;

                int index = -1;
                int.TryParse(Glob.Comb.GetSelectedValue(cmbGPSSelect), out index);

                gps = MainFrm.CurrRadio.GpsSystem[index];
                gpsIndex = index;
                Glob.Comb.SetSelectedItem(this.cmbAckZone, ComboFieldType.Value, gps.AckZone.ToString());
                // The zone handler is called directly so that the channel list for this entry's
                // zone exists before AckChan is selected in it.
                this.cmbAckZone_SelectedIndexChanged(this.cmbAckZone, EventArgs.Empty);
                Glob.Comb.SetSelectedItem(this.cmbAckChannel, ComboFieldType.Value, gps.AckChan.ToString());
                Glob.Comb.SetSelectedItem(this.cmbReportTime, ComboFieldType.Value, gps.ReportTime.ToString());
                Glob.Comb.SetSelectedItem(this.cmbDestID, ComboFieldType.Value, gps.DestID.ToString());

                // If the stored channel isn't in the rebuilt list, the first channel is selected.
                if (this.cmbAckChannel.SelectedIndex == -1)
                {
                    this.cmbAckChannel.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // An exception, for example an index outside GpsSystem, is logged and the combos
                // keep whatever was set so far.
                Log.Warn(ex.ToString());
            }
            finally
            {
                m_isAssign = false;
            }
        }
       
        void WfmGPSSystem_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Notifies Glob.FrmClosed with the class name "WfmGPSSystem".
            Glob.FrmClosed.DoChange(this.GetType().Name);
        }
        private void WfmGPSSystem_Shown(object sender, EventArgs e)
        {
            // All four combos share one handler: only a zone change rebuilds the channel list, and
            // every change stores.
            this.cmbAckZone.SelectedIndexChanged += new EventHandler(cmbAckZone_SelectedIndexChanged);
            this.cmbAckChannel.SelectedIndexChanged += new EventHandler(cmbAckZone_SelectedIndexChanged);
            this.cmbDestID.SelectedIndexChanged += new EventHandler(cmbAckZone_SelectedIndexChanged);
            this.cmbReportTime.SelectedIndexChanged += new EventHandler(cmbAckZone_SelectedIndexChanged);

            this.cmbGPSSelect_SelectedIndexChanged(this.cmbGPSSelect, EventArgs.Empty);
        }

        private void cmbAckZone_SelectedIndexChanged(object sender, EventArgs e) //应答区域选择
        {
            if (sender == this.cmbAckZone)
            {
                int enValue = 0;
                int.TryParse(Glob.Comb.GetSelectedValue(cmbAckZone), out enValue);

                if (enValue != -1)
                {
                    // The zone value is passed minus one, so zone 1 builds the channel list for
                    // index 0; a value of -1 is skipped.
                    Glob.ConstructDigitChannels(cmbAckChannel, enValue - 1, MainFrm.UICulture);
                }
            }

            StoreViews();
        }

        /// <summary>
        /// Each combo value is parsed to a byte. A value that doesn't parse stores 0, because
        /// byte.TryParse sets its output to 0 on failure. The change takes effect when CurrRadio is
        /// assigned back, and errors there are logged.
        /// </summary>
        private void StoreViews()
        {
            if (!m_isAssign)
            {
                byte data = 0;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbAckZone), out data);
                gps.AckZone = data;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbAckChannel), out data);
                gps.AckChan = data;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbDestID), out data);
                gps.DestID = data;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbReportTime), out data);
                gps.ReportTime = data;
                try
                {
                    SRadio cr = MainFrm.CurrRadio;
                    cr.GpsSystem[gpsIndex] = gps;
                    MainFrm.CurrRadio = cr;
                }
                catch (Exception ex)
                {
                    Log.Warn(ex.ToString());
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmGPSSystem));
            this.label1 = new Label();
            this.cmbGPSSelect = new ComboBox();
            this.groupBox1 = new GroupBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.cmbDestID = new ComboBox();
            this.cmbReportTime = new ComboBox();
            this.cmbAckChannel = new ComboBox();
            this.cmbAckZone = new ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmbGPSSelect
            // 
            resources.ApplyResources(this.cmbGPSSelect, "cmbGPSSelect");
            this.cmbGPSSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGPSSelect.FormattingEnabled = true;
            this.cmbGPSSelect.Name = "cmbGPSSelect";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbDestID);
            this.groupBox1.Controls.Add(this.cmbReportTime);
            this.groupBox1.Controls.Add(this.cmbAckChannel);
            this.groupBox1.Controls.Add(this.cmbAckZone);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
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
            // cmbDestID
            // 
            resources.ApplyResources(this.cmbDestID, "cmbDestID");
            this.cmbDestID.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDestID.FormattingEnabled = true;
            this.cmbDestID.Name = "cmbDestID";
            // 
            // cmbReportTime
            // 
            resources.ApplyResources(this.cmbReportTime, "cmbReportTime");
            this.cmbReportTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbReportTime.FormattingEnabled = true;
            this.cmbReportTime.Name = "cmbReportTime";
            // 
            // cmbAckChannel
            // 
            resources.ApplyResources(this.cmbAckChannel, "cmbAckChannel");
            this.cmbAckChannel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAckChannel.FormattingEnabled = true;
            this.cmbAckChannel.Name = "cmbAckChannel";
            // 
            // cmbAckZone
            // 
            resources.ApplyResources(this.cmbAckZone, "cmbAckZone");
            this.cmbAckZone.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAckZone.FormattingEnabled = true;
            this.cmbAckZone.Name = "cmbAckZone";
            // 
            // WfmGPSSystem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmbGPSSelect);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "WfmGPSSystem";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
