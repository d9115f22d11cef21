// Stands in for the ComponentOne ribbon (C1.Win.C1Ribbon): the ribbon control, shown with tool
// strips: a strip of tab headers (after the application menu's button) above the selected
// tab's groups.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// A ribbon docked at the top of its form. Disabling it disables all of its items.
    /// </summary>
    public class C1Ribbon : Control
    {
        #region Fields
        private readonly List<RibbonTab> _tabs = new List<RibbonTab>();
        private readonly ToolStrip _tabStrip;
        private readonly ToolStripDropDownButton _menuButton;
        private readonly ToolStrip _leftPane, _rightPane;
        private readonly Panel _panes;
        private readonly ToolStripControlHost _panesHost;
        private readonly Panel _body;
        private RibbonApplicationMenu _applicationMenu = new RibbonApplicationMenu();
        private string _qatItemNames = string.Empty;
        #endregion

        #region Constructor
        /// <summary>Creates an empty ribbon.</summary>
        public C1Ribbon()
        {
            Dock = DockStyle.Top;
            _body = new Panel { Dock = DockStyle.Fill };
            _tabStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, CanOverflow = false };
            Height = 127;

            // The application menu: two vertical strips (commands, list) side by side in the
            // drop-down, filled afresh each time it opens.
            _leftPane = NewPane();
            _rightPane = NewPane();
            _panes = new Panel { BorderStyle = BorderStyle.FixedSingle };
            _panes.Controls.Add(_leftPane);
            _panes.Controls.Add(_rightPane);
            _rightPane.BringToFront();
            _panesHost = new ToolStripControlHost(_panes) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty, ControlAlign = ContentAlignment.TopLeft };
            ToolStripDropDown dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            dropDown.Items.Add(_panesHost);
            _menuButton = new ToolStripDropDownButton { DropDown = dropDown };
            _menuButton.DropDownOpening += MenuButton_DropDownOpening;

            Controls.Add(_body);
            Controls.Add(_tabStrip);
        }
        #endregion

        #region Properties
        /// <summary>The tabs of the ribbon.</summary>
        public List<RibbonTab> Tabs { get { return _tabs; } }

        /// <summary>The application menu.</summary>
        public RibbonApplicationMenu ApplicationMenu
        {
            get { return _applicationMenu; }
            set { _applicationMenu = value ?? new RibbonApplicationMenu(); }
        }

        /// <summary>The names of the quick access toolbar's items, kept as given.</summary>
        public string QatItemNames
        {
            get { return _qatItemNames; }
            set { _qatItemNames = value ?? string.Empty; }
        }
        #endregion

        #region Methods
        /// <summary>Builds the tab headers and the tabs' groups once the ribbon is shown.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            _tabStrip.Items.Clear();
            _body.Controls.Clear();
            _menuButton.Text = _applicationMenu.Text;
            _tabStrip.Items.Add(_menuButton);
            foreach (RibbonTab tab in _tabs)
            {
                Control view = tab.CreateView();
                view.Visible = false;
                _body.Controls.Add(view);
                ToolStripButton header = new ToolStripButton(tab.Text) { Tag = view };
                header.Click += delegate { SelectTab(header); };
                _tabStrip.Items.Add(header);
            }
            if (_tabStrip.Items.Count > 1)
                SelectTab((ToolStripButton)_tabStrip.Items[1]);
            // The strips show the ribbon's font (tool strips do not take it from their parent).
            SetStripFont(this);
            _menuButton.Font = new Font(Font, FontStyle.Bold);
        }

        private void SetStripFont(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is ToolStrip)
                    child.Font = Font;
                SetStripFont(child);
            }
        }

        private void SelectTab(ToolStripButton header)
        {
            foreach (ToolStripItem item in _tabStrip.Items)
            {
                ToolStripButton button = item as ToolStripButton;
                if (button != null)
                {
                    button.Checked = button == header;
                    ((Control)button.Tag).Visible = button == header;
                }
            }
        }

        private void MenuButton_DropDownOpening(object sender, EventArgs e)
        {
            _leftPane.Font = _rightPane.Font = Font;
            FillPane(_leftPane, _applicationMenu.LeftPaneItems);
            FillPane(_rightPane, _applicationMenu.RightPaneItems);
            Size left = _leftPane.PreferredSize, right = _rightPane.PreferredSize;
            _leftPane.Width = Math.Max(left.Width, 120);
            _rightPane.Width = Math.Max(_applicationMenu.DropDownWidth - _leftPane.Width, right.Width);
            Size size = new Size(_leftPane.Width + _rightPane.Width + 2, Math.Max(left.Height, right.Height) + 6);
            _panes.Size = size;
            _panesHost.Size = size;
        }

        private static void FillPane(ToolStrip pane, List<RibbonItem> items)
        {
            pane.Items.Clear();
            foreach (RibbonItem item in items)
                item.AddViews(pane.Items, true);
        }

        private static ToolStrip NewPane()
        {
            return new ToolStrip
            {
                LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow,
                GripStyle = ToolStripGripStyle.Hidden,
                Dock = DockStyle.Left,
                CanOverflow = false,
                AutoSize = false,
            };
        }
        #endregion
    }
}
