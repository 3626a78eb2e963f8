/*
 * Edits a radio's key assignments, the long-press hold time and up to five one-touch call entries,
 * all held in the SRadio returned by MainFrm.CurrRadio. Loading and saving run in opposite
 * directions: WfmBtnSet_ViewElementChanged copies the radio into the combos and the grid while
 * m_isAssign is true, and StoreViews copies every control back into the radio on any user edit.
 * The flag is what stops the change events fired during a load from writing half-loaded values
 * back. The grid's combo lists AllCalls, CallMsgs and DTMFCodes are rebuilt from the radio's
 * contacts, messages and DTMF codes whenever those sources raise their change events. A language
 * change rebuilds the grid and reloads everything.
 */
namespace ZENTANIX 
{
    using ZENTANIX.Dal;
    using JCommon;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.Components;
    using System.Windows.GridCtrl;

    public class WfmBtnSet : WfmBase
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Five-column grid for the one-touch calls: ID, call mode, call, call type and call
        /// message, at indexes 0 to 4. It is recreated on every InitializeGrid call.
        /// </summary>
        private GridParam m_Grid;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private ComboBox cmbBlackLong;
        private ComboBox cmbBlueLong;
        private ComboBox cmbYellowLong;
        private Label label8;
        private Label label7;
        private Label label19;
        private ComboBox cmbP1Long;
        private Label label2;
        private ComboBox cmbP2Long;
        private Label label3;
        private Label label4;
        private ComboBox cmbYellowShort;
        private ComboBox cmbBlueShort;
        private ComboBox cmbBlackShort;
        private Label label1;
        private ComboBox cmbP1Short;
        private ComboBox cmbP2Short;
        private GroupBox groupBox3;
        private Panel plOneTouchCall;
        private Label label5;
        /// <summary>
        /// Long-press hold time; its values are the byte keys 0 to 31 built by InitCtrlBtnLongTime.
        /// </summary>
        private ComboBox cmbLongBtnTime;
        /// <summary>
        /// Grid column indexes for the three mode-dependent cells. Column 1, the call mode, is
        /// written as a literal 1 throughout.
        /// </summary>
        private const int COL_CALL = 2;
        private const int COL_CALLTYPE = 3;
        private const int COL_CALLMSG = 4;

