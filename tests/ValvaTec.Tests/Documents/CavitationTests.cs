/*
 * Drives the main form through its cavitation features and checks the regime rules on their own.
 * The two form tests size a tag with SizedTag, queue one callback per expected modal on Modals to
 * answer it in order, then read back the grid, the dialog's rows and the document in the print
 * preview. Enabled runs the form's idle handler before it reads a ribbon button, so the button
 * state matches the current tag. The theory builds a Tag and a CavitationCalcs with no form, so
 * each sigma threshold can be hit with chosen numbers.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.C1Preview;
using C1.Win.C1FlexGrid;
using Xunit;

namespace ValvaTec.Tests.Documents
{
    /// <summary>Job 15: the sigma calculation dialog, the cavitation reports and their ribbon enabling; the regime rules.</summary>
    public class CavitationTests
    {
        /// <summary>Conditions (GPM, PSIG, PSI, Deg. F) that cavitate: critical, moderate, mild and onset.</summary>
        static readonly double[,] Cavitating = { { 400, 100, 95, 60 }, { 300, 110, 100, 60 }, { 150, 120, 108, 60 }, { 50, 125, 118, 60 } };

        /// <summary>The sigma dialog (ribbon, and button1 with the same absolute pressures) and the reports for the tag and all tags show the regimes of the grid's special conditions.</summary>
        [Fact]
        public void SigmaDialogAndCavitationReportsShowTheTagsRegimes()
        {
            using (var modals = new Modals())
            using (Form1 form = FormDriver.Open())
            {
                SizedTag.Size(form, "BAW - Butterfly, Wafer Body", "4", Cavitating);
                C1FlexGrid grid = FormDriver.Get<C1FlexGrid>(form, "c1FlexGrid1");
                // SizedTag writes condition c into grid column c + 2, so columns 2 to 5 hold the
                // four conditions; row 11 holds their special-condition text.
                string[] special = Enumerable.Range(2, 4).Select(c => (string)grid[11, c]).ToArray();
                Assert.Equal(new[] { "Critical Cav", "Mod Cav", "Mild Cav", "Onset Cav" }, special);
                // Both report buttons must be enabled for a BAW valve with liquid before their
                // handlers are clicked.
                Assert.True(Enabled(form, "ribbonButtonPrintCavitationReport") && Enabled(form, "ribbonButtonPrintCavitationReports"));

                var dialogs = new List<Dictionary<string, string[]>>();
                var colours = new List<Color>();
                // Callbacks answer the dialogs in the order they open: the first for the ribbon's
                // sigma dialog, which also records the regime cell's colour, the second for
                // button1's. Both cancel, so neither changes the tag.
                modals.Then(f => { dialogs.Add(Rows(f)); colours.Add(RegimeCell(f).Style.ForeColor); return DialogResult.Cancel; })
                      .Then(f => { dialogs.Add(Rows(f)); return DialogResult.Cancel; });
                FormDriver.Click(form, "ribbonButtonSigmaCalculation_Click");
                FormDriver.Click(form, "button1_Click");
                // Seen records each shown modal, so this proves both clicks opened the same
                // dialog.
                Assert.Equal(new[] { "CavitationCalcsForm", "CavitationCalcsForm" }, modals.Seen);
                Assert.Equal(special, dialogs[0]["Regime"]);
                // The first condition is Critical Cav, which the theory also shows in red.
                Assert.Equal(Color.Red, colours[0]);
                // Only these rows are required to match between the two ways of opening the
                // dialog; any other rows are not compared.
                foreach (string row in new[] { "Inlet Pressure P1 (PSI)", "Outlet Pressure P2 (PSI)", "Sigma", "Sigma MR", "Regime" })
                    Assert.Equal(dialogs[0][row], dialogs[1][row]);

                FormDriver.Click(form, "ribbonButtonPrintCavitationReport_Click");
                C1PrintDocument document = Previewed.Dialog(form).Document;
                // One tag gives exactly one report page; Single fails if the report spans more.
                string page = Assert.Single(document.Pages).Text;
                Assert.Contains("Cavitation Report", page);
                Assert.Contains("Tag Number\ttag1", page);
                Assert.Contains("Regime\t\t" + string.Join("\t", special), page);
                Assert.Contains("Sigma\t\t" + string.Join("\t", dialogs[0]["Sigma"]), page);
                // The gauge inputs 100, 110, 120 and 125 appear 15 higher here, as PSIA.
                Assert.Contains("Inlet Pressure (P1)\tPSIA\t115\t125\t135\t140", page);

                // The TagForm callback renames the copy to tag2; Yes answers the prompt to save
                // the modified tag before switching.
                modals.Then(f => { FormDriver.Set(f, "TagNumber", "tag2"); return DialogResult.OK; }).Then(DialogResult.Yes);
                FormDriver.Click(form, "ribbonButtonTagCopy_Click");
                FormDriver.Click(form, "ribbonButtonPrintCavitationReports_Click");
                document = Previewed.Dialog(form).Document;
                // The report for all tags gives one page per tag, and the copy made above comes
                // second.
                Assert.Equal(2, document.Pages.Count);
                Assert.Contains("Tag Number\ttag2", document.Pages[1].Text);
            }
        }

        /// <summary>Reports are enabled for BAW with liquid or pulp stock, not for GLB, gas or steam; GLB has no cavitation calculation; button1 with no valve shows an error.</summary>
        [Fact]
        public void ReportsAreEnabledOnlyForSupportedStylesAndFluidsAndAValveWithoutDataHasNoCalculation()
        {
            using (var modals = new Modals())
            using (Form1 form = FormDriver.Open())
            {
                FormDriver.Click(form, "button1_Click");
                Assert.StartsWith("Error: ", Assert.Single(modals.Seen));
                Assert.True(form.Visible);
                modals.Seen.Clear();
                SizedTag.Size(form, "GLB - Globe, Cage Guided", "4", SizedTag.Pumped);
                Assert.False(Enabled(form, "ribbonButtonPrintCavitationReport") || Enabled(form, "ribbonButtonPrintCavitationReports"));
                Assert.Null(FormDriver.Call(form, "CalculateCavitation", form.CurrentTag));
                bool noData = false;
                modals.Then(f => { noData = FormDriver.Get<Label>(f, "labelNoData").Visible; return DialogResult.Cancel; });
                FormDriver.Click(form, "ribbonButtonSigmaCalculation_Click");
                Assert.True(noData);

                SizedTag.Size(form, "BAW - Butterfly, Wafer Body", "4", SizedTag.Pumped);
                Assert.True(Enabled(form, "ribbonButtonPrintCavitationReport"));
                FormDriver.Click(form, "ribbonButtonDefaultPulpStock_Click");
                Assert.True(Enabled(form, "ribbonButtonPrintCavitationReports"));
                FormDriver.Click(form, "ribbonButtonDefaultGas_Click");
                Assert.False(Enabled(form, "ribbonButtonPrintCavitationReport") || Enabled(form, "ribbonButtonPrintCavitationReports"));
                FormDriver.Click(form, "ribbonButtonDefaultSteam_Click");
                Assert.False(Enabled(form, "ribbonButtonPrintCavitationReport"));
                Assert.Equal(new[] { "CavitationCalcsForm" }, modals.Seen);
            }
        }

        /// <summary>RCV closed, a = 0, d = dR: SigmaV = SigmaP = 1.6482 and Sigma = 100 / drop, so the drop sets Delta and the regime.</summary>
        [Theory]
        [InlineData(30, 0, 0, "None", "Black")]
        [InlineData(50, 0, 0, "None", "Black")]
        [InlineData(95, 10, 0, "Flashing", "Yellow")]
        [InlineData(69, 0, 0, "Onset_Cav", "Green")]
        [InlineData(73.5, 0, 0, "Mild_Cav", "Orange")]
        [InlineData(78.3, 0, 0, "Mod_Cav", "Red")]
        [InlineData(85, 0, 1, "Sev_Cav", "Red")]
        [InlineData(85, 0, 2, "Critical_Cav", "Red")]
        public void RegimeFollowsSigmaAgainstItsThresholds(double drop, double vapour, double calcsDrop, string regime, string colour)
        {
            Tag tag = new Tag();
            tag.Valve.Style = "RCV";
            tag.Valve.Size = "4";
            tag.Units.Diameter = Diameter.IN;
            ConditionData condition = tag.Conditions[0];
            condition.InletPressure = 100;
            condition.PressureDrop = drop;
            condition.FluidConstant2 = vapour;
            condition.Cv = 50;
            condition.PositionOpen = 0;
            // PressDrop is compared with CriticalPressureDrop of 1: the two drop-85 cases differ
            // only in calcsDrop, 1 giving Sev_Cav and 2 giving Critical_Cav.
            var calcs = new CavitationCalcs(tag, 0, new Calcs { Fp = 1, PressDrop = calcsDrop, CriticalPressureDrop = 1 }, 0, 4, 0);
            // SigmaP is the same in every case, since the drop does not enter it. With Sigma = 100
            // / drop, a drop of 69 gives about 1.45 (Onset), 73.5 about 1.36 (Mild), 78.3 about
            // 1.28 (Mod) and 50 exactly 2 (None).
            Assert.Equal(1.6482, calcs.SigmaP, 6);
            Assert.Equal(regime, calcs.Regime.ToString());
            Assert.Equal(Color.FromName(colour), calcs.RegimeForeColor);
            // Only Flashing sets a background, black behind its yellow text; every other regime
            // leaves Color.Empty.
            Assert.Equal(regime == "Flashing" ? Color.Black : Color.Empty, calcs.RegimeBackColor);
        }

        static bool Enabled(Form1 form, string item)
        {
            // The ribbon's Enabled state is refreshed in Application_Idle; calling the handler
            // directly brings it up to date before it is read.
            FormDriver.Call(form, "Application_Idle", form, System.EventArgs.Empty);
            return FormDriver.Get<C1.Win.C1Ribbon.RibbonButton>(form, item).Enabled;
        }

        static Dictionary<string, string[]> Rows(Form f)
        {
            // Keys are each row's caption in its first cell, and values are the four condition
            // cells, with null turned into "" so blank cells compare equal. ToDictionary throws if
            // two rows share a caption.
            return FormDriver.Get<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>().ToDictionary(
                r => (string)r.Cells[0].Value, r => Enumerable.Range(1, 4).Select(c => (string)r.Cells[c].Value ?? "").ToArray());
        }

        static DataGridViewCell RegimeCell(Form f)
        {
            // This relies on Regime being the grid's last row; the cell taken belongs to the first
            // condition.
            return FormDriver.Get<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>().Last().Cells[1];
        }
    }
}
