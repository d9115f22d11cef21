/*
 * Fills a grid with one row per cavitation quantity and a column per condition after the label
 * column. On load, a null result list hides the grid, shows a no-data label and shrinks the form.
 * Otherwise AddRow fills each numeric row through its selector, and a regime row adds text and
 * colours per condition.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValvaTec
{
    /// <summary>
    /// Shows the cavitation (sigma) calculation of the four conditions of a tag.
    /// </summary>
    public partial class CavitationCalcsForm : Form
    {
        private readonly Tag _tag;
        private readonly List<CavitationCalcs> _calcs;

        /// <summary>
        /// Creates the form for the tag and its four condition results; a null list means the
        /// valve has no cavitation data.
        /// </summary>
        public CavitationCalcsForm(Tag tag, List<CavitationCalcs> calcs)
        {
            InitializeComponent();
            _tag = tag;
            _calcs = calcs;
        }

        private void CavitationCalcsForm_Load(object sender, EventArgs e)
        {
            this.Text = string.Format("Cavitation Calculations - Tag {0}", _tag.TagInfo.Number);
            if (_calcs == null)
            {
                dataGridView1.Visible = false;
                labelNoData.Visible = true;
                // Shrinks by the grid height less the label height; a 200-pixel grid and a
                // 20-pixel label shrink the form by 180.
                this.Height -= dataGridView1.Height - labelNoData.Height;
                return;
            }

            string pressure = string.Format(" ({0})", _tag.Units.Pressure);
            AddRow("Inlet Pressure P1" + pressure, c => c.P1);
            AddRow("Outlet Pressure P2" + pressure, c => c.P2);
            AddRow("Vapor Pressure Pv" + pressure, c => c.Pv);
            AddRow("Sigma", c => c.Sigma);
            AddRow("Sigma MR", c => c.SigmaMR);
            AddRow("Sigma V", c => c.SigmaV);
            AddRow("Sigma P", c => c.SigmaP);
            AddRow("PSE", c => c.PSE);
            AddRow("SSE", c => c.SSE);
            AddRow("Delta (%)", c => c.Delta);

            // The regime row takes each condition's own colours.
            int row = dataGridView1.Rows.Add("Regime");
            // Conditions past the fourth are dropped, since the grid has four value columns; an
            // invalid condition leaves its cell blank.
            for (int i = 0; i < _calcs.Count && i < 4; i++)
            {
                DataGridViewCell cell = dataGridView1.Rows[row].Cells[i + 1];
                if (!_calcs[i].IsValid)
                    continue;
                // Underscores in the regime name become spaces for display.
                cell.Value = _calcs[i].Regime.ToString().Replace('_', ' ');
                cell.Style.ForeColor = _calcs[i].RegimeForeColor;
                // An empty back colour keeps the cell's default background.
                if (!_calcs[i].RegimeBackColor.IsEmpty)
                    cell.Style.BackColor = _calcs[i].RegimeBackColor;
            }
            // Leaves no cell shown as selected after the rows are added.
            dataGridView1.ClearSelection();
        }

        private void AddRow(string label, Func<CavitationCalcs, double> value)
        {
            // The label plus four condition cells; cells of missing conditions stay null and show
            // empty.
            object[] cells = new object[5];
            cells[0] = label;
            for (int i = 0; i < _calcs.Count && i < 4; i++)
            {
                cells[i + 1] = FormatValue.Format(value(_calcs[i]));
            }
            dataGridView1.Rows.Add(cells);
        }
    }
}
