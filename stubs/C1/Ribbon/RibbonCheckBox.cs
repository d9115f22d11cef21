// Stands in for the ComponentOne ribbon (C1.Win.C1Ribbon): a ribbon check box, shown by a tool
// strip button with a check box picture.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// A check box of the ribbon; a click toggles <see cref="Checked"/> and then raises Click.
    /// </summary>
    public class RibbonCheckBox : RibbonItem
    {
        private static Image _checkedImage, _uncheckedImage;
        private bool _checked;

        /// <summary>Whether the box is checked.</summary>
        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; UpdateView(); }
        }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            return new ToolStripButton { DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
        }

        protected override void UpdateView()
        {
            ToolStripButton view = View as ToolStripButton;
            if (view == null)
                return;
            view.Checked = _checked;
            view.Image = CheckImage(_checked);
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = !Checked;
            base.OnClick(e);
        }

        private static Image CheckImage(bool isChecked)
        {
            Image image = isChecked ? _checkedImage : _uncheckedImage;
            if (image == null)
            {
                Bitmap bitmap = new Bitmap(13, 13);
                using (Graphics g = Graphics.FromImage(bitmap))
                    ControlPaint.DrawCheckBox(g, 0, 0, 13, 13, isChecked ? ButtonState.Checked : ButtonState.Normal);
                image = bitmap;
                if (isChecked)
                    _checkedImage = image;
                else
                    _uncheckedImage = image;
            }
            return image;
        }
    }
}
