// Stands in for the ComponentOne ribbon (C1.Win.C1Ribbon): the application menu, its commands
// in the left pane and a list (recent documents) in the right pane.
using System.Collections.Generic;
using System.ComponentModel;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// The ribbon's application menu, dropped down from the button left of the tabs.
    /// </summary>
    public class RibbonApplicationMenu : Component
    {
        private readonly List<RibbonItem> _leftPaneItems = new List<RibbonItem>();
        private readonly List<RibbonItem> _rightPaneItems = new List<RibbonItem>();
        private string _text = "File";
        private int _dropDownWidth = 350;

        /// <summary>The text of the menu's button.</summary>
        public string Text { get { return _text; } set { _text = value ?? string.Empty; } }

        /// <summary>The commands of the left pane.</summary>
        public List<RibbonItem> LeftPaneItems { get { return _leftPaneItems; } }

        /// <summary>The entries of the right pane.</summary>
        public List<RibbonItem> RightPaneItems { get { return _rightPaneItems; } }

        /// <summary>The width of the dropped-down menu, both panes together, in pixels.</summary>
        public int DropDownWidth { get { return _dropDownWidth; } set { _dropDownWidth = value; } }
    }
}
