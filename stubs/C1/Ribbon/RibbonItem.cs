// Stands in for the ComponentOne ribbon (C1.Win.C1Ribbon): the base of every ribbon item,
// shown by a Windows Forms tool strip item.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// An item of the ribbon (button, check box, label, ...). Its Click is raised with the item
    /// as sender.
    /// </summary>
    public abstract class RibbonItem : Component
    {
        #region Fields
        private string _text = string.Empty;
        private string _toolTip = string.Empty;
        private bool _enabled = true;
        private ToolStripItem _view;
        #endregion

        #region Properties
        /// <summary>The text shown on the item.</summary>
        public string Text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; if (_view != null) _view.Text = _text; }
        }

        /// <summary>The tool tip shown over the item.</summary>
        public string ToolTip
        {
            get { return _toolTip; }
            set { _toolTip = value ?? string.Empty; if (_view != null) _view.ToolTipText = _toolTip; }
        }

        /// <summary>
        /// Whether the item can be selected in a list; kept only, as a heading is shown by a
        /// label, which cannot be selected.
        /// </summary>
        public bool AllowSelection { get; set; } = true;

        /// <summary>Whether the item can be used.</summary>
        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                // Callers set this on every idle pass; only a change reaches the view.
                if (_enabled == value)
                    return;
                _enabled = value;
                if (_view != null)
                    _view.Enabled = value;
            }
        }

        /// <summary>The tool strip item that shows this item at present, or null.</summary>
        protected ToolStripItem View { get { return _view; } }
        #endregion

        /// <summary>Raised when the item is clicked; the sender is the ribbon item.</summary>
        public event EventHandler Click;

        #region Methods
        /// <summary>Creates the tool strip item that shows this item (in a menu or on a strip).</summary>
        internal abstract ToolStripItem CreateView(bool inMenu);

        /// <summary>Adds the tool strip item(s) that show this item to a strip or menu.</summary>
        internal virtual void AddViews(ToolStripItemCollection target, bool inMenu)
        {
            _view = CreateView(inMenu);
            _view.Text = _text;
            _view.ToolTipText = _toolTip;
            _view.Enabled = _enabled;
            // A split button's Click is its button part; its arrow only drops the menu down.
            ToolStripSplitButton split = _view as ToolStripSplitButton;
            if (split != null)
                split.ButtonClick += View_Click;
            else
                _view.Click += View_Click;
            UpdateView();
            target.Add(_view);
        }

        /// <summary>Brings the shown tool strip item up to date with the item's state.</summary>
        protected virtual void UpdateView()
        {
        }

        /// <summary>Raises <see cref="Click"/>.</summary>
        protected virtual void OnClick(EventArgs e)
        {
            if (Click != null)
                Click(this, e);
        }

        private void View_Click(object sender, EventArgs e)
        {
            // A drop-down that shows the item (application menu) is closed before the click is
            // handled, so that a dialog the handler opens is not hidden behind it.
            Control c = ((ToolStripItem)sender).Owner;
            while (c != null && !(c is ToolStripDropDown))
                c = c.Parent;
            if (c != null)
                ((ToolStripDropDown)c).Close();
            OnClick(e);
        }
        #endregion
    }
}
