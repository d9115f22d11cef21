// Stands in for the ComponentOne ribbon (C1.Win.C1Ribbon): a text label, shown by a tool strip
// label.
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// A label of the ribbon.
    /// </summary>
    public class RibbonLabel : RibbonItem
    {
        /// <summary>Creates a label with the given text.</summary>
        public RibbonLabel(string text)
        {
            Text = text;
        }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            return new ToolStripLabel();
        }
    }
}
