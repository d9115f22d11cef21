// Stand-in for the ComponentOne C1FlexGrid control (C1.Win.C1FlexGrid): the grid's columns.
// Only the members the program calls.
namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// The grid's columns; the first Fixed columns are labels.
    /// </summary>
    public class ColumnCollection
    {
        private readonly C1FlexGrid _grid;
        private int _fixed = 1;
        private int _frozen;

        internal ColumnCollection(C1FlexGrid grid)
        {
            _grid = grid;
        }

        /// <summary>Number of columns, fixed ones included.</summary>
        public int Count
        {
            get { return _grid.View.Columns.Count; }
            set { _grid.SetCount(_grid.RowCount, value); }
        }

        /// <summary>Number of label columns at the left (not editable, not selectable).</summary>
        internal int Fixed
        {
            get { return _fixed; }
            set { _fixed = value; _grid.ApplyFrozen(); }
        }

        /// <summary>Number of columns that do not scroll, counted from the left.</summary>
        public int Frozen
        {
            get { return _frozen; }
            set { _frozen = value; _grid.ApplyFrozen(); }
        }

        /// <summary>Width of new columns in pixels.</summary>
        internal int DefaultSize { get; set; } = 100;

        /// <summary>The column at that index.</summary>
        public Column this[int index]
        {
            get { return new Column(_grid, index); }
        }
    }

    /// <summary>
    /// One column: its style.
    /// </summary>
    public class Column
    {
        private readonly C1FlexGrid _grid;
        private readonly int _index;

        internal Column(C1FlexGrid grid, int index)
        {
            _grid = grid;
            _index = index;
        }

        /// <summary>Style of the column's cells that have none of their own (nor a row style).</summary>
        public CellStyle Style
        {
            get { return (CellStyle)_grid.View.Columns[_index].Tag; }
            set { _grid.View.Columns[_index].Tag = value; _grid.View.InvalidateColumn(_index); }
        }
    }
}
