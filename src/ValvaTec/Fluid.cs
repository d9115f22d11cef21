using System;

namespace ValvaTec
{
    /// <summary>
    /// The fluid of a tag or of a default unit set.
    /// </summary>
    [Serializable]
    public class Fluid
    {
        #region Properties
        /// <summary>The fluid type as the units database names it ("Liquid", "Gas", "Steam", "Pulp Stock").</summary>
        public string Type { get; set; }

        /// <summary>The fluid name.</summary>
        public string Name { get; set; }

        /// <summary>The name typed for an "other" fluid.</summary>
        public string OtherFluid { get; set; }

        /// <summary>The pulp stock consistency (percent) as entered.</summary>
        public string StockConsistency { get; set; }

        /// <summary>
        /// Type as a FluidTypes value ("Pulp Stock" is Pulp_Stock); Undefined when it names none.
        /// </summary>
        public FluidTypes FluidType
        {
            get
            {
                FluidTypes fluidType;
                if (string.IsNullOrEmpty(Type) || !Enum.TryParse(Type.Trim().Replace(' ', '_'), true, out fluidType)
                    || !Enum.IsDefined(typeof(FluidTypes), fluidType))
                    return FluidTypes.Undefined;
                return fluidType;
            }
        }
        #endregion
    }
}
