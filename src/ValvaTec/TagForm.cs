using System.Windows.Forms;

namespace ValvaTec
{
    /// <summary>
    /// Asks for a tag number (new, copy and rename tag). The caller sets the title.
    /// </summary>
    public partial class TagForm : Form
    {
        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public TagForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The tag number entered.
        /// </summary>
        public string TagNumber
        {
            get { return textBoxTagNumber.Text; }
            set { textBoxTagNumber.Text = value; }
        }
    }
}
