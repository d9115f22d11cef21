using System;

namespace ValvaTec
{
    /// <summary>
    /// The identification of a tag.
    /// </summary>
    [Serializable]
    public class TagInfo
    {
        #region Properties
        /// <summary>The tag number (unique within a project).</summary>
        public string Number { get; set; }

        /// <summary>The service.</summary>
        public string Service { get; set; }

        /// <summary>The specification.</summary>
        public string Specification { get; set; }
        #endregion
    }
}
