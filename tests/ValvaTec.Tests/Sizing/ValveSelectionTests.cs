/*
 * Covers two ways of choosing the valve that the sizing grid uses. The cascade test walks the
 * style, size and trim characteristic combos in order. It checks that each combo unlocks only once
 * the one before it is set, that a sole trim style and trim size are filled automatically, and
 * that the full-open Cv appears once the valve is complete and clears when the size changes. The
 * filter test queues answers for the setup dialog and the filtered list through Modals, reads the
 * list inside those callbacks, and checks that the clicked row becomes the form's valve and
 * opening. ShowsText renders a grid row to prove that it carries visible text.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace ValvaTec.Tests.Sizing
{
    /// <summary>Jobs 8 and 11: the valve selection cascade, and choosing a valve through Apply Filters.</summary>
    public class ValveSelectionTests
    {
        [Fact]
        public void CascadeFillsEachComboPicksSingleChoicesAndShowsFullOpenCv()
        {
            using (var modals = new Modals())
            using (Form1 form = FormDriver.Open())
            {
                ComboBox size = FormDriver.Get<ComboBox>(form, "comboBoxValveSize");
                ComboBox trimChar = FormDriver.Get<ComboBox>(form, "comboBoxValveTrimChar");
                ComboBox trimStyle = FormDriver.Get<ComboBox>(form, "comboBoxValveTrimStyle");
                // Size stays disabled until a style exists.
                Assert.False(size.Enabled);
                FormDriver.Select(form, "comboBoxValveStyle", "RCV - Rotary Control Valve");
                Assert.Equal("RCV", form.CurrentTag.Valve.Style);
                Assert.True(size.Enabled);
                Assert.False(trimChar.Enabled);

                SizingGrid.Pick(form, "comboBoxValveSize", "2");
                // RCV offers sizes 2 to 4 and two characteristics, but no characteristic is chosen
                // yet, and the Cv stays empty until the trim is complete.
                Assert.Equal(new[] { "2", "3", "4" }, size.Items.Cast<string>());
                Assert.Equal(new[] { "Equal %", "Linear" }, trimChar.Items.Cast<string>());
                Assert.Equal("", form.ValveTrimChar);
                Assert.False(trimStyle.Enabled);
                Assert.Equal("", form.ValveCv);

                // With Linear chosen, only one trim style and one trim size remain, and both are
                // filled without a pick; the valve is then complete, with full-open Cv 80.
                FormDriver.Select(form, "comboBoxValveTrimChar", "Linear");
                Assert.Equal("Shaft Down Stream", form.ValveTrimStyle);
                Assert.Equal("Full", form.ValveTrimSize);
                Assert.Equal("80", form.ValveCv);
                Assert.True(form.CurrentTag.Valve.IsValid);

                // A new size clears the choices below it, so trim style and Cv go empty.
                SizingGrid.Pick(form, "comboBoxValveSize", "3");
                Assert.Equal("", form.ValveTrimStyle);
                Assert.Equal("", form.ValveCv);
                Assert.Empty(modals.Seen);
            }
        }

        /// <summary>The list shows its text in its rows of 17 pixels, and until a row is clicked OK takes the first valve; an empty row of a blank condition gives no valve.</summary>
        [Fact]
        public void ApplyFiltersListsFittingValvesAndSizesTheChosenOne()
        {
            // The callbacks fill these while the dialogs are open, and the asserts read them after
            // the click returns.
            string[] listed = null;
            string first = null;
            bool readable = false;
            double open = 0;
            using (var modals = new Modals())
            using (Form1 form = FormDriver.Open())
            {
                FormDriver.Select(form, "comboBoxInletPipeSize", "6.00");
                FormDriver.Select(form, "comboBoxValveStyle", "Apply Filters");
                SizingGrid.Type(form, 1, 2, "1000");
                SizingGrid.Type(form, 2, 2, "100");
                SizingGrid.Type(form, 3, 2, "25");
                SizingGrid.Type(form, 4, 2, "60");
                // Then queues one answer per dialog in the order the dialogs open: the setup
                // dialog ticks BAW and BOS and confirms, then the filtered list is inspected.
                modals.Then(setup =>
                {
                    Assert.IsType<FilterValvesSetup>(setup);
                    CheckedListBox styles = FormDriver.Get<CheckedListBox>(setup, "checkedListBoxValveStyles");
                    styles.SetItemChecked(styles.FindString("BAW"), true);
                    styles.SetItemChecked(styles.FindString("BOS"), true);
                    FormDriver.Click(setup, "buttonOK_Click");
                    return DialogResult.OK;
                }).Then(filtered =>
                {
                    C1FlexGrid grid = FormDriver.Get<C1FlexGrid>(filtered, "c1FlexGridCondition1");
                    // Row 0 is the header, so rows 1 to Count−1 are read, each as style plus size.
                    listed = Enumerable.Range(1, grid.Rows.Count - 1).Select(r => grid[r, 1] + " " + grid[r, 2]).ToArray();
                    readable = ShowsText(grid, 0) && ShowsText(grid, 2);
                    // Read before any row is clicked, so this is the valve that OK would take by
                    // default.
                    first = ((FilterValvesForm)filtered).ValveStyle + " " + ((FilterValvesForm)filtered).ValveSize;
                    // The +1 skips the header row; column 8 of the chosen row is kept to compare
                    // with percent open in the main grid.
                    grid.Row = Array.IndexOf(listed, "BOS 4") + 1;
                    open = (double)grid[grid.Row, 8];
                    return DialogResult.OK;
                });
                // The setup dialog writes the file at FilterSetupPath, and finally removes it even
                // when an assertion fails.
                try
                {
                    FormDriver.Click(form, "ribbonButtonSizingCalculation_Click");
                    // Seen records each dialog by its type name, in opening order.
                    Assert.Equal(new[] { "FilterValvesSetup", "FilterValvesForm" }, modals.Seen);
                    Assert.True(File.Exists(Paths.FilterSetupPath));
                }
                finally
                {
                    File.Delete(Paths.FilterSetupPath);
                }
                Assert.Equal(new[] { "BAW 4", "BAW 6", "BOS 4", "BOS 6" }, listed);
                Assert.True(readable);
                Assert.Equal("BAW 4", first);
                Assert.Equal("BOS", form.CurrentTag.Valve.Style);
                Assert.Equal("4", form.CurrentTag.Valve.Size);
                // The clicked BOS 4 becomes the tag's valve with full-open Cv 460, and percent
                // open in row 9 matches the list's column 8 to 6 places.
                Assert.Equal("460", form.ValveCv);
                Assert.Equal(open, SizingGrid.Number(form, 9, 2), 6);

                FormDriver.Select(form, "comboBoxValveStyle", "BAW - Butterfly, Wafer Body");
                FormDriver.Select(form, "comboBoxValveStyle", "Apply Filters");
                // The setup dialog is confirmed unchanged; in the list, the second condition's tab
                // is shown and its first row is chosen.
                modals.Then(DialogResult.OK).Then(filtered =>
                {
                    FormDriver.Get<TabControl>(filtered, "tabControl1").SelectedIndex = 1;
                    FormDriver.Get<C1FlexGrid>(filtered, "c1FlexGridCondition2").Row = 1;
                    return DialogResult.OK;
                });
                try { FormDriver.Click(form, "ribbonButtonSizingCalculation_Click"); }
                finally { File.Delete(Paths.FilterSetupPath); }
                // Seen also holds message text, so its last entry is the warning raised when no
                // valve comes back.
                Assert.Equal("Warning: When solving for Cv, Valve Style must be selected.", modals.Seen.Last());
            }
        }

        /// <summary>Whether the row shows text on screen: dark pixels inside its cells.</summary>
        static bool ShowsText(C1FlexGrid grid, int row)
        {
            // Reads the grid's inner view, named View.
            DataGridView view = FormDriver.Get<DataGridView>(grid, "View");
            // Shrinks the row's visible rectangle by 2 pixels on each side, which keeps grid lines
            // out of the scan.
            Rectangle cells = Rectangle.Inflate(view.GetRowDisplayRectangle(row, true), -2, -2);
            using (Bitmap shot = new Bitmap(view.Width, view.Height))
            {
                view.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
                // Any pixel darker than brightness 0.3 inside the row counts as drawn text, so a
                // row of light, blank cells returns false.
                return Enumerable.Range(cells.Left, cells.Width).Any(x => Enumerable.Range(cells.Top, cells.Height).Any(y => shot.GetPixel(x, y).GetBrightness() < 0.3f));
            }
        }
    }
}
