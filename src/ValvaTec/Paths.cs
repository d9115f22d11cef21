using System;
using System.IO;

namespace ValvaTec
{
    /// <summary>
    /// The per-user folder and the files the program keeps in it.
    /// </summary>
    public static class Paths
    {
        #region Properties
        /// <summary>
        /// The per-user folder (application data\SeldeRen\Alpha-I), created when missing.
        /// </summary>
        public static string CurrentUserDirectory
        {
            get
            {
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SeldeRen", "Alpha-I");
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>The settings file (Settings).</summary>
        public static string SettingsPath { get { return Path.Combine(CurrentUserDirectory, "Settings.config"); } }

        /// <summary>The recent projects file (MRUFilePaths).</summary>
        public static string MRUPath { get { return Path.Combine(CurrentUserDirectory, "MRU.config"); } }

        /// <summary>The valve filter settings file (FilterSettings).</summary>
        public static string FilterSetupPath { get { return Path.Combine(CurrentUserDirectory, "FilterSetup.config"); } }
        #endregion
    }
}
