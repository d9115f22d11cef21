using System;
using System.Collections.Generic;

namespace ValvaTec
{
    /// <summary>
    /// The ISA datasheet items of a tag, one per key.
    /// </summary>
    [Serializable]
    public class ISAData : List<ISAItem>
    {
        /// <summary>
        /// The first item with the key, or null.
        /// </summary>
        public ISAItem Find(string key)
        {
            return Find(item => item.Key == key);
        }
    }
}
