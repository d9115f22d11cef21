using System;
using System.Globalization;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace ValvaTec.Tests.Documents
{
    /// <summary>Sizes the current tag as a user does: valve cascade, pipe sizes, conditions typed into the grid, sizing button.</summary>
    internal static class SizedTag
    {
        /// <summary>Max, normal, min and start-up flow (GPM, PSIG, PSI, Deg. F): inlet falls and outlet rises with flow.</summary>
        public static readonly double[,] Pumped = { { 400, 100, 20, 60 }, { 300, 110, 40, 60 }, { 150, 120, 70, 60 }, { 50, 125, 90, 60 } };

        public static void Size(Form1 form, string style, string size, double[,] conditions)
        {
            FormDriver.Select(form, "comboBoxValveStyle", style);
            FormDriver.Call(form, "comboBoxValveSize_DropDown", null, EventArgs.Empty);
            FormDriver.Select(form, "comboBoxValveSize", size);
            string pipe = double.Parse(size, CultureInfo.InvariantCulture).ToString("0.00", CultureInfo.InvariantCulture);
            FormDriver.Select(form, "comboBoxInletPipeSize", pipe);
            FormDriver.Select(form, "comboBoxOutletPipeSize", pipe);
            C1FlexGrid grid = FormDriver.Get<C1FlexGrid>(form, "c1FlexGrid1");
            DataGridView view = FormDriver.Get<DataGridView>(grid, "View");
            for (int c = 0; c < conditions.GetLength(0); c++)
            {
                for (int r = 0; r < conditions.GetLength(1); r++)
                {
                    view.CurrentCell = view.Rows[r + 1].Cells[c + 2];
                    grid.StartEditing();
                    grid.Editor.Text = conditions[c, r].ToString(CultureInfo.CurrentCulture);
                    grid.FinishEditing();
                }
            }
            FormDriver.Click(form, "ribbonButtonSizingCalculation_Click");
        }
    }
}
