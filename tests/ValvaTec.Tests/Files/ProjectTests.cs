/*
 * Covers creating, saving, saving as and opening projects through the main form's ribbon handlers.
 * Dialogs are answered in order by a Modals queue and checked through its Seen list, and file
 * dialogs are filled by Answer.File. Results are confirmed by reading the written .alphaI file
 * back with Serializer<Project>. RecentList reads the recent-file list from the ribbon's
 * application menu and is also used by AppTests; ClickRecent opens an entry from that list. Each
 * test works in its own temporary folder and clears the per-user files, including the file at
 * Paths.MRUPath, in finally.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Ribbon;
using SOLSANEX.FileIO;
using Xunit;

namespace ValvaTec.Tests.Files
{
    /// <summary>Jobs 2 to 4: new, save, save as and open a project.</summary>
    public class ProjectTests
    {
        const string Modified = "Modified Project: The project [] has has been modified.\nSave the modifications?";

        [Fact]
        public void NewProjectAsksToSaveAModifiedProject()
        {
            string dir = Answer.TempDir(), path = Path.Combine(dir, "pump.alphaI");
            try
            {
                using (var modals = new Modals())
                using (Form1 form = FormDriver.Open())
                {
                    // Typing into the service box modifies the project, so New has to ask before
                    // discarding it.
                    TextBox service = FormDriver.Get<TextBox>(form, "textBoxService");
                    service.Text = "Feed pump";
                    // Cancel leaves both the project and the typed service untouched.
                    modals.Then(DialogResult.Cancel);
                    FormDriver.Click(form, "ribbonButtonProjectNew_Click");
                    Assert.Equal(new[] { Modified }, modals.Seen);
                    Assert.Equal("Feed pump", service.Text);

                    // No discards the edit, and the form resets to an untitled project with one
                    // default tag, tag1.
                    modals.Then(DialogResult.No);
                    FormDriver.Click(form, "ribbonButtonProjectNew_Click");
                    Assert.Equal("", service.Text);
                    Assert.StartsWith("Untitled - ", form.Text);
                    Assert.Equal(new object[] { "tag1" }, FormDriver.Get<ComboBox>(form, "comboBoxTagNumber").Items.Cast<object>());

                    service.Text = "Feed pump";
                    // Yes saves before clearing, so a file dialog follows the prompt and gets the
                    // path. The file keeps the service that the new project then clears.
                    modals.Then(DialogResult.Yes).Then(Answer.File(path));
                    FormDriver.Click(form, "ribbonButtonProjectNew_Click");
                    // Seen accumulates over the test: three prompts from the three New clicks,
                    // then the save dialog.
                    Assert.Equal(new[] { Modified, Modified, Modified, "DialogForm" }, modals.Seen);
                    Assert.Equal("Feed pump", new Serializer<Project>().Read(path).Tags[0].TagInfo.Service);
                    Assert.Equal("", service.Text);
                    Assert.StartsWith("Untitled - ", form.Text);

                    // A project just created by New is unmodified, so another New shows nothing
                    // and Seen stays at four.
                    FormDriver.Click(form, "ribbonButtonProjectNew_Click");
                    Assert.Equal(4, modals.Seen.Count);
                }
            }
            finally { Directory.Delete(dir, true); Answer.ClearUserFiles(); }
        }

        [Fact]
        public void SaveAsAndSaveWriteTheProjectAndTheRecentList()
        {
            string dir = Answer.TempDir(), first = Path.Combine(dir, "first.alphaI"), second = Path.Combine(dir, "second.alphaI");
            try
            {
                using (var modals = new Modals())
                using (Form1 form = FormDriver.Open())
                {
                    TextBox service = FormDriver.Get<TextBox>(form, "textBoxService");
                    service.Text = "Feed pump";
                    // Save As on an untitled project uses the file name without its extension as
                    // the project name and puts the path in the title and the recent list.
                    modals.Then(Answer.File(first));
                    FormDriver.Click(form, "ribbonButtonProjectSaveAs_Click");
                    Project saved = new Serializer<Project>().Read(first);
                    Assert.Equal("first", saved.ProjectName);
                    Assert.Equal("tag1", saved.Tags.Single().TagInfo.Number);
                    Assert.Equal("Feed pump", saved.Tags[0].TagInfo.Service);
                    Assert.StartsWith("first.alphaI - ", form.Text);
                    Assert.Equal(new[] { first }, RecentList(form));

                    service.Text = "Boiler feed";
                    // With a known path, Save writes directly without a dialog, so Seen still
                    // holds only the Save As dialog.
                    FormDriver.Click(form, "ribbonButtonProjectSave_Click");
                    Assert.Equal(new[] { "DialogForm" }, modals.Seen);
                    Assert.Equal("Boiler feed", new Serializer<Project>().Read(first).Tags[0].TagInfo.Service);
                    Assert.False(form.Project.IsDirty);

                    // A path inside a missing folder makes Save throw. IsDirty staying true shows
                    // that the flag is not cleared when the write fails.
                    form.ProjectPath = Path.Combine(dir, "gone", "first.alphaI");
                    form.Project.IsDirty = true;
                    Assert.Throws<DirectoryNotFoundException>(() => FormDriver.Call(form, "ribbonButtonProjectSave_Click", null, System.EventArgs.Empty));
                    Assert.True(form.Project.IsDirty);
                    form.ProjectPath = first;

                    // Cancelling the Save As dialog keeps the previous project path.
                    modals.Then(DialogResult.Cancel);
                    FormDriver.Click(form, "ribbonButtonProjectSaveAs_Click");
                    Assert.Equal(first, form.ProjectPath);

                    modals.Then(Answer.File(second));
                    FormDriver.Click(form, "ribbonButtonProjectSaveAs_Click");
                    Assert.Equal("second", new Serializer<Project>().Read(second).ProjectName);
                    Assert.StartsWith("second.alphaI - ", form.Text);
                    // The newest path goes first, and the same list is written to the per-user MRU
                    // file.
                    Assert.Equal(new[] { second, first }, RecentList(form));
                    Assert.Equal(new[] { second, first }, new Serializer<MRUFilePaths>().Read(Paths.MRUPath));
                }
            }
            finally { Directory.Delete(dir, true); Answer.ClearUserFiles(); }
        }

        [Fact]
        public void OpenFromRecentListDialogAndCommandLine()
        {
            string dir = Answer.TempDir(), path = Path.Combine(dir, "plant.alphaI"), missing = Path.Combine(dir, "gone.alphaI");
            try
            {
                using (var modals = new Modals())
                {
                    using (Form1 form = FormDriver.Open())
                    {
                        // This first form is used only to reach FillTagWithDefaults. The project
                        // is written to disk before the form under test opens.
                        var project = new Project();
                        foreach (string number in new[] { "FV-101", "FV-102" })
                        {
                            var tag = new Tag();
                            FormDriver.Call(form, "FillTagWithDefaults", tag);
                            tag.TagInfo.Number = number;
                            tag.TagInfo.Service = number + " service";
                            tag.Pipe.OutletDiameter = "0.84";
                            tag.Pipe.OutletThickness = "0.109";
                            project.Tags.Add(tag);
                        }
                        // The first tag uses the old trim style US, and the checks after opening
                        // expect the renamed style both on the tag and on the form.
                        project.Tags[0].Valve = new Valve { Style = "BOS", Size = "2", TrimChar = "Equal %", TrimStyle = "US", TrimSize = "Full", Cv = "" };
                        new Serializer<Project>().Write(project, path);
                    }
                    // The recent list is written before the next form opens so that form loads it,
                    // with the missing path first.
                    new Serializer<MRUFilePaths>().Write(new MRUFilePaths { missing, path }, Paths.MRUPath);

                    using (Form1 form = FormDriver.Open())
                    {
                        Assert.Equal(new[] { missing, path }, RecentList(form));
                        // Clicking a path whose file is gone shows a message and drops the path
                        // from both the menu and the saved list.
                        ClickRecent(form, missing);
                        Assert.Equal(new[] { "Missing Project: The project file [" + missing + "] could not be found." }, modals.Seen);
                        Assert.Equal(new[] { path }, RecentList(form));
                        Assert.Equal(new[] { path }, new Serializer<MRUFilePaths>().Read(Paths.MRUPath));

                        ClickRecent(form, path);
                        AssertShowsPlant(form);
                        Assert.Equal("Flow into Flat", form.Project.Tags[0].Valve.TrimStyle);
                        Assert.Equal("Flow into Flat", form.ValveTrimStyle);

                        // New right after an open does not prompt. The Seen check below allows
                        // only the earlier message and the file dialog.
                        FormDriver.Click(form, "ribbonButtonProjectNew_Click");
                        Assert.StartsWith("Untitled - ", form.Text);
                        modals.Then(Answer.File(path));
                        FormDriver.Click(form, "ribbonButtonProjectOpen_Click");
                        AssertShowsPlant(form);
                        Assert.Equal(new[] { modals.Seen[0], "DialogForm" }, modals.Seen);
                    }
                    // Deleting the MRU file shows that opening from the command line starts a
                    // fresh recent list holding just that path.
                    File.Delete(Paths.MRUPath);
                    using (Form1 form = FormDriver.Open(path))
                    {
                        AssertShowsPlant(form);
                        Assert.Equal(new[] { path }, RecentList(form));
                    }
                    // Starting from the command line showed no dialog, so the count stays at the
                    // two seen before.
                    Assert.Equal(2, modals.Seen.Count);
                }
            }
            finally { Directory.Delete(dir, true); Answer.ClearUserFiles(); }
        }

        static void AssertShowsPlant(Form1 form)
        {
            // The state the plant file should produce: its name in the title, both tags in the
            // selector, and the first tag shown.
            Assert.StartsWith("plant.alphaI - ", form.Text);
            Assert.Equal(new object[] { "FV-101", "FV-102" }, FormDriver.Get<ComboBox>(form, "comboBoxTagNumber").Items.Cast<object>());
            Assert.Equal("FV-101", form.TagNumber);
            Assert.Equal("FV-101 service", form.TagService);
        }

        /// <summary>The paths of the application menu's recent documents, in order.</summary>
        internal static IEnumerable<string> RecentList(Form1 form)
        {
            return RecentButtons(form).Select(b => b.Text).ToList();
        }

        static IEnumerable<RibbonButton> RecentButtons(Form1 form)
        {
            // Recent entries are RibbonButtons inside the RibbonListItem entries of the
            // application menu's right pane. Other item types there are skipped.
            return FormDriver.Get<C1Ribbon>(form, "c1Ribbon1").ApplicationMenu.RightPaneItems.OfType<RibbonListItem>()
                .SelectMany(i => i.Items).OfType<RibbonButton>();
        }

        static void ClickRecent(Form1 form, string path)
        {
            // OnClick is invoked on the menu button to raise its Click event. DoEvents then
            // processes queued messages so the open finishes before the test checks.
            FormDriver.Call(RecentButtons(form).Single(b => b.Text == path), "OnClick", System.EventArgs.Empty);
            Application.DoEvents();
        }
    }
}
