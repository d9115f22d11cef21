using System;
using System.ComponentModel;

/// <summary>
/// Valve attributes, defined with bit field values.
/// </summary>
[Flags]
public enum ValveAttribute : uint
{
    /// <summary>
    /// Flag bits so one value can hold several attributes; for example Style | Size is 3.
    /// </summary>
    Style = 1,
    Size = 2,
    TrimChar = 4,
    TrimStyle = 8,
    TrimSize = 16
}

namespace ValvaTec
{
    /// <summary>
    /// These numbers are the grid row indices used by ConditionData.Get and Set, so changing them
    /// changes which row maps to which variable.
    /// </summary>
    public enum CellValueType 
    {
        Cv = 0,
        FlowRate = 1,
        InletPressure = 2,
        PressureDrop = 3,
        Temperature = 4,
        FluidConstant1 = 5,
        FluidConstant2 = 6,
        FluidConstant3 = 7,
        PositionOpen = 8,
        Velocity = 9,
        SpecialCondition = 10,
        PressureDropRatio = 11,
        CalculatedPressureDrop = 12,
        NoiseLevel = 13,
        UnKnown = 14
    }


	///<summary>Defines the three standard Sizing Methods</summary>	
	public enum SolveFor
	{
		///<summary>Solves the Cv to achieve a specific pressure drop</summary>
		Cv,
		///<summary>Solves for the total flow at a specific pressure drop.</summary>
		FlowRate,
		///<summary>Solves for the pressure drop at a specific Cv</summary>
		PressureDrop
			
	}

		///<summary>Selects whether Diamters are defined in inches or Millimeters</summary>	
		public enum Diameter
		{
			/// <summary>
			/// Inch Diameters
			/// </summary>
			IN,
			/// <summary>
			/// Milimeter Diameters 
			/// </summary>
			MM,
            /// <summary>
            /// Undefined
            /// </summary>
            Undefined,
		}	

	///<summary>Selects whether FlowRate is measured in Mass or Volume</summary>	
	public enum FlowRateType
	{
		///<summary>Mass or Weighted Fow Rate</summary>		
		Mass,
		///<summary>Volumeteric Flow Rate</summary>	
		Volumetric,
        /// <summary>
        /// Undefined comes after the named members, so those members keep 0 and 1.
        /// </summary>
        Undefined
		
	}

	///<summary>Selects the type of Pressure units (Absolute or Gauge)</summary>		
	public enum PressureUnits
	{
		///<summary>Pressures are defined in Absolute Pressures</summary>
		Absolute,
		///<summary>Pressures are defined in Gauge Pressures (usually PSIG)</summary>		
		Gauage
			
	}

	///<summary>Selects the Fluid Type for the panel.</summary>	
	public enum FluidTypes
	{
		///<summary>Liquid Sizer</summary>
		Liquid,
		///<summary>Steam Sizer</summary>
		Steam,
		///<summary>Gas Sizer</summary>
		Gas,
		///<summary>Pulp and Stock Sizer</summary>		
		Pulp_Stock,
        /// <summary>
        /// Undefined
        /// </summary>
        Undefined
	}	

	///<summary>Selects the Temperature Units for the sizing</summary>		
	public enum TemperatureUnits
	{
		///<summary>Temperatures are defined in Degrees Celsius</summary>		
		[Description("Deg. C")]
        DegreesCelsius,
		///<summary>Temperatures are defined in Degrees Farenheight</summary>
		[Description("Deg. F")]
		DegreesFahrenheit,
		///<summary>Temperatures are defined in Degrees Kelvin</summary>		
        [Description("Deg. K")]
        DegreesKelvin,
        ///<summary>Temperatures are defined in Degrees Rankin</summary>		
        [Description("Deg. R")]
        DegreesRankin,
        /// <summary>
        /// UnKnown has no Description attribute, unlike the four units above it.
        /// </summary>
        UnKnown
			
	}

	/// <summary>
	/// Selects the stage of analysis on the potential of cavitation/flashing that is causing damage.
	/// </summary>	
	public enum Regime
	{
		///<summary>Regime could not be determined.</summary>
		Undefined,
		///<summary>No Cavitation or Flashing is occurring.</summary>		
		None,
		///<summary>Flashing is Occurring and flash limited noise will be generated, but no damage will occur.</summary>		
		Flashing,
		///<summary>Cavitation is the primary source of noise, and no damage is occurring (Cavitation Inception)</summary>		
		Onset_Cav,
		///<summary>Cavitation is the primary source of noise, and some damage is occurring (Incipient Cavitation)</summary>		
		Mild_Cav,
		///<summary>Cavitation is the primary source of noise, and significant damage is occurring (Constant Cavitation)</summary>		
		Mod_Cav,
		///<summary>Cavitation is the primary source of noise, but the duration of cavitation causes severe damage (Creosote Curve, Supercavitation)</summary>		
		Sev_Cav,
		///<summary>Cavitation is the primary source of noise, and choking does not occur (Super Cavitation)</summary>		
		Critical_Cav
			
	}


    public enum InletBodyVelocityFilter
    {
        LessThan10,
        LessThan20,
        NoVelocityFilter
    }

    public enum PositionOpenFilter
    {
        GreaterThan10,
        LessThan67,
        NoPositionOpenFilter

    }

    public enum SpecialConditionsFilter
    {
        NoCriticalOrChoked,
        NoSpecialConditions

    }

    public enum PredictedNoiseLevelFilter
    {
        LessThan100,
        LessThan80,
        NoNoiseFiler
    }

    /// <summary>
    /// Decides whether row 3 is read and written as a pressure drop or as an outlet pressure.
    /// </summary>
    public enum PressureEntry
    {
        PressureDrop,
        OutletPressure
    }

    public enum ValveBodySizeFilter
    {
        EqualToLineSize,
        HalfLineSizeToLine
    }

    public enum OutletPipeInsulationType
    {
        None,
        Thermal,
        Acoustical
    }

    public enum SystemModel
    {
        One = 0,
        Two = 1,
        Three = 2,
        Four = 3,
        /// <summary>
        /// One to Four are numbered from 0; None gets 4.
        /// </summary>
        None
    }
}
