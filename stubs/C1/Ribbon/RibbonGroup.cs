// Stands in for the ComponentOne ribbon (C1.Win.C1Ribbon): a group of items on a ribbon tab,
// shown as columns of tool strips above the group's caption (with its dialog launcher).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// A captioned group of ribbon items. When <see cref="DialogLauncherClick"/> has a handler,
    /// the caption shows a small launcher button that raises it.
    /// </summary>
    public class RibbonGroup : Component
    {
        #region Fields
        private const int ItemsPerColumn = 3;
        private readonly List<RibbonItem> _items = new List<RibbonItem>();
        private string _text = string.Empty;
        #endregion

        #region Properties
        /// <summary>The caption of the group.</summary>
        public string Text { get { return _text; } set { _text = value ?? string.Empty; } }

        /// <summary>The items of the group, shown in columns of three.</summary>
        public List<RibbonItem> Items { get { return _items; } }
        #endregion

        /// <summary>Raised by the launcher button at the right of the group's caption.</summary>
        public event EventHandler DialogLauncherClick;

        #region Methods
        /// <summary>Raises <see cref="DialogLauncherClick"/>.</summary>
        protected virtual void OnDialogLauncherClick(EventArgs e)
        {
            if (DialogLauncherClick != null)
                DialogLauncherClick(this, e);
        }

        /// <summary>Creates the control that shows the group.</summary>
        internal Control CreateView()
        {
            Panel panel = new Panel();
            ToolStrip caption = NewStrip(ToolStripLayoutStyle.HorizontalStackWithOverflow, DockStyle.Bottom);
            caption.Items.Add(new ToolStripLabel(_text) { ForeColor = SystemColors.GrayText });
            if (DialogLauncherClick != null)
            {
                ToolStripButton launcher = new ToolStripButton("...") { Alignment = ToolStripItemAlignment.Right, ToolTipText = _text };
                launcher.Click += delegate { OnDialogLauncherClick(EventArgs.Empty); };
                caption.Items.Add(launcher);
            }
            panel.Controls.Add(caption);

            // Columns of up to three items, docked left one after the other; each column sizes
            // itself to its items and the group follows (a split button's text may change).
            List<ToolStrip> columns = new List<ToolStrip>();
            EventHandler fit = delegate
            {
                int width = 0;
                foreach (ToolStrip column in columns)
                    width += column.Width;
                panel.Width = Math.Max(width, caption.PreferredSize.Width) + 4;
            };
            for (int first = 0; first < _items.Count; first += ItemsPerColumn)
            {
                ToolStrip column = NewStrip(ToolStripLayoutStyle.VerticalStackWithOverflow, DockStyle.Left);
                for (int i = first; i < Math.Min(first + ItemsPerColumn, _items.Count); i++)
                    _items[i].AddViews(column.Items, false);
                column.SizeChanged += fit;
                columns.Add(column);
                panel.Controls.Add(column);
                column.BringToFront();
            }
            fit(null, EventArgs.Empty);
            // A line at the right edge parts this group from the next one.
            panel.Paint += delegate (object sender, PaintEventArgs e)
            {
                e.Graphics.DrawLine(SystemPens.ControlDark, panel.Width - 2, 2, panel.Width - 2, panel.Height - 4);
            };
            return panel;
        }

        private static ToolStrip NewStrip(ToolStripLayoutStyle layout, DockStyle dock)
        {
            return new ToolStrip
            {
                LayoutStyle = layout,
                Dock = dock,
                GripStyle = ToolStripGripStyle.Hidden,
                CanOverflow = false,
                Renderer = new BorderlessRenderer(),
            };
        }

        /// <summary>The system look without the strip's border line.</summary>
        private class BorderlessRenderer : ToolStripSystemRenderer
        {
            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
            }
        }
        #endregion
    }
}
