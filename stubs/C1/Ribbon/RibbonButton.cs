// Stands in for the ComponentOne ribbon (C1.Win.C1Ribbon): a ribbon button, shown by a tool
// strip button (a menu item inside menus).
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// A button of the ribbon.
    /// </summary>
    public class RibbonButton : RibbonItem
    {
        /// <summary>Creates a button without text.</summary>
        public RibbonButton()
        {
        }

        /// <summary>Creates a button with the given text.</summary>
        public RibbonButton(string text)
        {
            Text = text;
        }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            if (inMenu)
                return new ToolStripMenuItem();
            return new ToolStripButton();
        }
    }
}
