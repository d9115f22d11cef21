/*
 * Opens the main form and checks, with no dialog shown, that it starts on an untitled project with
 * tag1, liquid water, GPM, PSI, Deg. F and inch units. It also checks that each listed combo is
 * filled and that sizing grid row 1 is labelled Flow Rate in GPM.
 */
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace ValvaTec.Tests
{
    /// <summary>Job 1: the main window starts on a new untitled project.</summary>
    public class StartTests
    {
        [Fact]
        public void StartOpensUntitledProjectWithDefaultUnitsAndFilledLists()
        {
            using (var modals = new Modals())
            using (Form1 form = FormDriver.Open())
            {
                Assert.Empty(modals.Seen);
                Assert.Contains("Untitled", form.Text);
                Assert.Equal("tag1", FormDriver.Get<ComboBox>(form, "comboBoxTagNumber").Text);
                Assert.Equal("Liquid", form.FluidType);
                Assert.Equal("Water", form.FluidName);
                Assert.Equal("GPM", form.UnitsFlow);
                Assert.Equal("PSI", form.UnitsPressure);
                Assert.Equal("Deg. F", form.UnitsTemperature);
                Assert.Equal(Diameter.IN, form.UnitsDiameter);
                // Each listed combo must hold more than one item; the combo's name is the failure
                // message.
                foreach (string combo in new[] { "comboBoxFluidType", "comboBoxFluidName", "comboBoxFlowUnit", "comboBoxPressureUnit",
                    "comboBoxTemperatureUnit", "comboBoxDiameterUnit", "comboBoxInletPipeSize", "comboBoxOutletSchedule", "comboBoxValveStyle" })
                    Assert.True(FormDriver.Get<ComboBox>(form, combo).Items.Count > 1, combo);
                C1FlexGrid grid = FormDriver.Get<C1FlexGrid>(form, "c1FlexGrid1");
                Assert.Equal("Flow Rate", grid[1, 0]);
                Assert.Equal("GPM", grid[1, 1]);
            }
        }
    }
}
