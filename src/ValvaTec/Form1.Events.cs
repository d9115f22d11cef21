/*
 * Validates numbers typed into the sizing grid and the dialog events of the valve sizing form. The
 * grid's ValidateEdit handler parses the edited text and checks it against the other values
 * already held for the same condition column. When a rule fails it shows a message and cancels the
 * edit. An accepted value is stored in the condition and may trigger a recalculation of fluid
 * constants, which are written back to both the condition and the grid. A shared
 * clearingFieldDuringValidation flag makes the handler return at once while it clears cells
 * itself. The trim combos copy the dialog into CurrentTag and cascade to the combos that depend on
 * them, a button builds cavitation results for a dialog, and the default fluid buttons load saved
 * or stock unit settings into the current tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Ribbon;
using ErrorLog;
using SOLSANEX.FileIO;
namespace ValvaTec
{
    public partial class Form1
    {
        /// <summary>
        /// Runs when a grid edit is committed. Each edited row maps to one CellValueType and each
        /// condition column maps to one ConditionData, so each check compares the new number with
        /// the other values already stored for that column. A rejected value sets e.Cancel and
        /// returns before conditionData.Set is reached. An accepted value is stored and can then
        /// trigger fluid-constant recalculation for gas, liquid, pulp stock or steam.
        /// </summary>
        private void c1FlexGrid1_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // This handler can be re-entered while it clears or writes cells itself, and the flag
            // turns those nested calls into no-ops. This return sits outside the try, so
            // FormatCells is not run for them.
            if (this.clearingFieldDuringValidation)
            {
                return;
            }
            try
            {
                // This is looked up on every edit, though only the inlet pressure and pressure
                // drop cases read it. It is the amount added to a gauge reading to make it
                // absolute. For example, with a gauge constant of 14.7, a gauge entry of 10
                // becomes 24.7 absolute.
                var gauageConst = DatabaseLookup.GaugeConstant(this.CurrentTag.Units.Pressure, this.UnitsDatabase);
                // The row decides which rule set below applies. A row that maps to no case of the
                // switch skips validation and goes straight to storage.
                var cellValueType = this.CurrentTag.RowToCellValueType(e.Row);
                // Condition columns start at Constants.Grid.StartConditionColumns, so the grid
                // column is shifted to a zero-based index into Conditions. If that start were 2,
                // column 3 would read the second condition. A column left of the start would give
                // a negative index, which throws and is logged by the outer catch.
                var conditionData = this.CurrentTag.Conditions[e.Col - Constants.Grid.StartConditionColumns];
                var newValue = 0d;
                try
                {
                    // The text is parsed with the current culture. Empty text, letters or an
                    // out-of-range number throw, and the edit is refused with a message before any
                    // range check runs.
                    newValue = double.Parse(this.c1FlexGrid1.Editor.Text);
                }
                catch (Exception)
                {
                    MessageBox.Show("The value entered is an invalid format.\nPlease enter a valid number.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }


                // Each case either rejects the entry by setting e.Cancel and returning, or breaks
                // so the value gets stored. Some checks only show a caution and still accept the
                // value.
                switch (cellValueType)
                {
                    case CellValueType.FlowRate:
                        // Zero is refused as well as negative values.
                        if (newValue <= 0)
                        {
                            MessageBox.Show("Flow Rate must be greater than 0.\nPlease enter a valid Flow Rate.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Cancel = true;
                            return;
                        }
                        break;
                    case CellValueType.Cv:
                        // Zero and negative throttling Cv values are refused here.
                        if (newValue <= 0)
                        {
                            MessageBox.Show("Throttling Cv must be greater than 0 and less than the 100% Cv.\nPlease enter a valid Throttling Cv.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                            return;
                        }
                        break;
                    case CellValueType.InletPressure:


                        // The checks below compare absolute values, so a gauge entry first gets
                        // the gauge constant added. With a constant of 14.7, an entry of -20 gives
                        // -5.3 and is refused, while an entry of -10 gives 4.7 and passes this
                        // first test.
                        var inletPressureAbs = newValue;
                        if (this.CurrentTag.PressureUnits == PressureUnits.Gauage)
                        {
                            inletPressureAbs += gauageConst;
                        }
                        if (inletPressureAbs <= 0)
                        {
                            this.c1FlexGrid1.StartEditing();
                            MessageBox.Show("Absolute Inlet Pressure must be greater than 0.\nPlease enter valid Inlet Pressure.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                            return;
                        }
                        // For liquids, FluidConstant2 holds the vapor pressure, and NaN means it
                        // has not been entered yet, so this check waits until both values exist.
                        // For example, with a vapor pressure of 5 and a gauge entry of -10 at
                        // constant 14.7, the absolute inlet is 4.7 and is refused.
                        if (this.CurrentTag.Fluid.FluidType == FluidTypes.Liquid)
                        {
                            if (!double.IsNaN(conditionData.FluidConstant2)
                                && inletPressureAbs <= conditionData.FluidConstant2)
                            {
                                MessageBox.Show("For Liquid Sizing, the Inlet Pressure must be greater than Vapor Pressure.\nPlease enter a valid pressure.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                e.Cancel = true;
                                return;
                            }
                        }
                        // The pressure drop is compared only once it has been entered, and the
                        // inlet must exceed it in absolute terms. For example, an absolute inlet
                        // of 24.7 is refused against a drop of 30 but passes against a drop of 20.
                        if (!double.IsNaN(conditionData.PressureDrop))
                        {
                            if (inletPressureAbs <= conditionData.PressureDrop)
                            {
                                MessageBox.Show("Inlet Pressure must be greater than Pressure Drop.\nInlet Pressure must be entered in absolute units.\nPlease enter valid pressures.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // When the tag solves for flow rate or Cv, the stored drop is
                                // cleared from both the grid and the condition. For steam,
                                // FluidConstant3 is cleared too, which the messages treat as the
                                // outlet specific volume. The inlet edit itself is still refused.
                                if (this.CurrentTag.SolveFor == SolveFor.FlowRate || this.CurrentTag.SolveFor == SolveFor.Cv)
                                {
                                    // The flag is set while cells are cleared, so any ValidateEdit
                                    // raised by the clear returns at the guard at the top.
                                    this.clearingFieldDuringValidation = true;
                                    // The row is found through the tag from the cell type rather
                                    // than from a fixed row number.
                                    this.c1FlexGrid1.Clear(ClearFlags.Content, this.CurrentTag.CellValueTypeToRow(CellValueType.PressureDrop), e.Col);
                                    conditionData.PressureDrop = Double.NaN;
                                    if (this.CurrentTag.Fluid.FluidType == FluidTypes.Steam)
                                    {
                                        this.c1FlexGrid1.Clear(ClearFlags.Content, this.CurrentTag.CellValueTypeToRow(CellValueType.FluidConstant3), e.Col);
                                        conditionData.FluidConstant3 = Double.NaN;
                                    }
                                    this.clearingFieldDuringValidation = false;
                                }
                                e.Cancel = true;
                                return;
                            }
                            else if (this.CurrentTag.Fluid.FluidType == FluidTypes.Liquid)
                            {
                                // The vapor pressure is absolute, so it is compared with the
                                // absolute inlet pressure.
                                if (inletPressureAbs <= conditionData.FluidConstant2)
                                {
                                    MessageBox.Show("For Liquid Sizing, the Inlet Pressure must be greater than Vapor Pressure.\nPlease enter valid Pressure.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    e.Cancel = true;
                                    return;
                                }
                            }
                            else if (this.CurrentTag.Fluid.FluidType == FluidTypes.Steam && (string.Compare(this.CurrentTag.Fluid.Name, "superheated", true) == 0))
                            {
                                // Only superheated steam with a temperature already entered is
                                // checked; a NaN temperature fails the test and skips the check.
                                // The result is a caution only, so the inlet value is still
                                // accepted.
                                if (conditionData.Temperature > 0)
                                {
                                    var calc = new Calcs();
                                    // Both sides are brought to the same scale before the
                                    // comparison. The entered temperature is converted using the
                                    // tag's unit. The saturation temperature from
                                    // CalcSatTemperature is treated as degrees F and converted
                                    // with a fixed "DEG. F".
                                    var tempRank = calc.CalcTempRank(this.CurrentTag.Units.Temperature, conditionData.Temperature);
                                    var presConst = DatabaseLookup.PressureConstant(this.CurrentTag.Units.Pressure, this.UnitsDatabase);
                                    var tSat = calc.CalcSatTemperature(inletPressureAbs, presConst);
                                    tSat = calc.CalcTempRank("DEG. F", tSat);
                                    if (tempRank < tSat)
                                    {
                                        MessageBox.Show("The temperature input is less than the Saturation Temperature of Steam based on the Inlet Pressure.\nPlease check the pressure and temperature input values.", "Caution", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                            }
                        }
                        break;
                    case CellValueType.PressureDrop:
                        // Negative drops are refused here, while a drop of zero passes this test.
                        if (newValue < 0)
                        {
                            MessageBox.Show("Pressure drop must be greater than 0.\nPlease enter a valid pressure drop.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                            return;
                        }
                        // The outlet check needs an inlet pressure; without one, the drop is
                        // accepted on its sign alone.
                        if (!double.IsNaN(conditionData.InletPressure))
                        {
                            double presAbsOut = 0;
                            double presDif = 0;
                            var calcs = new Calcs();
                            // CalcPressureAbs gets the gauge constant for gauge units and 0 for
                            // absolute ones. It returns the pressure difference and the absolute
                            // outlet pressure through out parameters.
                            if (this.CurrentTag.PressureUnits == PressureUnits.Gauage)
                            {
                                calcs.CalcPressureAbs(conditionData.InletPressure, newValue, out presDif, out presAbsOut, gauageConst);
                            }
                            else
                            {
                                calcs.CalcPressureAbs(conditionData.InletPressure, newValue, out presDif, out presAbsOut, 0);
                            }
                            // An outlet of exactly zero passes, and only a negative absolute
                            // outlet is refused. On refusal the stored drop is also set to NaN, so
                            // later inlet checks stop comparing against the old drop.
                            if (presAbsOut < 0)
                            {
                                MessageBox.Show("Pressure drop must be less than inlet pressure and absolute outlet pressure must be greater than 0.\nPlease enter a valid pressure drop.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                conditionData.PressureDrop = Double.NaN;
                                e.Cancel = true;
                                return;
                            }
                        }
                        break;
                    case CellValueType.Temperature:
                        Calcs calc0 = new Calcs();
                        // The rank value feeds the fluid table limits and the saturation
                        // comparison below. The absolute value is used only for the lower-bound
                        // test.
                        var tempRank0 = calc0.CalcTempRank(this.CurrentTag.Units.Temperature, newValue);
                        var tempAbs = calc0.CalcTempAbs(this.CurrentTag.Units.Temperature, newValue);
                        // A temperature below absolute zero in the tag's unit is refused, while
                        // exactly zero passes.
                        if (tempAbs < 0)
                        {
                            MessageBox.Show("Temperature Abs must be greater than 0.\nPlease enter a valid Temperature.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                            return;
                        }
                        switch (this.CurrentTag.Fluid.FluidType)
                        {
                            case FluidTypes.Liquid:
                            case FluidTypes.Pulp_Stock:
                                // Row 0 of the fluid table holds its constants, and Constant9 and
                                // Constant10 are read as upper and lower limits in rank terms. A
                                // temperature outside them only warns the user. The value is kept,
                                // and the liquid recalculation after this switch still runs.
                                var dtbl = DatabaseLookup.LoadFluidData(this.CurrentTag, this.UnitsDatabase);
                                var maxT = (double)dtbl.Rows[0]["Constant9"];
                                var minT = (double)dtbl.Rows[0]["Constant10"];
                                if (tempRank0 > maxT || tempRank0 < minT)
                                {
                                    MessageBox.Show("The Temperature entered is outside of the recommended temperature limits for calculating the Fluid Constants. Please check the Fluid Constants and change if necessary.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                break;
                            case FluidTypes.Steam:
                                if (string.Compare(this.CurrentTag.Fluid.Name, "superheated", true) == 0)  //Make sure the temperature is above the saturation temperature for steam for the pressure entered
                                {
                                    // The saturation temperature comes from the stored inlet
                                    // pressure made absolute. If no inlet is stored yet, that
                                    // pressure is NaN, the comparison is false and no warning
                                    // appears. A later inlet change is re-checked in the inlet
                                    // pressure case.
                                    var presConst = DatabaseLookup.PressureConstant(this.CurrentTag.Units.Pressure, this.UnitsDatabase);
                                    var presAbs = InletPressureAdjustedToAbsolute(this.CurrentTag, conditionData);
                                    var tSat = calc0.CalcSatTemperature(presAbs, presConst);
                                    tSat = calc0.CalcTempRank("DEG. F", tSat);
                                    if (tempRank0 < tSat)
                                    {
                                        MessageBox.Show("The temperature input is less than the Saturation Temperature of Steam based on the Inlet Pressure.\nPlease check the pressure and temperature input values.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                                break;
                        }
                        break;
                    case CellValueType.FluidConstant1:
                        if (this.CurrentTag.Fluid.FluidType == FluidTypes.Steam)
                        {
                            // The comparison only applies once an outlet specific volume exists,
                            // so a first inlet entry is checked against it too.
                            if (!double.IsNaN(conditionData.FluidConstant3))
                            {
                                // For steam, FluidConstant1 is the inlet specific volume and must
                                // stay strictly below the outlet volume in FluidConstant3. Equal
                                // values are refused.
                                if (newValue >= conditionData.FluidConstant3)
                                {
                                    MessageBox.Show("Inlet Specific Volume must be less than the Outlet Specific Volume.\nPlease enter valid Specific" +
                                        " Volumes.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }
                        // The steam check runs first, so this test still applies to any value that
                        // passed it; zero is allowed.
                        if (newValue < 0)
                        {
                            MessageBox.Show("All Fluid Constants must be greater than 0.\nPlease enter valid Fluid Constants.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                            return;
                        }
                        break;
                    case CellValueType.FluidConstant2:
                        if (this.CurrentTag.Fluid.FluidType == FluidTypes.Liquid)
                        {
                            if (!double.IsNaN(conditionData.InletPressure))
                            {
                                // For liquids, FluidConstant2 is the vapor pressure and must stay
                                // strictly below the absolute inlet. For example, an inlet of 10
                                // gauge with a constant of 14.7 gives 24.7, so a vapor pressure of
                                // 24.7 or more is refused.
                                if (newValue >= this.InletPressureAdjustedToAbsolute(this.CurrentTag, conditionData))
                                {
                                    MessageBox.Show("For Liquid Sizing, the Vapor Pressure must be less than Inlet Pressure.\nPlease enter a valid" +
                                        " Vapor Pressure.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }
                        if (newValue < 0)
                        {
                            MessageBox.Show("All Fluid Constants must be greater than 0.\nPlease enter valid Fluid Constants.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                            return;
                        }
                        break;
                    case CellValueType.FluidConstant3:
                        if (this.CurrentTag.Fluid.FluidType == FluidTypes.Steam)
                        {
                            // A NaN inlet volume makes this comparison false, so an outlet volume
                            // entered first is accepted here and checked later from the inlet
                            // side.
                            if (newValue <= conditionData.FluidConstant1)
                            {
                                MessageBox.Show("Outlet Specific Volume must be greater than the Inlet Specific Volume.\nPlease enter valid " +
                                    "Specific Volumes.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                e.Cancel = true;
                                return;
                            }
                        }
                        if (newValue < 0)
                        {
                            MessageBox.Show("All Fluid Constants must be greater than 0.\nPlease enter valid Fluid Constants.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                            return;
                        }
                        break;
                }
                // Only accepted values reach this call. The recalculation that follows reads
                // conditionData and the other stored values of the column, so it must come after
                // the new value is stored.
                conditionData.Set(e.Row, this.CurrentTag, newValue);
                // Recalculation depends on fluid type, with branches for Gas, Liquid, Pulp_Stock
                // and Steam. Edits that fit none of these branches only change the stored value.
                switch (this.CurrentTag.Fluid.FluidType)
                {
                    case FluidTypes.Gas:
                        if (cellValueType == CellValueType.Temperature)
                        {
                            // A gas temperature edit first derives the absolute and rank
                            // temperatures on a Calcs built from this condition.
                            var calc = new Calcs(conditionData);
                            calc.CalcTempAbsTempRank(this.CurrentTag.Units.Temperature);
                            // For "other gas" the constants come from the user, so nothing is
                            // recalculated. Returning here, inside the try, still runs
                            // FormatCells.
                            if (string.Compare(this.CurrentTag.Fluid.Name, "other gas", true) == 0)
                            {
                                return;
                            }
                            else
                            {
                                var dtbl = DatabaseLookup.LoadFluidData(this.CurrentTag, this.UnitsDatabase);
                                var row = dtbl.Rows[0];
                                // Constant3 and Constant4 of the fluid row produce FluidConst1 and
                                // FluidConst2. They are stored in the condition and mirrored into
                                // the grid, so both show the same numbers.
                                calc.CalcGfK((double)row["Constant3"], (double)row["Constant4"]);
                                conditionData.FluidConstant1 = calc.FluidConst1;
                                conditionData.FluidConstant2 = calc.FluidConst2;
                                this.c1FlexGrid1[this.CurrentTag.CellValueTypeToRow(CellValueType.FluidConstant1), e.Col] = conditionData.FluidConstant1;
                                this.c1FlexGrid1[this.CurrentTag.CellValueTypeToRow(CellValueType.FluidConstant2), e.Col] = conditionData.FluidConstant2;
                                var p = this.InletPressureAdjustedToAbsolute(this.CurrentTag, conditionData);  //input pressure + gauageConst (only included if pressure is gage)
                                // CalcZ needs both a positive temperature and a positive absolute
                                // inlet pressure. A NaN inlet fails this test and leaves
                                // FluidConstant3 as it was.
                                if ((calc.Temperature > 0) && (p > 0))
                                {
                                    var pc = DatabaseLookup.PressureConstant(this.CurrentTag.Units.Pressure, this.UnitsDatabase);
                                    var tc = DatabaseLookup.TemperatureConstant(this.CurrentTag.Units.Temperature, this.UnitsDatabase);
                                    calc.CalcZ(p, (double)row["Constant1"], (double)row["Constant2"], tc, pc);
                                    conditionData.FluidConstant3 = calc.FluidConst3;
                                    this.c1FlexGrid1[this.CurrentTag.CellValueTypeToRow(CellValueType.FluidConstant3), e.Col] = conditionData.FluidConstant3;
                                }
                            }
                        }
                        else if (cellValueType == CellValueType.InletPressure)
                        {
                            // An inlet change for gas redoes only CalcZ, because FluidConstant1
                            // and FluidConstant2 are derived from temperature in the branch above.
                            // It runs only if a positive temperature is already stored.
                            var p = this.InletPressureAdjustedToAbsolute(this.CurrentTag, conditionData);
                            if ((p > 0) && (conditionData.Temperature > 0))
                            {
                                var calc = new Calcs(conditionData);
                                calc.Temperature = conditionData.Temperature;
                                calc.CalcTempAbsTempRank(this.CurrentTag.Units.Temperature);
                                var dtbl = DatabaseLookup.LoadFluidData(this.CurrentTag, this.UnitsDatabase);
                                var row = dtbl.Rows[0];
                                var pc = DatabaseLookup.PressureConstant(this.CurrentTag.Units.Pressure, this.UnitsDatabase);
                                var tc = DatabaseLookup.TemperatureConstant(this.CurrentTag.Units.Temperature, this.UnitsDatabase);
                                calc.CalcZ(this.InletPressureAdjustedToAbsolute(this.CurrentTag, conditionData), (double)row["Constant1"], (double)row["Constant2"], tc, pc);
                                conditionData.FluidConstant3 = calc.FluidConst3;

                                this.c1FlexGrid1[this.CurrentTag.CellValueTypeToRow(CellValueType.FluidConstant3), e.Col] = conditionData.FluidConstant3;

                            }
                        }
                        break;
                    case FluidTypes.Liquid:
                    case FluidTypes.Pulp_Stock:
                        if (cellValueType == CellValueType.Temperature)
                        {
                            try
                            {
                                // A liquid or pulp temperature change clears all fluid constants
                                // of the column and then computes them again from the fluid table.
                                // The flag is reset in finally, so a failure in ClearFluidConsts
                                // cannot leave validation switched off.
                                this.clearingFieldDuringValidation = true;
                                this.ClearFluidConsts(e.Col);
                            }
                            finally
                            {
                                this.clearingFieldDuringValidation = false;
                            }
                            var calc = new Calcs(conditionData);
                            // The new value is set directly, so the calculation uses the
                            // temperature just entered.
                            calc.Temperature = newValue;
                            calc.CalcTempAbsTempRank(this.CurrentTag.Units.Temperature);
                            var dtbl = DatabaseLookup.LoadFluidData(this.CurrentTag, this.UnitsDatabase);
                            var row = dtbl.Rows[0];
                            var dtbl2 = DatabaseLookup.LoadFlowUnits(this.CurrentTag.Units.Flow, this.CurrentTag.Fluid.Type, this.UnitsDatabase);
                            var presTbl = DatabaseLookup.LoadPressureUnit(this.CurrentTag.Units.Pressure, this.UnitsDatabase);
                            var tempTbl = DatabaseLookup.LoadTemperatureUnit(this.CurrentTag.Units.Temperature, this.UnitsDatabase);
                            // CalcPvGfCp takes the ten constants of the fluid row, the flow unit's
                            // WgtVelConst, and the pressure and temperature unit constants. It
                            // fills FluidConst1 to FluidConst3, which are then stored and shown in
                            // the column.
                            calc.CalcPvGfCp((double)row["Constant1"], (double)row["Constant2"], (double)row["Constant3"], (double)row["Constant4"], (double)row["Constant5"], (double)row["Constant6"], (double)row["Constant7"], (double)row["Constant8"], (double)row["Constant9"], (double)row["Constant10"], (double)dtbl2.Rows[0]["WgtVelConst"], (double)presTbl["PressureConstant"], (double)tempTbl["TemperatureConstant"]);
                            conditionData.FluidConstant1 = calc.FluidConst1;
                            conditionData.FluidConstant2 = calc.FluidConst2;
                            conditionData.FluidConstant3 = calc.FluidConst3;

                            this.c1FlexGrid1[this.CurrentTag.CellValueTypeToRow(CellValueType.FluidConstant1), e.Col] = conditionData.FluidConstant1;
                            this.c1FlexGrid1[this.CurrentTag.CellValueTypeToRow(CellValueType.FluidConstant2), e.Col] = conditionData.FluidConstant2;
                            this.c1FlexGrid1[this.CurrentTag.CellValueTypeToRow(CellValueType.FluidConstant3), e.Col] = conditionData.FluidConstant3;
                        }
                        break;
                    case FluidTypes.Steam:
                        if (cellValueType == CellValueType.InletPressure)
                        {
                            // Only saturated steam derives its temperature and inlet specific
                            // volume from the inlet pressure. Superheated steam is handled after
                            // this if/else.
                            if (string.Compare(this.CurrentTag.Fluid.Name, "saturated", true) == 0)
                            {
                                try
                                {
                                    this.clearingFieldDuringValidation = true;
                                    this.ClearFluidConsts(e.Col);
                                    // The condition is read again from the tag's list after the
                                    // clear, so the calculation works on the entry the tag holds
                                    // now.
                                    conditionData = this.CurrentTag.Conditions[e.Col - Constants.Grid.StartConditionColumns];
                                }
                                finally
                                {
                                    this.clearingFieldDuringValidation = false;
                                }
                                var calc = new Calcs(conditionData);
                                var presConst = DatabaseLookup.PressureConstant(this.CurrentTag.Units.Pressure, this.UnitsDatabase);
                                var weightConst = DatabaseLookup.WeightConstant(this.CurrentTag, this.UnitsDatabase);
                                var inPres2 = this.InletPressureAdjustedToAbsolute(this.CurrentTag, conditionData);  //input pressure + gauageConst (only included if pressure is gage)
                                // A true return is treated as a failure to calculate, and the edit
                                // is cancelled. The constants cleared above stay empty.
                                if (calc.CalcTempAndInSV(inPres2, presConst, weightConst, this.CurrentTag.Units.Temperature))
                                {
                                    MessageBox.Show("For Inlet Pressures above 1500 PSIA,\nthe Inlet Specific Volume and Temperature cannot be calculated.\nPlease enter the Inlet Specific Volume and Temperature.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    e.Cancel = true;
                                    return;
                                }
                                // On success, the calculated constants and the saturation
                                // temperature overwrite the column in both the condition and the
                                // grid.
                                conditionData.FluidConstant1 = calc.FluidConst1;
                                conditionData.FluidConstant2 = calc.FluidConst2;
                                conditionData.Temperature = calc.Temperature;
                                this.c1FlexGrid1[this.CurrentTag.CellValueTypeToRow(CellValueType.FluidConstant1), e.Col] = conditionData.FluidConstant1;
                                this.c1FlexGrid1[this.CurrentTag.CellValueTypeToRow(CellValueType.FluidConstant2), e.Col] = conditionData.FluidConstant2;
                                this.c1FlexGrid1[this.CurrentTag.CellValueTypeToRow(CellValueType.Temperature), e.Col] = conditionData.Temperature;

                                // This is only a caution: the values already written stay, and the
                                // user is asked to supply any constant that could not be
                                // calculated.
                                if (!calc.AreFluidConstsValid(1) || !calc.AreFluidConstsValid(2))
                                {
                                    MessageBox.Show("All Fluid Constants required cannot be calculated.\nPlease enter the Fluid Constants required.", "Caution", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                // The outlet volume also needs a known positive drop, and a NaN
                                // drop fails the test. In that case the volume is filled in later
                                // by the pressure drop branch.
                                if ((conditionData.PressureDrop > 0) && (conditionData.Temperature > 0))
                                {
                                    // The outlet volume is computed from the stored drop, the
                                    // absolute inlet, and the saturation temperature just
                                    // calculated.
                                    calc.PressDrop = conditionData.PressureDrop;
                                    // CalcOutSV takes the absolute inlet pressure, as in the
                                    // pressure-drop branch below.
                                    calc.InletPress = inPres2;
                                    calc.Temperature = conditionData.Temperature;
                                    calc.CalcOutSV(presConst, weightConst);
                                    conditionData.FluidConstant3 = calc.FluidConst3;
                                    this.c1FlexGrid1[this.CurrentTag.CellValueTypeToRow(CellValueType.FluidConstant3), e.Col] = conditionData.FluidConstant3;
                                }
                            }
                        }
                        else if (cellValueType == CellValueType.PressureDrop)
                        {
                            if (string.Compare(this.CurrentTag.Fluid.Name, "saturated", true) == 0)
                            {
                                // A drop edit recalculates only the outlet volume, from the stored
                                // temperature and the absolute inlet pressure.
                                if ((conditionData.Temperature > 0) && (newValue > 0))
                                {
                                    var calc = new Calcs();
                                    calc.PressDrop = newValue;
                                    calc.InletPress = this.InletPressureAdjustedToAbsolute(this.CurrentTag, conditionData);
                                    calc.Temperature = conditionData.Temperature;
                                    var presConst = DatabaseLookup.PressureConstant(this.CurrentTag.Units.Pressure, this.UnitsDatabase);
                                    var weightConst = DatabaseLookup.WeightConstant(this.CurrentTag, this.UnitsDatabase);
                                    calc.CalcOutSV(presConst, weightConst);
                                    conditionData.FluidConstant3 = calc.FluidConst3;
                                    this.c1FlexGrid1[this.CurrentTag.CellValueTypeToRow(CellValueType.FluidConstant3), e.Col] = conditionData.FluidConstant3;
                                }
                            }
                        }
                        // This runs for superheated steam when the inlet pressure, drop or temperature
                        // that the constants come from is edited, so constants the user enters are
                        // kept through other edits. The constants are cleared and refilled only once
                        // temperature, drop and inlet pressure are all positive.
                        if (string.Compare(this.CurrentTag.Fluid.Name, "superheated", true) == 0 && (cellValueType == CellValueType.InletPressure
                            || cellValueType == CellValueType.PressureDrop || cellValueType == CellValueType.Temperature))
                        {
                            try
                            {
                                // This uses the same clear-then-refetch pattern as the saturated
                                // branch. All three constants are emptied before the
                                // positive-value test, so if any input below is not positive, the
                                // column is left without constants.
                                this.clearingFieldDuringValidation = true;
                                this.ClearFluidConsts(e.Col);
                                conditionData = this.CurrentTag.Conditions[e.Col - Constants.Grid.StartConditionColumns];
                            }
                            finally
                            {
                                this.clearingFieldDuringValidation = false;
                            }
                            var calc = new Calcs(conditionData);
                            calc.InletPress = this.InletPressureAdjustedToAbsolute(this.CurrentTag, conditionData);
                            calc.CalcTempAbsTempRank(this.CurrentTag.Units.Temperature);
                            // TemperatureAbsolute comes from CalcTempAbsTempRank just above. A NaN
                            // drop or inlet pressure fails these comparisons.
                            if ((calc.TemperatureAbsolute > 0) && (conditionData.PressureDrop > 0) && (calc.InletPress > 0))
                            {
                                var presConst = DatabaseLookup.PressureConstant(this.CurrentTag.Units.Pressure, this.UnitsDatabase);
                                var weightConst = DatabaseLookup.WeightConstant(this.CurrentTag, this.UnitsDatabase);
                                var dtbl = DatabaseLookup.LoadSuperheadedSteamData(this.UnitsDatabase);
                                // The superheated steam table and the unit constants give all
                                // three constants in one call.
                                calc.CalcSuperHeatedSpecificVolume(dtbl, presConst, weightConst, this.CurrentTag.Units.Temperature);
                                conditionData.FluidConstant1 = calc.FluidConst1;
                                conditionData.FluidConstant2 = calc.FluidConst2;
                                conditionData.FluidConstant3 = calc.FluidConst3;



                                this.c1FlexGrid1[this.CurrentTag.CellValueTypeToRow(CellValueType.FluidConstant1), e.Col] = conditionData.FluidConstant1;
                                this.c1FlexGrid1[this.CurrentTag.CellValueTypeToRow(CellValueType.FluidConstant2), e.Col] = conditionData.FluidConstant2;
                                this.c1FlexGrid1[this.CurrentTag.CellValueTypeToRow(CellValueType.FluidConstant3), e.Col] = conditionData.FluidConstant3;
                            }
                        }
                        break;
                }
            }
            catch (Exception exception)
            {
                // An exception from a lookup, cast or calculation is logged and shown. e.Cancel is
                // not set here, so a value stored before the exception stays in the condition.
                this.log.LogError(exception);
                this.DisplayError(this.log);
            }
            finally
            {
                // FormatCells runs after every path through the try, including the early returns,
                // so it sees the final values of the column.
                this.FormatCells();
            }
        }

        /// <summary>
        /// Returns the stored inlet pressure as an absolute value, adding the gauge constant of the
        /// tag's pressure unit when the tag uses gauge readings. For example, an inlet of 10 with a
        /// constant of 14.7 gives 24.7. With absolute units, 10 is returned unchanged, and a NaN
        /// inlet stays NaN.
        /// </summary>
        public double InletPressureAdjustedToAbsolute(Tag tag, ConditionData conditionData)
        {
            var outValue = conditionData.InletPressure;
            if (tag.PressureUnits == PressureUnits.Gauage)
            {
                outValue += DatabaseLookup.GaugeConstant(tag.Units.Pressure, this.UnitsDatabase);
            }
            return outValue;
        }

        private void comboBoxValveTrimStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While SettingToDialog is set the handler does nothing, so combo changes made in that
            // state neither clear results nor copy the dialog back into the tag.
            if (this.SettingToDialog)
                return;

            // A new trim style invalidates earlier results. The dialog must be copied into
            // CurrentTag before the empty check reads Valve.TrimStyle.
            this.ClearGridOfCalculatedValues();
            this.ExchangeData(DialogExchangeDirection.FromDialog);

            if (String.IsNullOrEmpty(this.CurrentTag.Valve.TrimStyle))
                return;

            // The combos that depend on trim style are reset, then the trim size combo is enabled,
            // reloaded and passed to AutoSelectSingleItem.
            this.ResetValveComboBoxes(ValveAttribute.TrimStyle);
            this.comboBoxValveTrimSize.Enabled = true;
            this.LoadValveTrimSizeCombo();
            this.AutoSelectSingleItem(this.comboBoxValveTrimSize);
        }

        private void comboBoxValveTrimStyle_DropDown(object sender, EventArgs e)
        {
            try
            {
                // The list is rebuilt each time it opens. A load failure is logged and shown
                // instead of escaping the event.
                this.LoadValveTrimStyleCombo();
            }
            catch (Exception ex)
            {
                this.log.LogError(ex);
                this.DisplayError(this.log);
            }
        }

        private void comboBoxValveTrimSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.SettingToDialog)
            {
                return;
            }

            // Same order as the trim style handler: results are cleared, and the dialog is copied
            // into the tag before Valve.TrimSize is read.
            this.ClearGridOfCalculatedValues();
            this.ExchangeData(DialogExchangeDirection.FromDialog);

            if (String.IsNullOrEmpty(this.CurrentTag.Valve.TrimSize))
            {
                return;
            }

            // Once a trim size is chosen, the dependent combos are reset and the 100% Cv textbox
            // is loaded.
            this.ResetValveComboBoxes(ValveAttribute.TrimSize);
            this.LoadValve100CvTextbox();
        }

        private void comboBoxValveTrimSize_DropDown(object sender, EventArgs e)
        {

            try
            {
                // The trim sizes are reloaded on every open, as the trim style dropdown does.
                this.LoadValveTrimSizeCombo();
            }
            catch (Exception ex)
            {
                this.log.LogError(ex);
                this.DisplayError(this.log);
            }
        }

        /// <summary>
        /// Builds cavitation results for every tag. Note that allCalcs is not used afterwards. The
        /// dialog then shows the four conditions of the current tag. An error, such as a valve or
        /// pipe size that is empty or non-numeric, is logged and shown.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                var calc = new Calcs();
                // The N constants and the geometry below come only from the current tag's units
                // and valve. This single Calcs object is handed to the cavitation results of every
                // tag in the loop.
                calc.CalcNConstants(DatabaseLookup.FlowConstant(this.CurrentTag, this.UnitsDatabase)
                                    , DatabaseLookup.WeightConstant(this.CurrentTag, this.UnitsDatabase)
                                    , DatabaseLookup.PressureConstant(this.CurrentTag.Units.Pressure, this.UnitsDatabase)
                                    , DatabaseLookup.TemperatureConstant(this.CurrentTag.Units.Temperature, this.UnitsDatabase)
                                    , DatabaseLookup.N2Constant(this.CurrentTag, this.UnitsDatabase)
                                    , DatabaseLookup.N5Constant(this.CurrentTag, this.UnitsDatabase));

                // The sizes are stored as strings and parsed with the current culture. dn, dp and
                // ds feed CalcK.
                var dn = double.Parse(this.CurrentTag.Valve.Size);

                var dp = double.Parse(this.CurrentTag.Pipe.InletSize);     //    Dp
                var ds = double.Parse(this.CurrentTag.Pipe.OutletSize);    //    Ds
                var tp = double.Parse(this.CurrentTag.Pipe.OutletThickness);  //  tp
                var di = double.Parse(this.CurrentTag.Pipe.OutletDiameter);
                calc.CalcK(dn, dp, ds);
                var valveTable = DatabaseLookup.LoadValve(this.CurrentTag, this.ValveDatabase);

                calc.Kc = Database.AccessDatabase.ToDouble(valveTable.Rows[0]["Kc1"]);
                calc.CalcFPFlpKcpXtp(double.Parse(this.CurrentTag.Valve.Size));


                // For gauge pressure units the atmosphere is added to the pressures, as in
                // CalculateCavitation.
                double atmosphere = 0.0;
                if (this.CurrentTag.PressureUnits == PressureUnits.Gauage)
                {
                    atmosphere = DatabaseLookup.GaugeConstant(this.CurrentTag.Units.Pressure, this.UnitsDatabase);
                }

                var allCalcs = new CavitationCalcsSet();
                var Cg = (double)valveTable.Rows[0]["a"];
                var lstar = (double)valveTable.Rows[0]["dR"];

                // Each tag gets one entry, keyed by its tag number, holding four CavitationCalcs
                // for condition indexes 0 to 3.
                foreach (var currentTag in this.Project.Tags)
                {
                    List<CavitationCalcs> calcsList = new List<CavitationCalcs>();
                    calcsList.Add(new CavitationCalcs(currentTag, 0, calc, Cg, lstar, atmosphere));
                    calcsList.Add(new CavitationCalcs(currentTag, 1, calc, Cg, lstar, atmosphere));
                    calcsList.Add(new CavitationCalcs(currentTag, 2, calc, Cg, lstar, atmosphere));
                    calcsList.Add(new CavitationCalcs(currentTag, 3, calc, Cg, lstar, atmosphere));

                    allCalcs.Add(currentTag.TagInfo.Number, calcsList);
                }

                List<CavitationCalcs> checkValues = new List<CavitationCalcs>();
                Tag tag = CurrentTag;

                // The dialog's list for the current tag uses a Calcs from CreateCalc for each
                // condition instead of the shared one, with the same Cg, lstar and atmosphere.
                checkValues.Add(new CavitationCalcs(tag, 0, CreateCalc(tag, 0), Cg, lstar, atmosphere));
                checkValues.Add(new CavitationCalcs(tag, 1, CreateCalc(tag, 1), Cg, lstar, atmosphere));
                checkValues.Add(new CavitationCalcs(tag, 2, CreateCalc(tag, 2), Cg, lstar, atmosphere));
                checkValues.Add(new CavitationCalcs(tag, 3, CreateCalc(tag, 3), Cg, lstar, atmosphere));

                var cavitationForm = new CavitationCalcsForm(CurrentTag, checkValues);
                // The dialog is shown modally, so the click returns only after it closes.
                cavitationForm.ShowDialog();
            }
            catch (Exception ex)
            {
                this.log.LogError(ex);
                this.DisplayError(this.log);
            }
        }

        private void SetDefaultFluid(String defaultFluidPath, DefaultUnit stockDefault)
        {
            // If a settings file exists at the path, it replaces the stock values completely.
            // Otherwise the stock DefaultUnit passed in is used.
            DefaultUnit defaultUnit = stockDefault;
            //if File exists, read settings; otherwise, take stockDefaults
            if (System.IO.File.Exists(defaultFluidPath))
            {
                Serializer<DefaultUnit> serializer = new Serializer<DefaultUnit>();
                defaultUnit = serializer.Read(defaultFluidPath);
            }

            Tag tag = this.CurrentTag;
            // Pressure is always set to gauge, whatever the source of the other settings.
            tag.PressureUnits = PressureUnits.Gauage;

            // Only fluid type and name, the four units and the outlet schedule are copied;
            // DefaultFluid is not read here.
            tag.Fluid.Type = defaultUnit.Fluid.Type;
            tag.Fluid.Name = defaultUnit.Fluid.Name;
            tag.Units.Flow = defaultUnit.Units.Flow;
            tag.Units.Pressure = defaultUnit.Units.Pressure;
            tag.Units.Temperature = defaultUnit.Units.Temperature;
            tag.Units.Diameter = defaultUnit.Units.Diameter;

            // Pipe sizes follow the diameter unit: "15.00" for millimetres and "0.50" for any
            // other unit.
            if (tag.Units.Diameter == Diameter.MM)
            {
                tag.Pipe.InletSize = "15.00";
                tag.Pipe.OutletSize = "15.00";
            }
            else
            {
                tag.Pipe.InletSize = "0.50";
                tag.Pipe.OutletSize = "0.50";
            }

            tag.Pipe.OutletSchedule = defaultUnit.OutletSchedule;
            tag.OutletPipeInsulation.InsulationType = OutletPipeInsulationType.None;
            

            // Conditions are initialized after the fluid and units change. Only then is the tag
            // pushed to the dialog, so the controls show the new defaults.
            this.CurrentTag.InitializeConditions();
            ExchangeData(DialogExchangeDirection.ToDialog);
        }

        private void ribbonButtonDefaultWater_Click(object sender, EventArgs e)
        {
            // Settings are looked for in the current user's directory under DefaultWater.units.
            // The stock values below apply only when that file is absent.
            String defaultFluidPath = System.IO.Path.Combine(Paths.CurrentUserDirectory, "DefaultWater.units");
            DefaultUnit stockDefault = new DefaultUnit();
            stockDefault.DefaultFluid = "Water";
            stockDefault.Fluid.Type = "Liquid";
            stockDefault.Fluid.Name = "Water";
            stockDefault.Units.Flow = "GPM";            
            stockDefault.Units.Pressure = "PSI";
            stockDefault.Units.Temperature = "Deg. F";
            stockDefault.Units.Diameter = Diameter.IN;
            stockDefault.OutletSchedule = "40";
            SetDefaultFluid(defaultFluidPath, stockDefault);
        }

        private void ribbonButtonDefaultPulpStock_Click(object sender, EventArgs e)
        {
            // Same flow as the water button, with its own file and Pulp Stock / Chemical as the
            // stock values.
            String defaultFluidPath = System.IO.Path.Combine(Paths.CurrentUserDirectory, "DefaultPulpStock.units");
            DefaultUnit stockDefault = new DefaultUnit();
            stockDefault.DefaultFluid = "Pulp Stock";
            stockDefault.Fluid.Type = "Pulp Stock";
            stockDefault.Fluid.Name = "Chemical";
            stockDefault.Units.Flow = "GPM";
            stockDefault.Units.Pressure = "PSI";
            stockDefault.Units.Temperature = "Deg. F";
            stockDefault.Units.Diameter = Diameter.IN;
            stockDefault.OutletSchedule = "40";
            SetDefaultFluid(defaultFluidPath, stockDefault);
        }

    }
}
