/*
 * Runs the application-level commands end to end: About, Help and the reference manual, and Exit
 * with its save prompt and the settings it keeps. It also covers the error paths for a corrupt
 * project and a missing valve database. Each test opens the main form under a Modals queue, which
 * answers dialogs in order and records them in Seen. External viewers are replaced by shell
 * scripts placed first on PATH that append their arguments to a record file. Recorded polls that
 * file because the launches run in separate processes. Temporary folders, environment variables,
 * moved files and per-user files are restored in finally blocks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1Ribbon;
using SOLSANEX.FileIO;
using Xunit;

namespace ValvaTec.Tests.Files
{
    /// <summary>Jobs 17 and 18: about, help, manual, exit; errors logged and shown.</summary>
    public class AppTests
    {
        /// <summary>
        /// The save prompt exactly as Modals records it, compared character for character.
        /// </summary>
        const string Modified = "Modified Project: The project [] has has been modified.\nSave the modifications?";

        [Fact]
        public void AboutHelpAndManualShowTheProgramAndItsFiles()
        {
            string dir = Answer.TempDir(), record = Path.Combine(dir, "opened.txt");
            // PATH and MONO_HELP_VIEWER are kept so the finally block can restore them even when
            // an assertion fails.
            string path = Environment.GetEnvironmentVariable("PATH"), viewer = Environment.GetEnvironmentVariable("MONO_HELP_VIEWER");
            foreach (string name in new[] { "help-viewer", "xdg-open" })
            {
                // Each script appends its own name and its arguments as one line, so the record
                // shows which program was launched and with what.
                File.WriteAllText(Path.Combine(dir, name), "#!/bin/sh\necho \"" + name + " $*\" >> \"" + record + "\"\n");
                // The scripts must be executable to run. WaitForExit ensures chmod has finished
                // before anything launches them.
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, name)).WaitForExit();
            }
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", Path.Combine(dir, "help-viewer"));
            // Putting the folder first makes this xdg-open be found before the system one; the
            // help viewer is chosen through MONO_HELP_VIEWER instead.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                using (var modals = new Modals())
                using (Form1 form = FormDriver.Open())
                {
                    string about = null;
                    modals.Then(f => { about = string.Join("|", new[] { "labelProductName", "labelVersion", "labelCopyright" }.Select(l => FormDriver.Get<Label>(f, l).Text)); return DialogResult.OK; });
                    FormDriver.Click(form, "ribbonButtonAbout_Click");
                    Assert.Equal(new[] { "AboutBox" }, modals.Seen);
                    Assert.Equal("Alpha-I|Version 1.0.0.0|Copyright © SeldeRen 2026", about);

                    // Help passes the bare .chm file name to the help viewer. Recorded waits for
                    // the first line because the script runs in its own process.
                    FormDriver.Click(form, "ribbonButtonHelp_Click");
                    Assert.Equal("help-viewer Alpha-I.NET.chm", Recorded(record, 1).Single());
                    Assert.True(File.Exists(Path.Combine(Application.StartupPath, "Alpha-I.NET.chm")));
                    FormDriver.Click(form, "ribbonButtonReferenceManual_Click");
                    // The manual goes to xdg-open with its full path under the startup folder.
                    // Last picks the second record line, since the first is the help launch.
                    Assert.Equal("xdg-open " + Path.Combine(Application.StartupPath, "Alpha I Reference Manual.pdf"), Recorded(record, 2).Last());
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ExitAsksToSaveAndKeepsWindowToolbarRecentListAndSettings()
        {
            try
            {
                using (var modals = new Modals())
                using (Form1 form = FormDriver.Open())
                {
                    // These changes give Exit a modified project, plus window, toolbar,
                    // split-button and recent-list state to check after reopening.
                    form.TagService = "Feed pump";
                    form.Location = new Point(37, 45);
                    FormDriver.Get<C1Ribbon>(form, "c1Ribbon1").QatItemNames = "ribbonButtonProjectSave";
                    // The print item's handler is called with that item as sender, which gives the
                    // split button the item's text. That text is expected to survive a restart.
                    FormDriver.Call(form, "ribbonButtonProjectPrintDataSheetsWithGraph_Click", FormDriver.Get<RibbonButton>(form, "ribbonButtonProjectPrintDataSheetsWithGraph"), EventArgs.Empty);
                    FormDriver.Get<MRUFilePaths>(form, "MruFilePaths").AddPath("/data/plant.alphaI");
                    // The first Exit is answered Cancel, which keeps the form open. The second is
                    // answered No, which closes without saving, so the next form starts with an
                    // empty service.
                    modals.Then(DialogResult.Cancel).Then(DialogResult.No);
                    FormDriver.Click(form, "ribbonButtonExit_Click");
                    Assert.True(form.Visible);
                    FormDriver.Click(form, "ribbonButtonExit_Click");
                    Assert.False(form.Visible);
                    Assert.Equal(new[] { Modified, Modified }, modals.Seen);
                }
                // A second form, loaded from the same per-user files, shows which settings were
                // written at exit.
                using (Form1 form = FormDriver.Open())
                {
                    Assert.Equal(new Point(37, 45), form.Location);
                    Assert.Equal("ribbonButtonProjectSave", FormDriver.Get<C1Ribbon>(form, "c1Ribbon1").QatItemNames);
                    Assert.Equal(FormDriver.Get<RibbonButton>(form, "ribbonButtonProjectPrintDataSheetsWithGraph").Text,
                        FormDriver.Get<RibbonSplitButton>(form, "ribbonSplitButtonProjectPrintDataSheets").Text);
                    Assert.Equal(new[] { "/data/plant.alphaI" }, ProjectTests.RecentList(form));
                    Assert.Equal("", form.TagService);
                }
            }
            finally { Answer.ClearUserFiles(); }
        }

        [Fact]
        public void OpeningACorruptProjectLogsAndShowsTheError()
        {
            string dir = Answer.TempDir(), bad = Path.Combine(dir, "corrupt.alphaI");
            // The error log is under common application data, in a file named after the current
            // AppDomain's friendly name.
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SeldeRen", "Alpha-I",
                AppDomain.CurrentDomain.FriendlyName + ".txt");
            File.WriteAllText(bad, "<Project><Tags><Tag>");
            // Reading the truncated XML directly gives the exact exception message the program
            // should show and log.
            string message = Assert.Throws<InvalidOperationException>(() => new Serializer<Project>().Read(bad)).Message;
            try
            {
                using (var modals = new Modals())
                using (Form1 form = FormDriver.Open())
                {
                    // The log length before opening marks where this attempt's text starts. The
                    // search below uses only the text from there, or the whole file if it got
                    // shorter.
                    long before = new FileInfo(log).Length;
                    modals.Then(Answer.File(bad));
                    FormDriver.Click(form, "ribbonButtonProjectOpen_Click");
                    // DialogForm is the open-file dialog answered with the corrupt path. The error
                    // box follows it with the reader's message.
                    Assert.Equal(new[] { "DialogForm", "Error: " + message }, modals.Seen);
                    string text = File.ReadAllText(log);
                    Assert.Contains(message + Environment.NewLine, text.Length >= before ? text.Substring((int)before) : text);
                    // The failed open leaves the untitled project in place and adds nothing to the
                    // recent list.
                    Assert.StartsWith("Untitled - ", form.Text);
                    Assert.Empty(ProjectTests.RecentList(form));
                }
            }
            finally { Directory.Delete(dir, true); Answer.ClearUserFiles(); }
        }

        [Fact]
        public void StartWithoutTheValveDatabaseShowsTheErrorAndEnds()
        {
            string valves = Path.Combine(Application.StartupPath, "Alpha-I Valves.mdb");
            // The database is moved back in finally, so later tests find it even if this one
            // fails.
            File.Move(valves, valves + ".away");
            try
            {
                using (var modals = new Modals())
                {
                    // Running the entry point in-process lets Modals catch the start-up message.
                    // Invoke returning shows that start-up ended after that message.
                    typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
                    Assert.Contains("Alpha-I Valves.mdb", modals.Seen.Single());
                }
            }
            finally { File.Move(valves + ".away", valves); }
        }

        /// <summary>The lines the viewer stand-ins recorded, once there are as many as expected (or after 5 s).</summary>
        static string[] Recorded(string record, int count)
        {
            // Up to 100 waits of 50 ms each, about five seconds, until the file exists with at
            // least count lines. On timeout it goes on with what is there.
            for (int i = 0; i < 100 && (!File.Exists(record) || File.ReadAllLines(record).Length < count); i++)
                Thread.Sleep(50);
            // If no script has run yet, an empty array is returned, so the assertion fails rather
            // than the read throwing.
            return File.Exists(record) ? File.ReadAllLines(record) : new string[0];
        }
    }
}
