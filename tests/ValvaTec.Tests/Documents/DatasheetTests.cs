/*
 * Prints tag datasheets, ISA datasheets and project datasheets through the ribbon and checks the
 * previewed page text and images. PrintTag clicks the tag split button's handler and returns
 * whatever the preview then holds, so the datasheet choice made earlier decides what it prints.
 * Raising the first condition's inlet pressure makes the installed-characteristics calculation
 * fail, which drops the graph from the page. The second test closes and reopens the form twice to
 * show that the graph choice is stored between runs, and its finally deletes the files that a
 * restart leaves behind.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.C1Preview;
using C1.Win.C1Ribbon;
using Xunit;

namespace ValvaTec.Tests.Documents
{
    /// <summary>Job 16: tag and project datasheets, ISA datasheets and the remembered graph choice.</summary>
    public class DatasheetTests
    {
        /// <summary>The tag datasheet with its values, then with graph, model and gain, and without the graph when its calculation fails; the ISA datasheet for the tag and for all tags.</summary>
        [Fact]
        public void TagDatasheetWithAndWithoutGraphAndIsaDatasheetsShowTheTag()
        {
            using (var modals = new Modals())
            using (Form1 form = FormDriver.Open())
            {
                // The service is set before sizing so that it is part of the tag that gets
                // printed.
                FormDriver.Set(form, "TagService", "Cooling water");
                SizedTag.Size(form, "BAW - Butterfly, Wafer Body", "4", SizedTag.Pumped);
                Tag tag = form.CurrentTag;
                tag.Comments = "Check seat leakage";

                FormDriver.Click(form, "ribbonButtonTagPrintDatasheet_Click");
                PrintPage page = Assert.Single(PrintTag(form).Pages);
                Assert.Contains("Tag Number\ttag1", page.Text);
                Assert.Contains("Service\tCooling water", page.Text);
                Assert.Contains("Style\tBAW\tSize\t4", page.Text);
                Assert.Contains("Flow Rate\tGPM\t400\t300\t150\t50.0", page.Text);
                // The expected Cv row is built with FormatValue.Format, so it follows whatever
                // formatting the datasheet applies.
                Assert.Contains("Calculated Cv\t\t" + string.Join("\t", tag.Conditions.Select(c => FormatValue.Format(c.Cv))), page.Text);
                Assert.Contains("Check seat leakage", page.Text);
                Assert.Empty(page.Items.OfType<PrintImage>());

                // This only chooses the with-graph variant; PrintTag then prints using that
                // choice.
                FormDriver.Click(form, "ribbonButtonTagPrintDatasheetWithGraph_Click");
                page = Assert.Single(PrintTag(form).Pages);
                Assert.Single(page.Items.OfType<PrintImage>());
                Assert.Contains(Constants.SystemModelText.ModelOne, page.Text);
                Assert.Contains("Gain\t" + tag.InstallCharacteristics.Gain + "\tGain Ratio\t" + tag.InstallCharacteristics.GainRatio, page.Text);
                // An inlet of 130 at maximum flow is higher than at normal flow (110), which the
                // calculation refuses. The page then has no image, and a warning is shown just
                // before the preview.
                tag.Conditions[0].InletPressure = 130;
                Assert.Empty(Assert.Single(PrintTag(form).Pages).Items.OfType<PrintImage>());
                // The last modal seen is the preview, so the warning comes second to last.
                Assert.StartsWith("Install Characteristics: ", modals.Seen[modals.Seen.Count - 2]);
                // The inlet is restored so that the ISA datasheet sees the sized values again.
                tag.Conditions[0].InletPressure = 100;

                FormDriver.Click(form, "ribbonButtonPrintISADataSheet_Click");
                page = Assert.Single(Previewed.Dialog(form).Document.Pages);
                Assert.Contains("Service\tCooling water", page.Text);
                Assert.Contains("17\tBody Size\t4", page.Text);
                Assert.Contains("36A\tRated Cv\t800", page.Text);
                // The ISA sheet shows the PSIG values as typed, unlike the PSIA row of the
                // cavitation report.
                Assert.Contains("Inlet Pressure\tPSIG\t100\t110\t120\t125", page.Text);

                modals.Then(f => { FormDriver.Set(f, "TagNumber", "tag2"); return DialogResult.OK; }).Then(DialogResult.Yes);
                FormDriver.Click(form, "ribbonButtonTagCopy_Click");
                FormDriver.Click(form, "ribbonButtonPrintISADataSheets_Click");
                Assert.Equal(new[] { "tag1", "tag2" }, Previewed.Dialog(form).Document.Pages.Select(p => p.Text.Contains("Tag Number\ttag2") ? "tag2" : "tag1"));
                // Five previews were shown: three from PrintTag, one ISA datasheet for the tag and
                // one for all tags.
                Assert.Equal(5, modals.Seen.Count(s => s == "C1PrintPreviewDialog"));
            }
        }

        /// <summary>One page per tag opening at the current tag, with graphs but for a tag whose graph fails; the graph choice survives a restart both ways.</summary>
        [Fact]
        public void ProjectDatasheetsOpenAtTheCurrentTagAndRememberTheGraphChoice()
        {
            try
            {
                using (var modals = new Modals())
                {
                    using (Form1 form = FormDriver.Open())
                    {
                        SizedTag.Size(form, "BAW - Butterfly, Wafer Body", "4", SizedTag.Pumped);
                        modals.Then(f => { FormDriver.Set(f, "TagNumber", "tag2"); return DialogResult.OK; }).Then(DialogResult.Yes);
                        FormDriver.Click(form, "ribbonButtonTagCopy_Click");

                        // The with-graph item is chosen first, so the split button's own click
                        // then prints with graphs.
                        FormDriver.Click(form, "ribbonButtonProjectPrintDataSheetsWithGraph_Click");
                        FormDriver.Click(form, "ribbonSplitButtonProjectPrintDataSheets_Click");
                        C1PrintDocument document = Previewed.Dialog(form).Document;
                        Assert.Equal(2, document.Pages.Count);
                        Assert.Contains("Tag Number\ttag1", document.Pages[0].Text);
                        Assert.Contains("Tag Number\ttag2", document.Pages[1].Text);
                        Assert.All(document.Pages, p => Assert.Single(p.Items.OfType<PrintImage>()));
                        // The copy left tag2 as the current tag, so the preview opens at its page,
                        // index 1.
                        Assert.Equal(1, Previewed.Dialog(form).PrintPreviewControl.PreviewPane.StartPageIdx);
                        form.CurrentTag.Conditions[0].InletPressure = 130;
                        FormDriver.Click(form, "ribbonSplitButtonProjectPrintDataSheets_Click");
                        // Only tag2, the current tag, has the failing inlet pressure, so only tag1
                        // keeps its graph.
                        Assert.Equal(new[] { 1, 0 }, Previewed.Dialog(form).Document.Pages.Select(p => p.Items.OfType<PrintImage>().Count()));

                        // No declines to save the project when the form closes, so the next form
                        // starts with one tag, while the graph choice is still kept.
                        modals.Then(DialogResult.No);
                        form.Close();
                    }
                    using (Form1 form = FormDriver.Open())
                    {
                        Assert.Equal("Datasheets with Graph", FormDriver.Get<RibbonSplitButton>(form, "ribbonSplitButtonProjectPrintDataSheets").Text);
                        FormDriver.Click(form, "ribbonButtonProjectPrintSelectDatasheetOnly_Click");
                        FormDriver.Click(form, "ribbonSplitButtonProjectPrintDataSheets_Click");
                        // Since the project was not saved there is one tag, and with
                        // datasheet-only chosen its page has no image.
                        Assert.Empty(Assert.Single(Previewed.Dialog(form).Document.Pages).Items.OfType<PrintImage>());
                        form.Close();
                    }
                    using (Form1 form = FormDriver.Open())
                    {
                        Assert.Equal("Datasheets", FormDriver.Get<RibbonSplitButton>(form, "ribbonSplitButtonProjectPrintDataSheets").Text);
                    }
                    // The warning about missing installed characteristics appears once, for the
                    // second project printing only.
                    Assert.Equal(new[] { "TagForm", "Modified Tag: Tag [tag1] has been modified. Save the tag before switching?", "C1PrintPreviewDialog",
                        "Installed Characteristics: Installed characteristics will not be printed for some tags as there is insufficient information available to make the graph.",
                        "C1PrintPreviewDialog", "Modified Project: The project [] has has been modified.\nSave the modifications?", "C1PrintPreviewDialog" }, modals.Seen);
                }
            }
            finally
            {
                // These are the settings, recent-files, ribbon layout and window position files
                // written while the forms ran. They are deleted so that later tests start from the
                // defaults.
                foreach (string file in new[] { Paths.SettingsPath, Paths.MRUPath, Path.Combine(Paths.CurrentUserDirectory, "ValvaTec.ribbon"),
                    Path.Combine(Paths.CurrentUserDirectory, "WindowPosition.config") })
                    File.Delete(file);
            }
        }

        static C1PrintDocument PrintTag(Form1 form)
        {
            // Passing the split button as the sender makes the handler act as if the split button
            // itself had been clicked.
            FormDriver.Call(form, "ribbonButtonPrintDataSheet_Click", FormDriver.Get<object>(form, "ribbonSplitButtonTagPrintDatasheet"), System.EventArgs.Empty);
            return Previewed.Dialog(form).Document;
        }
    }
}
