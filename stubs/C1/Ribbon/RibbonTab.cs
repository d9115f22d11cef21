// Stands in for the ComponentOne ribbon (C1.Win.C1Ribbon): a tab of the ribbon holding groups.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// A ribbon tab: its groups are shown side by side when the tab is selected.
    /// </summary>
    public class RibbonTab : Component
    {
        private readonly List<RibbonGroup> _groups = new List<RibbonGroup>();
        private string _text = string.Empty;

        /// <summary>The text of the tab's header.</summary>
        public string Text { get { return _text; } set { _text = value ?? string.Empty; } }

        /// <summary>The groups of the tab.</summary>
        public List<RibbonGroup> Groups { get { return _groups; } }

        /// <summary>Creates the control that shows the tab's groups side by side.</summary>
        internal Control CreateView()
        {
            Panel panel = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            foreach (RibbonGroup group in _groups)
            {
                Control view = group.CreateView();
                view.Dock = DockStyle.Left;
                panel.Controls.Add(view);
                view.BringToFront();
            }
            return panel;
        }
    }
}
