using System;

namespace ValvaTec
{
    /// <summary>
    /// One ISA datasheet entry: the item key (e.g. "13", "FlowRateUnit") and its value.
    /// </summary>
    [Serializable]
    public class ISAItem
    {
        /// <summary>
        /// For XML serialization.
        /// </summary>
        public ISAItem()
        {
        }

        /// <summary>
        /// An item with its key and value.
        /// </summary>
        public ISAItem(string key, string value)
        {
            Key = key;
            Value = value;
        }

        #region Properties
        /// <summary>The item key.</summary>
        public string Key { get; set; }

        /// <summary>The item value.</summary>
        public string Value { get; set; }
        #endregion
    }
}
