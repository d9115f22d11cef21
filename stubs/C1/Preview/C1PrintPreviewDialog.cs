// Stands in for the ComponentOne print preview dialog (C1.C1Preview): shows a C1PrintDocument
// page by page (previous/next buttons, Close), opening at PrintPreviewControl.PreviewPane.StartPageIdx.
namespace C1.C1Preview
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The print preview window.
    /// </summary>
    public class C1PrintPreviewDialog : Form
    {
        #region Fields
        private readonly C1PrintPreviewControl _printPreviewControl = new C1PrintPreviewControl();
        private readonly Panel _pagePanel = new Panel();
        private readonly Button _previousButton = new Button();
        private readonly Button _nextButton = new Button();
        private readonly Label _pageLabel = new Label();
        private C1PrintDocument _document;
        #endregion

        /// <summary>
        /// Creates the dialog: a tool bar with previous/next buttons above a scrolling page.
        /// </summary>
        public C1PrintPreviewDialog()
        {
            Text = "Print Preview";
            ClientSize = new Size(900, 760);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            FlowLayoutPanel toolBar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            _previousButton.Text = "< Previous";
            _nextButton.Text = "Next >";
            Button closeButton = new Button { Text = "Close", AutoSize = true, DialogResult = DialogResult.Cancel };
            CancelButton = closeButton;
            _previousButton.AutoSize = _nextButton.AutoSize = true;
            _pageLabel.AutoSize = true;
            _pageLabel.Padding = new Padding(0, 8, 0, 0);
            _previousButton.Click += (s, e) => ShowPage(_printPreviewControl.PreviewPane.CurrentPageIdx - 1);
            _nextButton.Click += (s, e) => ShowPage(_printPreviewControl.PreviewPane.CurrentPageIdx + 1);
            toolBar.Controls.AddRange(new Control[] { closeButton, _previousButton, _nextButton, _pageLabel });

            Panel scroller = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.DimGray };
            _pagePanel.BackColor = Color.White;
            _pagePanel.Location = new Point(10, 10);
            _pagePanel.Size = new Size(850, 1100);
            _pagePanel.Paint += PagePanel_Paint;
            scroller.Controls.Add(_pagePanel);

            Controls.Add(scroller);
            Controls.Add(toolBar);
        }

        #region Properties
        /// <summary>
        /// Gets or sets the document shown.
        /// </summary>
        public C1PrintDocument Document
        {
            get { return _document; }
            set { _document = value; }
        }

        /// <summary>
        /// Gets the preview control (its PreviewPane holds the start page).
        /// </summary>
        public C1PrintPreviewControl PrintPreviewControl { get { return _printPreviewControl; } }
        #endregion

        /// <summary>
        /// Opens at the start page each time the dialog is shown.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
                ShowPage(_printPreviewControl.PreviewPane.StartPageIdx);
        }

        /// <summary>
        /// Shows the page of the index (kept within the document's pages).
        /// </summary>
        private void ShowPage(int index)
        {
            int count = _document == null ? 0 : _document.Pages.Count;
            index = Math.Max(0, Math.Min(index, count - 1));
            _printPreviewControl.PreviewPane.CurrentPageIdx = index;
            _previousButton.Enabled = index > 0;
            _nextButton.Enabled = index < count - 1;
            _pageLabel.Text = count == 0 ? "No pages" : string.Format("Page {0} of {1}", index + 1, count);
            _pagePanel.Height = 1100;
            _pagePanel.Invalidate();
        }

        private void PagePanel_Paint(object sender, PaintEventArgs e)
        {
            int index = _printPreviewControl.PreviewPane.CurrentPageIdx;
            if (_document == null || index >= _document.Pages.Count)
                return;
            e.Graphics.Clear(Color.White);
            float bottom = _document.Pages[index].Draw(e.Graphics, 50, 50, _pagePanel.Width - 100);
            // A page longer than the sheet makes the sheet longer (the scroller scrolls it).
            if (bottom + 50 > _pagePanel.Height)
                _pagePanel.Height = (int)bottom + 50;
        }
    }

    /// <summary>
    /// The preview control of the dialog.
    /// </summary>
    public class C1PrintPreviewControl
    {
        private readonly C1PreviewPane _previewPane = new C1PreviewPane();

        /// <summary>
        /// Gets the pane showing the pages.
        /// </summary>
        public C1PreviewPane PreviewPane { get { return _previewPane; } }
    }

    /// <summary>
    /// The pane showing the pages.
    /// </summary>
    public class C1PreviewPane
    {
        /// <summary>
        /// Gets or sets the index of the page shown first when the dialog opens.
        /// </summary>
        public int StartPageIdx { get; set; }

        /// <summary>
        /// Gets the index of the page shown.
        /// </summary>
        internal int CurrentPageIdx { get; set; }
    }
}
