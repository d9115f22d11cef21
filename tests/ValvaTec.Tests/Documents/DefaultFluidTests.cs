/*
 * Clicks each default fluid button and checks the fluid and units it sets on the form. It then
 * drives the default units setup dialog to save Water's defaults, shows that the Water button
 * applies them, and reopens the dialog from the group launcher to show that Cancel saves nothing.
 * The finally deletes every Default*.units file so that saved defaults do not leak into other
 * tests. ItemsOf and SelectStart pick combo box items by the start of their shown text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ValvaTec.Tests.Documents
{
    /// <summary>Job 12: the default fluid buttons and the default units setup dialog.</summary>
    public class DefaultFluidTests
    {
        /// <summary>Each button applies its defaults; the setup dialog (button and launcher) saves Water's on OK, which the button then applies; Cancel saves nothing.</summary>
        [Fact]
        public void DefaultFluidButtonsApplyTheirDefaultsAndTheSetupDialogSavesThem()
        {
            using (var modals = new Modals())
            using (Form1 form = FormDriver.Open())
            {
                try
                {
                    // Each entry gives the handler, then the fluid type, fluid name and flow unit
                    // it should set; the pressure unit is PSI for all of them.
                    foreach (string[] expected in new[] {
                        new[] { "ribbonButtonDefaultSteam_Click", "Steam", "Saturated", "Lb/Hr" },
                        new[] { "ribbonButtonDefaultGas_Click", "Gas", "Air", "Lb/Hr" },
                        new[] { "ribbonButtonDefaultAir_Click", "Gas", "Air", "SCFH" },
                        new[] { "ribbonButtonDefaultPulpStock_Click", "Pulp Stock", "Chemical", "GPM" },
                        new[] { "ribbonButtonDefaultLiquid_Click", "Liquid", "Acetic Acid", "GPM" },
                        new[] { "ribbonButtonDefaultWater_Click", "Liquid", "Water", "GPM" } })
                    {
                        FormDriver.Click(form, expected[0]);
                        Assert.Equal(expected[1], form.FluidType);
                        Assert.Equal(expected[2], form.FluidName);
                        Assert.Equal(expected[3], form.UnitsFlow);
                        Assert.Equal("PSI", form.UnitsPressure);
                    }

                    string[] fluids = null, flows = null;
                    // The callback presses buttonOK inside the dialog so that the dialog's own
                    // click handler runs, then returns OK to close it.
                    modals.Then(f =>
                    {
                        fluids = ItemsOf(f, "comboBoxDefaultFluid");
                        SelectStart(f, "comboBoxDefaultFluid", "Water");
                        flows = ItemsOf(f, "comboBoxFlowUnit");
                        SelectStart(f, "comboBoxFlowUnit", "m3/hr");
                        SelectStart(f, "comboBoxPressureUnit", "bar");
                        SelectStart(f, "comboBoxDiameterUnit", "MM");
                        SelectStart(f, "comboBoxOutletSchedule", "80");
                        FormDriver.Get<Button>(f, "buttonOK").PerformClick();
                        return DialogResult.OK;
                    });
                    FormDriver.Click(form, "ribbonButtonDefaultUnitsSetup_Click");
                    Assert.Equal(new[] { "Water", "Liquid", "Gas", "Air", "Steam", "Pulp Stock" }, fluids);
                    // Flow items show the unit followed by its long name, which is why the
                    // selections match only by prefix.
                    Assert.Contains("l/min - Liters per Minute", flows);
                    // The saved defaults go to a file named after the fluid in the user directory.
                    Assert.True(File.Exists(Path.Combine(Paths.CurrentUserDirectory, "DefaultWater.units")));

                    // Clicking Water now applies the saved file rather than the built-in defaults
                    // checked in the loop.
                    FormDriver.Click(form, "ribbonButtonDefaultWater_Click");
                    Assert.Equal("Water", form.FluidName);
                    Assert.Equal("m3/hr", form.UnitsFlow);
                    Assert.Equal("bar", form.UnitsPressure);
                    Assert.Equal(Diameter.MM, form.UnitsDiameter);
                    Assert.Equal("80", FormDriver.Get<ComboBox>(form, "comboBoxOutletSchedule").Text);
                    Assert.Equal("15.00", FormDriver.Get<ComboBox>(form, "comboBoxInletPipeSize").Text);

                    string shownFlow = null;
                    modals.Then(f =>
                    {
                        shownFlow = FormDriver.Get<ComboBox>(f, "comboBoxFlowUnit").Text;
                        SelectStart(f, "comboBoxFlowUnit", "l/min");
                        return DialogResult.Cancel;
                    });
                    // The launcher opens the same dialog, which shows the saved m3/hr; the
                    // callback changes the flow to l/min and then cancels.
                    FormDriver.Click(form, "ribbonGroupDefaultUnits_DialogLauncherClick");
                    Assert.StartsWith("m3/hr", shownFlow);
                    FormDriver.Click(form, "ribbonButtonDefaultWater_Click");
                    // The flow is still m3/hr, so Cancel wrote nothing to the file.
                    Assert.Equal("m3/hr", form.UnitsFlow);
                    Assert.Equal(new[] { "DefaultunitsSetupForm", "DefaultunitsSetupForm" }, modals.Seen);
                }
                finally
                {
                    // Deleting by pattern also clears any defaults file that another fluid left
                    // behind.
                    foreach (string file in Directory.GetFiles(Paths.CurrentUserDirectory, "Default*.units"))
                        File.Delete(file);
                }
            }
        }

        static string[] ItemsOf(Form f, string combo)
        {
            ComboBox box = FormDriver.Get<ComboBox>(f, combo);
            string[] items = new string[box.Items.Count];
            for (int i = 0; i < items.Length; i++)
                items[i] = box.GetItemText(box.Items[i]);
            return items;
        }

        static void SelectStart(Form f, string combo, string start)
        {
            ComboBox box = FormDriver.Get<ComboBox>(f, combo);
            // If no item starts with the given text, FindIndex returns -1, which clears the
            // selection instead of throwing.
            box.SelectedIndex = Array.FindIndex(ItemsOf(f, combo), s => s.StartsWith(start));
        }
    }
}
