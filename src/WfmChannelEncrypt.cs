/*
 * Edits the channel-encryption settings of the radio held in MainFrm.CurrRadio: a combo picks the
 * encryption mode, and a grid shows one row number, key ID and hex key per entry. The grid is
 * always rebuilt from the radio's EncryptCodes array by ConstructGridKeyValues. Edits flow back
 * through StoreViews and StoreSel, which read CurrRadio, change it, assign it back and then signal
 * Glob.m_ChEncrypt. The inherited m_isAssign flag, together with ViewMng's IsOnChanging, blocks
 * these write-backs while the form fills its own controls, so the Shown handler sets the flag
 * around the first load and clears it only afterwards.
 */
using System;
using System.Windows.Forms;
using JCommon;
using System.Resources;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.GridCtrl;
using ZENTANIX.Dal;
using static System.Windows.Forms.Components.ComboxUtil;
using System.Text;
using System.Core.Commons;

namespace ZENTANIX
{
    /// <summary>
    /// 信道加密
    /// </summary>
    public class WfmChannelEncrypt : WfmBase
    {
        /// <summary>
        /// Grid over panel1 with three columns: a read-only row number, the editable key ID (IDX)
        /// and the editable key text (Msg); the code below reads IDX as column 1 and Msg as column
        /// 2.
        /// </summary>
        private GridParam m_Grid;
        /// <summary>
        /// Sixty-four 'F' characters, shown when a stored key is empty or "0", and written back
        /// when a mode "2" key fails validation.
        /// </summary>
        const string DEF_CODE = "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";
        private int count;

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Button btnAdd;
        private Button btnDelete;
        private ComboBox cmbEncryptType;
        private Label label1;
        private Label label2;

        public WfmChannelEncrypt()
        {
            // Set before the controls exist, so that combo and grid events raised during
            // construction don't write into the radio.
            this.m_isAssign = true;

            this.InitializeComponent();

            this.m_Grid = new GridParam(
                this.panel1,
                new DataShownGridColumn[]
                {
                    new DataShownGridColumn("ID", string.Format(" {0} ", Glob.GetResString("UM_ID"))),
                    new DataShownGridColumn() { Name = "IDX", Text = string.Format("{0} ", "ID  "), Editable = true },
                    new DataShownGridColumn() { Name = "Msg", Text = string.Format("                       {0}                         ", Glob.GetResString("UM_EncryptKey")), Editable = true } //显示Text,内部用名称
                }
            );


            m_Grid.ConstructGrid();
            m_Grid.AllowMultiSelect = false;
            // btnAdd_Click compares RowsCount with this limit and refuses to add a seventeenth
            // row.
            m_Grid.MaxRowsCount = 16;
            m_Grid.SelectMode = DataGridViewSelectionMode.RowHeaderSelect;//行选择
            m_Grid.ColumnPerCharWidth = 30;
            m_Grid.CellValueChanged += new EventHandler<GridParamCellEventArgs>(m_Grid_CellValueChanged);

            Glob.Comb.ConstructCombox(cmbEncryptType, "EncryptType", false);
            cmbEncryptType.SelectedIndexChanged += new EventHandler(cmbEncryptType_SelectedIndexChanged);

            // ViewMng and Glob.m_LangMnt are shared objects, so this subscription and the language
            // one below are removed again in Dispose.
            ViewMng.GetInstance().ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(this.WfmChannelEncrypt_ViewElementChanged);
            this.Shown += new EventHandler(WfmChannelEncrypt_Shown);

            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);

            this.cmbEncryptType.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// 初始化加密密钥
        /// </summary>
        private void Init_Encrypt_Value()
        {
            // Resets the key of every grid row to a default pattern for the newly selected mode.
            // Row i maps to EncryptCodes[i], and each id is set to i + 1, so row 0 gets ID 1. Mode
            // "0" leaves the keys untouched.
            SRadio curRadio = MainFrm.CurrRadio;

            string myVal = Glob.Comb.GetSelectedValue(cmbEncryptType);
            switch (myVal)
            {
                case "0": { }
                    break;
                case "1": //dmr
                    {
                        for (int i = 0; i < m_Grid.RowsCount; i++)
                        {
                            m_Grid.GetCellData(i, 2).ParamValue.PadRight(64, 'F');

                            // Mode "1": the first 8 bytes become 0x46, the ASCII code of 'F', and
                            // bytes 8 to 63 are set to zero, which gives an 8-character key of
                            // 'F'.
                            for (int j = 0; j < 8; j++) { curRadio.EncryptChannel.EncryptCodes[i].Code[j] = 0x46; }
                            for (int k = 8; k < 64; k++) { curRadio.EncryptChannel.EncryptCodes[i].Code[k] = 0x00; }

                            curRadio.EncryptChannel.EncryptCodes[i].id = (byte)(i + 1);
                        }
                    }
                    break;
                case "2": //m12
                    {
                        for (int i = 0; i < m_Grid.RowsCount; i++)
                        {
                            m_Grid.GetCellData(i, 2).ParamValue.PadRight(64, 'F');
                            // Mode "2": all 64 bytes become 'F', the same pattern as DEF_CODE.
                            for (int j = 0; j < 64; j++) { curRadio.EncryptChannel.EncryptCodes[i].Code[j] = 0x46; }
                           
                            curRadio.EncryptChannel.EncryptCodes[i].id = (byte)(i + 1);
                        }
                    }
                    break;
            }
            // The edited radio only takes effect once it is assigned back; the other write-back
            // methods follow the same read, modify and reassign order.
            MainFrm.CurrRadio = curRadio;
        }

