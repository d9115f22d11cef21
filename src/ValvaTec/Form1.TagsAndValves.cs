/*
 * Runs the per-condition valve sizing for the current tag, keeps the tag list, the tag combo box
 * and the undo snapshot in step, drives the cascading valve-selection combos, and styles the
 * condition grid cells. CalcForFlowOrPressDrop builds one Calcs per condition, feeds it constants
 * from UnitsDatabase and coefficients from ValveDatabase, branches on fluid type, and copies the
 * results back into that ConditionData. The tag handlers change comboBoxTagNumber, Project.Tags
 * and UndoTag together. comboBoxTagNumber_SelectedIndexChanged saves or discards edits to the
 * outgoing tag and loads the incoming one, and the SwitchingTag flag keeps removals from setting
 * that off. The valve combos cascade Style, Size, TrimChar, TrimStyle, TrimSize, and changing one
 * level clears every level below it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValvaTec
{
    public partial class Form1 : C1.Win.C1Ribbon.C1RibbonForm
    {
        /// <summary>
        /// Makes calculations if Solve For is Flow rate or Press Drop.
        /// </summary>
        private void CalcForFlowOrPressDrop()
        {
            // Keeps the incomplete-input warning to at most one per call, however many conditions
            // are skipped for it.
            bool showedAllConditionsMessage = false;
            // These sizes are parsed with double.Parse, so a blank or non-numeric size throws
            // before any condition is processed. Only the insulation thickness below is parsed
            // leniently.
            double valveSize = double.Parse(CurrentTag.Valve.Size);
            double inletPipeSize = double.Parse(CurrentTag.Pipe.InletSize);
            double outletPipeSize = double.Parse(CurrentTag.Pipe.OutletSize);
            double outletPipeThickness = double.Parse(CurrentTag.Pipe.OutletThickness);
            double outletODpipe = double.Parse(CurrentTag.Pipe.OutletDiameter);
            // Keeps the negative-SumK caution to at most one per call.
            bool sumKwarningShown = false;

            // Looked up once and used by the liquid, gas pressure-drop and velocity steps. The gas
            // flow-rate and pulp-stock branches repeat the same lookup inline.
            FlowRateType flowRateType = DatabaseLookup.VolumeIndicator(CurrentTag, UnitsDatabase);
            TemperatureUnits tempUnit = TemperatureUnits.UnKnown;
            tempUnit = EnumEx.ParseDescriptionToEnum<TemperatureUnits>(tempUnit, CurrentTag.Units.Temperature);
            double outletPipeInsulThk = 0;
            // A blank or non-numeric insulation thickness becomes 0 for the noise calculations
            // instead of throwing. TryParse already yields 0 on failure, so the body only restates
            // it.
            if (!double.TryParse(CurrentTag.OutletPipeInsulation.Thickness, out outletPipeInsulThk))
            {
                outletPipeInsulThk = 0;
            }

            // Starts at -1 and is incremented first in each pass, so it holds the index of the
            // condition being processed: 0 for the first.
            int conditionNumber = -1;
            foreach (ConditionData conditionData in CurrentTag.Conditions)
            {
                conditionNumber++;

                // Each condition gets a fresh Calcs. Results reach the condition only through the
                // copy-back at the end of the loop, so a condition left by continue keeps whatever
                // results it already held.
                Calcs calcs = new Calcs(conditionData);
                // The temperature step runs first, with the tag's temperature-unit text. The inlet
                // pressure is then replaced by its absolute value, and the later PressDrop >
                // InletPress checks compare against that value.
                calcs.CalcTempAbsTempRank(CurrentTag.Units.Temperature);
                calcs.InletPress = InletPressureAdjustedToAbsolute(CurrentTag, conditionData);
                // A column whose inputs for this solve mode are all zero counts as unused and is
                // skipped without a message.
                if (calcs.AreAllInputFieldsZero(CurrentTag.SolveFor))
                {
                    continue;
                }
                // A partly filled column is skipped. It triggers the one-time warning and leaves
                // the other conditions to be calculated.
                if (!calcs.AreInputFieldsValid(CurrentTag.SolveFor, CurrentTag.Fluid.FluidType))
                {
                    if (!showedAllConditionsMessage)
                    {
                        System.Windows.Forms.MessageBox.Show("Calculations are only being performed for conditions that have all input fields present.",
                            "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        showedAllConditionsMessage = true;
                    }
                    continue;
                }
                // Only the first row of this table is read below, so the lookup must return at
                // least one row for the current valve selection.
                System.Data.DataTable valveTable = DatabaseLookup.LoadValve(CurrentTag, ValveDatabase);

                // The six unit constants are passed in the order flow, weight, pressure,
                // temperature, N2, N5. They are set before any of the valve-coefficient steps that
                // follow.
                calcs.CalcNConstants(DatabaseLookup.FlowConstant(CurrentTag, UnitsDatabase),
                    DatabaseLookup.WeightConstant(CurrentTag, UnitsDatabase),
                    DatabaseLookup.PressureConstant(CurrentTag.Units.Pressure, UnitsDatabase),
                    DatabaseLookup.TemperatureConstant(CurrentTag.Units.Temperature, UnitsDatabase),
                    DatabaseLookup.N2Constant(CurrentTag, UnitsDatabase),
                    DatabaseLookup.N5Constant(CurrentTag, UnitsDatabase));

                // The SumK tested below is read only after this step and the two coefficient steps
                // have run.
                calcs.CalcK(valveSize, inletPipeSize, outletPipeSize);
                // The Cv already stored in the condition seeds the calculation.
                calcs.InitCv = conditionData.Cv;
                // Reads ten values for each of four column groups from the first valve row and
                // passes them as parallel arrays to CalcPOF12KcXt.
                double[] cvs = Database.AccessDatabase.ToDoubleArray(valveTable.Rows[0], "CV", 10);
                double[] f12s = Database.AccessDatabase.ToDoubleArray(valveTable.Rows[0], "F12", 10);
                double[] kcs = Database.AccessDatabase.ToDoubleArray(valveTable.Rows[0], "Kc", 10);
                double[] xts = Database.AccessDatabase.ToDoubleArray(valveTable.Rows[0], "Xt", 10);
                calcs.CalcPOF12KcXt(cvs, f12s, kcs, xts);
                calcs.CalcFPFlpKcpXtp(valveSize);
                // A negative SumK only raises a caution. The calculation carries on with the value
                // as computed.
                if (calcs.SumK < 0)
                {
                    if (!sumKwarningShown)
                    {
                        System.Windows.Forms.MessageBox.Show(Constants.SumKLessThanZero,
                            "Caution", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        sumKwarningShown = true;
                    }
                }

                // Each branch solves for flow rate or pressure drop, then velocity, then noise.
                // Liquid and pulp stock use CalcHydNoise; gas and steam use CalcArdNoise. Any
                // other fluid type matches no case, and the copy-back still runs.
                switch (CurrentTag.Fluid.FluidType)
                {
                    case FluidTypes.Liquid:
                        // Runs before either liquid solve, so both the flow and the pressure-drop
                        // paths see its results.
                        calcs.CalcFfIpdCpd();
                        if (CurrentTag.SolveFor == SolveFor.FlowRate)
                        {
                            calcs.CalcLiquidFlow(flowRateType);
                        }
                        else
                        {
                            calcs.CalcLiquidOrStockPressDrop(flowRateType);
                            // A non-positive drop clears the calculated values and skips this
                            // condition without a message.
                            if (calcs.PressDrop <= 0)
                            {
                                calcs.ClearCalcVars(CurrentTag.SolveFor, CurrentTag.Fluid.FluidType);
                                continue;
                            }
                            else if (calcs.PressDrop > calcs.InletPress)
                            {
                                // A drop larger than the absolute inlet pressure aborts the whole
                                // call. Later conditions are not processed, while conditions
                                // earlier in the loop have already received their new results.
                                System.Windows.Forms.MessageBox.Show(Constants.PressureDropGreaterThanInletPressure, "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                calcs.ClearCalcVars(CurrentTag.SolveFor, CurrentTag.Fluid.FluidType);
                                throw new CalculationException();
                            }
                        }
                        // Liquid velocity uses the valve size, the NV and diameter constants, the
                        // flow-unit text and the stock consistency.
                        calcs.CalcLiquidVel(flowRateType, DatabaseLookup.NV(CurrentTag, UnitsDatabase),
                            DatabaseLookup.FlowConstant(CurrentTag, UnitsDatabase),
                            DatabaseLookup.WeightConstant(CurrentTag, UnitsDatabase),
                            DatabaseLookup.DiameterConstant(CurrentTag, UnitsDatabase),
                            valveSize, CurrentTag.Fluid.FluidType, CurrentTag.Units.Flow, CurrentTag.Fluid.StockConsistency);

                        calcs.CalcHydNoise(DatabaseLookup.PressureConstant(CurrentTag, UnitsDatabase),
                            outletPipeThickness, DatabaseLookup.DiameterConstant(CurrentTag, UnitsDatabase),
                            CurrentTag.OutletPipeInsulation.InsulationType, outletPipeInsulThk);

                        break;
                    // Gas follows the same shape as liquid, but velocity is based on the outlet
                    // pipe's outside diameter and wall thickness rather than the valve size.
                    case FluidTypes.Gas:
                        if (CurrentTag.SolveFor == SolveFor.FlowRate)
                        {
                            // CalcYPdrCpd must precede the gas flow-rate step. On the
                            // pressure-drop path it is not called here.
                            calcs.CalcYPdrCpd();
                            calcs.CalcGasFlowRate(DatabaseLookup.VolumeIndicator(CurrentTag, UnitsDatabase));
                        }
                        else
                        {
                            // A CalculationException from the gas pressure-drop solve is shown and
                            // only this condition is skipped. A drop above inlet pressure, by
                            // contrast, aborts the whole call below.
                            try
                            {
                                calcs.CalcGasPressDrop(flowRateType);
                            }
                            catch (CalculationException ex)
                            {
                                System.Windows.Forms.MessageBox.Show(ex.Message, "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                continue;
                            }
                            if (calcs.PressDrop > calcs.InletPress)
                            {
                                System.Windows.Forms.MessageBox.Show(Constants.PressureDropGreaterThanInletPressure, "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                throw new CalculationException();
                            }

                        }
                        calcs.CalcGasVel(flowRateType, outletODpipe, outletPipeThickness,
                            DatabaseLookup.FlowConstant(CurrentTag, UnitsDatabase),
                            DatabaseLookup.TemperatureConstant(CurrentTag, UnitsDatabase),
                            DatabaseLookup.PressureConstant(CurrentTag, UnitsDatabase),
                            DatabaseLookup.DiameterConstant(CurrentTag, UnitsDatabase));

                        // The noise step also takes the valve style, trim style and trim
                        // characteristic text, along with the outlet pipe and insulation data.
                        calcs.CalcArdNoise(outletODpipe, outletPipeThickness,
                            DatabaseLookup.DiameterConstant(CurrentTag, UnitsDatabase),
                            DatabaseLookup.PressureConstant(CurrentTag, UnitsDatabase), 
                            CurrentTag.OutletPipeInsulation.InsulationType, outletPipeInsulThk, 
                            CurrentTag.Valve.Style, CurrentTag.Valve.TrimStyle, CurrentTag.Valve.TrimChar);

                        break;
                    // Steam mirrors gas: CalcYPdrCpd before the flow solve, the same abort on a
                    // drop above inlet pressure, and a velocity based on the outlet pipe.
                    case FluidTypes.Steam:
                        if (CurrentTag.SolveFor == SolveFor.FlowRate)
                        {
                            calcs.CalcYPdrCpd();
                            calcs.CalcSteamFlow();
                        }
                        else
                        {
                            calcs.CalcSteamPressDrop();
                            if (calcs.PressDrop > calcs.InletPress)
                            {
                                MessageBoxEx.ShowWarningOK(Constants.PressureDropGreaterThanInletPressure, null);
                                throw new CalculationException();
                            }

                        }
                        calcs.CalcSteamVel(DatabaseLookup.FlowConstant(CurrentTag, UnitsDatabase),
                            DatabaseLookup.WeightConstant(CurrentTag, UnitsDatabase),
                            DatabaseLookup.TemperatureConstant(CurrentTag, UnitsDatabase),
                            outletODpipe, outletPipeThickness,
                            DatabaseLookup.DiameterConstant(CurrentTag, UnitsDatabase));

                        calcs.CalcArdNoise(outletODpipe, outletPipeThickness,
                            DatabaseLookup.DiameterConstant(CurrentTag, UnitsDatabase),
                            DatabaseLookup.PressureConstant(CurrentTag, UnitsDatabase),
                            CurrentTag.OutletPipeInsulation.InsulationType, outletPipeInsulThk,
                            CurrentTag.Valve.Style, CurrentTag.Valve.TrimStyle, CurrentTag.Valve.TrimChar);

                        break;
                    // Pulp stock reuses the liquid steps, with a stock factor applied to calcs
                    // after CalcFfIpdCpd. Its pressure-drop path has neither the non-positive
                    // check nor the inlet-pressure check.
                    case FluidTypes.Pulp_Stock:
                        calcs.CalcFfIpdCpd();
                        DatabaseLookup.CalculateStockFactor(CurrentTag, calcs, UnitsDatabase);
                        if (CurrentTag.SolveFor == SolveFor.FlowRate)
                        {
                            calcs.CalcStockFlow(DatabaseLookup.VolumeIndicator(CurrentTag, UnitsDatabase));
                        }
                        else
                        {
                            calcs.CalcLiquidOrStockPressDrop(DatabaseLookup.VolumeIndicator(CurrentTag, UnitsDatabase));
                        }

                        calcs.CalcLiquidVel(flowRateType, DatabaseLookup.NV(CurrentTag, UnitsDatabase),
                            DatabaseLookup.FlowConstant(CurrentTag, UnitsDatabase),
                            DatabaseLookup.WeightConstant(CurrentTag, UnitsDatabase),
                            DatabaseLookup.DiameterConstant(CurrentTag, UnitsDatabase),
                            valveSize, CurrentTag.Fluid.FluidType, CurrentTag.Units.Flow, CurrentTag.Fluid.StockConsistency);

                        calcs.CalcHydNoise(DatabaseLookup.PressureConstant(CurrentTag, UnitsDatabase),
                            outletPipeThickness, DatabaseLookup.DiameterConstant(CurrentTag, UnitsDatabase),
                            CurrentTag.OutletPipeInsulation.InsulationType, outletPipeInsulThk);

                        break;
                }
                // Copies every result back into the condition, overwriting what it held, including
                // the Cv, flow rate and pressure drop.
                conditionData.Cv = calcs.Cv;
                conditionData.PositionOpen = calcs.PositionOpen;
                conditionData.Velocity = calcs.Velocity;
                conditionData.SpecialCondition = calcs.SpecialCondition;
                conditionData.PressureDropRatio = calcs.PressureDropRatio;
                conditionData.PressureDrop = calcs.PressDrop;
                conditionData.CriticalPressureDrop = calcs.CriticalPressureDrop;
                conditionData.NoiseLevel = calcs.NoiseLevel;
                conditionData.IncipientPressureDrop = calcs.IncipientPressureDrop;
                conditionData.PressureDrop = calcs.PressDrop;
                conditionData.FlowRate = calcs.FlowRate;
            }
        }
        /// <summary>
        /// Returns true if the diameter units is inches
        /// </summary>
        private bool IsInches
        {
            get
            {
                // True only for Diameter.IN; every other diameter unit gives false.
                if (CurrentTag.Units.Diameter == Diameter.IN)
                {
                    return true;
                }
                else
                    return false;
            }
        }
        private void ribbonButtonProjectNew_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        /// <summary>
        /// Set only while a new-tag dialog is open. The handler clears it in finally, so an
        /// exception there does not leave it set.
        /// </summary>
        public bool CreatingNewTag
        {
            get
            {
                return _creatingNewTag;
            }
            set
            {
                _creatingNewTag = value;
            }
        }
        private void ribbonButtonTagNew_Click(object sender, EventArgs e)
        {
            TagForm tagForm = new TagForm();
            // The current tag has no number yet, so the dialog names that tag in place rather than
            // adding a new one. This path applies no blank or duplicate check.
            if (string.IsNullOrEmpty(CurrentTag.TagInfo.Number))
            {
                try
                {
                    CreatingNewTag = true;
                    if (tagForm.ShowDialog() == DialogResult.OK)
                    {
                        CurrentTag.TagInfo.Number = tagForm.TagNumber;
                        // Items.Add returns the new item's index. Selecting it fires
                        // comboBoxTagNumber_SelectedIndexChanged, which performs the tag switch.
                        int i = comboBoxTagNumber.Items.Add(CurrentTag.TagInfo.Number);
                        comboBoxTagNumber.SelectedIndex = i;
                    }
                }
                finally
                {
                    CreatingNewTag = false;
                }
            }
            else
            {
                try
                {
                    CreatingNewTag = true;
                    bool ok = true;
                    // Shows the dialog again after a blank or duplicate number until a valid
                    // number is entered or the user cancels.
                    do
                    {
                        if (tagForm.ShowDialog() == DialogResult.OK)
                        {
                            if (tagForm.TagNumber.Trim().Length == 0)
                            {
                                System.Windows.Forms.MessageBox.Show("The tag number cannot be blank.",
                                    "Blank Tag", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                ok = false;
                            }
                            else if (this.FindTag(tagForm.TagNumber) != null)
                            {
                                System.Windows.Forms.MessageBox.Show(string.Format("The tag [{0}] already exists.", tagForm.TagNumber),
                                    "Duplicate Tag", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                ok = false;
                            }
                            else
                            {
                                ok = true;
                                // The new tag gets default values, joins the project, and is
                                // selected. The selection handler then offers to keep edits to the
                                // previous tag and loads this one.
                                Tag tag = new Tag();
                                tag.TagInfo.Number = tagForm.TagNumber;
                                this.FillTagWithDefaults(tag);
                                this.Project.Tags.Add(tag);
                                this.Project.IsDirty = true;
                                int i = comboBoxTagNumber.Items.Add(tag.TagInfo.Number);
                                comboBoxTagNumber.SelectedIndex = i;
                            }
                        }
                        else
                        {
                            // if user clicked cancel
                            ok = true;
                        }
                    } while (!ok);
                }
                finally
                {
                    CreatingNewTag = false;
                }
            }
        }
        private void ribbonButtonTagCopy_Click(object sender, EventArgs e)
        {
            // The clone is a separate copy, so editing it does not touch the source tag. No
            // ExchangeData call precedes it, unlike rename, so it copies CurrentTag as stored.
            CloneIt<Tag> cloneIt = new CloneIt<Tag>();
            Tag newTag = cloneIt.Clone(CurrentTag);
            TagForm tagForm = new TagForm();
            tagForm.Text = "Copy Tag";
            if (tagForm.ShowDialog() == DialogResult.OK)
            {
                // A blank number shows a message and ends the copy; the dialog is not shown again.
                if (tagForm.TagNumber.Trim().Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("The tag number cannot be blank.", "Blank Tag",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    newTag.TagInfo.Number = tagForm.TagNumber;
                    // Duplicates are detected against the combo's items, which hold the numbers of
                    // the project's tags.
                    if (comboBoxTagNumber.Items.Contains(newTag.TagInfo.Number))
                    {
                        string message = string.Format("The tag [{0}] already exists.", tagForm.TagNumber);
                        System.Windows.Forms.MessageBox.Show(message, "Duplicate Tag",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }

                    else
                    {
                        this.Project.Tags.Add(newTag);
                        this.Project.IsDirty = true;
                        comboBoxTagNumber.Items.Add(newTag.TagInfo.Number);
                        // Selecting the new number fires the selection handler, which switches the
                        // form to the copy.
                        comboBoxTagNumber.SelectedItem = newTag.TagInfo.Number;
                    }
                }
            }

        }
        /// <summary>
        /// Rename the current tag
        /// </summary>
        private void ribbonButtonTagRename_Click(object sender, EventArgs e)
        {
            // The old number and tag object are kept so both can be removed once the renamed tag
            // is selected.
            string previousNumber = CurrentTag.TagInfo.Number;
            Tag previousTag = CurrentTag;
            TagForm tagForm = new TagForm();
            tagForm.Text = "Rename Tag";
            if (tagForm.ShowDialog() == DialogResult.OK)
            {
                if (tagForm.TagNumber.Trim().Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("The tag number cannot be blank.", "Blank Tag",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    if (comboBoxTagNumber.Items.Contains(tagForm.TagNumber))
                    {
                        string message = string.Format("The tag [{0}] already exists.", tagForm.TagNumber);
                        System.Windows.Forms.MessageBox.Show(message, "Duplicate Tag",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }

                    else
                    {
                        CloneIt<Tag> cloneIt = new CloneIt<Tag>();
                        Tag newTag = cloneIt.Clone(CurrentTag);
                        // Pulls the on-screen values into the clone, so unsaved edits carry over
                        // to the renamed tag.
                        this.ExchangeData(DialogExchangeDirection.FromDialog, newTag, true);
                        newTag.TagInfo.Number = tagForm.TagNumber;
                        // The undo snapshot holds the tag as it was before editing. It is renamed
                        // here so it still matches the new number later.
                        Tag tagForUndo = cloneIt.Clone(UndoTag);
                        tagForUndo.TagInfo.Number = tagForm.TagNumber;
                        this.UndoTag = null;  // prevent prompt to save modifications
                        this.Project.Tags.Add(newTag);
                        comboBoxTagNumber.Items.Add(newTag.TagInfo.Number);
                        // The selection handler overwrites UndoTag with a clone of newTag,
                        // on-screen edits included.
                        comboBoxTagNumber.SelectedItem = newTag.TagInfo.Number;
                        // Restores the pre-edit baseline under the new number, so the rename's
                        // unsaved edits still count as modifications at the next switch prompt.
                        this.UndoTag = tagForUndo;
                        // The old entry is removed only after the new one is selected, so the
                        // selection handler never runs against a missing current tag; the removal
                        // itself is not a tag switch.
                        SwitchingTag = true;
                        comboBoxTagNumber.Items.Remove(previousNumber);
                        SwitchingTag = false;
                        // The renamed tag was appended at the end of Project.Tags, so the tag
                        // moves to the end of the list.
                        this.Project.Tags.Remove(previousTag);
                        this.Project.IsDirty = true;
                    }
                }
            }
        }
        /// <summary>
        /// Delete the current tag from the project
        /// </summary>
        private void ribbonButtonTagDelete_Click(object sender, EventArgs e)
        {
            string message = string.Format("Delete tag [{0}]?", CurrentTag.TagInfo.Number);
            if (System.Windows.Forms.MessageBox.Show(message, "Delete Tag",
                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The position is remembered so a neighbouring tag can be selected after removal.
                int i = comboBoxTagNumber.SelectedIndex;
                // Suppresses the selection handler while the item is removed, so no save prompt is
                // raised and no tag is loaded for the tag being deleted.
                SwitchingTag = true;
                comboBoxTagNumber.Items.Remove(CurrentTag.TagInfo.Number);
                SwitchingTag = false;
                this.Project.Tags.Remove(CurrentTag);
                this.Project.IsDirty = true;
                // The deleted tag's snapshot must not be compared against the next tag.
                this.UndoTag = null;
                // With no tags left, a blank unnumbered tag is set as current and the display is
                // reset. It is not added to the combo because it has no number yet.
                if (this.Project.Tags.Count == 0)
                {
                    Tag tag = new Tag();
                    this.Project.Tags.Add(tag);
                    CurrentTag = tag;
                    SetDisplayDefaults();
                }
                else
                {
                    // Selects the item before the removed one, or the first item. Deleting index 3
                    // selects 2; deleting index 0 selects the former second item, now at 0. The
                    // assignment fires the switch handler.
                    comboBoxTagNumber.SelectedIndex = Math.Max(i - 1, 0);
                }
            }
        }
        private void comboBoxTagNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Guards against re-entry. The handler's own combo changes and the callers that
                // set SwitchingTag skip everything here.
                if (SwitchingTag == false)
                {
                    SwitchingTag = true;
                    // Pulls the dialog into the outgoing tag so the comparison below sees the
                    // user's latest edits.
                    this.ExchangeData(DialogExchangeDirection.FromDialog, CurrentTag, true);
                    if (UndoTag != null && CurrentTag != null)
                    {
                        if (UndoTag.CompareTo(CurrentTag) != 0)
                        {
                            string message = string.Format("Tag [{0}] has been modified. Save the tag before switching?",
                                UndoTag.TagInfo.Number);
                            if (System.Windows.Forms.MessageBox.Show(message, "Modified Tag",
                                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Keeping the edits leaves them in the tag and only marks the
                                // project as modified.
                                Project.IsDirty = true;
                            }
                            else
                            {
                                // Discarding replaces the tag in the project list with the
                                // untouched snapshot. This requires the outgoing tag's number to
                                // be in Project.Tags.
                                this.Project.Tags[FindTagIndex(CurrentTag.TagInfo.Number)] = UndoTag;
                            }
                        }
                    }
                    // Looks up the incoming tag by the combo text. When that fails and the project
                    // has a single tag, such as an unnumbered one, that tag is used.
                    CurrentTag = FindTag(comboBoxTagNumber.Text);
                    if (CurrentTag == null && this.Project.Tags.Count == 1)
                    {
                        CurrentTag = this.Project.Tags[0];
                    }
                    CloneIt<Tag> cloneIt = new CloneIt<Tag>();
                    // The fresh snapshot becomes the baseline for the next modified-tag
                    // comparison.
                    UndoTag = cloneIt.Clone(CurrentTag);
                    ExchangeData(DialogExchangeDirection.ToDialog);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged but not shown to the user.
                log.LogError(ex);
            }
            finally
            {
                // Clears the flag even when the guard skipped the work. A caller that sets
                // SwitchingTag therefore cannot count on it staying set after any selection
                // change.
                SwitchingTag = false;
            }
        }
        private int FindTagIndex(string tagNumber)
        {
            // Returns the index of the first tag whose number equals tagNumber exactly
            // (case-sensitive), or -1 if there is none.
            return Project.Tags.FindIndex(inTag =>
            {
                if (inTag.TagInfo.Number == tagNumber)
                {
                    return true;
                }
                else
                    return false;
            });
        }
        private Tag FindTag(string tagNumber)
        {
            // Returns the first tag whose number equals tagNumber exactly, or null if there is
            // none. With duplicate numbers, the earlier tag wins.
            return Project.Tags.Find(inTag =>
            {
                if (inTag.TagInfo.Number == tagNumber)
                {
                    return true;
                }
                else
                    return false;
            });
        }
        private void ResetValveComboBoxes(ValveAttribute attribute)
        {
            // Skipped during a tag switch, so loading a tag's saved valve choices does not clear
            // its dependent choices.
            if (SwitchingTag)
            {

                return;
            }
            try
            {
                // Flags are tested from the top level down and only the first match runs. Style
                // clears Size and everything below it; Size clears TrimChar and below; TrimChar
                // clears TrimStyle and below; TrimStyle clears only TrimSize. Each of these also
                // blanks the 100% Cv text.
                if ((attribute & ValveAttribute.Style) != 0)
                {
                    this.ResetComboBox(this.comboBoxValveSize);
                    this.ResetComboBox(this.comboBoxValveTrimChar);
                    this.ResetComboBox(this.comboBoxValveTrimStyle);
                    this.ResetComboBox(this.comboBoxValveTrimSize);
                    this.textBox100CV.Text = string.Empty;
                }
                else if ((attribute & ValveAttribute.Size) != 0)
                {
                    this.ResetComboBox(this.comboBoxValveTrimChar);
                    this.ResetComboBox(this.comboBoxValveTrimStyle);
                    this.ResetComboBox(this.comboBoxValveTrimSize);
                    this.textBox100CV.Text = string.Empty;
                }
                else if ((attribute & ValveAttribute.TrimChar) != 0)
                {
                    this.ResetComboBox(this.comboBoxValveTrimStyle);
                    this.ResetComboBox(this.comboBoxValveTrimSize);
                    this.textBox100CV.Text = string.Empty;
                }
                else if ((attribute & ValveAttribute.TrimStyle) != 0)
                {
                    this.ResetComboBox(this.comboBoxValveTrimSize);
                    this.textBox100CV.Text = string.Empty;
                }
                // Reads the cleared controls back into the tag so it no longer holds stale
                // dependent choices.
                ExchangeData(DialogExchangeDirection.FromDialog);
            }
            finally
            {
            }
        }
        private void ResetComboBox(HyphenCombBox hyphenCombBox)
        {
            // Clears the items and text and disables the box. The handler one level up re-enables
            // it when it becomes valid.
            hyphenCombBox.Items.Clear();
            hyphenCombBox.Text = string.Empty;
            hyphenCombBox.Enabled = false;
        }
        /// <summary>
        /// Prevent TextChanged event from firing
        /// </summary>
        private void ResetComboBox(HyphenCombBox hyphenCombBox, EventHandler e)
        {
            // Detaches handler e while the text is blanked, so clearing does not raise it. Unlike
            // the other overload, this one leaves the items and the enabled state alone.
            hyphenCombBox.TextChanged -= new System.EventHandler(e);
            hyphenCombBox.Text = string.Empty;
            hyphenCombBox.TextChanged += new System.EventHandler(e);
        }
        private void comboBoxValveStyle_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignored while the form is filling controls from the tag, so loading a tag does
                // not clear its results or reset its valve choices.
                if (this.SettingToDialog)
                    return;
                this.ClearGridOfCalculatedValues();
                ExchangeData(DialogExchangeDirection.FromDialog);
                if (!string.IsNullOrEmpty(CurrentTag.Valve.Style))
                {
                    this.ResetValveComboBoxes(ValveAttribute.Style);
                    // Enables the size combo without filling it; its items are loaded when it
                    // drops down.
                    this.comboBoxValveSize.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                this.log.LogError(ex);
                this.DisplayError(log);
            }
        }
        private void comboBoxValveSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.SettingToDialog)
                    return;
                this.ClearGridOfCalculatedValues();
                ExchangeData(DialogExchangeDirection.FromDialog);
                if (!string.IsNullOrEmpty(CurrentTag.Valve.Size))
                {
                    this.ResetValveComboBoxes(ValveAttribute.Size);
                    this.comboBoxValveTrimChar.Enabled = true;
                    this.LoadValveTrimCharCombo();
                    // With only one trim characteristic available it is selected automatically.
                    // That fires the trim-characteristic handler, which continues the cascade.
                    this.AutoSelectSingleItem(this.comboBoxValveTrimChar);
                }
            }
            catch (Exception ex)
            {
                this.log.LogError(ex);
                this.DisplayError(log);
            }
        }
        private void comboBoxValveSize_DropDown(object sender, EventArgs e)
        {
            this.LoadValveSizeCombo();
        }
        /// <summary>
        /// Unlike the style and size handlers, this handler has no try/catch, so an exception from
        /// the lookups propagates to the caller.
        /// </summary>
        private void comboBoxValveTrimChar_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.SettingToDialog)
                return;
            this.ClearGridOfCalculatedValues();
            ExchangeData(DialogExchangeDirection.FromDialog);
            if (!string.IsNullOrEmpty(CurrentTag.Valve.TrimChar))
            {
                this.ResetValveComboBoxes(ValveAttribute.TrimChar);
                this.comboBoxValveTrimStyle.Enabled = true;
                this.LoadValveTrimStyleCombo();
                this.AutoSelectSingleItem(this.comboBoxValveTrimStyle);
            }
        }
        private void comboBoxValveTrimChar_DropDown(object sender, EventArgs e)
        {
            LoadValveTrimCharCombo();
        }
        private void LoadValveTrimStyleCombo()
        {
            try
            {
                // Items are cleared first, so a null lookup result leaves the combo empty. Errors
                // here are logged and shown, while the trim-size and trim-characteristic loaders
                // do not catch.
                this.comboBoxValveTrimStyle.Items.Clear();
                DataTable trimStyleTable = DatabaseLookup.LoadValveTrimStyles(CurrentTag, ValveDatabase);
                const string fieldName = "TStyle";
                if (trimStyleTable != null)
                {
                    foreach (DataRow trimStyleRow in trimStyleTable.Rows)
                    {
                        this.comboBoxValveTrimStyle.Items.Add(
                            Database.AccessDatabase.ToString(trimStyleRow[fieldName]));
                    }
                }
            }
            catch (Exception ex)
            {
                log.LogError(ex);
                this.DisplayError(log);
            }
        }
        private void LoadValve100CvTextbox()
        {
            this.textBox100CV.Text = string.Empty;
            DataTable valveTable = DatabaseLookup.LoadValve(CurrentTag, ValveDatabase);
            const string fieldName = "CV10";
            if (valveTable != null)
            {
                // With several rows the text ends with the last row's value. With none, it stays
                // blank.
                foreach (DataRow valveRow in valveTable.Rows)
                {
                    this.textBox100CV.Text = Database.AccessDatabase.ToString(valveRow[fieldName]);
                }
            }
        }
        private void LoadValveTrimSizeCombo()
        {
            this.comboBoxValveTrimSize.Items.Clear();
            DataTable trimSizeTable = DatabaseLookup.LoadValveTrimSizes(CurrentTag, ValveDatabase);
            const string fieldName = "TSize";
            if (trimSizeTable != null)
            {
                foreach (DataRow trimSizeRow in trimSizeTable.Rows)
                {
                    this.comboBoxValveTrimSize.Items.Add(
                        Database.AccessDatabase.ToString(trimSizeRow[fieldName]));
                }
            }
        }
        /// <summary>
        /// If combo has only one item, select it
        /// </summary>
        public void AutoSelectSingleItem(ComboBox combo)
        {
            // Only a single choice is picked; zero or several are left for the user.
            if (combo.Items.Count == 1)
            {
                try
                {
                    combo.SelectedIndex = 0;
                }
                finally
                {
                }
            }
        }
        private void LoadValveTrimCharCombo()
        {
            this.comboBoxValveTrimChar.Items.Clear();
            DataTable trimCharTable = DatabaseLookup.LoadValveTrimChars(CurrentTag, ValveDatabase);
            const string fieldName = "TChar";
            if (trimCharTable != null)
            {
                foreach (DataRow trimCharRow in trimCharTable.Rows)
                {
                    this.comboBoxValveTrimChar.Items.Add(
                        Database.AccessDatabase.ToString(trimCharRow[fieldName]));
                }
            }
        }
        private void LoadValveSizeCombo()
        {
            this.comboBoxValveSize.Items.Clear();
            DataTable valveSizeTable = DatabaseLookup.LoadValveSizes(CurrentTag, ValveDatabase);
            // The column depends on the tag's diameter unit. Diameter.IN reads the column
            // "ValveSize_IN".
            string fieldName = "ValveSize_" + CurrentTag.Units.Diameter;
            if (valveSizeTable != null)
            {
                foreach (DataRow valveSizeRow in valveSizeTable.Rows)
                {
                    this.comboBoxValveSize.Items.Add(
                        Database.AccessDatabase.ToString(valveSizeRow[fieldName]));
                }
            }
        }
        private void c1FlexGrid1_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                // Only the edited column's calculated values are cleared, then the whole grid is
                // restyled and read back into the tag.
                this.ClearGridColumnCalculatedValues(e.Col);
                this.FormatCells();
                ExchangeData(DialogExchangeDirection.FromDialog);
            }
            catch (Exception ex)
            {
                this.log.LogError(ex);
                this.DisplayError(log);
            }
        }
        private void c1FlexGrid1_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                // Editable cells switch to the plain "Number" style while being edited.
                // FormatCells restores the decimal-place style after the edit.
                if (!this.c1FlexGrid1.GetCellStyle(e.Row, e.Col).Name.StartsWith("ReadOnly"))
                {
                    this.c1FlexGrid1.SetCellStyle(e.Row, e.Col, "Number");
                }
            }
            catch (Exception ex)
            {
                this.log.LogError(ex);
                this.DisplayError(log);
            }
        }
        /// <summary>
        /// Set the appropriate cell style for formatting:
        ///	number format with 0,1,2,3 or 4 decimal places
        ///	read only format
        ///	readonly format with 0,1,2,3 or 4 decimal places
        /// </summary>
        private void FormatCells()
        {
            string cellstyle = string.Empty;
            string decimalstyle = string.Empty;
            // Both bounds are inclusive. Each cell is styled independently from its current value.
            for (int r = Constants.Grid.StartConditionRows; r <= Constants.Grid.EndConditionRows; r++)
            {
                for (int c = Constants.Grid.StartConditionColumns; c <= Constants.Grid.EndConditionColumns; c++)
                {
                    object val = this.c1FlexGrid1[r, c];
                    double number = 0;
                    if (val is double)
                    {
                        number = (double)val;
                    }
                    else
                    {
                        if (val != null)
                        {
                            if (val.ToString().Length > 0)
                            {
                                // Text in row 11 is treated as a regime name, with spaces turned
                                // into underscores. "Mild Cav" becomes Mild_Cav and gets style
                                // "Regime_Mild_Cav". Any regime other than None that has no case
                                // of its own gets the critical-cavitation style.
                                if (r == 11)
                                {
                                    try
                                    {
                                        // Enum.Parse is case-sensitive and throws on unknown text.
                                        // That error is logged and the cell keeps its style.
                                        Regime regime = (Regime)Enum.Parse(typeof(Regime), 
                                            val.ToString().Replace(' ', '_'));
                                        if (regime != Regime.None)
                                        {
                                            string cellStyleName = string.Empty;
                                            switch (regime)
                                            {
                                                case Regime.Flashing:
                                                    cellStyleName = "Regime_Flashing";
                                                    break;
                                                case Regime.Onset_Cav:
                                                    cellStyleName = "Regime_Onset_Cav";
                                                    break;
                                                case Regime.Mild_Cav:
                                                    cellStyleName = "Regime_Mild_Cav";
                                                    break;
                                                case Regime.Mod_Cav:
                                                    cellStyleName = "Regime_Mod_Cav";
                                                    break;
                                                case Regime.Sev_Cav:
                                                    cellStyleName = "Regime_Sev_Cav";
                                                    break;
                                                default:
                                                    cellStyleName = "Regime_Critical_Cav";
                                                    break;
                                            }
                                            this.c1FlexGrid1.SetCellStyle(r, c, cellStyleName);
                                        }
                                        continue;
                                    }
                                    catch (Exception ex)
                                    {
                                        this.log.LogError(ex);
                                    }
                                }
                            }
                        }
                        // Non-numeric cells outside the regime row, and null or empty cells, keep
                        // their current style.
                        continue;
                    }
                    // Decimal places shrink as the value grows: 0.005 gets 4, 0.5 gets 3, 5 gets
                    // 2, 50 gets 1, 500 gets 0. Negative values fall under the first case and get
                    // 4.
                    if (number < .01)
                    {
                        decimalstyle = "4";
                    }
                    else if (number >= .01 && number < 1.0)
                    {
                        decimalstyle = "3";
                    }
                    else if (number >= 1.0 && number < 10.0)
                    {
                        decimalstyle = "2";
                    }
                    else if (number >= 10.0 && number < 100.0)
                    {
                        decimalstyle = "1";
                    }
                    else if (number >= 100.0)
                    {
                        decimalstyle = "0";
                    }
                    // Input rows get "Number" plus the digit and result rows get "ReadOnly" plus
                    // the digit, e.g. "ReadOnly2". StartEdit relies on the "ReadOnly" prefix.
                    if (r < Constants.Grid.StartReadOnlyRow)
                    {
                        cellstyle = "Number";
                    }
                    else
                    {
                        cellstyle = "ReadOnly";
                    }
                    this.c1FlexGrid1.SetCellStyle(r, c, cellstyle + decimalstyle);
                }
            }
        }
    }
}
