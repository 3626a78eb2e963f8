/*
 * Shows the current radio's DTMF code list in a two-column grid (row number, code) and lets the
 * user add, change and delete codes through the AddDtmfCode dialog. Data moves from radio to grid
 * in WfmDTMFCodeSeq_ViewElementChanged when the radio changes, the form is shown or the language
 * changes. It moves back from grid to radio in StoreViews, which each button handler calls after
 * editing. StoreViews then signals Glob.m_DTMFCodeMnt so that views built on the code list can
 * refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.GridCtrl;
using GridCtrl = System.Windows.GridCtrl;
using System.Windows.Forms.Components;
using ZENTANIX.Dal;
using JCommon;

namespace ZENTANIX
{
    /// <summary>
    /// The grid is the working copy while the form is open, and MainFrm.CurrRadio is rewritten from
    /// it after every button action.
    /// </summary>
    public class WfmDTMFCodeSeq : WfmBase
    {
        /// <summary>
        /// InitializeGrid replaces this object on each language change, so it must not be cached
        /// elsewhere.
        /// </summary>
        GridParam m_Grid;
        private IContainer components;
        private Button btnDelete;
        private Button btnAdd;
        private Panel panel1;
        private Button btnModify;

        public WfmDTMFCodeSeq()
        {
            m_isAssign = true;
            InitializeComponent();
            InitializeGrid();
            // Reloads the grid whenever the selected radio changes; Dispose removes this
            // subscription.
            ViewMng.GetInstance().ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(WfmDTMFCodeSeq_ViewElementChanged);
            this.Shown += new EventHandler(WfmDTMFCodeSeq_Shown);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
        }
        void WfmDTMFCodeSeq_Shown(object sender, EventArgs e)
        {
            // Fills the grid from the current radio on first display instead of waiting for the
            // next view change.
            WfmDTMFCodeSeq_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));
        }
        void InitializeGrid()
        {
            while (this.panel1.Controls.Count > 0) this.panel1.Controls[0].Dispose();
            // The ID header comes from the resource string UM_ID, and the spaces padding the code
            // header widen that column.
            m_Grid = new GridParam(this.panel1,
                                   new DataShownGridColumn("ID", String.Format(" {0} ", Glob.GetResString("UM_ID"))),
                                   new DataShownGridColumn { Name = "DTMF Code", Text = "                  DTMF Code                     ", Editable = true }
                                   );
            m_Grid.ConstructGrid();
            m_Grid.AllowMultiSelect = false;
            // The grid accepts at most 16 rows, while StoreViews writes a 32-entry array.
            m_Grid.MaxRowsCount = 16u;
            m_Grid.SelectMode = DataGridViewSelectionMode.RowHeaderSelect;
            m_Grid.ColumnPerCharWidth = 30;
        }
       
        void WfmDTMFCodeSeq_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            // The cast sits outside the try, so only grid-filling errors are swallowed.
            SRadio radio = (SRadio)e.Element;      
            try
            {
                m_Grid.Clear();
                // Loading stops at the first empty code. For entry lengths 3, 5, 0, 4 only two
                // rows appear, and the fourth entry is never shown or written back.
                for (int i = 0; i < radio.DTMFCodeDiagram.Length; i++)
                {
                    if (0 == radio.DTMFCodeDiagram[i].Length)
                    {
                        break;
                    }
                    // The ID is RowsCount + 1 before the add, which keeps IDs 1-based and
                    // consecutive.
                    m_Grid.AddRow(new GridCtrl.Param() { ParamName = "ID", ParamValue = (1 + m_Grid.RowsCount).ToString(), EditType = CtrlStyle.CS_EDIT, ReadOnly = true },
                                       new GridCtrl.Param() { ParamName = "DTMFCode", ParamValue = radio.DTMFCodeDiagram[i].GetDTMFCodeSTR(), EditType = CtrlStyle.CS_EDIT, ReadOnly = true, MaxLength = SDtmfCodeDiagram.MaxLength });
                }
            }
            catch (Exception)
            {

            }
            // Modify and Delete stay usable only while at least one row exists.
            btnModify.Enabled = btnDelete.Enabled = (m_Grid.RowsCount != 0);

        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddDtmfCode craateDT = new AddDtmfCode(EditType.ADD);
            if (craateDT.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                string dtmfStr = craateDT.DTMFCode;
                m_Grid.AddRow(new GridCtrl.Param() { ParamName = "ID", ParamValue = (1 + m_Grid.RowsCount).ToString(), EditType = CtrlStyle.CS_EDIT, ReadOnly = true },
                                    new GridCtrl.Param() { ParamName = "DTMFCode", ParamValue = dtmfStr, EditType = CtrlStyle.CS_EDIT, ReadOnly = true, MaxLength = SDtmfCodeDiagram.MaxLength });
            }
            // Runs even when the dialog is cancelled, so the radio is rewritten and the change
            // signal fires either way.
            StoreViews();
            btnModify.Enabled = btnDelete.Enabled =(m_Grid.RowsCount!=0);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Acts only on a row selection. Any other selection shows the WM_DoubClickSelTabRow
            // message instead.
            if (m_Grid.SelectType == GridParam.GridSelectStyle.GSS_Row ||
                m_Grid.SelectType == GridParam.GridSelectStyle.GSS_RowMulti)
            {
                m_Grid.DeleteRow(m_Grid.CurrentRowIndex);
                // Renumbers every ID after the removal. Deleting row 2 of 4 leaves IDs 1, 2, 3.
                for (int index = 0; index < m_Grid.RowsCount; index++)
                {
                    GridCtrl.Param idParam = m_Grid.GetCellData(index, 0);
                    idParam.ParamValue = (index+1).ToString();
                    m_Grid.SetCellValue(index, 0, idParam);
                }
            }
            else
            {
                Glob.PrintMsg(Glob.GetString("WM_DoubClickSelTabRow"), false);
            }

            StoreViews();
            // This handler only disables the buttons, which is enough because Delete could only be
            // pressed while rows existed.
            if (m_Grid.RowsCount == 0)
            {
                btnModify.Enabled = btnDelete.Enabled = false;
            }
        }
      
        /// <summary>
        /// Rebuilds the whole code array from column 1 of each row and pads it with empty diagrams
        /// to 32 entries. For example, 3 rows give 3 codes plus 29 empty ones. The array is then
        /// assigned back to MainFrm.CurrRadio. The change signal sits outside the try, so it fires
        /// even if building fails.
        /// </summary>
        void StoreViews()
        {
            try
            {
                SRadio newRadio = MainFrm.CurrRadio;
                List<SDtmfCodeDiagram> DTMFList = new List<SDtmfCodeDiagram>();
                for (int i = 0; i < m_Grid.RowsCount; i++)
                {
                    GridCtrl.Param dtmf = m_Grid.GetCellData(i, 1);
                    SDtmfCodeDiagram dtmfcode = new SDtmfCodeDiagram(null);
                    dtmfcode.SetDTMFCodeSTR(dtmf.ParamValue);
                    DTMFList.Add(dtmfcode);
                }
                for (int i = DTMFList.Count; i < 32; i++)
                {
                    DTMFList.Add(new SDtmfCodeDiagram(null));
                }
                newRadio.DTMFCodeDiagram = DTMFList.ToArray();
                MainFrm.CurrRadio = newRadio;
            }
            catch (Exception)
            {
                
            }
            Glob.m_DTMFCodeMnt.DoChange(null);
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            if (m_Grid.SelectType == GridParam.GridSelectStyle.GSS_Row ||
                               m_Grid.SelectType == GridParam.GridSelectStyle.GSS_RowMulti)
            {
                int row = m_Grid.CurrentRowIndex;
                // Column 1 holds the code text, and column 0 holds the read-only ID.
                int column = 1;

                AddDtmfCode craateDT = new AddDtmfCode(EditType.EDIT);

                GridCtrl.Param dtmf = m_Grid.GetCellData(row, column);
                craateDT.DTMFCode = dtmf.ParamValue;
                if (craateDT.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    string dtmfStr = craateDT.DTMFCode;
                    dtmf.ParamValue = dtmfStr;
                    m_Grid.SetCellValue(row, column, dtmf);
                }
            }
            else
            {
                Glob.PrintMsg(Glob.GetString("WM_DoubClickSelTabRow"), false);
            }

            StoreViews();
        }

        /// <summary>
        /// Applies the new language, rebuilds the grid so its headers pick up the new resource
        /// strings, then reloads the rows.
        /// </summary>
        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmDTMFCodeSeq));
            InitializeGrid();
            WfmDTMFCodeSeq_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));
        }

        protected override void Dispose(bool disposing)
        {
            ViewMng.GetInstance().ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(WfmDTMFCodeSeq_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            // Releases this form's registration in MainFrm under its Name after both event
            // subscriptions are removed.
            MainFrm.ReleaseObj(this.Name);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads layout and text for the three buttons and the grid panel from resources, and wires
        /// each button's Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WfmDTMFCodeSeq));
            this.btnDelete = new Button();
            this.btnAdd = new Button();
            this.panel1 = new Panel();
            this.btnModify = new Button();
            this.SuspendLayout();
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnModify
            // 
            resources.ApplyResources(this.btnModify, "btnModify");
            this.btnModify.Name = "btnModify";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new EventHandler(this.btnModify_Click);
            // 
            // WfmDTMFCodeSeq
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.panel1);
            this.Name = "WfmDTMFCodeSeq";
            this.ShowIcon = false;
            this.ResumeLayout(false);
        }
    }
}
