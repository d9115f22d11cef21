// Stands in for the ComponentOne print preview (C1.C1Preview): one page of the plain document.
namespace C1.C1Preview
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;

    /// <summary>
    /// One page: its items are drawn from the top down.
    /// </summary>
    public class PrintPage
    {
        private readonly List<PrintItem> _items = new List<PrintItem>();

        /// <summary>
        /// Gets the page's items in drawing order.
        /// </summary>
        public List<PrintItem> Items { get { return _items; } }

        /// <summary>
        /// Gets the text of the page: each item's text on its own line.
        /// </summary>
        public string Text
        {
            get { return string.Join("\n", _items.Select(i => i.Text).Where(t => t.Length > 0)); }
        }

        /// <summary>
        /// Adds a line (or paragraph) of text.
        /// </summary>
        public PrintText AddText(string text, bool bold = false)
        {
            PrintText item = new PrintText(text, bold);
            _items.Add(item);
            return item;
        }

        /// <summary>
        /// Adds an empty table; fill it with AddRow.
        /// </summary>
        public PrintTable AddTable()
        {
            PrintTable item = new PrintTable();
            _items.Add(item);
            return item;
        }

        /// <summary>
        /// Adds an image, scaled down to the page width when wider.
        /// </summary>
        public PrintImage AddImage(Image image)
        {
            PrintImage item = new PrintImage(image);
            _items.Add(item);
            return item;
        }

        /// <summary>
        /// Draws the page's items from the top and returns the height used.
        /// </summary>
        internal float Draw(Graphics g, float x, float y, float width)
        {
            foreach (PrintItem item in _items)
            {
                y += item.Draw(g, x, y, width) + 6;
            }
            return y;
        }
    }
}
