using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace ValvaTec.Tests.Files
{
    /// <summary>Answers for Modals: a file dialog given a path, the tag number dialog given a number; temp paths.</summary>
    internal static class Answer
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        static readonly FieldInfo DialogOwner = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic).GetField("owner", Private);

        /// <summary>Types the path into a file dialog's name box and clicks Open/Save (Mono takes any other close as Cancel).</summary>
        public static Func<Form, DialogResult> File(string path)
        {
            return f =>
            {
                object dialog = DialogOwner.GetValue(f);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
                return f.DialogResult;
            };
        }

        /// <summary>Enters a number in the tag number dialog.</summary>
        public static Func<Form, DialogResult> Tag(string number)
        {
            return f => { ((TagForm)f).TagNumber = number; return DialogResult.OK; };
        }

        /// <summary>A new empty folder for one test's files.</summary>
        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "valvatec-files-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Removes the per-user files a test wrote.</summary>
        public static void ClearUserFiles()
        {
            foreach (string file in Directory.GetFiles(Paths.CurrentUserDirectory))
                System.IO.File.Delete(file);
        }
    }
}
