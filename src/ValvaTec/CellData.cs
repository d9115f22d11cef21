/*
 * Holds one grid cell's row, column and untyped value together.
 */
using System;

namespace ValvaTec
{
    class CellData
    {
        public int Row { get; set; }
        public int Col { get; set; }
        public Object Value { get; set; }
    }
}
