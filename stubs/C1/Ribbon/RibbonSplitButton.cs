// Stands in for the ComponentOne ribbon (C1.Win.C1Ribbon): a ribbon split button, shown by a
// tool strip split button whose drop-down holds the items.
using System.Collections.Generic;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// A button with a drop-down of further items; clicking the button part raises Click.
    /// </summary>
    public class RibbonSplitButton : RibbonItem
    {
        private readonly List<RibbonItem> _items = new List<RibbonItem>();

        /// <summary>The items of the drop-down.</summary>
        public List<RibbonItem> Items { get { return _items; } }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            ToolStripSplitButton button = new ToolStripSplitButton();
            foreach (RibbonItem item in _items)
                item.AddViews(button.DropDownItems, true);
            return button;
        }
    }
}
