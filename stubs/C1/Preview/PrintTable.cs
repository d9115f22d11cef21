// Stands in for the ComponentOne print preview (C1.C1Preview): a simple table of a page, rows of
// text cells with optional back and fore colours.
namespace C1.C1Preview
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;

    /// <summary>
    /// A table: rows of cells, drawn with grid lines; column widths follow their widest text.
    /// </summary>
    public class PrintTable : PrintItem
    {
        private readonly List<List<PrintCell>> _rows = new List<List<PrintCell>>();

        /// <summary>
        /// Gets or sets whether the first row is drawn bold (a header row).
        /// </summary>
        public bool HeaderRow { get; set; }

        /// <summary>
        /// Adds a row of cells holding the given texts (null shows empty) and returns it.
        /// </summary>
        public List<PrintCell> AddRow(params string[] texts)
        {
            List<PrintCell> row = texts.Select(t => new PrintCell(t)).ToList();
            _rows.Add(row);
            return row;
        }

        /// <summary>
        /// Gets the table's text: one line per row, the cells separated by tabs.
        /// </summary>
        public override string Text
        {
            get { return string.Join("\n", _rows.Select(r => string.Join("\t", r.Select(c => c.Text)))); }
        }

        internal override float Draw(Graphics g, float x, float y, float width)
        {
            int columns = _rows.Count == 0 ? 0 : _rows.Max(r => r.Count);
            if (columns == 0)
                return 0;
            float[] widths = new float[columns];
            foreach (List<PrintCell> row in _rows)
            {
                for (int c = 0; c < row.Count; c++)
                    widths[c] = Math.Max(widths[c], g.MeasureString(row[c].Text, BoldFont).Width + 8);
            }
            float scale = Math.Min(1f, width / widths.Sum());
            float rowHeight = NormalFont.GetHeight(g) + 6;
            float top = y;
            for (int r = 0; r < _rows.Count; r++)
            {
                Font font = (HeaderRow && r == 0) ? BoldFont : NormalFont;
                float left = x;
                for (int c = 0; c < columns; c++)
                {
                    RectangleF cell = new RectangleF(left, y, widths[c] * scale, rowHeight);
                    PrintCell data = c < _rows[r].Count ? _rows[r][c] : null;
                    if (data != null && !data.BackColor.IsEmpty)
                    {
                        using (Brush back = new SolidBrush(data.BackColor))
                            g.FillRectangle(back, cell);
                    }
                    if (data != null)
                    {
                        using (Brush fore = new SolidBrush(data.ForeColor.IsEmpty ? Color.Black : data.ForeColor))
                            g.DrawString(data.Text, font, fore, new RectangleF(cell.X + 3, cell.Y + 3, cell.Width - 4, cell.Height - 3));
                    }
                    g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                    left += cell.Width;
                }
                y += rowHeight;
            }
            return y - top;
        }
    }

    /// <summary>
    /// A cell of a table.
    /// </summary>
    public class PrintCell
    {
        /// <summary>
        /// Creates a cell holding the text (null shows empty).
        /// </summary>
        public PrintCell(string text)
        {
            Text = text ?? string.Empty;
        }

        /// <summary>
        /// Gets or sets the cell's text.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the background colour (Color.Empty: none).
        /// </summary>
        public Color BackColor { get; set; }

        /// <summary>
        /// Gets or sets the text colour (Color.Empty: black).
        /// </summary>
        public Color ForeColor { get; set; }
    }
}
