/*
 * Drives the main form through its tag-information controls and two modal dialogs, and checks what
 * each one writes into the current tag. Modals queues one handler per expected dialog. Each
 * handler gets the shown form, reads or edits its controls through FormDriver, and returns the
 * result the dialog ends with. Service and specification are typed before sizing, so they are
 * already on the tag when the ISA dialog opens. The ISA and comments steps each run an OK pass and
 * then a Cancel pass, which tells a kept edit apart from a discarded one.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace ValvaTec.Tests.Documents
{
    /// <summary>Job 13: service and specification, the ISA prompts dialog and the comments dialog.</summary>
    public class TagInformationTests
    {
        /// <summary>Service and specification reach the tag; ISA prompts show known values and choices, OK keeps an edit and Cancel not; likewise comments.</summary>
        [Fact]
        public void ServiceIsaPromptsAndCommentsAreKeptWithTheTag()
        {
            // Modals is created before the form, so dialogs the form raises go to its queue. The
            // nested using blocks dispose the form first and Modals last.
            using (var modals = new Modals())
            using (Form1 form = FormDriver.Open())
            {
                FormDriver.Get<TextBox>(form, "textBoxService").Text = "Cooling water";
                FormDriver.Get<TextBox>(form, "textBoxSpecification").Text = "SP-101";
                // The assertions right after sizing show that the typed service and specification
                // have reached CurrentTag.TagInfo by this point.
                SizedTag.Size(form, "BAW - Butterfly, Wafer Body", "4", SizedTag.Pumped);
                Assert.Equal("Cooling water", form.CurrentTag.TagInfo.Service);
                Assert.Equal("SP-101", form.CurrentTag.TagInfo.Specification);

                // Filled by the first handler with the text each ISA combo box showed on opening,
                // keyed as in the dialog's _values dictionary.
                var shown = new Dictionary<string, string>();
                object[] classChoices = null;
                modals.Then(f =>
                {
                    var values = FormDriver.Get<Dictionary<string, ComboBox>>(f, "_values");
                    foreach (var value in values)
                        shown[value.Key] = value.Value.Text;
                    // The items for key 18 are copied out before anything is selected, so the
                    // later comparison checks the offered choices.
                    classChoices = new object[values["18"].Items.Count];
                    values["18"].Items.CopyTo(classChoices, 0);
                    // Choosing ANSI 300 and clicking OK is the edit that must be stored in
                    // ISAData. Returning OK makes the dialog end as accepted.
                    values["18"].SelectedItem = "ANSI 300";
                    FormDriver.Get<Button>(f, "buttonOK").PerformClick();
                    return DialogResult.OK;
                });
                FormDriver.Click(form, "ribbonButtonTagISAPrompts_Click");
                // Keys 16 and 17 carry the style code and size given to SizedTag.Size. Key 18 is
                // empty because nothing has been chosen yet.
                Assert.Equal("BAW", shown["16"]);
                Assert.Equal("4", shown["17"]);
                Assert.Equal("800", shown["36A"]);
                Assert.Equal("", shown["18"]);
                Assert.Equal(new object[] { "ANSI 150", "ANSI 300", "ANSI 600" }, classChoices);
                Assert.Equal("ANSI 300", form.CurrentTag.ISAData.Find("18").Value);
                Assert.Equal("Cooling water", form.CurrentTag.ISAData.Find("Service").Value);

                // Second pass: the selection changes to ANSI 600 but OK is never clicked and
                // Cancel is returned, so the stored value must stay ANSI 300.
                modals.Then(f =>
                {
                    FormDriver.Get<Dictionary<string, ComboBox>>(f, "_values")["18"].SelectedItem = "ANSI 600";
                    return DialogResult.Cancel;
                });
                FormDriver.Click(form, "ribbonButtonTagISAPrompts_Click");
                Assert.Equal("ANSI 300", form.CurrentTag.ISAData.Find("18").Value);

                string shownComments = null;
                // Two chained handlers serve the two clicks below. The first types and accepts a
                // comment. The second records what the reopened dialog shows, then edits and
                // cancels.
                modals.Then(f =>
                {
                    FormDriver.Get<TextBox>(f, "textBoxComments").Text = "Check seat leakage";
                    FormDriver.Get<Button>(f, "buttonOK").PerformClick();
                    return DialogResult.OK;
                }).Then(f =>
                {
                    // Read before overwriting, this shows that the reopened dialog is loaded from
                    // the tag's saved comment.
                    shownComments = FormDriver.Get<TextBox>(f, "textBoxComments").Text;
                    FormDriver.Get<TextBox>(f, "textBoxComments").Text = "discarded";
                    return DialogResult.Cancel;
                });
                FormDriver.Click(form, "ribbonButtonTagComments1_Click");
                FormDriver.Click(form, "ribbonButtonTagComments1_Click");
                Assert.Equal("Check seat leakage", shownComments);
                Assert.Equal("Check seat leakage", form.CurrentTag.Comments);
                // Seen holds every shown dialog in order, so this also proves that no extra
                // message box appeared.
                Assert.Equal(new[] { "ISAPrintSpecForm", "ISAPrintSpecForm", "TagCommentsForm", "TagCommentsForm" }, modals.Seen);
            }
        }
    }
}
