using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ValvaTec
{
    /// <summary>
    /// A project file: its name and its tags. Saved and opened as XML by Serializer&lt;Project&gt;.
    /// </summary>
    [Serializable]
    public class Project
    {
        #region Fields
        private List<Tag> _tags = new List<Tag>();
        #endregion

        #region Properties
        /// <summary>The project name (the file name without extension once saved).</summary>
        public string ProjectName { get; set; }

        /// <summary>The project's tags.</summary>
        public List<Tag> Tags { get { return _tags; } set { _tags = value; } }

        /// <summary>True when the project changed since it was opened or saved; not saved.</summary>
        [XmlIgnore]
        public bool IsDirty { get; set; }
        #endregion
    }
}
