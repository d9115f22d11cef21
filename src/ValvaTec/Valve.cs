using System;

namespace ValvaTec
{
    /// <summary>
    /// The valve chosen for a tag, as the valve database names it.
    /// </summary>
    [Serializable]
    public class Valve
    {
        #region Properties
        /// <summary>The valve style code, e.g. "BAW".</summary>
        public string Style { get; set; }

        /// <summary>The body size.</summary>
        public string Size { get; set; }

        /// <summary>The trim characteristic.</summary>
        public string TrimChar { get; set; }

        /// <summary>The trim style.</summary>
        public string TrimStyle { get; set; }

        /// <summary>The trim size.</summary>
        public string TrimSize { get; set; }

        /// <summary>The 100% open Cv.</summary>
        public string Cv { get; set; }

        /// <summary>True when all five choices are made.</summary>
        public bool IsValid
        {
            get
            {
                return !string.IsNullOrEmpty(Style) && !string.IsNullOrEmpty(Size) && !string.IsNullOrEmpty(TrimChar)
                    && !string.IsNullOrEmpty(TrimStyle) && !string.IsNullOrEmpty(TrimSize);
            }
        }
        #endregion
    }
}
