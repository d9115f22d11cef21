using System;
using System.Collections.Generic;

namespace ValvaTec
{
    /// <summary>
    /// The recently used project files, most recent first (Paths.MRUPath).
    /// </summary>
    [Serializable]
    public class MRUFilePaths : List<string>
    {
        /// <summary>
        /// Puts the path first, removing any earlier entry of it; an empty path is ignored.
        /// </summary>
        public void AddPath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return;
            RemoveAll(p => string.Equals(p, path, StringComparison.OrdinalIgnoreCase));
            Insert(0, path);
        }
    }
}
