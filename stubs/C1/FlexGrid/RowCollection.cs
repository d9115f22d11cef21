// Stand-in for the ComponentOne C1FlexGrid control (C1.Win.C1FlexGrid): the grid's rows.
// Only the members the program calls.
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// The grid's rows; the first Fixed rows are headers.
    /// </summary>
    public class RowCollection
    {
        private readonly C1FlexGrid _grid;
        private int _fixed = 1;

        internal RowCollection(C1FlexGrid grid)
        {
            _grid = grid;
        }

        /// <summary>Number of rows, fixed ones included.</summary>
        public int Count
        {
            get { return _grid.RowCount; }
            set { _grid.SetCount(value, _grid.Cols.Count); }
        }

        /// <summary>Number of header rows at the top (not editable, not selectable).</summary>
        internal int Fixed
        {
            get { return _fixed; }
            set { _fixed = value; _grid.ApplyFrozen(); }
        }

        /// <summary>Height of the rows in pixels.</summary>
        public int DefaultSize
        {
            get { return _grid.View.RowTemplate.Height; }
            set
            {
                _grid.View.RowTemplate.Height = value;
                foreach (DataGridViewRow row in _grid.View.Rows)
                {
                    row.Height = value;
                }
            }
        }

        /// <summary>The row at that index.</summary>
        public Row this[int index]
        {
            get { return new Row(_grid, index); }
        }
    }

    /// <summary>
    /// One row: its style and its cells.
    /// </summary>
    public class Row
    {
        private readonly C1FlexGrid _grid;
        private readonly int _index;

        internal Row(C1FlexGrid grid, int index)
        {
            _grid = grid;
            _index = index;
        }

        /// <summary>Style of the row's cells that have none of their own.</summary>
        public CellStyle Style
        {
            get { return (CellStyle)_grid.View.Rows[_index].Tag; }
            set { _grid.View.Rows[_index].Tag = value; _grid.View.InvalidateRow(_index); }
        }

        /// <summary>Value of the cell in that column.</summary>
        public object this[int col]
        {
            get { return _grid[_index, col]; }
            set { _grid[_index, col] = value; }
        }
    }
}
