using System;
using System.Windows.Forms;

namespace ValvaTec
{
    /// <summary>
    /// Picks another tag of the project whose installed characteristic is overlaid.
    /// </summary>
    public partial class TagOverlaySelectionForm : Form
    {
        private Project _project;
        private Tag _currentTag;

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public TagOverlaySelectionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The project whose tags are listed.
        /// </summary>
        public Project Project
        {
            get { return _project; }
            set { _project = value; }
        }

        /// <summary>
        /// The tag shown, which is left out of the list.
        /// </summary>
        public Tag CurrentTag
        {
            get { return _currentTag; }
            set { _currentTag = value; }
        }

        /// <summary>
        /// The number of the tag picked, or null.
        /// </summary>
        public string SelectedTagName
        {
            get { return listBoxTags.SelectedItem as string; }
        }

        private void TagOverlaySelectionForm_Load(object sender, EventArgs e)
        {
            foreach (Tag tag in _project.Tags)
            {
                if (tag != _currentTag)
                    listBoxTags.Items.Add(tag.TagInfo.Number);
            }
            if (listBoxTags.Items.Count > 0)
                listBoxTags.SelectedIndex = 0;
            buttonOK.Enabled = listBoxTags.Items.Count > 0;
        }

        private void listBoxTags_DoubleClick(object sender, EventArgs e)
        {
            if (listBoxTags.SelectedItem != null)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
