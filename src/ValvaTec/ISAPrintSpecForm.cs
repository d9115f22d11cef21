using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValvaTec
{
    /// <summary>
    /// Edits the ISA datasheet items of a tag: one line per item of qISAChoices with its prompt
    /// and an editable list of its choices, starting from the tag's known values. OK writes the
    /// edits into ISAData; Cancel leaves it as it was.
    /// </summary>
    public partial class ISAPrintSpecForm : Form
    {
        // Columns of qISAChoices: one row per choice of an item.
        private const string KeyColumn = "ISAKey";
        private const string PromptColumn = "ISAPrompt";
        private const string ChoiceColumn = "ISAChoice";

        private ISAData _isaData;
        private DataTable _isaChoices;
        private readonly Dictionary<string, ComboBox> _values = new Dictionary<string, ComboBox>();

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public ISAPrintSpecForm()
        {
            InitializeComponent();
        }

        #region Properties
        /// <summary>
        /// The tag's ISA items; on OK, the edited items.
        /// </summary>
        public ISAData ISAData
        {
            get { return _isaData; }
            set { _isaData = value; }
        }

        /// <summary>
        /// The items, prompts and choices (the first table of qISAChoices).
        /// </summary>
        public DataTable IsaChoices
        {
            get { return _isaChoices; }
            set { _isaChoices = value; }
        }
        #endregion

        private void ISAPrintSpecForm_Load(object sender, EventArgs e)
        {
            int y = 6;
            panelItems.SuspendLayout();
            foreach (DataRow row in _isaChoices.Rows)
            {
                string key = row[KeyColumn].ToString();
                ComboBox comboBox;
                if (!_values.TryGetValue(key, out comboBox))
                {
                    Label label = new Label();
                    label.AutoEllipsis = true;
                    label.Location = new Point(6, y + 3);
                    label.Size = new Size(330, 16);
                    label.Text = string.Format("{0}  {1}", key, row[PromptColumn]);
                    comboBox = new ComboBox();
                    comboBox.Location = new Point(340, y);
                    comboBox.Size = new Size(280, 21);
                    ISAItem item = _isaData == null ? null : _isaData.Find(key);
                    if (item != null)
                        comboBox.Text = item.Value;
                    panelItems.Controls.Add(label);
                    panelItems.Controls.Add(comboBox);
                    _values.Add(key, comboBox);
                    y += 26;
                }
                string choice = row[ChoiceColumn].ToString();
                if (choice.Length > 0)
                    comboBox.Items.Add(choice);
            }
            panelItems.ResumeLayout();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (_isaData == null)
                _isaData = new ISAData();
            foreach (KeyValuePair<string, ComboBox> value in _values)
            {
                // One item per key, as the main window keeps them; a blank entry is added only in
                // place of an item that was there (it was cleared).
                ISAItem item = _isaData.Find(value.Key);
                if (item != null)
                    _isaData.Remove(item);
                if (item != null || value.Value.Text.Length > 0)
                    _isaData.Add(new ISAItem(value.Key, value.Value.Text));
            }
        }
    }
}
