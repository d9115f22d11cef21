/*
 * Keeps the numbers and two text results of one sizing condition and maps them to and from rows of
 * a calculation panel. The constructor marks every numeric field unset with NaN. Set writes a cell
 * value into the field its row stands for, and Get reads it back, returning null while that field
 * is still NaN. For several rows the field depends on the tag: its SolveFor mode, whether pressure
 * is entered as a drop or as an outlet pressure, and, for row 12, the fluid type. IsValid reports
 * whether all thirteen numbers are set, and CompareTo tells conditions with equal numbers from
 * differing ones.
 */
using System;
using C1.Win.C1FlexGrid;

namespace ValvaTec
{
    /// <summary>
    /// Every member is an auto-property, so binary serialization carries all thirteen numbers and
    /// both strings.
    /// </summary>
    [Serializable]
    public class ConditionData : IComparable<ConditionData>
    {
        /// <summary>
        /// NaN marks a value not yet entered or computed: Get turns it into null, and IsValid fails
        /// while any field still holds it. SpecialCondition and NoiseLevel are not set here and
        /// start null.
        /// </summary>
        public ConditionData()
        {
            FlowRate = double.NaN;
            Cv = double.NaN;
            CriticalPressureDrop = double.NaN;
            PressureDropRatio = double.NaN;
            PositionOpen = double.NaN;
            Velocity = double.NaN;
            InletPressure = double.NaN;
            IncipientPressureDrop = double.NaN;
            PressureDrop = double.NaN;
            Temperature = double.NaN;
            FluidConstant1 = double.NaN;
            FluidConstant2 = double.NaN;
            FluidConstant3 = double.NaN;
        }

        /// <summary>
        /// True only when none of the thirteen numeric fields is NaN, so one missing input or
        /// result makes the condition invalid. The two string fields are not checked and may be
        /// null.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (!double.IsNaN(FlowRate) &&
                    !double.IsNaN(Cv) &&
                    !double.IsNaN(CriticalPressureDrop) &&
                    !double.IsNaN(PressureDropRatio) &&
                    !double.IsNaN(PositionOpen) &&
                    !double.IsNaN(Velocity) &&
                    !double.IsNaN(InletPressure) &&
                    !double.IsNaN(IncipientPressureDrop) &&
                    !double.IsNaN(PressureDrop) &&
                    !double.IsNaN(Temperature) &&
                    !double.IsNaN(FluidConstant1) &&
                    !double.IsNaN(FluidConstant2) &&
                    !double.IsNaN(FluidConstant3))
                {
                    return true;
                }

