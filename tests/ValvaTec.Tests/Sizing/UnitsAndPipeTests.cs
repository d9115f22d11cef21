/*
 * Exercises the main form's fluid, unit and mode controls and checks that the sizing grid's label
 * column 0 and unit column 1 follow each change, while the current tag records the same choices. A
 * second test checks the pipe lookup: an inlet size is copied to the outlet, and a schedule fills
 * the outer diameter and wall thickness. It also checks that the insulation radios enable or
 * disable the thickness list, that the two pipe text boxes filter keystrokes, and that a switch to
 * millimetres reloads the pipe data. Both tests assert that no dialog appeared.
 */
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace ValvaTec.Tests.Sizing
{
    /// <summary>Jobs 6 and 7: units and modes relabel the grid; pipe data is looked up for the diameter unit.</summary>
    public class UnitsAndPipeTests
    {
        /// <summary>
        /// A null unit cell counts as empty text, so rows without a unit can be checked against "".
        /// </summary>
        static void AssertRow(C1FlexGrid grid, int row, string label, string unit)
        {
            Assert.Equal(label, grid[row, 0]);
            Assert.Equal(unit, grid[row, 1] ?? "");
        }

        [Fact]
        public void UnitsAndModesRelabelTheGrid()
        {
            using (var modals = new Modals())
            using (Form1 form = FormDriver.Open())
            {
                C1FlexGrid grid = SizingGrid.Of(form);
                FormDriver.Select(form, "comboBoxFluidType", "Gas");
                Assert.Contains("Air", FormDriver.Get<ComboBox>(form, "comboBoxFluidName").Items.Cast<string>());
                FormDriver.Select(form, "comboBoxFluidName", "Air");
                AssertRow(grid, 1, "Flow Rate", "SCFH");
                AssertRow(grid, 5, "Specific Gravity", "");
                AssertRow(grid, 6, "Ratio of Specific Heats", "");
                AssertRow(grid, 7, "Compressibility Factor", "");
                AssertRow(grid, 10, "Outlet Velocity", "ft/sec");
                // For gas, row 12 holds a pressure drop ratio instead of a pressure, so only its
                // label is checked.
                Assert.Equal("Pressure Drop Ratio", grid[12, 0]);

                FormDriver.Select(form, "comboBoxFlowUnit", "Nm3/hr - Normal Cubic Meters per Hour (0 C)");
                FormDriver.Select(form, "comboBoxPressureUnit", "kPa - Kilopascals");
                FormDriver.Select(form, "comboBoxTemperatureUnit", "Deg. C - Degrees Celsius");
                AssertRow(grid, 1, "Flow Rate", "Nm3/hr");
                // The starting mode is gauge, so inlet pressure shows the (g) suffix, while the
                // drop in row 3 takes the bare unit.
                AssertRow(grid, 2, "Inlet Pressure", "kPa(g)");
                AssertRow(grid, 3, "Pressure Drop", "kPa");
                AssertRow(grid, 4, "Temperature", "Deg. C");
                AssertRow(grid, 10, "Outlet Velocity", "m/sec");

                // Switching to absolute changes only the suffix, and the tag stores the new mode.
                SizingGrid.Check(form, "ribbonCheckBoxPressureUnit_Click", "ribbonCheckBoxPressureUnitAbsolute");
                AssertRow(grid, 2, "Inlet Pressure", "kPa(a)");
                Assert.Equal(PressureUnits.Absolute, form.CurrentTag.PressureUnits);

                // Solving for flow turns input row 1 into Throttling Cv and row 8 into the flow
                // result in the chosen flow unit; solving for pressure drop instead moves
                // Throttling Cv to row 3.
                SizingGrid.Check(form, "ribbonCheckBoxSolveFor_Click", "ribbonCheckBoxSolveForFlowRate");
                AssertRow(grid, 1, "Throttling Cv", "");
                AssertRow(grid, 8, "Calculated Flow Rate", "Nm3/hr");
                SizingGrid.Check(form, "ribbonCheckBoxSolveFor_Click", "ribbonCheckBoxSolveForPressureDrop");
                AssertRow(grid, 1, "Flow Rate", "Nm3/hr");
                AssertRow(grid, 3, "Throttling Cv", "");
                AssertRow(grid, 8, "Calculated Pressure Drop", "kPa");
                Assert.Equal(SolveFor.PressureDrop, form.CurrentTag.SolveFor);

                SizingGrid.Check(form, "ribbonCheckBoxSolveFor_Click", "ribbonCheckBoxSolveForCv");
                // Outlet pressure entry relabels row 3, which keeps the absolute suffix set
                // earlier; the tag keeps the flow and temperature units through all these mode
                // changes.
                SizingGrid.Check(form, "ribbonCheckBoxPressureEntry_Click", "ribbonCheckBoxPressureEntryOutletPressure");
                AssertRow(grid, 3, "Outlet Pressure", "kPa(a)");
                AssertRow(grid, 8, "Calculated Cv", "");
                Assert.Equal(PressureEntry.OutletPressure, form.CurrentTag.PressureEntry);
                Assert.Equal("Nm3/hr", form.CurrentTag.Units.Flow);
                Assert.Equal("Deg. C", form.CurrentTag.Units.Temperature);

                FormDriver.Select(form, "comboBoxFluidType", "Liquid");
                // With the pressure unit blanked, choosing gauge must still relabel the grid
                // without raising a dialog; for a liquid, row 6 is vapor pressure and shows an
                // empty unit.
                form.UnitsPressure = "";
                SizingGrid.Check(form, "ribbonCheckBoxPressureUnit_Click", "ribbonCheckBoxPressureUnitGauge");
                AssertRow(grid, 6, "Vapor Pressure", "");
                Assert.Empty(modals.Seen);
            }
        }

        [Fact]
        public void PipeDataIsLookedUpAndTextBoxesTakeNumbersOnly()
        {
            using (var modals = new Modals())
            using (Form1 form = FormDriver.Open())
            {
                FormDriver.Select(form, "comboBoxInletPipeSize", "4.00");
                Assert.Equal("4.00", form.PipeOutletSize);
                // At 4 in, schedule 80 gives a 4.5 in outer diameter and a 0.337 in wall, stored
                // on both the form and the tag.
                FormDriver.Select(form, "comboBoxOutletSchedule", "80");
                Assert.Equal("4.5", form.PipeOutletDiameter);
                Assert.Equal("0.337", form.PipeOutletThickness);
                Assert.Equal("0.337", form.CurrentTag.Pipe.OutletThickness);

                ComboBox insulation = FormDriver.Get<ComboBox>(form, "comboBoxOutletPipeInsulationThickness");
                FormDriver.Get<RadioButton>(form, "radioButtonOutletPipeInsulationAcoustical").Checked = true;
                // Pumps pending messages before the enabled state and the tag are read.
                Application.DoEvents();
                Assert.True(insulation.Enabled);
                Assert.Equal(OutletPipeInsulationType.Acoustical, form.CurrentTag.OutletPipeInsulation.InsulationType);
                // Acoustical insulation enables the thickness list and starts the tag at thickness
                // 1.
                Assert.Equal("1", form.CurrentTag.OutletPipeInsulation.Thickness);
                FormDriver.Get<RadioButton>(form, "radioButtonOutletPipeInsulationNone").Checked = true;
                Application.DoEvents();
                Assert.False(insulation.Enabled);
                Assert.Equal(OutletPipeInsulationType.None, form.CurrentTag.OutletPipeInsulation.InsulationType);

                foreach (string box in new[] { "textBoxPipeOutletDiameter", "textBoxPipeOutletThickness" })
                {
                    // Each key goes straight to the box's KeyPress handler; letters, minus and the
                    // decimal point are marked handled and so rejected, while digits and backspace
                    // pass.
                    foreach (char key in new[] { 'a', '-', '.', '7', '\b' })
                    {
                        var press = new KeyPressEventArgs(key);
                        FormDriver.Call(form, box + "_KeyPress", FormDriver.Get<TextBox>(form, box), press);
                        Assert.Equal(key == 'a' || key == '-' || key == '.', press.Handled);
                    }
                }

                // Millimetres relabel the size caption and reset the pipe choices to size 15.00,
                // schedule 40, diameter 21.3 and wall 2.77, with the insulation list starting at
                // 25.
                FormDriver.Select(form, "comboBoxDiameterUnit", "MM - Millimeters");
                Assert.Equal(Diameter.MM, form.CurrentTag.Units.Diameter);
                Assert.Equal("Inlet Size (MM):", FormDriver.Get<Label>(form, "labelInletPipeSize").Text);
                Assert.Equal("15.00", form.PipeInletSize);
                Assert.Equal("15.00", form.PipeOutletSize);
                Assert.Equal("40", form.PipeOutletSchedule);
                Assert.Equal("21.3", form.PipeOutletDiameter);
                Assert.Equal("2.77", form.PipeOutletThickness);
                Assert.Equal("25", insulation.Items[0]);
                Assert.Empty(modals.Seen);
            }
        }
    }
}
