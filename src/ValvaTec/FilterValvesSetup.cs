/*
 * Fills a checklist with the valve styles read from the valve database, checking those already in
 * FilterSettings, and sets the body size radio button from the same settings. On OK the checked
 * items are mapped back to rows of the stored style table and written, with the body size choice,
 * into FilterSettings. ValveDatabase and FilterSettings must both be set before the form loads,
 * because the Load handler reads both.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ValvaTec
{
    /// <summary>
    /// Picks the valve styles and the body size range that the filtered valve search uses. OK
    /// writes the choices into FilterSettings; Cancel leaves it as it was.
    /// </summary>
    public partial class FilterValvesSetup : Form
    {
        private Database.AccessDatabase _valveDatabase;
        private FilterSettings _filterSettings;
        /// <summary>
        /// Kept from Load so the OK handler can turn checked item indices back into style rows.
        /// </summary>
        private DataTable _valveStyles;

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public FilterValvesSetup()
        {
            InitializeComponent();
        }

        #region Properties
        /// <summary>
        /// The valve database whose styles are listed.
        /// </summary>
        public Database.AccessDatabase ValveDatabase
        {
            get { return _valveDatabase; }
            set { _valveDatabase = value; }
        }

        /// <summary>
        /// The settings shown and, on OK, changed.
        /// </summary>
        public FilterSettings FilterSettings
        {
            get { return _filterSettings; }
            set { _filterSettings = value; }
        }
        #endregion

        private void FilterValvesSetup_Load(object sender, EventArgs e)
        {
            _valveStyles = DatabaseLookup.LoadValveTypes(_valveDatabase);
            foreach (DataRow row in _valveStyles.Rows)
            {
                string style = (string)row["ValveStyle"];
                bool selected = false;
                if (_filterSettings.ValveStyleFilters != null)
                {
                    foreach (ValveStyleFilter filter in _filterSettings.ValveStyleFilters)
                    {
                        // Only the text before the first space of a saved filter's style is
                        // compared, so a filter whose style is "X Y" checks the row whose style is
                        // "X".
                        if (filter.ValveStyle.Split(' ')[0] == style)
                            selected = true;
                    }
                }
                checkedListBoxValveStyles.Items.Add(string.Format("{0} - {1}", style, row["ValveStyleDescription"]), selected);
            }

            // Any value other than EqualToLineSize selects the half line size button.
            if (_filterSettings.ValveBodySizeFilter == ValveBodySizeFilter.EqualToLineSize)
                radioButtonEqualToLineSize.Checked = true;
            else
                radioButtonHalfLineSizeToLine.Checked = true;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            List<ValveStyleFilter> filters = new List<ValveStyleFilter>();
            // A checked index equals its row index only because Load adds exactly one item per
            // row, in row order.
            foreach (int index in checkedListBoxValveStyles.CheckedIndices)
            {
                DataRow row = _valveStyles.Rows[index];
                filters.Add(new ValveStyleFilter((string)row["ValveStyle"], (string)row["ValveStyleDescription"]));
            }
            // Replaces the whole list; with nothing checked the settings get an empty list, not
            // null.
            _filterSettings.ValveStyleFilters = filters;
            _filterSettings.ValveBodySizeFilter = radioButtonEqualToLineSize.Checked
                ? ValveBodySizeFilter.EqualToLineSize
                : ValveBodySizeFilter.HalfLineSizeToLine;
        }
    }
}
