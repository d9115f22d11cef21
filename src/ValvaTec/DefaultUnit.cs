/*
 * Groups a default fluid name, outlet schedule, Fluid and Units into one serializable holder; each
 * property just reads or writes its backing field.
 */
using System;

namespace ValvaTec
{
    /// <summary>
    /// Default Values for Units
    /// </summary>
    [Serializable] //  for clone-it
    public class DefaultUnit
    {
        /// <summary>
        /// Both strings start as String.Empty, not null.
        /// </summary>
        private string _defaultFluid = String.Empty;
        public string DefaultFluid
        {
            set
            {
                this._defaultFluid = value;
            }
            get
            {
                return this._defaultFluid;
            }
        }
        private string _outletSchedule = String.Empty;
        public string OutletSchedule
        {
            set
            {
                this._outletSchedule = value;
            }
            get
            {
                return this._outletSchedule;
            }
        }
        /// <summary>
        /// Fluid and Units start as new instances, so reading their members needs no null check
        /// unless a setter later assigns null.
        /// </summary>
        private Fluid _fluid = new Fluid();
        public Fluid Fluid
        {
            set
            {
                this._fluid = value;
            }
            get
            {
                return this._fluid;
            }
        }
        private Units _units = new Units();
        public Units Units
        {
            set
            {
                this._units = value;
            }
            get
            {
                return this._units;
            }
        }
    } // end of DefaultUnit
}