        /// <summary>
        /// Stores only the selected mode into EncryptChannel.Enabled. A combo value that doesn't
        /// parse stores 0, because byte.TryParse sets its output to 0 on failure.
        /// </summary>
        private void StoreSel()
        {
            if (!m_isAssign && !ViewMng.GetInstance().IsOnChanging)
            {
                SRadio radio = MainFrm.CurrRadio;
                byte index = 0;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbEncryptType), out index);
                radio.EncryptChannel.Enabled = index;
                MainFrm.CurrRadio = radio;
                Glob.m_ChEncrypt.DoChange(null);
            }
        }
        /// <summary>
        /// Mode 0, or a value that doesn't parse and so becomes 0, disables the key panel. The
        /// order matters: keys are reset for the new mode, then the mode is stored, and only then
        /// is the grid rebuilt from the updated radio, so it shows the reset keys.
        /// </summary>
        private void cmbEncryptType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int value = 0;
            int.TryParse(Glob.Comb.GetSelectedValue(cmbEncryptType), out value);
            if (value == 0)
            {
                this.panel1.Enabled = false;
            }
            else
            {
                this.panel1.Enabled = true;
            }

            // Skipped during the first load from the Shown handler, so opening the form doesn't
            // overwrite keys already in the radio.
            if (!m_isAssign && !ViewMng.GetInstance().IsOnChanging) Init_Encrypt_Value();

            StoreSel();

            ConstructGridKeyValues();
        }

        /// <summary>
        /// Clears the grid and adds one row per EncryptCodes entry, so the row count follows the
        /// array length rather than MaxRowsCount. It then reselects the combo to match the stored
        /// Enabled value.
        /// </summary>
        private void ConstructGridKeyValues()
        {
            SRadio curRadio = MainFrm.CurrRadio;
            string hexVal = "";
            string decVal = "";

            m_Grid.Clear();

            for (int i = 0; i < curRadio.EncryptChannel.EncryptCodes.Length; i++)
			{
                // NUL characters are removed from both converted strings before they are shown.
                hexVal = Glob.EncryptCodeBytesToHexString(curRadio.EncryptChannel.EncryptCodes[i].Code).Replace("\0", "");
                decVal = Glob.EncryptCodeBytesToDecString(curRadio.EncryptChannel.EncryptCodes[i].id).Replace("\0", "");

                // An empty key or "0" is shown as DEF_CODE. A key longer than 64 characters is cut
                // to its first 64, which matches the cell's MaxLength.
                if (hexVal.Trim() == "0" || string.IsNullOrEmpty(hexVal))
                {
                    hexVal = DEF_CODE;
                }
                else if (hexVal.Length > 64)
                {
                    hexVal = hexVal.Substring(0, 64);
                }

                m_Grid.AddRow
                (
                    new Param() { ParamName = "ID", ParamValue = (i + 1).ToString(), EditType = CtrlStyle.CS_EDIT, ReadOnly = true },
                    new Param() { ParamName = "IDX", ParamValue = decVal, EditType = CtrlStyle.CS_EDIT, ReadOnly = false },
                    new Param() { ParamName = "Msg", ParamValue = hexVal, EditType = CtrlStyle.CS_EDIT, ReadOnly = false, MaxLength = 64 }
                );
            }

            // Keeps the combo in step with the radio, for example after ViewMng reports a changed
            // view.
            Glob.Comb.SetSelectedItem(cmbEncryptType, ComboFieldType.Value, curRadio.EncryptChannel.Enabled.ToString());
            Glob.m_ChEncrypt.DoChange(null);
        }

        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmChannelEncrypt));
        }

        /// <summary>
        /// Counts characters and adds one more for each character whose code is above 128. For "ab"
        /// followed by one CJK character the result is 3 + 1 = 4. Null or empty input gives 0.
        /// </summary>
        public static int GetLength(String str)
        {
            if (str == null || str.Length == 0)
            {
                return 0;
            }
            int temp = str.Length;
            int result = temp;
            for (int i = 0; i < temp; i++)
            {
                if (str[i] > 128)
                {
                    result++;
                }
            }
            return result;
        }

        /// <summary>
        /// Validates the edited cell and puts the checked value back into both the Param and the
        /// visible cell, then stores every row through StoreViews. On bad input it resets the cell,
        /// shows a message and stores nothing. Key edits are handled only in modes "1" and "2"; in
        /// any other mode a Msg edit is neither checked nor stored.
        /// </summary>
        private void m_Grid_CellValueChanged(object sender, GridParamCellEventArgs e)
        {
            string val = e.ParaData.ParamValue;
            string param = e.ParaData.ParamName;
            int index = 0;
            string enValue = Glob.Comb.GetSelectedValue(cmbEncryptType);

            if (param == "Msg")
            {
                if (enValue == "2")
                {
                    // Short keys are filled with 'F' before the check, so "AB12" becomes "AB12"
                    // followed by 60 'F's. Input longer than 64 characters fails the pattern.
                    if (val.Length < 64)
                    {
                        val = val.PadRight(64, 'F');
                    }

                    if (!Regex.IsMatch(val, @"^[0-9A-Fa-f]{1,64}$"))
                    {
                        e.ParaData.ParamValue = DEF_CODE;
                        e.GridCell.Value = DEF_CODE;
                        MessageBox.Show("输入格式错误", "提示");
                        return;
                    }
                    e.ParaData.ParamValue = val;
                    e.GridCell.Value = val;
                    StoreViews();
                }
                else if (enValue == "1")
                {
                    // Mode "1" keys are 8 hex characters: "AB12" becomes "AB12FFFF", while a
                    // 9-character entry fails the {1,8} pattern and is reset to "FFFFFFFF".
                    if (val.Length < 8)
                    {
                        val = val.PadRight(8, 'F');
                    }

                    if (!Regex.IsMatch(val, @"^[0-9A-Fa-f]{1,8}$"))
                    {
                        e.ParaData.ParamValue = "FFFFFFFF";
                        e.GridCell.Value = "FFFFFFFF";
                        MessageBox.Show("输入格式错误", "提示");
                        return;
                    }
                    e.ParaData.ParamValue = val;
                    e.GridCell.Value = val;
                    StoreViews();
                }
            }
            else
            {
                // Any column other than Msg is treated as the ID: at most three digits, then a
                // range of 1 to 255. "300" passes the pattern but fails the range check and is
                // reset to "1", and so is "0".
                if (!Regex.IsMatch(val, @"^[0-9]{1,3}$"))
                {
                    e.ParaData.ParamValue = "1";
                    e.GridCell.Value = "1";
                    MessageBox.Show("输入格式错误", "提示");
                    return;
                }
                index = int.Parse(val);
                if (index > 255 || index == 0)
                {
                    e.ParaData.ParamValue = "1";
                    e.GridCell.Value = "1";
                    MessageBox.Show("ID (1~255)", "提示");
                    return;
                }

                e.ParaData.ParamValue = val;
                e.GridCell.Value = val;
                StoreViews();
            }
        }

        /// <summary>
        /// m_isAssign stays true while the grid is built and the combo handler runs, so neither
        /// writes back. Clearing it afterwards lets later user edits be stored.
        /// </summary>
        private void WfmChannelEncrypt_Shown(object sender, EventArgs e)
        {
            this.m_isAssign = true;

            ConstructGridKeyValues();
            cmbEncryptType_SelectedIndexChanged(this.cmbEncryptType, EventArgs.Empty);

            this.m_isAssign = false;
        }

        private void WfmChannelEncrypt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ConstructGridKeyValues();
        }

        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Refuses the row once MaxRowsCount (16) rows exist.
            if (this.m_Grid.RowsCount == m_Grid.MaxRowsCount) //检查添加项数
            {
                Glob.Print(Glob.GetString("UM_MaxPreMsg"));
                return;
            }

            // The new row's number is one past the current row count, for example 4 when three
            // rows exist. StoreViews then writes rows into EncryptCodes by position.
            this.m_Grid.AddRow
            (
                new Param() { ParamName = "ID", ParamValue = (1 + this.m_Grid.RowsCount).ToString(), EditType = CtrlStyle.CS_EDIT, ReadOnly = true },
                new Param() { ParamName = "Msg", ParamValue = Glob.GetResString("UM_TextMsg") + (this.m_Grid.RowsCount + 1).ToString(), EditType = CtrlStyle.CS_EDIT, ReadOnly = false, MaxLength = 20 }
            );

            StoreViews();

            Glob.ShowHelp("NOTEBOOK2");
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.m_Grid.SelectType == GridParam.GridSelectStyle.GSS_Row)
            {
                // After a row is deleted, the read-only row numbers are rewritten as 1 to n so
                // they stay consecutive.
                this.m_Grid.DeleteRow(this.m_Grid.CurrentRowIndex);//删除选定项

                for (int i = 0; i < this.m_Grid.RowsCount; i++)//设置行序号
                {
                    Param p = this.m_Grid.GetCellData(i, 0);
                    p.ParamValue = (i + 1).ToString();
                    this.m_Grid.SetCellValue(i, 0, p);
                }
            }
            else
            {
                // Without a whole-row selection nothing is deleted, but StoreViews below still
                // runs.
                Glob.PrintMsg(Glob.GetString("WM_DoubClickSelTabRow"), false);
            }

            StoreViews();

            Glob.ShowHelp("NOTEBOOK2");   
        }

        /// <summary>
        /// Writes the mode and every grid row into the radio. Row i's Msg text, padded with 'F' to
        /// 64 characters, becomes ASCII bytes that are passed with length 64 to
        /// Glob.ConvertBytesArray. Row i's IDX text goes through Glob.ConvertBytes into
        /// EncryptCodes[i].id. Nothing is written while m_isAssign is set or ViewMng is changing
        /// views.
        /// </summary>
        private void StoreViews()
        {
            count = 1;
            if (!m_isAssign && !ViewMng.GetInstance().IsOnChanging)
            {
                SRadio radio = MainFrm.CurrRadio;

                byte index = 0;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbEncryptType), out index);
                radio.EncryptChannel.Enabled = index;

                for (int i = 0; i < m_Grid.RowsCount; i++)
                {
                    string strVal = m_Grid.GetCellData(i, 2).ParamValue;
                    // For example, "AB12FFFF" in mode "1" is stored as those 8 characters followed
                    // by 56 more 'F's.
                    if (strVal.Length < 64)
                    {
                        strVal = strVal.PadRight(64, 'F');
                    }

                    radio.EncryptChannel.EncryptCodes[i].Code = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(strVal), 64);

                    strVal = m_Grid.GetCellData(i, 1).ParamValue;
                    radio.EncryptChannel.EncryptCodes[i].id = Glob.ConvertBytes(strVal);
                }

                MainFrm.CurrRadio = radio;
                Glob.m_ChEncrypt.DoChange(null);
            }
        }

        private void WfmChannelEncrypt_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When the pointer leaves the form and is over neither the combo nor label1, SendKeys
        /// sends an Enter keystroke to the active window.
        /// </summary>
        private void WfmChannelEncrypt_MouseLeave(object sender, EventArgs e)
        {
            if (!cmbEncryptType.ClientRectangle.Contains(cmbEncryptType.PointToClient(Control.MousePosition)))
            {
                if (!label1.ClientRectangle.Contains(label1.PointToClient(Control.MousePosition)))
                {
                    SendKeys.Send("{ENTER}");
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Removes the handlers from the shared ViewMng and language manager so they stop
            // calling into this form after disposal, then has MainFrm release the object
            // registered under this form's Name.
            ViewMng.GetInstance().ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(this.WfmChannelEncrypt_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            MainFrm.ReleaseObj(this.Name);

            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmChannelEncrypt));
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.btnAdd = new Button();
            this.btnDelete = new Button();
            this.cmbEncryptType = new ComboBox();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = Color.Red;
            this.label2.Name = "label2";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // cmbEncryptType
            // 
            resources.ApplyResources(this.cmbEncryptType, "cmbEncryptType");
            this.cmbEncryptType.FormattingEnabled = true;
            this.cmbEncryptType.Name = "cmbEncryptType";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // WfmChannelEncrypt
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbEncryptType);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.panel1);
            this.Name = "WfmChannelEncrypt";
            this.ShowIcon = false;
            this.Load += new EventHandler(this.WfmChannelEncrypt_Load);
            this.MouseLeave += new EventHandler(this.WfmChannelEncrypt_MouseLeave);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
