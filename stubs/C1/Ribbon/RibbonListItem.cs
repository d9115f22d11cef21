// Stands in for the ComponentOne ribbon (C1.Win.C1Ribbon): an entry of a list pane (the
// application menu's recent documents) holding other items.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// A list entry made of other ribbon items, shown one after the other.
    /// </summary>
    public class RibbonListItem : RibbonItem
    {
        private readonly List<RibbonItem> _items = new List<RibbonItem>();

        /// <summary>Creates an empty entry.</summary>
        public RibbonListItem()
        {
        }

        /// <summary>Creates an entry holding the given item.</summary>
        public RibbonListItem(RibbonItem item)
        {
            _items.Add(item);
        }

        /// <summary>The items of the entry.</summary>
        public List<RibbonItem> Items { get { return _items; } }


        internal override void AddViews(ToolStripItemCollection target, bool inMenu)
        {
            foreach (RibbonItem item in _items)
                item.AddViews(target, inMenu);
        }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            // An entry is shown by the views of its items (AddViews).
            throw new NotSupportedException();
        }
    }
}
