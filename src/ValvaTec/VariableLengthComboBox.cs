/*
 * Combo box that, after a choice, shows only the part of the entry before the first " - ". The
 * shortened text is added to the list as an extra item and tracked in shortItem. Opening the list
 * removes it, so the open list shows only the real entries, and closing the list or changing the
 * selection shortens the text again.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ValvaTec
{
    public class VariableLengthComboBox : ComboBox
    {
        private bool notifyTextChanged = true;
        private bool droppedDown = false;
        private string shortItem = null;
        private bool _allowSplit = true;
        public bool AllowSplit
        {
            get { return _allowSplit; }
            set { _allowSplit = value; }
        }

        protected override void OnDropDown(EventArgs e)
        {
            // While this flag is set, SetShortText does nothing, so the full entries stay readable
            // in the open list.
            droppedDown = true;
            
            if (shortItem != null)
                Items.Remove(shortItem);
            shortItem = null;
            base.OnDropDown(e);
        }
        protected override void OnDropDownClosed(EventArgs e)
        {
            droppedDown = false;
            SetShortText();
            base.OnDropDownClosed(e);
        }

        /// <summary>
        /// if the user has split to be allowed, then it trucates the text after the -
        /// </summary>
        private void SetShortText()
        {
            if (!AllowSplit)
                return;
            
            if (droppedDown)
                return;

            string longText = this.Text;
            // "Globe - Cage" becomes "Globe". Text with a hyphen but no spaced " - ", such as
            // "Two-way", stays whole.
            if (longText.Length > 0 && longText.Contains('-'))
            {
                int splitIndex = longText.IndexOf(" - ");
                if (splitIndex < 0)
                    return;
                string shortText = longText.Substring(0, splitIndex);
                // The short text of an earlier choice goes, so the list holds at most one.
                if (shortItem != null)
                    Items.Remove(shortItem);
                shortItem = null;
                // If the short text is already a real item, it is not added, so shortItem stays
                // null and a later opening removes nothing.
                if (!Items.Contains(shortText))
                {
                    Items.Add(shortText);
                    shortItem = shortText;
                }
                this.Text = shortText;
            }
        }
        protected override void OnSelectedValueChanged(EventArgs e)
        {
            SetShortText();
            base.OnSelectedValueChanged(e);
        }
    }
}