        public WfmBtnSet()
        {
            // Set before any control is filled so the SelectedIndexChanged events raised while
            // populating cannot reach StoreViews. It stays true until the first load at the end of
            // WfmBtnSet_ViewElementChanged, which Shown triggers.
            this.m_isAssign = true;
            this.InitializeComponent();
            // All ten key combos share the same "BtnKeySet" item list, so a key's value means the
            // same function whichever key it is on.
            Glob.Comb.ConstructCombox(this.cmbBlackLong, "BtnKeySet", false);
            Glob.Comb.ConstructCombox(this.cmbBlackShort, "BtnKeySet", false);
            Glob.Comb.ConstructCombox(this.cmbBlueLong, "BtnKeySet", false);
            Glob.Comb.ConstructCombox(this.cmbBlueShort, "BtnKeySet", false);
            Glob.Comb.ConstructCombox(this.cmbP1Long, "BtnKeySet", false);
            Glob.Comb.ConstructCombox(this.cmbP1Short, "BtnKeySet", false);
            Glob.Comb.ConstructCombox(this.cmbP2Long, "BtnKeySet", false);
            Glob.Comb.ConstructCombox(this.cmbP2Short, "BtnKeySet", false);
            Glob.Comb.ConstructCombox(this.cmbYellowLong, "BtnKeySet", false);
            Glob.Comb.ConstructCombox(this.cmbYellowShort, "BtnKeySet", false);
            this.InitCtrlBtnLongTime();
            // Builds the grid and registers its combo sources before the event subscriptions below
            // can call SetCalls, SetMsgs or SetDTMFCodes, since those need m_Grid to exist.
            this.InitializeGrid(null);
            // The analog and digital call sources both go to the same handler because both only
            // need the AllCalls list rebuilt. Dispose removes each of these subscriptions.
            ViewMng.GetInstance().ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(this.WfmBtnSet_ViewElementChanged);
            base.Shown += new EventHandler(this.WfmBtnSet_Shown);
            Glob.m_MsgMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(this.m_MsgMnt_ViewElementChanged);
            Glob.m_DigCallMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(this.m_DigCallMnt_ViewElementChanged);
            Glob.m_AnaCallMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(this.m_DigCallMnt_ViewElementChanged);
            Glob.m_DTMFCodeMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(this.m_DTMFCodeMnt_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(this.m_LangMnt_ViewElementChanged);
            // label1 belongs with the P1 combos, label2 with P2 and label8 with Black. The P2 row
            // is hidden here, but it is still loaded and saved like the others.
            this.label1.Visible = this.cmbP1Long.Visible = this.cmbP1Short.Visible = true;
            this.label2.Visible = this.cmbP2Long.Visible = this.cmbP2Short.Visible = false;
            this.label8.Visible = this.cmbBlackLong.Visible = this.cmbBlackShort.Visible = true;
        }

        /// <summary>
        /// Relabels the form, then relists the ten key combos in the new language. It rebuilds the
        /// grid so the column headers are retranslated. Because the rebuilt grid is empty and the
        /// combo lists were replaced, it then reloads all values from the current radio.
        /// </summary>
        private void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmBtnSet));
            Glob.UpdateCombobox(new ComboBox[] { this.cmbBlackLong, this.cmbBlackShort, this.cmbBlueLong, this.cmbBlueShort, this.cmbP1Long, this.cmbP1Short, this.cmbP2Long, this.cmbP2Short, this.cmbYellowLong, this.cmbYellowShort }, new string[] { "BtnKeySet", "BtnKeySet", "BtnKeySet", "BtnKeySet", "BtnKeySet", "BtnKeySet", "BtnKeySet", "BtnKeySet", "BtnKeySet", "BtnKeySet" });
            this.InitializeGrid(e.Element.ToString());
            this.WfmBtnSet_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));
        }

        /// <summary>
        /// Recreates the one-touch grid from scratch inside plOneTouchCall. The combo sources are
        /// registered before ConstructGrid, and the change handler is attached last.
        /// </summary>
        private void InitializeGrid(string obj = null)
        {
            while (this.plOneTouchCall.Controls.Count > 0) this.plOneTouchCall.Controls[0].Dispose();
            // The four data columns are marked editable here. Whether a given cell can actually be
            // edited is then set per row, from its call mode, by the load code and by
            // m_Grid_CellValueChanged.
            this.m_Grid = new GridParam(this.plOneTouchCall, new DataShownGridColumn[] { new DataShownGridColumn("ID", Glob.GetString("GR_ID")), new DataShownGridColumn { Name = "Msg", Text = Glob.GetString("GR_Mode"), Editable = true }, new DataShownGridColumn { Name = "Msg", Text = Glob.GetString("GR_Call"), Editable = true }, new DataShownGridColumn { Name = "Msg", Text = Glob.GetString("GR_CallType"), Editable = true }, new DataShownGridColumn { Name = "Msg", Text = Glob.GetString("GR_CallMsg"), Editable = true } });
            this.SetCalls();
            this.SetMsgs();
            this.SetDTMFCodes();
            this.SetDTMFLists();
            this.m_Grid.ConstructGrid();
            this.m_Grid.AllowMultiSelect = false;
            // Matches the five-entry cap applied when rows are loaded in
            // WfmBtnSet_ViewElementChanged.
            this.m_Grid.MaxRowsCount = 5;
            this.m_Grid.SelectMode = DataGridViewSelectionMode.RowHeaderSelect;
            this.m_Grid.ColumnPerCharWidth = 30;
            // Combo lists for the current UI culture are read from Comb_<culture>.xml in the
            // startup folder, for example Comb_en-US.xml.
            this.m_Grid.CmbUtil = new ComboxUtil(Application.StartupPath + string.Format(@"\Comb_{0}.xml", MainFrm.UICulture));
            this.m_Grid.CellValueChanged += new EventHandler<GridParamCellEventArgs>(this.m_Grid_CellValueChanged);
        }

        private void m_DTMFCodeMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            this.SetDTMFCodes();
        }

        private void m_DigCallMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            this.SetCalls();
        }

        private void m_MsgMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            this.SetMsgs();
        }

        /// <summary>
        /// Keeps a row's locks and lists consistent with its call mode and call type. Mode "1"
        /// makes call and call type editable, with the message editable only when the type is "2".
        /// Mode "2" locks the call and makes call type and message pick from DTMFList and
        /// DTMFCodes. Any other mode locks all three cells. Each list change reads the cell's
        /// Param, renames its ComboxName and writes it back with SetCellValue. ParamValue is kept,
        /// so the old number is reread against the new list.
        /// </summary>
        private void m_Grid_CellValueChanged(object sender, GridParamCellEventArgs e)
        {
            if (1 == e.GridCell.ColumnIndex)
            {
                if ("1" == e.ParaData.ParamValue)
                {
                    this.m_Grid.SetCellEditable(e.GridCell.RowIndex, COL_CALL, true);
                    this.m_Grid.SetCellEditable(e.GridCell.RowIndex, COL_CALLTYPE, true);
                    Param callType1Data = this.m_Grid.GetCellData(e.GridCell.RowIndex, COL_CALLTYPE);
                    callType1Data.ComboxName = "OneTouCallType";
                    this.m_Grid.SetCellValue(e.GridCell.RowIndex, COL_CALLTYPE, callType1Data);
                    this.m_Grid.SetCellEditable(e.GridCell.RowIndex, COL_CALLMSG, callType1Data.ParamValue == "2");
                    if (callType1Data.ParamValue == "2")
                    {
                        Param callMsgData = this.m_Grid.GetCellData(e.GridCell.RowIndex, COL_CALLMSG);
                        callMsgData.ComboxName = "CallMsgs";
                        this.m_Grid.SetCellValue(e.GridCell.RowIndex, COL_CALLMSG, callMsgData);
                    }
                }
                else if ("2" == e.ParaData.ParamValue)
                {
                    this.m_Grid.SetCellEditable(e.GridCell.RowIndex, COL_CALL, false);
                    this.m_Grid.SetCellEditable(e.GridCell.RowIndex, COL_CALLTYPE, true);
                    this.m_Grid.SetCellEditable(e.GridCell.RowIndex, COL_CALLMSG, true);
                    Param callType2Data = this.m_Grid.GetCellData(e.GridCell.RowIndex, COL_CALLTYPE);
                    callType2Data.ComboxName = "DTMFList";
                    this.m_Grid.SetCellValue(e.GridCell.RowIndex, COL_CALLTYPE, callType2Data);
                    Param callMsgData = this.m_Grid.GetCellData(e.GridCell.RowIndex, COL_CALLMSG);
                    callMsgData.ComboxName = "DTMFCodes";
                    this.m_Grid.SetCellValue(e.GridCell.RowIndex, COL_CALLMSG, callMsgData);
                }
                else
                {
                    this.m_Grid.SetCellEditable(e.GridCell.RowIndex, COL_CALL, false);
                    this.m_Grid.SetCellEditable(e.GridCell.RowIndex, COL_CALLTYPE, false);
                    this.m_Grid.SetCellEditable(e.GridCell.RowIndex, COL_CALLMSG, false);
                }
            }
            else if (COL_CALLTYPE == e.GridCell.ColumnIndex)
            {
                // Call-type edits are judged by the row's current mode in column 1. Only mode "1"
                // ties the message to type "2"; every other mode switches the message to DTMFCodes
                // and leaves it editable.
                if (this.m_Grid.GetCellData(e.GridCell.RowIndex, 1).ParamValue == "1")
                {
                    if (e.ParaData.ParamValue == "2")
                    {
                        Param callMsgData = this.m_Grid.GetCellData(e.GridCell.RowIndex, COL_CALLMSG);
                        callMsgData.ComboxName = "CallMsgs";
                        this.m_Grid.SetCellValue(e.GridCell.RowIndex, COL_CALLMSG, callMsgData);
                    }
                    this.m_Grid.SetCellEditable(e.GridCell.RowIndex, COL_CALLMSG, e.ParaData.ParamValue == "2");
                }
                else
                {
                    Param callMsgData = this.m_Grid.GetCellData(e.GridCell.RowIndex, COL_CALLMSG);
                    callMsgData.ComboxName = "DTMFCodes";
                    this.m_Grid.SetCellValue(e.GridCell.RowIndex, COL_CALLMSG, callMsgData);
                    this.m_Grid.SetCellEditable(e.GridCell.RowIndex, COL_CALLMSG, true);
                }
            }
            // Runs after every cell change, including the ID column, so the radio always mirrors
            // the grid.
            this.StoreViews();
        }

        /// <summary>
        /// Builds AllCalls as a "0" none entry followed by the radio's contacts. It stops at the
        /// first contact whose CallType or CttIndex is 0. The stored value is CttIndex, not the
        /// position. Example: contacts with CttIndex 3 and 7 followed by an empty one give the
        /// values 0, 3 and 7.
        /// </summary>
        private void SetCalls()
        {
            List<ComboxItem> items = new List<ComboxItem>();
            SRadio radio = MainFrm.CurrRadio;
            // "None" is used for the en-US culture; every other culture gets the Chinese word for
            // none.
            items.Add(new ComboxItem("0", (MainFrm.UICulture == "en-US" ? "None" : "无")));
            for (int i = 0; i < radio.ContactList.Length; i++)
            {
                if ((radio.ContactList[i].CallType == 0) || (radio.ContactList[i].CttIndex == 0))
                {
                    break;
                }
                items.Add(new ComboxItem(radio.ContactList[i].CttIndex.ToString(), radio.ContactList[i].ContactName));
            }
            this.m_Grid.RegisterComboBoxDataSource("AllCalls", items);
        }

        private void SetDTMFLists()
        {
        }

        /// <summary>
        /// Offers 32 hold times in half-second steps. The key i is shown as i × 0.5 with one
        /// decimal: key 0 shows "0.0", key 3 shows "1.5" and key 31 shows "15.5". The key is what
        /// StoreViews parses into BtnLongTime. ToString uses the current culture, so the decimal
        /// separator may differ.
        /// </summary>
        private void InitCtrlBtnLongTime()
        {
            List<DictionaryEntry> list2 = new List<DictionaryEntry>();
            for (int i = 0; i <= 0x1f; i++)
            {
                list2.Add(new DictionaryEntry(i.ToString(), (i * 0.5f).ToString("f1")));
            }
            this.cmbLongBtnTime.DataSource = list2;
            this.cmbLongBtnTime.ValueMember = "key";
            this.cmbLongBtnTime.DisplayMember = "value";
        }

        /// <summary>
        /// Builds DTMFCodes as "0" followed by one entry per code, using 1-based positions, and
        /// stops at the first empty code. Example: codes at positions 0 and 1 filled and position 2
        /// empty give the values 0, 1 and 2, labelled with the "WM_Code" text plus the number.
        /// </summary>
        private void SetDTMFCodes()
        {
            List<ComboxItem> items = new List<ComboxItem>();
            SRadio radio = MainFrm.CurrRadio;
            items.Add(new ComboxItem("0", (MainFrm.UICulture == "en-US" ? "None" : "无")));
            for (int i = 0; i < radio.DTMFCodeDiagram.Length; i++)
            {
                if (radio.DTMFCodeDiagram[i].Length == 0)
                {
                    break;
                }
                items.Add(new ComboxItem((i + 1).ToString(), Glob.GetString("WM_Code") + (i + 1).ToString()));
            }
            this.m_Grid.RegisterComboBoxDataSource("DTMFCodes", items);
        }

        /// <summary>
        /// Builds CallMsgs as "0" followed by the radio's messages, using 1-based positions, and
        /// stops at the first null or empty message. Example: two messages then an empty one give
        /// 0, 1 and 2.
        /// </summary>
        private void SetMsgs()
        {
            List<ComboxItem> items = new List<ComboxItem>();
            SRadio radio = MainFrm.CurrRadio;
            items.Add(new ComboxItem("0", (MainFrm.UICulture == "en-US" ? "None" : "无")));
            for (int i = 0; i < radio.DMR.Messages.Length; i++)
            {
                if (string.IsNullOrEmpty(radio.DMR.Messages[i].Msg))
                {
                    break;
                }
                items.Add(new ComboxItem((i + 1).ToString(), radio.DMR.Messages[i].Msg));
            }
            this.m_Grid.RegisterComboBoxDataSource("CallMsgs", items);
        }

        /// <summary>
        /// The first load happens here, not in the constructor. Until it finishes, m_isAssign keeps
        /// StoreViews from saving anything.
        /// </summary>
        private void WfmBtnSet_Shown(object sender, EventArgs e)
        {
            this.WfmBtnSet_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));
        }

        /// <summary>
        /// Loads a radio into the controls. e.Element must be an SRadio, or the cast throws. Each
        /// combo is selected by its value string. The grid is cleared and refilled with one row per
        /// OneTouchCall entry, stopping after five. Longer arrays, such as the six-entry ones
        /// StoreViews writes, have their extra entries ignored.
        /// </summary>
        private void WfmBtnSet_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            this.m_isAssign = true;
            SRadio radio = (SRadio) e.Element;
            Glob.Comb.SetSelectedItem(this.cmbLongBtnTime, ComboxUtil.ComboFieldType.Value, radio.ButtonKey.BtnLongTime.ToString());
            Glob.Comb.SetSelectedItem(this.cmbBlackLong, ComboxUtil.ComboFieldType.Value, radio.ButtonKey.BtnBlackLongTime.ToString());
            Glob.Comb.SetSelectedItem(this.cmbBlackShort, ComboxUtil.ComboFieldType.Value, radio.ButtonKey.BtnBlackShortTime.ToString());
            Glob.Comb.SetSelectedItem(this.cmbBlueLong, ComboxUtil.ComboFieldType.Value, radio.ButtonKey.BtnBlueLongTime.ToString());
            Glob.Comb.SetSelectedItem(this.cmbBlueShort, ComboxUtil.ComboFieldType.Value, radio.ButtonKey.BtnBlueShortTime.ToString());
            Glob.Comb.SetSelectedItem(this.cmbP1Long, ComboxUtil.ComboFieldType.Value, radio.ButtonKey.BtnP1LongTime.ToString());
            Glob.Comb.SetSelectedItem(this.cmbP1Short, ComboxUtil.ComboFieldType.Value, radio.ButtonKey.BtnP1ShortTime.ToString());
            Glob.Comb.SetSelectedItem(this.cmbP2Long, ComboxUtil.ComboFieldType.Value, radio.ButtonKey.BtnP2LongTime.ToString());
            Glob.Comb.SetSelectedItem(this.cmbP2Short, ComboxUtil.ComboFieldType.Value, radio.ButtonKey.BtnP2ShortTime.ToString());
            Glob.Comb.SetSelectedItem(this.cmbYellowLong, ComboxUtil.ComboFieldType.Value, radio.ButtonKey.BtnYellowLongTime.ToString());
            Glob.Comb.SetSelectedItem(this.cmbYellowShort, ComboxUtil.ComboFieldType.Value, radio.ButtonKey.BtnYellowShortTime.ToString());
            this.m_Grid.Clear();
            for (int i = 0; i < radio.OneTouchCall.Length; i++)
            {
                bool isCallEditable;
                bool isCallTypeEditable;
                bool isCallMsgEditable;
                Param call;
                Param callType;
                Param callMsg;
                if (i == 5)
                {
                    break;
                }
                SOneTouchCall onetoucall = radio.OneTouchCall[i];
                // Mode 0 locks the three call cells but keeps the mode-1 lists. Mode 1 leaves the
                // message editable only for call type 2. Any other mode uses the DTMF lists with
                // the call cell locked. These rules mirror m_Grid_CellValueChanged.
                if (onetoucall.CallMode == 0)
                {
                    isCallEditable = isCallTypeEditable = isCallMsgEditable = false;
                    call = new Param { 
                        ParamName = "Call", ParamValue = onetoucall.Call.ToString(), ComboxName = "AllCalls", EditType = CtrlStyle.COMBO, ReadOnly = true
                     };
                    callType = new Param { 
                        ParamName = "CallType", ParamValue = onetoucall.CallType.ToString(), ComboxName = "OneTouCallType", EditType = CtrlStyle.COMBO, ReadOnly = true
                     };
                    callMsg = new Param { ParamName = "CallMsg", ParamValue = onetoucall.CallMessage.ToString(), EditType = CtrlStyle.COMBO, ComboxName = "CallMsgs", ReadOnly = true };
                }
                else if (onetoucall.CallMode == 1)
                {
                    isCallEditable = isCallTypeEditable = true;
                    if (onetoucall.CallType == 2)
                    {
                        isCallMsgEditable = true;
                    }
                    else
                    {
                        isCallMsgEditable = false;
                    }
                    call = new Param { 
                        ParamName = "Call", ParamValue = onetoucall.Call.ToString(), ComboxName = "AllCalls", EditType = CtrlStyle.COMBO, ReadOnly = false
                     };
                    callType = new Param { 
                        ParamName = "CallType", ParamValue = onetoucall.CallType.ToString(), ComboxName = "OneTouCallType", EditType = CtrlStyle.COMBO, ReadOnly = false
                     };
                    callMsg = new Param { ParamName = "CallMsg", ParamValue = onetoucall.CallMessage.ToString(), EditType = CtrlStyle.COMBO, ComboxName = "CallMsgs", ReadOnly = !isCallMsgEditable };
                }
                else
                {
                    isCallEditable = false;
                    isCallTypeEditable = isCallMsgEditable = true;
                    call = new Param { 
                        ParamName = "Call", ParamValue = onetoucall.Call.ToString(), ComboxName = "AllCalls", EditType = CtrlStyle.COMBO, ReadOnly = !isCallEditable
                     };
                    callType = new Param { 
                        ParamName = "CallType", ParamValue = onetoucall.CallType.ToString(), ComboxName = "DTMFList", EditType = CtrlStyle.COMBO, ReadOnly = !isCallTypeEditable
                     };
                    callMsg = new Param { ParamName = "CallMsg", ParamValue = onetoucall.CallMessage.ToString(), EditType = CtrlStyle.COMBO, ComboxName = "DTMFCodes", ReadOnly = !isCallMsgEditable };
                }
                // The ID is computed before the row is added, so rows are numbered 1 to 5.
                this.m_Grid.AddRow(new Param[] { 
                    new Param{ParamName="ID",ParamValue=(1+this.m_Grid.RowsCount).ToString(),EditType=CtrlStyle.TEXTBOX_CANNOT_INPUT,ReadOnly=true},
                    new Param{ParamName="OneTouCallMode",ParamValue=onetoucall.CallMode.ToString(),EditType=CtrlStyle.COMBO,ComboxName="OneTouCallMode",ReadOnly=false},
                    call,
                    callType,
                    callMsg
                 });
            }
            // Cleared only after every control is set, so the events raised during the load could
            // not save a mix of old and new values.
            this.m_isAssign = false;
        }

        /// <summary>
        /// Writes every control back into the current radio, unless a load is in progress
        /// (m_isAssign) or ViewMng is mid-change. A failed byte.TryParse leaves num at 0, so an
        /// unselected combo or a non-numeric cell is saved as 0.
        /// </summary>
        private void StoreViews()
        {
            if (!this.m_isAssign && !ViewMng.GetInstance().IsOnChanging)
            {
                byte num;
                SRadio radio = MainFrm.CurrRadio;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbLongBtnTime), out num);
                radio.ButtonKey.BtnLongTime = num;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbBlackLong), out num);
                radio.ButtonKey.BtnBlackLongTime = num;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbBlackShort), out num);
                radio.ButtonKey.BtnBlackShortTime = num;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbBlueLong), out num);
                radio.ButtonKey.BtnBlueLongTime = num;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbBlueShort), out num);
                radio.ButtonKey.BtnBlueShortTime = num;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbP1Long), out num);
                radio.ButtonKey.BtnP1LongTime = num;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbP1Short), out num);
                radio.ButtonKey.BtnP1ShortTime = num;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbP2Long), out num);
                radio.ButtonKey.BtnP2LongTime = num;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbP2Short), out num);
                radio.ButtonKey.BtnP2ShortTime = num;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbYellowLong), out num);
                radio.ButtonKey.BtnYellowLongTime = num;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbYellowShort), out num);
                radio.ButtonKey.BtnYellowShortTime = num;
                // The one-touch array is rebuilt from the grid rows in order, replacing the
                // radio's previous array completely.
                List<SOneTouchCall> onetouchcalls = new List<SOneTouchCall>();
                for (int i = 0; i < this.m_Grid.RowsCount; i++)
                {
                    SOneTouchCall call = new SOneTouchCall(null);
                    byte.TryParse(this.m_Grid.GetCellData(i, 1).ParamValue, out num);
                    call.CallMode = num;
                    byte.TryParse(this.m_Grid.GetCellData(i, COL_CALL).ParamValue, out num);
                    call.Call = num;
                    byte.TryParse(this.m_Grid.GetCellData(i, COL_CALLTYPE).ParamValue, out num);
                    call.CallType = num;
                    byte.TryParse(this.m_Grid.GetCellData(i, COL_CALLMSG).ParamValue, out num);
                    call.CallMessage = num;
                    onetouchcalls.Add(call);
                }
                // Exactly five rows gain a sixth default entry, so a full grid is saved as six
                // entries. Fewer rows are saved as they are; for example, 3 rows give 3 entries.
                if (onetouchcalls.Count == 5)
                {
                    onetouchcalls.Add(new SOneTouchCall(null));
                }
                radio.OneTouchCall = onetouchcalls.ToArray();
                // Assigned back through the MainFrm.CurrRadio setter so the edited radio is stored
                // as the current one.
                MainFrm.CurrRadio = radio;
            }
        }

        /// <summary>
        /// InitializeComponent attaches this handler to SelectedIndexChanged on all eleven combos.
        /// </summary>
        private void BtnKeySelectedIndexChanged(object sender, EventArgs e)
        {
            this.StoreViews();
        }

        private void nupdLongBtnTime_ValueChanged(object sender, EventArgs e)
        {
            this.StoreViews();
        }

        /// <summary>
        /// Runs on a mouse click on any of the eleven combos and opens a help topic. The hold-time
        /// combo maps to "KEEPONTIME". Every key combo maps only by press type, to "ORANGELONG" or
        /// "ORANGESHORT", whatever its colour. An unmatched sender passes an empty topic.
        /// </summary>
        private void DocRequiredOccured(object sender, MouseEventArgs e)
        {
            string topic = "";
            string pressType = "";
            if (sender.Equals(this.cmbLongBtnTime))
            {
                topic = "KEEPONTIME";
            }
            else if (sender.Equals(this.cmbBlackLong))
            {
                pressType = "LONG";
            }
            else if (sender.Equals(this.cmbBlackShort))
            {
                pressType = "SHORT";
            }
            else if (sender.Equals(this.cmbBlueLong))
            {
                pressType = "LONG";
            }
            else if (sender.Equals(this.cmbBlueShort))
            {
                pressType = "SHORT";
            }
            else if (sender.Equals(this.cmbP1Long))
            {
                pressType = "LONG";
            }
            else if (sender.Equals(this.cmbP1Short))
            {
                pressType = "SHORT";
            }
            else if (sender.Equals(this.cmbP2Long))
            {
                pressType = "LONG";
            }
            else if (sender.Equals(this.cmbP2Short))
            {
                pressType = "SHORT";
            }
            else if (sender.Equals(this.cmbYellowLong))
            {
                pressType = "LONG";
            }
            else if (sender.Equals(this.cmbYellowShort))
            {
                pressType = "SHORT";
            }
            if (pressType == "LONG")
            {
                topic = "ORANGELONG";
            }
            else if (pressType == "SHORT")
            {
                topic = "ORANGESHORT";
            }
            Glob.ShowHelp(topic);
        }

      
        /// <summary>
        /// Unsubscribes from every event source attached in the constructor, so those sources no
        /// longer hold this form or call its handlers after disposal. It then calls
        /// MainFrm.ReleaseObj with the form's name.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            ViewMng.GetInstance().ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(this.WfmBtnSet_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(this.m_LangMnt_ViewElementChanged);
            Glob.m_MsgMnt.ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(this.m_MsgMnt_ViewElementChanged);
            Glob.m_DigCallMnt.ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(this.m_DigCallMnt_ViewElementChanged);
            Glob.m_AnaCallMnt.ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(this.m_DigCallMnt_ViewElementChanged);
            Glob.m_DTMFCodeMnt.ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(this.m_DTMFCodeMnt_ViewElementChanged);
            MainFrm.ReleaseObj(this.Name);
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout, with sizes and texts applied from the form's resources. Every combo is
        /// a DropDownList. Each one wires SelectedIndexChanged to BtnKeySelectedIndexChanged and
        /// MouseClick to DocRequiredOccured, and layout is suspended until all controls are added.
        /// </summary>
        private void InitializeComponent()
        {
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmBtnSet)); this.groupBox2 = new System.Windows.Forms.GroupBox(); this.cmbP2Short = new System.Windows.Forms.ComboBox(); this.cmbP2Long = new System.Windows.Forms.ComboBox(); this.cmbP1Short = new System.Windows.Forms.ComboBox(); this.cmbP1Long = new System.Windows.Forms.ComboBox(); this.cmbBlackShort = new System.Windows.Forms.ComboBox(); this.label2 = new System.Windows.Forms.Label(); this.cmbBlackLong = new System.Windows.Forms.ComboBox(); this.label8 = new System.Windows.Forms.Label(); this.cmbBlueShort = new System.Windows.Forms.ComboBox(); this.cmbBlueLong = new System.Windows.Forms.ComboBox(); this.label1 = new System.Windows.Forms.Label(); this.cmbYellowShort = new System.Windows.Forms.ComboBox(); this.cmbYellowLong = new System.Windows.Forms.ComboBox(); this.label7 = new System.Windows.Forms.Label(); this.label4 = new System.Windows.Forms.Label(); this.label3 = new System.Windows.Forms.Label(); this.label19 = new System.Windows.Forms.Label(); this.groupBox1 = new System.Windows.Forms.GroupBox(); this.groupBox3 = new System.Windows.Forms.GroupBox(); this.plOneTouchCall = new System.Windows.Forms.Panel(); this.label5 = new System.Windows.Forms.Label(); this.cmbLongBtnTime = new System.Windows.Forms.ComboBox(); this.groupBox2.SuspendLayout(); this.groupBox3.SuspendLayout(); this.SuspendLayout(); resources.ApplyResources(this.groupBox2, "groupBox2"); this.groupBox2.Controls.Add(this.cmbP2Short); this.groupBox2.Controls.Add(this.cmbP2Long); this.groupBox2.Controls.Add(this.cmbP1Short); this.groupBox2.Controls.Add(this.cmbP1Long); this.groupBox2.Controls.Add(this.cmbBlackShort); this.groupBox2.Controls.Add(this.label2); this.groupBox2.Controls.Add(this.cmbBlackLong); this.groupBox2.Controls.Add(this.label8); this.groupBox2.Controls.Add(this.cmbBlueShort); this.groupBox2.Controls.Add(this.cmbBlueLong); this.groupBox2.Controls.Add(this.label1); this.groupBox2.Controls.Add(this.cmbYellowShort); this.groupBox2.Controls.Add(this.cmbYellowLong); this.groupBox2.Controls.Add(this.label7); this.groupBox2.Controls.Add(this.label4); this.groupBox2.Controls.Add(this.label3); this.groupBox2.Controls.Add(this.label19); this.groupBox2.Controls.Add(this.groupBox1); this.groupBox2.Name = "groupBox2"; this.groupBox2.TabStop = false; resources.ApplyResources(this.cmbP2Short, "cmbP2Short"); this.cmbP2Short.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cmbP2Short.FormattingEnabled = true; this.cmbP2Short.Name = "cmbP2Short"; this.cmbP2Short.SelectedIndexChanged += new System.EventHandler(this.BtnKeySelectedIndexChanged); this.cmbP2Short.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured); resources.ApplyResources(this.cmbP2Long, "cmbP2Long"); this.cmbP2Long.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cmbP2Long.FormattingEnabled = true; this.cmbP2Long.Name = "cmbP2Long"; this.cmbP2Long.SelectedIndexChanged += new System.EventHandler(this.BtnKeySelectedIndexChanged); this.cmbP2Long.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured); resources.ApplyResources(this.cmbP1Short, "cmbP1Short"); this.cmbP1Short.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cmbP1Short.FormattingEnabled = true; this.cmbP1Short.Name = "cmbP1Short"; this.cmbP1Short.SelectedIndexChanged += new System.EventHandler(this.BtnKeySelectedIndexChanged); this.cmbP1Short.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured); resources.ApplyResources(this.cmbP1Long, "cmbP1Long"); this.cmbP1Long.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cmbP1Long.FormattingEnabled = true; this.cmbP1Long.Name = "cmbP1Long"; this.cmbP1Long.SelectedIndexChanged += new System.EventHandler(this.BtnKeySelectedIndexChanged); this.cmbP1Long.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured); resources.ApplyResources(this.cmbBlackShort, "cmbBlackShort"); this.cmbBlackShort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cmbBlackShort.FormattingEnabled = true; this.cmbBlackShort.Name = "cmbBlackShort"; this.cmbBlackShort.SelectedIndexChanged += new System.EventHandler(this.BtnKeySelectedIndexChanged); this.cmbBlackShort.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured); resources.ApplyResources(this.label2, "label2"); this.label2.Name = "label2"; resources.ApplyResources(this.cmbBlackLong, "cmbBlackLong"); this.cmbBlackLong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cmbBlackLong.FormattingEnabled = true; this.cmbBlackLong.Name = "cmbBlackLong"; this.cmbBlackLong.SelectedIndexChanged += new System.EventHandler(this.BtnKeySelectedIndexChanged); this.cmbBlackLong.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured); resources.ApplyResources(this.label8, "label8"); this.label8.BackColor = System.Drawing.SystemColors.Control; this.label8.ForeColor = System.Drawing.SystemColors.ControlText; this.label8.Name = "label8"; resources.ApplyResources(this.cmbBlueShort, "cmbBlueShort"); this.cmbBlueShort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cmbBlueShort.FormattingEnabled = true; this.cmbBlueShort.Name = "cmbBlueShort"; this.cmbBlueShort.SelectedIndexChanged += new System.EventHandler(this.BtnKeySelectedIndexChanged); this.cmbBlueShort.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured); resources.ApplyResources(this.cmbBlueLong, "cmbBlueLong"); this.cmbBlueLong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cmbBlueLong.FormattingEnabled = true; this.cmbBlueLong.Name = "cmbBlueLong"; this.cmbBlueLong.SelectedIndexChanged += new System.EventHandler(this.BtnKeySelectedIndexChanged); this.cmbBlueLong.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured); resources.ApplyResources(this.label1, "label1"); this.label1.Name = "label1"; resources.ApplyResources(this.cmbYellowShort, "cmbYellowShort"); this.cmbYellowShort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cmbYellowShort.FormattingEnabled = true; this.cmbYellowShort.Name = "cmbYellowShort"; this.cmbYellowShort.SelectedIndexChanged += new System.EventHandler(this.BtnKeySelectedIndexChanged); this.cmbYellowShort.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured); resources.ApplyResources(this.cmbYellowLong, "cmbYellowLong"); this.cmbYellowLong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cmbYellowLong.FormattingEnabled = true; this.cmbYellowLong.Name = "cmbYellowLong"; this.cmbYellowLong.SelectedIndexChanged += new System.EventHandler(this.BtnKeySelectedIndexChanged); this.cmbYellowLong.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured); resources.ApplyResources(this.label7, "label7"); this.label7.BackColor = System.Drawing.Color.Transparent; this.label7.Name = "label7"; resources.ApplyResources(this.label4, "label4"); this.label4.Name = "label4"; resources.ApplyResources(this.label3, "label3"); this.label3.Name = "label3"; resources.ApplyResources(this.label19, "label19"); this.label19.BackColor = System.Drawing.Color.Transparent; this.label19.ForeColor = System.Drawing.SystemColors.ControlText; this.label19.Name = "label19"; resources.ApplyResources(this.groupBox1, "groupBox1"); this.groupBox1.Name = "groupBox1"; this.groupBox1.TabStop = false; resources.ApplyResources(this.groupBox3, "groupBox3"); this.groupBox3.Controls.Add(this.plOneTouchCall); this.groupBox3.Name = "groupBox3"; this.groupBox3.TabStop = false; resources.ApplyResources(this.plOneTouchCall, "plOneTouchCall"); this.plOneTouchCall.Name = "plOneTouchCall"; resources.ApplyResources(this.label5, "label5"); this.label5.Name = "label5"; resources.ApplyResources(this.cmbLongBtnTime, "cmbLongBtnTime"); this.cmbLongBtnTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cmbLongBtnTime.FormattingEnabled = true; this.cmbLongBtnTime.Name = "cmbLongBtnTime"; this.cmbLongBtnTime.SelectedIndexChanged += new System.EventHandler(this.BtnKeySelectedIndexChanged); this.cmbLongBtnTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured); resources.ApplyResources(this, "$this"); this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font; this.Controls.Add(this.groupBox2); this.Controls.Add(this.groupBox3); this.Controls.Add(this.label5); this.Controls.Add(this.cmbLongBtnTime); this.Name = "WfmBtnSet"; this.ShowIcon = false; this.groupBox2.ResumeLayout(false); this.groupBox2.PerformLayout(); this.groupBox3.ResumeLayout(false); this.ResumeLayout(false); this.PerformLayout();
        }

    }
}
