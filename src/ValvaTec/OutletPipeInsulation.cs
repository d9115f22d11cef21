using System;

namespace ValvaTec
{
    /// <summary>
    /// The insulation of the outlet pipe.
    /// </summary>
    [Serializable]
    public class OutletPipeInsulation
    {
        #region Properties
        /// <summary>None, thermal or acoustical.</summary>
        public OutletPipeInsulationType InsulationType { get; set; }

        /// <summary>The insulation thickness as chosen; empty for none.</summary>
        public string Thickness { get; set; }
        #endregion
    }
}
