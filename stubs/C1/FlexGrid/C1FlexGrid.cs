// Stand-in for the ComponentOne C1FlexGrid control (C1.Win.C1FlexGrid.C1FlexGrid): a user control
// that hands its work on to a Windows Forms DataGridView. Only the members the program calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>Whether clicking a header sorts (this grid never sorts).</summary>
    public enum AllowSortingEnum
    {
        /// <summary>No sorting.</summary>
        None
    }

    /// <summary>What the user selects.</summary>
    public enum SelectionModeEnum
    {
        /// <summary>A cell.</summary>
        Cell,
        /// <summary>A whole row.</summary>
        Row
    }

    /// <summary>What Clear removes.</summary>
    [Flags]
    public enum ClearFlags
    {
        /// <summary>The cells' values.</summary>
        Content = 1
    }

    /// <summary>
    /// A grid of cells with fixed (header) rows at the top and fixed (label) columns at the left,
    /// named styles and validated editing. Rows and columns are indexed from 0, fixed ones
    /// included, so row 0 is the first header row.
    /// </summary>
    public class C1FlexGrid : UserControl, ISupportInitialize
    {
        #region Private Fields
        private readonly GridView _view;
        private readonly RowCollection _rows;
        private readonly ColumnCollection _cols;
        private readonly CellStyleCollection _styles = new CellStyleCollection();
        private static readonly Dictionary<Tuple<string, float, FontStyle, int>, Font> _fittedFonts = new Dictionary<Tuple<string, float, FontStyle, int>, Font>();
        private string _columnInfo = string.Empty;
        private string _styleInfo = string.Empty;
        private int _rowCount;
        private int _quiet;
        private bool _validating;
        private bool _committed;
        private object _pending;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates an empty grid that allows editing.
        /// </summary>
        public C1FlexGrid()
        {
            _rows = new RowCollection(this);
            _cols = new ColumnCollection(this);
            AllowEditing = true;
            _view = new GridView(this);
            _view.Dock = DockStyle.Fill;
            _view.AllowUserToAddRows = false;
            _view.AllowUserToDeleteRows = false;
            _view.ColumnHeadersVisible = false;
            _view.RowHeadersVisible = false;
            _view.MultiSelect = false;
            _view.SelectionMode = DataGridViewSelectionMode.CellSelect;
            _view.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            _view.CellFormatting += View_CellFormatting;
            _view.CellBeginEdit += View_CellBeginEdit;
            _view.CellValidating += View_CellValidating;
            _view.CellEndEdit += View_CellEndEdit;
            _view.CellDoubleClick += delegate { StartEditing(); };
            _view.Click += delegate { OnClick(EventArgs.Empty); };
            Controls.Add(_view);
        }
        #endregion

        #region Events
        /// <summary>An editor opens on a cell.</summary>
        public event RowColEventHandler StartEdit;

        /// <summary>The editor's text (Editor.Text) is about to be stored; Cancel rejects it.</summary>
        public event ValidateEditEventHandler ValidateEdit;

        /// <summary>An edited value has been stored.</summary>
        public event RowColEventHandler AfterEdit;

        /// <summary>The selection is about to change; Cancel keeps the old one.</summary>
        public event RangeEventHandler BeforeSelChange;
        #endregion

        #region Public Properties
        /// <summary>The rows.</summary>
        public RowCollection Rows
        {
            get { return _rows; }
        }

        /// <summary>The columns.</summary>
        public ColumnCollection Cols
        {
            get { return _cols; }
        }

        /// <summary>The named styles.</summary>
        public CellStyleCollection Styles
        {
            get { return _styles; }
        }

        /// <summary>Value of a cell: a double, a string or null. Setting it raises no edit event.</summary>
        public object this[int row, int col]
        {
            get { return _view.Rows[row].Cells[col].Value; }
            set { _view.Rows[row].Cells[col].Value = value; }
        }

        /// <summary>Whether the user may edit the cells that are not fixed.</summary>
        public bool AllowEditing { get; set; }

        /// <summary>Kept as given; the grid never sorts.</summary>
        public AllowSortingEnum AllowSorting { get; set; }

        /// <summary>A cell or a whole row is selected.</summary>
        public SelectionModeEnum SelectionMode
        {
            get { return _view.SelectionMode == DataGridViewSelectionMode.FullRowSelect ? SelectionModeEnum.Row : SelectionModeEnum.Cell; }
            set { _view.SelectionMode = value == SelectionModeEnum.Row ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect; }
        }

        /// <summary>
        /// Column layout "count,fixed,0,0,0,width,Columns:": the number of columns, how many are
        /// fixed, and the width of each in pixels.
        /// </summary>
        public string ColumnInfo
        {
            get { return _columnInfo; }
            set
            {
                _columnInfo = value;
                string[] parts = value.Split(',');
                _cols.DefaultSize = int.Parse(parts[5], CultureInfo.InvariantCulture);
                _cols.Fixed = int.Parse(parts[1], CultureInfo.InvariantCulture);
                _cols.Count = int.Parse(parts[0], CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Named styles "Name{Prop:Value;...}" (whitespace between entries), such as
        /// "Bold{Font:Microsoft Sans Serif, 8.25pt, style=Bold;}" or
        /// "ReadOnly{BackColor:LightGray;TextAlign:RightCenter;Format:N4;}".
        /// Props: Font, BackColor, ForeColor, TextAlign, Format.
        /// </summary>
        public string StyleInfo
        {
            get { return _styleInfo; }
            set
            {
                _styleInfo = value;
                _styles.Parse(value);
                _view.Invalidate();
            }
        }

        /// <summary>The open editor (its Text is the entry), or null when not editing.</summary>
        public Control Editor
        {
            get { return _view.EditingControl; }
        }

        /// <summary>The row of the current cell (-1 when none); setting it selects that row.</summary>
        public int Row
        {
            get { return _view.CurrentCellAddress.Y; }
            set
            {
                if (value < 0 || _view.Columns.Count == 0)
                {
                    _view.CurrentCell = null;
                    return;
                }
                int col = Math.Min(Math.Max(_view.CurrentCellAddress.X, _cols.Fixed), _view.Columns.Count - 1);
                _view.CurrentCell = _view.Rows[value].Cells[col];
            }
        }

        /// <summary>The last row of the selection (the same as Row: one cell or row is selected).</summary>
        public int RowSel
        {
            get { return Row; }
        }

        internal DataGridView View
        {
            get { return _view; }
        }
        #endregion

        #region Public Methods
        /// <summary>The cells from (r1, c1) to (r2, c2).</summary>
        public CellRange GetCellRange(int r1, int c1, int r2, int c2)
        {
            return new CellRange(this, r1, c1, r2, c2);
        }

        /// <summary>
        /// The style in effect: the cell's own, else its row's, else its column's, else "Fixed"
        /// or "Normal".
        /// </summary>
        public CellStyle GetCellStyle(int row, int col)
        {
            return (CellStyle)_view.Rows[row].Cells[col].Tag ?? (CellStyle)_view.Rows[row].Tag
                ?? (CellStyle)_view.Columns[col].Tag ?? BaseStyle(row, col);
        }

        /// <summary>Gives a cell the named style (a missing name removes the cell's own style).</summary>
        public void SetCellStyle(int row, int col, string styleName)
        {
            SetCellStyle(row, col, _styles[styleName]);
        }

        /// <summary>Empties the cells from (r1, c1) to (r2, c2).</summary>
        public void Clear(ClearFlags flags, int r1, int c1, int r2, int c2)
        {
            for (int r = r1; r <= r2; r++)
            {
                for (int c = c1; c <= c2; c++)
                {
                    this[r, c] = null;
                }
            }
        }

        /// <summary>Empties one cell.</summary>
        public void Clear(ClearFlags flags, int row, int col)
        {
            Clear(flags, row, col, row, col);
        }

        /// <summary>Fits the row heights to their contents.</summary>
        public void AutoSizeRows()
        {
            _view.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCells);
        }

        /// <summary>Fits the column widths to their contents.</summary>
        public void AutoSizeCols()
        {
            _view.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        /// <summary>Opens the editor on the current cell (if it is editable).</summary>
        public void StartEditing()
        {
            if (_view.CurrentCell != null && !_view.IsCurrentCellInEditMode)
            {
                _view.BeginEdit(true);
            }
        }

        /// <summary>
        /// Stores the open editor's entry; false when ValidateEdit rejects it (the editor stays open).
        /// </summary>
        public bool FinishEditing()
        {
            return !_view.IsCurrentCellInEditMode || _view.EndEdit();
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
        #endregion

        #region Internal Methods
        internal void SetCellStyle(int row, int col, CellStyle style)
        {
            _view.Rows[row].Cells[col].Tag = style;
            _view.InvalidateCell(col, row);
        }

        /// <summary>
        /// Sets the numbers of rows and columns (rows wait until there are columns).
        /// </summary>
        internal void SetCount(int rows, int cols)
        {
            _quiet++;
            try
            {
                _rowCount = rows;
                while (_view.Columns.Count > cols)
                {
                    _view.Columns.RemoveAt(_view.Columns.Count - 1);
                }
                while (_view.Columns.Count < cols)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.CellTemplate = new TextCell();
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    column.Width = _cols.DefaultSize;
                    _view.Columns.Add(column);
                }
                if (cols == 0 || rows == 0)
                {
                    _view.Rows.Clear();
                }
                while (cols > 0 && _view.Rows.Count > rows)
                {
                    _view.Rows.RemoveAt(_view.Rows.Count - 1);
                }
                if (cols > 0 && _view.Rows.Count < rows)
                {
                    _view.Rows.Add(rows - _view.Rows.Count);
                }
                ApplyFrozen();
                if (_view.IsHandleCreated && rows > _rows.Fixed && _view.CurrentCellAddress.Y < _rows.Fixed)
                {
                    // The cursor starts on the first row and column that scroll, as it does in a
                    // view that gets its handle with rows (through BeforeSelect). A view without a
                    // handle waits for that: Mono scrolls one not laid out yet past its fixed columns.
                    Row = _rows.Fixed;
                }
            }
            finally
            {
                _quiet--;
            }
        }

        internal int RowCount
        {
            get { return _rowCount; }
        }

        /// <summary>
        /// Keeps fixed rows and fixed and frozen columns from scrolling.
        /// </summary>
        internal void ApplyFrozen()
        {
            if (_view == null)
            {
                return;
            }
            for (int c = 0; c < _view.Columns.Count; c++)
            {
                _view.Columns[c].Frozen = c < _cols.Fixed + _cols.Frozen;
            }
            for (int r = 0; r < _view.Rows.Count; r++)
            {
                _view.Rows[r].Frozen = r < _rows.Fixed;
            }
        }

        /// <summary>
        /// Moves a new current cell out of the fixed cells and raises BeforeSelChange; false cancels.
        /// </summary>
        internal bool BeforeSelect(ref int row, ref int col)
        {
            if (_rows.Count > _rows.Fixed)
            {
                row = Math.Max(row, _rows.Fixed);
            }
            if (_cols.Count > _cols.Fixed)
            {
                col = Math.Max(col, _cols.Fixed);
            }
            if (_quiet > 0 || BeforeSelChange == null || (row == _view.CurrentCellAddress.Y && col == _view.CurrentCellAddress.X))
            {
                return true;
            }
            RangeEventArgs args = SelectionMode == SelectionModeEnum.Row
                ? new RangeEventArgs(GetCellRange(row, _cols.Fixed, row, _cols.Count - 1))
                : new RangeEventArgs(GetCellRange(row, col, row, col));
            BeforeSelChange(this, args);
            return !args.Cancel;
        }
        #endregion

        #region Private Methods
        private bool IsFixed(int row, int col)
        {
            return row < _rows.Fixed || col < _cols.Fixed;
        }

        private CellStyle BaseStyle(int row, int col)
        {
            return _styles[IsFixed(row, col) ? "Fixed" : "Normal"];
        }

        /// <summary>
        /// Shows a cell with its style: format, colours, font and alignment; unset properties come
        /// from the base style.
        /// </summary>
        private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            CellStyle style = GetCellStyle(e.RowIndex, e.ColumnIndex);
            CellStyle basis = BaseStyle(e.RowIndex, e.ColumnIndex);
            DataGridViewCellStyle look = e.CellStyle;
            look.BackColor = !style.BackColor.IsEmpty ? style.BackColor : !basis.BackColor.IsEmpty ? basis.BackColor : look.BackColor;
            look.ForeColor = !style.ForeColor.IsEmpty ? style.ForeColor : !basis.ForeColor.IsEmpty ? basis.ForeColor : look.ForeColor;
            look.Font = FitFont(style.Font ?? basis.Font ?? look.Font, _view.Rows[e.RowIndex].Height);
            TextAlignEnum align = style.TextAlign != TextAlignEnum.General ? style.TextAlign : basis.TextAlign;
            if (align == TextAlignEnum.General)
            {
                align = e.Value is string || e.Value == null ? TextAlignEnum.LeftCenter : TextAlignEnum.RightCenter;
            }
            look.Alignment = align == TextAlignEnum.RightCenter ? DataGridViewContentAlignment.MiddleRight
                : align == TextAlignEnum.CenterCenter ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
            if (IsFixed(e.RowIndex, e.ColumnIndex))
            {
                look.SelectionBackColor = look.BackColor;
                look.SelectionForeColor = look.ForeColor;
                look.WrapMode = DataGridViewTriState.True;
            }
            string format = !string.IsNullOrEmpty(style.Format) ? style.Format : basis.Format;
            IFormattable value = e.Value as IFormattable;
            if (value != null && !string.IsNullOrEmpty(format))
            {
                e.Value = value.ToString(format, CultureInfo.CurrentCulture);
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// The font, or a smaller one of its family where a line of it is too tall for the row:
        /// Mono's DataGridView draws no line of text taller than the row less its borders and
        /// margins (4 or 5 pixels), so 8.25pt text shows nothing in rows of 17 pixels.
        /// </summary>
        private static Font FitFont(Font font, int rowHeight)
        {
            Tuple<string, float, FontStyle, int> key = Tuple.Create(font.Name, font.Size, font.Style, rowHeight - 5);
            Font fitted;
            if (!_fittedFonts.TryGetValue(key, out fitted))
            {
                fitted = font;
                for (float size = font.Size - 0.25f; size > 1 && TextRenderer.MeasureText("Ag", fitted).Height > key.Item4; size -= 0.25f)
                {
                    if (fitted != font)
                    {
                        fitted.Dispose();
                    }
                    fitted = new Font(font.FontFamily, size, font.Style);
                }
                _fittedFonts[key] = fitted;
            }
            return fitted;
        }

        private void View_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (!AllowEditing || IsFixed(e.RowIndex, e.ColumnIndex))
            {
                e.Cancel = true;
                return;
            }
            _committed = false;
            if (StartEdit != null)
            {
                StartEdit(this, new RowColEventArgs(e.RowIndex, e.ColumnIndex));
            }
        }

        /// <summary>
        /// Raises ValidateEdit with the entry in Editor.Text, then converts the entry to the
        /// style's DataType; either failing keeps the editor open and the old value. The
        /// converted value is stored when the editor closes (CellEndEdit).
        /// </summary>
        private void View_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!_view.IsCurrentCellInEditMode)
            {
                return;
            }
            if (_validating)
            {
                // Validation again while ValidateEdit runs (a message box took the focus).
                e.Cancel = true;
                return;
            }
            ValidateEditEventArgs args = new ValidateEditEventArgs(e.RowIndex, e.ColumnIndex);
            _validating = true;
            try
            {
                if (ValidateEdit != null)
                {
                    ValidateEdit(this, args);
                }
            }
            finally
            {
                _validating = false;
            }
            if (!args.Cancel)
            {
                args.Cancel = !TryConvert(_view.EditingControl.Text, GetCellStyle(e.RowIndex, e.ColumnIndex).DataType, out _pending);
            }
            e.Cancel = args.Cancel;
            _committed = !args.Cancel;
        }

        private void View_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (_committed)
            {
                _committed = false;
                this[e.RowIndex, e.ColumnIndex] = _pending;
                if (AfterEdit != null)
                {
                    AfterEdit(this, new RowColEventArgs(e.RowIndex, e.ColumnIndex));
                }
            }
        }

        private static bool TryConvert(string text, Type dataType, out object value)
        {
            value = text;
            if (string.IsNullOrEmpty(text))
            {
                value = null;
                return true;
            }
            if (dataType == null)
            {
                return true;
            }
            try
            {
                value = Convert.ChangeType(text, dataType, CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region GridView
        /// <summary>
        /// A text cell that hands the editor's text back unparsed; ValidateEdit and the style's
        /// DataType decide what is stored.
        /// </summary>
        private class TextCell : DataGridViewTextBoxCell
        {
            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                return formattedValue;
            }
        }

        /// <summary>
        /// The DataGridView underneath: every change of the current cell goes through BeforeSelect.
        /// </summary>
        private class GridView : DataGridView
        {
            private readonly C1FlexGrid _grid;

            public GridView(C1FlexGrid grid)
            {
                _grid = grid;
            }

            protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
            {
                if (columnIndex >= 0 && rowIndex >= 0 && !_grid.BeforeSelect(ref rowIndex, ref columnIndex))
                {
                    return false;
                }
                return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
            }

            /// <summary>
            /// Enter and Tab store the entry (through ValidateEdit; a refused one keeps the editor
            /// open) before the cursor moves on, so also where it cannot move (the last row, or
            /// BeforeSelChange refuses). Esc cancels the entry as DataGridView does.
            /// </summary>
            protected override bool ProcessDialogKey(Keys keyData)
            {
                Keys key = keyData & Keys.KeyCode;
                if ((key == Keys.Enter || key == Keys.Tab) && IsCurrentCellInEditMode && !EndEdit())
                {
                    return true;
                }
                return base.ProcessDialogKey(keyData);
            }

            /// <summary>
            /// Mono's CancelEdit (Esc) leaves the focus on the hidden editor, where typing no
            /// longer starts an entry; the grid takes it back as EndEdit does.
            /// </summary>
            protected override bool ProcessDataGridViewKey(KeyEventArgs e)
            {
                bool cancel = e.KeyCode == Keys.Escape && IsCurrentCellInEditMode;
                bool done = base.ProcessDataGridViewKey(e);
                if (cancel)
                {
                    Focus();
                }
                return done;
            }
        }
        #endregion
    }
}
