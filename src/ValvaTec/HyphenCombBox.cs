/*
 * A combo box that accepts no typed keys except Up, Down, Return and Escape, and shows only the
 * part of a chosen item before a spaced hyphen. After a selection change or when the drop-down
 * closes, the text is trimmed through TextLeftOfHyphen, which reads GetText. That trim is usually
 * queued with BeginInvoke, so it runs after the event that started it. TextWithHyphenChanged is
 * raised on each selection change.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ValvaTec
{
    class HyphenCombBox : ComboBox
    {
        [DllImport("user32")]
        private extern static bool HideCaret(IntPtr hWnd);

        [DllImport("user32")]
        private extern static bool ShowCaret(IntPtr hWnd);
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // HyphenCombBox
            // 
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HyphenCombBox_MouseDown);
            this.SelectedValueChanged += new System.EventHandler(this.HyphenCombBox_SelectedValueChanged);
            this.DropDownClosed += new System.EventHandler(this.HyphenCombBox_DropDownClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HyphenCombBox_KeyDown);
            this.DropDown += new System.EventHandler(this.HyphenCombBox_DropDown);
            this.ResumeLayout(false);

        }
        public delegate void TextWithHyphenChangedEventHandler(object sender, EventArgs e);
        public event TextWithHyphenChangedEventHandler TextWithHyphenChanged = null;

        private bool _splitOnHyphen = true;
        public bool SplitOnHyphen
        {
            get { return _splitOnHyphen; }
            set { _splitOnHyphen = value; }
        }
        public HyphenCombBox()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Every key other than these four is marked handled and its key press suppressed, so the
        /// text changes only by picking or stepping through items.
        /// </summary>
        private void HyphenCombBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Return:
                case Keys.Escape:
                    break;
                default:
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
            }
        }
        private void HyphenCombBox_SelectedValueChanged(object sender, EventArgs e)
        {
            Console.WriteLine(Text);
            // The text is trimmed after the selection change has finished, because setting Text
            // inside the handler would be overwritten by the selection. Before the control has a
            // window there is no message loop to post to, so it is trimmed at once.
            if (IsHandleCreated)
                BeginInvoke(new Void(this.TextLeftOfHyphen));
            else
                TextLeftOfHyphen();
            // Raised at once, so when the trim was queued, handlers still see the full item text
            // in Text and should read GetText instead; the EventArgs passed is null.
            if (TextWithHyphenChanged != null)
            {
                TextWithHyphenChanged(this, null);
            }
        }
        /// <summary>
        /// With SplitOnHyphen on, this returns the text before the first " - ". For example, "12 -
        /// Carbon steel" gives "12", while "A-B" has no spaced hyphen and comes back unchanged.
        /// </summary>
        public string GetText
        {
            get
            {
                string text = this.Text;
                if (this.SplitOnHyphen)
                {
                    if (text.Length > 0 && text.Contains('-'))
                    {
                        int index = text.IndexOf(" - ");
                        if (index >= 0)
                            text = text.Substring(0, index);
                    }
                }
                return text;
            }
        }
        /// <summary>
        /// Writes GetText back only when a hyphen is present; with SplitOnHyphen off, Text is
        /// simply set to itself.
        /// </summary>
        private void TextLeftOfHyphen()
        {
            string text = this.Text;
            if (text.Contains('-'))
            {
                this.Text = GetText;
                this.Select(text.Length, 0);
            }
        }
        private delegate void Void();
        private void HyphenCombBox_DropDownClosed(object sender, EventArgs e)
        {
            // Queued, like the selection-change trim, so it runs after the closing drop-down has
            // finished updating Text.
            BeginInvoke(new Void(this.TextLeftOfHyphen));
        }
        private void HyphenCombBox_DropDown(object sender, EventArgs e)
        {
        }
        protected override void OnGotFocus(EventArgs e)
        {

            base.OnGotFocus(e);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        protected override void OnLostFocus(EventArgs e)
        {

            base.OnLostFocus(e);

        }
        private void HyphenCombBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                return;
            }
        }
    }

}
