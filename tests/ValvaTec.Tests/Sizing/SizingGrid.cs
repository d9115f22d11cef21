/*
 * Gives the entry tests one way into the main window's C1FlexGrid, found by field name. Type moves
 * the current cell and edits through the grid's editor. The other helpers read cells or raise
 * ribbon and combo handlers, each pumping messages afterwards so the form's follow-up work has
 * run.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Ribbon;

namespace ValvaTec.Tests.Sizing
{
    /// <summary>Types into the main window's sizing grid through its editor, and reads its cells.</summary>
    internal static class SizingGrid
    {
        public static C1FlexGrid Of(Form1 form)
        {
            return FormDriver.Get<C1FlexGrid>(form, "c1FlexGrid1");
        }

        /// <summary>Types the entry and finishes it, or presses the key in the editor; true when the editor closed.</summary>
        public static bool Type(Form1 form, int row, int col, string text, Keys key = Keys.None)
        {
            C1FlexGrid grid = Of(form);
            DataGridView view = FormDriver.Get<DataGridView>(grid, "View");
            // An editor still open after a refused entry is reused, so the next call retypes into
            // the same cell and ignores row and col.
            if (grid.Editor == null)
            {
                view.CurrentCell = view.Rows[row].Cells[col];
                grid.StartEditing();
            }
            grid.Editor.Text = text;
            // With no key, the edit is finished directly; otherwise the key goes to the view's
            // ProcessDialogKey and counts only if handled and the editor is gone.
            bool done = key == Keys.None ? grid.FinishEditing() : (bool)FormDriver.Call(view, "ProcessDialogKey", key) && grid.Editor == null;
            Application.DoEvents();
            return done;
        }

        public static double Number(Form1 form, int row, int col)
        {
            object value = Of(form)[row, col];
            return value == null ? double.NaN : Convert.ToDouble(value);
        }

        public static void Check(Form1 form, string handler, string checkBox)
        {
            FormDriver.Call(form, handler, FormDriver.Get<RibbonCheckBox>(form, checkBox), EventArgs.Empty);
            Application.DoEvents();
        }

        public static void Pick(Form1 form, string combo, string text)
        {
            // The combo's DropDown handler runs first, as when the user opens the list, before the
            // item is selected by its text.
            FormDriver.Call(form, combo + "_DropDown", FormDriver.Get<object>(form, combo), EventArgs.Empty);
            FormDriver.Select(form, combo, text);
        }
    }
}
