using System.Windows.Forms;

namespace ValvaTec
{
    /// <summary>
    /// Edits the comments of a tag.
    /// </summary>
    public partial class TagCommentsForm : Form
    {
        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public TagCommentsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The comments text.
        /// </summary>
        public string Comments
        {
            get { return textBoxComments.Text; }
            set { textBoxComments.Text = value; }
        }
    }
}
