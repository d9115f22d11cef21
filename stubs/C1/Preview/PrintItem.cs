// Stands in for the ComponentOne print preview (C1.C1Preview): the items a page holds (text and
// images; tables are in PrintTable.cs).
namespace C1.C1Preview
{
    using System;
    using System.Drawing;

    /// <summary>
    /// An item of a page.
    /// </summary>
    public abstract class PrintItem
    {
        /// <summary>
        /// Font of normal text on a page.
        /// </summary>
        internal static readonly Font NormalFont = new Font(FontFamily.GenericSansSerif, 9f);

        /// <summary>
        /// Font of bold text on a page.
        /// </summary>
        internal static readonly Font BoldFont = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold);

        /// <summary>
        /// Gets the item's text ("" for an image).
        /// </summary>
        public abstract string Text { get; }

        /// <summary>
        /// Draws the item at (x, y) within the width and returns its height.
        /// </summary>
        internal abstract float Draw(Graphics g, float x, float y, float width);
    }

    /// <summary>
    /// A line or paragraph of text, wrapped to the page width.
    /// </summary>
    public class PrintText : PrintItem
    {
        private readonly string _text;
        private readonly bool _bold;

        /// <summary>
        /// Creates the text item.
        /// </summary>
        public PrintText(string text, bool bold)
        {
            _text = text ?? string.Empty;
            _bold = bold;
        }

        /// <summary>
        /// Gets the text.
        /// </summary>
        public override string Text { get { return _text; } }

        internal override float Draw(Graphics g, float x, float y, float width)
        {
            Font font = _bold ? BoldFont : NormalFont;
            SizeF size = g.MeasureString(_text.Length == 0 ? " " : _text, font, (int)width);
            g.DrawString(_text, font, Brushes.Black, new RectangleF(x, y, width, size.Height + 2));
            return size.Height;
        }
    }

    /// <summary>
    /// An image (such as a chart), scaled down to the page width when wider.
    /// </summary>
    public class PrintImage : PrintItem
    {
        private readonly Image _image;

        /// <summary>
        /// Creates the image item.
        /// </summary>
        public PrintImage(Image image)
        {
            _image = image;
        }

        /// <summary>
        /// Gets "" (an image has no text).
        /// </summary>
        public override string Text { get { return string.Empty; } }

        internal override float Draw(Graphics g, float x, float y, float width)
        {
            if (_image == null)
                return 0;
            float scale = Math.Min(1f, width / _image.Width);
            g.DrawImage(_image, x, y, _image.Width * scale, _image.Height * scale);
            return _image.Height * scale;
        }
    }
}
