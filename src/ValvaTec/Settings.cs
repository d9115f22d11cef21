using System;

namespace ValvaTec
{
    /// <summary>
    /// Per-user settings kept between sessions (Paths.SettingsPath).
    /// </summary>
    [Serializable]
    public class Settings
    {
        #region Properties
        /// <summary>Whether the project datasheets print with the installed characteristic graph.</summary>
        public bool ProjectPrintGraph { get; set; }

        /// <summary>Whether the tag datasheet prints with the installed characteristic graph.</summary>
        public bool TagPrintGraph { get; set; }
        #endregion
    }
}
