// Stand-in for the ComponentOne C1FlexGrid control (C1.Win.C1FlexGrid): the named cell styles.
// Only the members the program calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// Where a cell's text sits.
    /// </summary>
    public enum TextAlignEnum
    {
        /// <summary>Numbers right, text left.</summary>
        General,
        /// <summary>Left, vertically centred.</summary>
        LeftCenter,
        /// <summary>Centred.</summary>
        CenterCenter,
        /// <summary>Right, vertically centred.</summary>
        RightCenter
    }

    /// <summary>
    /// A named style: data type, format and look. Unset properties come from the grid's
    /// "Normal" style (or "Fixed" for fixed cells).
    /// </summary>
    public class CellStyle
    {
        #region Constructors
        internal CellStyle(string name)
        {
            Name = name;
        }
        #endregion

        #region Public Properties
        /// <summary>The style's name.</summary>
        public string Name { get; private set; }

        /// <summary>Type an edited value is converted to (null keeps the text).</summary>
        public Type DataType { get; set; }

        /// <summary>.NET format string for values, such as "f2" or "N4".</summary>
        public string Format { get; set; }

        /// <summary>Background colour (Empty: inherited).</summary>
        public Color BackColor { get; set; }

        /// <summary>Text colour (Empty: inherited).</summary>
        public Color ForeColor { get; set; }

        /// <summary>Font (null: inherited).</summary>
        public Font Font { get; set; }

        /// <summary>Text alignment.</summary>
        public TextAlignEnum TextAlign { get; set; }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Sets properties from "Prop:Value;" pairs, such as
        /// "Font:Microsoft Sans Serif, 8.25pt, style=Bold;BackColor:LightGray;".
        /// </summary>
        internal void Parse(string definition)
        {
            foreach (string pair in definition.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int colon = pair.IndexOf(':');
                if (colon < 0)
                {
                    continue;
                }
                string value = pair.Substring(colon + 1).Trim();
                PropertyInfo property = GetType().GetProperty(pair.Substring(0, colon).Trim());
                if (property.PropertyType == typeof(Font))
                {
                    property.SetValue(this, ParseFont(value), null);
                }
                else
                {
                    property.SetValue(this, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(value), null);
                }
            }
        }

        /// <summary>
        /// Reads "Family, 8.25pt" with an optional ", style=Bold, Italic".
        /// </summary>
        private static Font ParseFont(string value)
        {
            string[] parts = value.Split(new char[] { ',' }, 3);
            float size = float.Parse(parts[1].Trim().Replace("pt", ""), CultureInfo.InvariantCulture);
            FontStyle style = FontStyle.Regular;
            if (parts.Length > 2)
            {
                style = (FontStyle)Enum.Parse(typeof(FontStyle), parts[2].Replace("style=", ""));
            }
            return new Font(parts[0].Trim(), size, style);
        }
        #endregion
    }

    /// <summary>
    /// The grid's named styles; "Normal" and "Fixed" always exist.
    /// </summary>
    public class CellStyleCollection
    {
        private readonly List<CellStyle> _styles = new List<CellStyle>();

        internal CellStyleCollection()
        {
            Add("Normal");
            Add("Fixed").BackColor = SystemColors.Control;
        }

        /// <summary>
        /// The style of that name, or null when there is none.
        /// </summary>
        public CellStyle this[string name]
        {
            get { return _styles.Find(s => s.Name == name); }
        }

        /// <summary>
        /// Adds a style of that name (or returns the one that exists).
        /// </summary>
        public CellStyle Add(string name)
        {
            CellStyle style = this[name];
            if (style == null)
            {
                style = new CellStyle(name);
                _styles.Add(style);
            }
            return style;
        }

        /// <summary>
        /// Adds or updates the styles of a StyleInfo text: entries "Name{Prop:Value;...}".
        /// </summary>
        internal void Parse(string styleInfo)
        {
            foreach (Match match in Regex.Matches(styleInfo ?? "", @"([\w ]+)\{([^}]*)\}"))
            {
                Add(match.Groups[1].Value.Trim()).Parse(match.Groups[2].Value);
            }
        }
    }
}
