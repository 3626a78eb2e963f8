/*
 * Wraps a DataGridView in a host panel and edits it as rows of Param cells. Columns come from
 * DataShownGridColumn. Combo cells take items from lists registered by name or else from CmbUtil.
 * Each cell keeps its Param in Tag, so GetCellData can map the shown text back to a value. A
 * filling flag mutes CellValueChanged while code writes cells, so subscribers hear only user
 * edits. ConstructGrid must run before any member that touches the grid.
 */
namespace System.Windows.GridCtrl
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.Components;

    /// <summary>How a cell is edited: CS_EDIT a text cell.</summary>
    public enum CtrlStyle { CS_EDIT, COMBO, TEXTBOX_CANNOT_INPUT }

    /// <summary>What a grid cell holds and how it is edited.</summary>
    public class Param
    {
        public string ParamName { get; set; }
        public string ParamValue { get; set; }
        /// <summary>
        /// COMBO makes AddRow create a combo cell; TEXTBOX_CANNOT_INPUT makes the cell read-only
        /// just as ReadOnly does.
        /// </summary>
        public CtrlStyle EditType { get; set; }
        public bool ReadOnly { get; set; }
        /// <summary>
        /// 0 or less means no limit of its own; the cell then takes 32767.
        /// </summary>
        public int MaxLength { get; set; }
        /// <summary>The list a combo cell takes its items from.</summary>
        public string ComboxName { get; set; }
    }

    public class DataShownGridColumn
    {
        public DataShownGridColumn()
        {
        }

        public DataShownGridColumn(string name, string text)
        {
            this.Name = name;
            this.Text = text;
        }

        public string Name { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// False makes the whole column read-only.
        /// </summary>
        public bool Editable { get; set; }
    }

    public class GridParamCellEventArgs : EventArgs
    {
        public DataGridViewCell GridCell;
        public Param ParaData;
    }

    /// <summary>A grid of Param cells, a DataGridView filling its host panel.</summary>
    public class GridParam
    {
        /// <summary>What is selected: no row, one whole row, several whole rows.</summary>
        public enum GridSelectStyle { None, GSS_Row, GSS_RowMulti }

        private readonly Panel host;
        private readonly DataShownGridColumn[] columns;
        /// <summary>
        /// Lists registered by name; they take precedence over CmbUtil lists of the same name.
        /// </summary>
        private readonly Dictionary<string, List<ComboxItem>> sources = new Dictionary<string, List<ComboxItem>>();
        private DataGridView grid;
        /// <summary>
        /// True while code writes cells, so grid_CellValueChanged ignores those writes.
        /// </summary>
        private bool filling;

        public event EventHandler<GridParamCellEventArgs> CellValueChanged;

        public GridParam(Panel host, params DataShownGridColumn[] columns)
        {
            this.host = host;
            this.columns = columns;
        }

        public ComboxUtil CmbUtil { get; set; }
        /// <summary>
        /// 0 means no cap.
        /// </summary>
        public uint MaxRowsCount { get; set; }
        /// <summary>
        /// These setters write straight to the grid, so they work only after ConstructGrid.
        /// </summary>
        public bool AllowMultiSelect { set { grid.MultiSelect = value; } }
        public DataGridViewSelectionMode SelectMode { set { grid.SelectionMode = value; } }
        /// <summary>
        /// Sets the minimum width of every existing column to the value given.
        /// </summary>
        public int ColumnPerCharWidth { set { foreach (DataGridViewColumn c in grid.Columns) c.MinimumWidth = value; } }
        public int RowsCount { get { return grid.Rows.Count; } }
        public int CurrentRowIndex { get { return grid.CurrentRow == null ? -1 : grid.CurrentRow.Index; } }
        public GridSelectStyle SelectType { get { return grid.SelectedRows.Count > 1 ? GridSelectStyle.GSS_RowMulti : grid.SelectedRows.Count == 1 ? GridSelectStyle.GSS_Row : GridSelectStyle.None; } }

        public void ConstructGrid()
        {
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
                EditMode = DataGridViewEditMode.EditOnEnter
            };
            foreach (DataShownGridColumn col in columns)
            {
                // Every column is a text column; AddRow puts combo cells into rows one by one.
                grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = col.Text, ReadOnly = !col.Editable, SortMode = DataGridViewColumnSortMode.NotSortable });
            }
            grid.CellValueChanged += grid_CellValueChanged;
            // A combo choice is committed as soon as it is picked, so CellValueChanged fires
            // without leaving the cell.
            grid.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (grid.CurrentCell is DataGridViewComboBoxCell) grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            // Data errors, such as a combo value not among its items, are swallowed instead of
            // thrown.
            grid.DataError += (s, e) => e.ThrowException = false;
            host.Controls.Add(grid);
        }

        public void RegisterComboBoxDataSource(string name, List<ComboxItem> items)
        {
            sources[name] = items;
        }

        /// <summary>Adds a row of those cells; none past MaxRowsCount.</summary>
        public void AddRow(params Param[] cells)
        {
            // At the cap the row is dropped silently; with MaxRowsCount 5 and 5 rows, nothing is
            // added.
            if (MaxRowsCount > 0 && grid.Rows.Count >= MaxRowsCount) return;
            DataGridViewRow row = new DataGridViewRow();
            for (int col = 0; col < grid.Columns.Count; col++)
            {
                // The cell type comes from the Param at that column; columns past the Params given
                // get empty text cells.
                bool combo = col < cells.Length && cells[col].EditType == CtrlStyle.COMBO;
                row.Cells.Add(combo ? (DataGridViewCell)new DataGridViewComboBoxCell { FlatStyle = FlatStyle.Flat } : new DataGridViewTextBoxCell());
            }
            // Adding the row is muted, then each cell is filled through SetCellValue, which mutes
            // itself as well.
            filling = true;
            int index = grid.Rows.Add(row);
            filling = false;
            for (int col = 0; col < cells.Length && col < grid.Columns.Count; col++)
            {
                SetCellValue(index, col, cells[col]);
            }
        }

        public void DeleteRow(int row)
        {
            // Out-of-range rows are ignored.
            if (row >= 0 && row < grid.Rows.Count) grid.Rows.RemoveAt(row);
        }

        public void Clear()
        {
            grid.Rows.Clear();
        }

        /// <summary>The cell's Param holding the cell's current value.</summary>
        public Param GetCellData(int row, int col)
        {
            DataGridViewCell cell = grid.Rows[row].Cells[col];
            // A cell never set through SetCellValue gets a new Param. Otherwise the cell's own Tag
            // Param is updated in place and returned.
            Param p = (Param)cell.Tag ?? new Param();
            if (!(cell is DataGridViewComboBoxCell))
            {
                p.ParamValue = Convert.ToString(cell.Value);
            }
            else
            {
                // Combo cells hold the item text, so the value is found by text; with items [("1",
                // "High")] the text "High" gives "1". With no matching text, ParamValue keeps its
                // earlier value.
                ComboxItem item = ComboItems(p.ComboxName).FirstOrDefault(i => i.Text == Convert.ToString(cell.Value));
                if (item != null) p.ParamValue = item.Value;
            }
            return p;
        }

        /// <summary>Makes the cell what the Param says: its list, its value, whether it is edited.</summary>
        public void SetCellValue(int row, int col, Param p)
        {
            filling = true;
            try
            {
                DataGridViewCell cell = grid.Rows[row].Cells[col];
                cell.Tag = p;
                DataGridViewComboBoxCell combo = cell as DataGridViewComboBoxCell;
                if (combo != null)
                {
                    // a combo cell shows the items' texts; GetCellData gives back the value of the text chosen
                    List<ComboxItem> items = ComboItems(p.ComboxName);
                    ComboxItem selected = items.FirstOrDefault(i => i.Value == p.ParamValue);
                    combo.Items.Clear();
                    combo.Items.AddRange(items.Select(i => (object)i.Text).ToArray());
                    // A value found in no item leaves the cell empty.
                    cell.Value = selected == null ? null : selected.Text;
                }
                else
                {
                    ((DataGridViewTextBoxCell)cell).MaxInputLength = p.MaxLength > 0 ? p.MaxLength : 32767;
                    cell.Value = p.ParamValue;
                }
                // Read-only when either the Param's flag or the TEXTBOX_CANNOT_INPUT style says
                // so.
                cell.ReadOnly = p.ReadOnly || p.EditType == CtrlStyle.TEXTBOX_CANNOT_INPUT;
            }
            finally
            {
                filling = false;
            }
        }

        public void SetCellEditable(int row, int col, bool editable)
        {
            DataGridViewCell cell = grid.Rows[row].Cells[col];
            cell.ReadOnly = !editable;
            // Keeps the Tag Param's flag in step with the cell.
            if (cell.Tag is Param) ((Param)cell.Tag).ReadOnly = !editable;
        }

        private List<ComboxItem> ComboItems(string name)
        {
            // A registered list wins. Otherwise the CmbUtil list is copied into new ComboxItems on
            // every call, key to Value and text to Text. A null name or no CmbUtil gives an empty
            // list, and an unknown name with CmbUtil set throws from GetList.
            if (name != null && sources.ContainsKey(name)) return sources[name];
            List<ComboxItem> items = new List<ComboxItem>();
            if (name != null && CmbUtil != null)
            {
                foreach (DictionaryEntry de in CmbUtil.GetList(name)) items.Add(new ComboxItem(de.Key.ToString(), de.Value.ToString()));
            }
            return items;
        }

        private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores code-driven writes, header cells (row -1) and the case of no subscribers.
            if (filling || e.RowIndex < 0 || CellValueChanged == null) return;
            DataGridViewCell cell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            CellValueChanged(this, new GridParamCellEventArgs { GridCell = cell, ParaData = GetCellData(e.RowIndex, e.ColumnIndex) });
        }
    }
}
