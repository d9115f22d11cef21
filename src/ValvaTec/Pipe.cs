using System;

namespace ValvaTec
{
    /// <summary>
    /// The pipe around a valve; sizes and lengths as shown in the dialog, in the diameter unit.
    /// </summary>
    [Serializable]
    public class Pipe
    {
        #region Properties
        /// <summary>The inlet pipe size.</summary>
        public string InletSize { get; set; }

        /// <summary>The outlet pipe size.</summary>
        public string OutletSize { get; set; }

        /// <summary>The outlet pipe schedule.</summary>
        public string OutletSchedule { get; set; }

        /// <summary>The outlet pipe outside diameter.</summary>
        public string OutletDiameter { get; set; }

        /// <summary>The outlet pipe wall thickness.</summary>
        public string OutletThickness { get; set; }
        #endregion

        /// <summary>
        /// True when a field of the group is empty.
        /// </summary>
        public bool IsPipeGroupInvalid()
        {
            return string.IsNullOrEmpty(InletSize) || string.IsNullOrEmpty(OutletSize) || string.IsNullOrEmpty(OutletSchedule)
                || string.IsNullOrEmpty(OutletDiameter) || string.IsNullOrEmpty(OutletThickness);
        }
    }
}
