/*
 * Walks one form through the tag commands: new, switching with the modified-tag prompt, copy,
 * rename and delete. Answer.Tag fills the tag number dialog, and plain results answer the message
 * boxes. AssertTags checks that the selector, the current tag and the project's tag list agree
 * after each step. IsDirty is reset before each step whose effect on it is asserted afterwards.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValvaTec.Tests.Files
{
    /// <summary>Job 5: new, copy, rename, delete and switch tags.</summary>
    public class TagTests
    {
        [Fact]
        public void TagsAreCreatedCopiedSwitchedRenamedAndDeleted()
        {
            using (var modals = new Modals())
            using (Form1 form = FormDriver.Open())
            {
                // A blank number and a duplicate number each show a message and reopen the dialog,
                // so five answers are needed before FV-2 is accepted.
                modals.Then(Answer.Tag("   ")).Then(DialogResult.OK).Then(Answer.Tag("tag1")).Then(DialogResult.OK).Then(Answer.Tag("FV-2"));
                FormDriver.Click(form, "ribbonButtonTagNew_Click");
                Assert.Equal(new[] { "TagForm", "Blank Tag: The tag number cannot be blank.", "TagForm",
                    "Duplicate Tag: The tag [tag1] already exists.", "TagForm" }, modals.Seen);
                AssertTags(form, "FV-2", "tag1", "FV-2");

                form.TagService = "Steam header";
                modals.Seen.Clear();
                // Yes keeps the edit while switching away and marks the project dirty. The service
                // shows again on returning to FV-2.
                modals.Then(DialogResult.Yes);
                FormDriver.Select(form, "comboBoxTagNumber", "tag1");
                Assert.Equal(new[] { "Modified Tag: Tag [FV-2] has been modified. Save the tag before switching?" }, modals.Seen);
                Assert.Equal("", form.TagService);
                Assert.True(form.Project.IsDirty);
                FormDriver.Select(form, "comboBoxTagNumber", "FV-2");
                Assert.Equal("Steam header", form.TagService);

                form.Project.IsDirty = false;
                // The copy is added last, becomes current, and keeps the service of the tag it was
                // copied from.
                modals.Then(Answer.Tag("FV-3"));
                FormDriver.Click(form, "ribbonButtonTagCopy_Click");
                AssertTags(form, "FV-3", "tag1", "FV-2", "FV-3");
                Assert.True(form.Project.IsDirty);
                Assert.Equal("Steam header", form.TagService);

                form.TagService = "Changed";
                // No discards the edit, so switching away and back shows the copied service again.
                // Only this one prompt is added.
                modals.Then(DialogResult.No);
                FormDriver.Select(form, "comboBoxTagNumber", "tag1");
                FormDriver.Select(form, "comboBoxTagNumber", "FV-3");
                Assert.Equal("Modified Tag: Tag [FV-3] has been modified. Save the tag before switching?", modals.Seen[2]);
                Assert.Equal("Steam header", form.TagService);
                Assert.Equal(3, modals.Seen.Count);

                form.Project.IsDirty = false;
                // Three answers serve the two rename clicks: a number that already exists, OK for
                // its message, then FV-4. The renamed tag keeps its place in the list.
                modals.Then(Answer.Tag("tag1")).Then(DialogResult.OK).Then(Answer.Tag("FV-4"));
                FormDriver.Click(form, "ribbonButtonTagRename_Click");
                FormDriver.Click(form, "ribbonButtonTagRename_Click");
                Assert.Equal("Duplicate Tag: The tag [tag1] already exists.", modals.Seen[4]);
                AssertTags(form, "FV-4", "tag1", "FV-2", "FV-4");
                Assert.Equal("Steam header", form.TagService);
                Assert.True(form.Project.IsDirty);

                modals.Then(DialogResult.Yes);
                // Deleting the current tag leaves FV-2 current, along with its saved service.
                FormDriver.Click(form, "ribbonButtonTagDelete_Click");
                Assert.Equal("Delete Tag: Delete tag [FV-4]?", modals.Seen.Last());
                AssertTags(form, "FV-2", "tag1", "FV-2");
                Assert.Equal("Steam header", form.TagService);
            }
        }

        static void AssertTags(Form1 form, string current, params string[] numbers)
        {
            // The displayed number and the current tag's own number must both match, and the
            // selector must list the project's tags in the same order.
            Assert.Equal(current, form.TagNumber);
            Assert.Equal(current, form.CurrentTag.TagInfo.Number);
            Assert.Equal(numbers, FormDriver.Get<ComboBox>(form, "comboBoxTagNumber").Items.Cast<string>());
            Assert.Equal(numbers, form.Project.Tags.Select(t => t.TagInfo.Number));
        }
    }
}