                return false;
            }
        }

        #region Variables
        /// <summary>
        /// Row 1 holds the flow rate when solving for Cv or pressure drop, and row 8 holds it when
        /// solving for flow rate.
        /// </summary>
        public double FlowRate { get; set; }

        /// <summary>
        /// Cv has no fixed row: it is row 1 when solving for flow rate, row 3 when solving for
        /// pressure drop and row 8 when solving for Cv.
        /// </summary>
        public double Cv { get; set; }

        public double CriticalPressureDrop { get; set; }

        /// <summary>
        /// Row 12 maps here only when the tag's fluid is gas or steam.
        /// </summary>
        public double PressureDropRatio { get; set; }

        public double PositionOpen { get; set; }

        public double Velocity { get; set; }

        public double InletPressure { get; set; }

        /// <summary>
        /// Row 12 maps here for every other fluid type, Undefined included.
        /// </summary>
        public double IncipientPressureDrop { get; set; }

        /// <summary>
        /// Always stored as a drop; when the tag takes outlet pressure, Set and Get convert through
        /// InletPressure.
        /// </summary>
        public double PressureDrop { get; set; }

        public double Temperature { get; set; }

        public double FluidConstant1 { get; set; }

        public double FluidConstant2 { get; set; }

        public double FluidConstant3 { get; set; }

        /// <summary>
        /// Text, so it is left out of IsValid and CompareTo.
        /// </summary>
        public string SpecialCondition { get; set; }

        public string NoiseLevel { get; set; }

        #endregion

        #region functions

        /// <summary>
        /// Sets a value in the Data object for a specific cell location
        /// </summary>
        /// <param name="row">The row in the calcuation panel(this is used to fiugure out what variable to set)</param>
        /// <param name="tag">We need the tab to figure out what the row value means, and we need to update some variables in the tab</param>
        /// <param name="value">The value to set the variable to.</param>
        public void Set(int row, Tag tag, object value)
        {
            // The tag is read before the null check on value, so a null tag throws even when there
            // is nothing to store.
            SolveFor solveFor = tag.SolveFor;
            // A null value leaves the field as it was; it does not reset it to NaN.
            if (value == null)
                return;

            // Cases match the enum's numeric value, so each label stands for a row number: 8 takes
            // the solved value, 9 PositionOpen, 10 Velocity, 11 SpecialCondition, 12 the ratio or
            // incipient drop, 13 CriticalPressureDrop and 14 NoiseLevel. Get uses the same table,
            // so a value written to a row reads back from that row. Row 0 and any other number
            // change nothing.
            switch (row)
            {
                case (int)CellValueType.FlowRate:
                    if (solveFor == SolveFor.Cv || solveFor == SolveFor.PressureDrop)
                    {
                        // The cast unboxes, so value must be a boxed double; a boxed int or a
                        // string throws InvalidCastException.
                        FlowRate = (double)value;
                    }
                    else if (solveFor == SolveFor.FlowRate)
                    {
                        Cv = (double)value;
                    }
                    break;
                case (int)CellValueType.InletPressure:   //Inled Pressure
                    InletPressure = (double)value;
                    break;
                case (int)CellValueType.PressureDrop:   //outlet Pressure
                    if (solveFor == SolveFor.Cv || solveFor == SolveFor.FlowRate)
                    {
                        // With outlet entry, the drop is derived from the inlet pressure already
                        // stored: inlet 100 and outlet 60 give PressureDrop 40. Inlet pressure
                        // must be set first, because NaN minus 60 stays NaN.
                        if (tag.PressureEntry == PressureEntry.PressureDrop)
                        {
                            PressureDrop = (double)value;
                        }
                        else
                        {
                            PressureDrop = InletPressure - (double)value;
                        }
                    }
                    else if (solveFor == SolveFor.PressureDrop)
                    {
                        // When solving for pressure drop, row 3 is an input Cv, because the drop
                        // itself is the solved row 8.
                        Cv = (double)value;
                    }
                    break;
                case (int)CellValueType.Temperature:   //Temperature
                    Temperature = (double)value;
                    break;
                case (int)CellValueType.FluidConstant1:   //Fluid Constant1
                    FluidConstant1 = (double)value;
                    break;
                case (int)CellValueType.FluidConstant2:   //Fluid Constant2
                    FluidConstant2 = (double)value;
                    break;
                case (int)CellValueType.FluidConstant3:   //Fluid Constant3
                    FluidConstant3 = (double)value;
                    break;
                // Row 8 carries the result of the chosen SolveFor, so the same row lands in Cv,
                // FlowRate or PressureDrop.
                case (int)CellValueType.PositionOpen:   //Solved value
                    if (solveFor == SolveFor.Cv)
                    {
                        Cv = (double)value;
                    }
                    else if (solveFor == SolveFor.FlowRate)
                    {
                        FlowRate = (double)value;
                    }
                    else if (solveFor == SolveFor.PressureDrop)
                    {
                        PressureDrop = (double)value;
                    }
                    break;
                case (int)CellValueType.Velocity:   //Pos Open
                    PositionOpen = (double)value;
                    break;
                case (int)CellValueType.SpecialCondition:   //Body Velocity
                    Velocity = (double)value;
                    break;
                case (int)CellValueType.PressureDropRatio:   //Special Conditions
                    SpecialCondition = (string)value;
                    break;
                case (int)CellValueType.CalculatedPressureDrop:   //X or Xid   
                    // tag.Fluid is read only for this row, so a null Fluid throws only when row 12
                    // is set.
                    if (tag.Fluid.FluidType == FluidTypes.Gas || tag.Fluid.FluidType == FluidTypes.Steam)
                    {
                        PressureDropRatio = (double)value;
                    }
                    else
                    {
                        IncipientPressureDrop = (double)value;
                    }
                    break;
                case (int)CellValueType.NoiseLevel:   //Calculated Pressure Drop
                    CriticalPressureDrop = (double)value;
                    break;
                case (int)CellValueType.UnKnown:   //Predicted Noise Level
                    NoiseLevel = (string)value;
                    break;
            }

        }


        /// <summary>
        /// Returns the value of a variable depending which row in the calculation panel was asked for.
        /// </summary>
        /// <param name="row">The row in the calcluation panel</param>
        /// <param name="tag">we need to know the tag in order to translate the row numbers to a variable/display</param>
        /// <returns>The requested information....</returns>
        public object Get(int row, Tag tag)
        {
            // Stays null when the row matches no case, or when SolveFor has no branch for it.
            object ret = null;
            SolveFor solveFor = tag.SolveFor;

            switch (row)
            {
                case (int)CellValueType.FlowRate:   //this was row 1///Cv/(Single)FlowRate (mass or volumeturic)
                    if (solveFor == SolveFor.Cv || solveFor == SolveFor.PressureDrop)
                    {
                        ret = FlowRate;
                    }
                    else if (solveFor == SolveFor.FlowRate)
                    {
                        ret = Cv;
                    }
                    break;
                case (int)CellValueType.InletPressure:   //this was row 2///InletPressure
                    ret = InletPressure;
                    break;
                case (int)CellValueType.PressureDrop:   //This was row 3///PressureDrop/OutletPressure
                    if (solveFor == SolveFor.Cv || solveFor == SolveFor.FlowRate)
                    {
                        if (tag.PressureEntry == PressureEntry.PressureDrop)
                        {
                            ret = PressureDrop;
                        }
                        else
                        {
                            // Outlet pressure is not stored but recomputed, so inlet 100 and drop
                            // 40 return 60. A later change to InletPressure changes the shown
                            // outlet while the drop stays the same.
                            ret = InletPressure - PressureDrop;
                        }
                    }
                    else if (solveFor == SolveFor.PressureDrop)
                    {
                        ret = Cv;
                    }
                    break;
                case (int)CellValueType.Temperature:   //this was row 4///Fluid Info//Temperature
                    ret = Temperature;
                    break;
                case (int)CellValueType.FluidConstant1:   //this was row 5///Fluid Info
                    ret = FluidConstant1;
                    break;
                case (int)CellValueType.FluidConstant2:   //this was row 6///Fluid Info
                    ret = FluidConstant2;
                    break;
                case (int)CellValueType.FluidConstant3:   //this was row 7///Fluid Info
                    ret = FluidConstant3;
                    break;
                case (int)CellValueType.PositionOpen:   //this was row 8///Solved value
                    if (solveFor == SolveFor.Cv)
                    {
                        ret = Cv;
                    }
                    else if (solveFor == SolveFor.FlowRate)
                    {
                        ret = FlowRate;
                    }
                    else if (solveFor == SolveFor.PressureDrop)
                    {
                        ret = PressureDrop;
                    }
                    break;
                case (int)CellValueType.Velocity:   //this was row 9///Position Open
                    ret = PositionOpen;
                    break;
                case (int)CellValueType.SpecialCondition:   //This was row 10///Velocity
                    ret = Velocity;
                    break;
                case (int)CellValueType.PressureDropRatio:   //this was row 11///Special Conditions
                    ret = SpecialCondition;
                    break;
                case (int)CellValueType.CalculatedPressureDrop:   //this was row 12///X or Xid
                    // This tests the fluid the same way Set does, so a value written to row 12
                    // reads back from the same field.
                    if (tag.Fluid.FluidType == FluidTypes.Gas || tag.Fluid.FluidType == FluidTypes.Steam)
                    {
                        ret = PressureDropRatio;
                    }
                    else
                    {
                        ret = IncipientPressureDrop;
                    }
                    break;
                case (int)CellValueType.NoiseLevel:   //This was row 13///Calculated Pressure Drop
                    ret = CriticalPressureDrop;
                    break;
                case (int)CellValueType.UnKnown:   //This was row 14///Prediciteed Noise level
                    ret = NoiseLevel;
                    break;
            }

            // Unset numbers come back as null rather than NaN, so a caller can treat null as an
            // empty cell. Strings are returned as they are, including null.
            if (ret is double)
            {
                if(Double.IsNaN((double)ret))
                {
                    return null;
                }

            }

            return ret;
        }
        #endregion

        #region Comparable Members

        /// <summary>
        /// Returns only 0 or 1, so it tells equal from different rather than ordering; the first
        /// differing field ends the check. Strings are not compared, and a null other throws
        /// NullReferenceException.
        /// </summary>
        public int CompareTo(ConditionData other)
        {
            if (AreNumbersDifferent(this.FlowRate, other.FlowRate) ||
                AreNumbersDifferent(this.Cv, other.Cv) ||
                AreNumbersDifferent(this.CriticalPressureDrop, other.CriticalPressureDrop) ||
                AreNumbersDifferent(this.PressureDropRatio, other.PressureDropRatio) ||
                AreNumbersDifferent(this.PositionOpen, other.PositionOpen) ||
                AreNumbersDifferent(this.Velocity, other.Velocity) ||
                AreNumbersDifferent(this.InletPressure, other.InletPressure) ||
                AreNumbersDifferent(this.IncipientPressureDrop, other.IncipientPressureDrop) ||
                AreNumbersDifferent(this.PressureDrop, other.PressureDrop) ||
                AreNumbersDifferent(this.Temperature, other.Temperature) ||
                AreNumbersDifferent(this.FluidConstant1, other.FluidConstant1) ||
                AreNumbersDifferent(this.FluidConstant2, other.FluidConstant2) ||
                AreNumbersDifferent(this.FluidConstant3, other.FluidConstant3))
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Returns true when the numbers differ. NaN is mapped to MaxValue first
        /// so that two unset fields count as equal; with plain NaN, NaN == NaN is false.
        /// </summary>
        private bool AreNumbersDifferent(double n1, double n2)
        {
            if (Double.IsNaN(n1))
            {
                n1 = Double.MaxValue;
            }
            if (Double.IsNaN(n2))
            {
                n2 = Double.MaxValue;
            }

            // Exact comparison with no tolerance: 1.0 and 1.0000001 count as different.
            if (n1 == n2)
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
