// Stand-in for the ComponentOne C1FlexGrid control (C1.Win.C1FlexGrid): cell ranges and the
// grid's event arguments. Only the members the program calls.
using System;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// A block of cells from (r1, c1) to (r2, c2).
    /// </summary>
    public struct CellRange
    {
        private readonly C1FlexGrid _grid;

        /// <summary>First row.</summary>
        public int r1;
        /// <summary>First column.</summary>
        public int c1;
        /// <summary>Last row.</summary>
        public int r2;
        /// <summary>Last column.</summary>
        public int c2;

        internal CellRange(C1FlexGrid grid, int row1, int col1, int row2, int col2)
        {
            _grid = grid;
            r1 = row1;
            c1 = col1;
            r2 = row2;
            c2 = col2;
        }

        /// <summary>
        /// The style of the first cell; setting it gives every cell of the range that style.
        /// </summary>
        public CellStyle Style
        {
            get { return _grid.GetCellStyle(r1, c1); }
            set
            {
                for (int r = r1; r <= r2; r++)
                {
                    for (int c = c1; c <= c2; c++)
                    {
                        _grid.SetCellStyle(r, c, value);
                    }
                }
            }
        }
    }

    /// <summary>Handler of StartEdit and AfterEdit.</summary>
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    /// <summary>Handler of ValidateEdit.</summary>
    public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);

    /// <summary>Handler of BeforeSelChange.</summary>
    public delegate void RangeEventHandler(object sender, RangeEventArgs e);

    /// <summary>
    /// The cell an edit event is about.
    /// </summary>
    public class RowColEventArgs : EventArgs
    {
        internal RowColEventArgs(int row, int col)
        {
            Row = row;
            Col = col;
        }

        /// <summary>Row of the cell.</summary>
        public int Row { get; private set; }

        /// <summary>Column of the cell.</summary>
        public int Col { get; private set; }
    }

    /// <summary>
    /// ValidateEdit: Cancel keeps the editor open and the cell's old value.
    /// </summary>
    public class ValidateEditEventArgs : RowColEventArgs
    {
        internal ValidateEditEventArgs(int row, int col) : base(row, col)
        {
        }

        /// <summary>Rejects the edit.</summary>
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// BeforeSelChange: the selection about to be made; Cancel keeps the old one.
    /// </summary>
    public class RangeEventArgs : EventArgs
    {
        internal RangeEventArgs(CellRange newRange)
        {
            NewRange = newRange;
        }

        /// <summary>The new selection.</summary>
        public CellRange NewRange { get; private set; }

        /// <summary>Keeps the old selection.</summary>
        public bool Cancel { get; set; }
    }
}
