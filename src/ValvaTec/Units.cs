using System;

namespace ValvaTec
{
    /// <summary>
    /// The units a tag is entered in.
    /// </summary>
    [Serializable]
    public class Units
    {
        #region Fields
        private Diameter _diameter = Diameter.Undefined;
        private string _pressure = "PSI";
        #endregion

        #region Properties
        /// <summary>The flow unit, e.g. "GPM".</summary>
        public string Flow { get; set; }

        /// <summary>The pressure unit; a new tag starts in "PSI", so the grid rows that show a
        /// pressure unit can be labelled before the unit list is loaded.</summary>
        public string Pressure { get { return _pressure; } set { _pressure = value; } }

        /// <summary>The temperature unit, e.g. "Deg. F".</summary>
        public string Temperature { get; set; }

        /// <summary>The diameter unit (IN or MM).</summary>
        public Diameter Diameter { get { return _diameter; } set { _diameter = value; } }
        #endregion

        /// <summary>
        /// True when a unit of the group is not chosen.
        /// </summary>
        public bool IsUnitsGroupInvalid()
        {
            return string.IsNullOrEmpty(Flow) || string.IsNullOrEmpty(Pressure)
                || string.IsNullOrEmpty(Temperature) || Diameter == Diameter.Undefined;
        }
    }
}
