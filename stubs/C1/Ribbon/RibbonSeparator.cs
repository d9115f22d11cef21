// Stands in for the ComponentOne ribbon (C1.Win.C1Ribbon): a separator line, shown by a tool
// strip separator.
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// A separator between ribbon items.
    /// </summary>
    public class RibbonSeparator : RibbonItem
    {
        internal override ToolStripItem CreateView(bool inMenu)
        {
            return new ToolStripSeparator();
        }
    }
}
