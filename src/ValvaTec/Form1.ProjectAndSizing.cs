/*
 * Handles project file open and save, the unit and pressure-entry handlers that reset the
 * calculation grid, and the valve sizing run for the form. ExchangeData(FromDialog) pulls the
 * controls into CurrentTag before work starts, and ExchangeData(ToDialog) pushes results back to
 * the screen. Opening checks for unsaved changes, may save, picks a path, deserializes the
 * project, rewrites some trim styles, fills the tag combo and updates the recent-file list. Sizing
 * validates the tag, queries candidate valve rows and tries them in order until the calculation
 * succeeds. It then labels each condition with its cavitation regime when that is supported.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using C1.Win.C1FlexGrid;
using C1.Win.C1Ribbon;
using C1.Win.C1Input;
using SOLSANEX.FileIO;
using System.Security.Principal;


namespace ValvaTec
{    
	public partial class Form1 : C1.Win.C1Ribbon.C1RibbonForm
	{
        /// <summary>
        /// Makes the two pressure-entry check boxes act like radio buttons: both named boxes are
        /// unchecked, then whichever one raised the event is checked again. The grid is cleared
        /// before ExchangeData reads the new mode, and SetGridLabels then retitles the columns for
        /// it.
        /// </summary>
        private void ribbonCheckBoxPressureEntry_Click(object sender, EventArgs e)
        {
            this.ribbonCheckBoxPressureEntryOutletPressure.Checked = false;
            this.ribbonCheckBoxPressureEntryPressurDrop.Checked = false;

            // The cast throws InvalidCastException if this handler is ever wired to a control that
            // is not a RibbonCheckBox.
            RibbonCheckBox cb = (RibbonCheckBox)sender;
            cb.Checked = true;
            this.ClearGrid();
            this.ExchangeData(DialogExchangeDirection.FromDialog);
            this.SetGridLabels();
        }

        private void comboBoxFlowUnit_TextChanged(object sender, EventArgs e)
        {
            // The early return is skipped while no flow unit is stored yet, so the first unit
            // chosen for a tag always clears the grid.
            if (this.CurrentTag.Units.Flow != null)
            {
                // Choosing the unit that is already stored keeps the grid values; only a real
                // change clears and relabels them.
                if (this.comboBoxFlowUnit.GetText == this.CurrentTag.Units.Flow)
                {
                    return;
                }
            }

            this.ClearGrid();
            this.ExchangeData(DialogExchangeDirection.FromDialog);
            this.SetGridLabels();
        }

        private void comboBoxPressureUnit_TextChanged(object sender, EventArgs e)
        {
            // No null guard here: if the stored pressure unit is null and the combo has text, the
            // strings differ and the grid is cleared.
            if (this.comboBoxPressureUnit.GetText == this.CurrentTag.Units.Pressure)
            {
                return;
            }

            // Clear, read back, relabel: the same three-step order as the other unit handlers, so
            // grid headings always match the unit just read into the tag.
            this.ClearGrid();
            this.ExchangeData(DialogExchangeDirection.FromDialog);
            this.SetGridLabels();
        }

        private void comboBoxTemperatureUnit_TextChanged(object sender, EventArgs e)
        {
            // String equality means the same unit text leaves the grid untouched, while a null
            // stored unit compared with any text counts as a change.
            if (this.comboBoxTemperatureUnit.GetText == this.CurrentTag.Units.Temperature)
            {
                return; //User didn't change units.
            }

            this.ClearGrid();
            this.ExchangeData(DialogExchangeDirection.FromDialog);
            this.SetGridLabels();
        }

        private void comboBoxDiameterUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a diameter unit is what enables the pipe group; the pipe lists below depend
            // on the unit chosen.
            this.groupBoxPipe.Enabled = true;

            Diameter diaWithUnits;
            // Only the exact text "MM" selects millimetres; any other text, including an empty
            // one, falls through to inches.
            if (this.comboBoxDiameterUnit.GetText == "MM")
            {
                diaWithUnits = Diameter.MM;
            }
            else
            {
                diaWithUnits = Diameter.IN;
            }

            // Both the pipe data and the outlet insulation thickness lists are reloaded for the
            // chosen unit, so entries from the old unit are not kept.
            this.LoadPipeDataCombo(diaWithUnits);
            this.LoadOutletPipeInsulationThicknessCombo(diaWithUnits);

            // Setting SelectedIndex to 0 throws ArgumentOutOfRangeException if the reloaded list
            // is empty, so the loaders must leave at least one item.
            this.comboBoxInletPipeSize.SelectedIndex = 0;
            this.comboBoxOutletSchedule.SelectedIndex = 0;            
            // Valve choices are reset starting from Style; valve size is enabled again only when
            // the tag still has a style.
            this.ResetValveComboBoxes(ValveAttribute.Style);
            if (!string.IsNullOrEmpty(this.CurrentTag.Valve.Style))
            {
                this.comboBoxValveSize.Enabled = true;
            }

            // The insulation type is reset before ExchangeData so the tag reads None rather than a
            // type picked under the old unit.
            this.OutletPipeInsulationType = ValvaTec.OutletPipeInsulationType.None; //Reset
            this.ExchangeData(DialogExchangeDirection.FromDialog);
        }

        private void DefaultUnitsSetup()
        {
            // The dialog is given this form through its form field before it is shown modally.
            DefaultunitsSetupForm defaultunitsSetupDialog = new DefaultunitsSetupForm();
            defaultunitsSetupDialog.form = this;
  
            defaultunitsSetupDialog.ShowDialog();
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed explicitly here.
            defaultunitsSetupDialog.Dispose();
        }

        private void ribbonGroupDefaultUnits_DialogLauncherClick(object sender, EventArgs e)
        {
            DefaultUnitsSetup();
        }

        private void ribbonButtonProjectOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // Passing null makes OpenProject ask the user for a file instead of opening a
                // known path.
                OpenProject(null);
            }
            catch (Exception ex)
            {
				// OpenProject catches its own errors; this catch covers anything raised outside
				// that handling.
				log.LogError(ex);
                DisplayError(log);                
            }
        }

        private void OpenProject(string projectPath)
        {
			// The dialog is created up front but only shown when no path is passed in.
			OpenFileDialog fileDialog = new OpenFileDialog();

            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Unsaved changes get a Yes/No/Cancel prompt: Yes saves and aborts the open if
                // that save returns false (the save dialog was cancelled), No discards the
                // changes, and Cancel aborts.
                if (IsProjectDirty())
                {
					DialogResult result = MessageBox.Show(string.Format("The project [{0}] has has been modified.\nSave the modifications?", this.Project.ProjectName), "Modified Project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

					if (result == DialogResult.Yes)
					{
						if (!this.SaveProject())
							return;
					}
					else if (result == DialogResult.Cancel)
					{
						return;
					}

					// Reached after Yes or No; the undo snapshot of the project being left is
					// dropped before another is opened.
					this.UndoTag = null;
                }

                // A non-null path is used as given, with no file dialog.
                if (projectPath == null)
                {
					fileDialog.Filter = "Alpha-I (*.alphaI)|*.alphaI";
					if (fileDialog.ShowDialog() == DialogResult.OK)
					{
						// ProjectPath is set before the file is read, and OpenFile then reads from
						// that property.
						ProjectPath = fileDialog.FileName;
					}
					else
					{
						return;
					}
                }
                else
                {
                    ProjectPath = projectPath;
                }


                // The recent-file list is updated only after OpenFile returns; an exception skips
                // straight to the catch and leaves the list as it was.
                this.OpenFile(this.ProjectPath);
                // AddPath, SaveMRU then RestoreMRU is the same sequence the save handlers use.
                this.MruFilePaths.AddPath(ProjectPath);
                this.SaveMRU();
                this.RestoreMRU();
            }
            catch (Exception ex)
            {
				log.LogError(ex);
                DisplayError(log);                
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// No catch here: read and fix-up errors propagate to the caller, which logs and shows
        /// them, while finally still restores the cursor.
        /// </summary>
        private void OpenFile(string path)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Serializer<Project> pRdr = new Serializer<Project>();            

                // Fix-ups run on the loaded project before any tag reaches the screen, so the
                // combos never show the older trim names.
                this.Project = pRdr.Read(path);
                FixupTag(this.Project);
                // The tag combo lists tag numbers in the project's order; with no tags it stays
                // empty and nothing is selected.
                this.comboBoxTagNumber.Items.Clear();
                foreach (Tag tag in this.Project.Tags)
                {
                    this.comboBoxTagNumber.Items.Add(tag.TagInfo.Number);
                }
                if (this.Project.Tags.Count > 0)
                {
                    this.comboBoxTagNumber.SelectedIndex = 0;
                }

                // The title shows the file name with its extension, e.g. "Mill.alphaI".
                this.SetTitle(Path.GetFileName(path));
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }


        }

        /// <summary>
        /// Rewrites loaded trim styles for certain valve styles so older project files match the
        /// current trim names. A style or trim style that is not set is left as it is.
        /// </summary>
        private void FixupTag(Project project)
        {
            // Matching is on the upper-cased style, so "bos" and "BOS" match alike, while a null
            // style becomes empty and matches no case. For BOS only a trim of "US" in any case
            // becomes "Flow into Flat" and other trims stay. BHP, PEC, RCV and VPB overwrite the
            // trim style whatever it held, including null.
            string shaftDownStream = "Shaft Down Stream";
            string flowIntoFlat = "Flow into Flat";
            foreach( Tag tag in project.Tags)
            { //valve trim style doesn't exist for all the valves.
                
                switch ((tag.Valve.Style ?? string.Empty).ToUpper())
                {
                    case "BOS":
                        if ((tag.Valve.TrimStyle ?? string.Empty).ToUpper() == "US")
                        {
                            tag.Valve.TrimStyle = flowIntoFlat;
                        }
                        break;
                    case "BHP":
                        tag.Valve.TrimStyle = flowIntoFlat;
                        break;
                    case "PEC":
                        tag.Valve.TrimStyle = shaftDownStream;
                        break;
                    case "RCV":
                        tag.Valve.TrimStyle = shaftDownStream;
                        break;
                    case "VPB":
                        tag.Valve.TrimStyle = shaftDownStream;
                        break;
                }
            }
        }

        private void SetTitle(string projectName)
        {
            this.Text = projectName + " - " + Application.ProductName + " v" + Application.ProductVersion; 
        }

        private void ribbonButtonProjectSaveAs_Click(object sender, EventArgs e)
        {
            // The current path is kept so it can be restored if the user cancels the Save As
            // dialog.
            string ppath = this.ProjectPath;
            // Clearing the path forces SaveProject to show its save dialog instead of writing to
            // the current file.
            this.ProjectPath = null;

            // Control values are read into the project first so edits not yet exchanged are
            // included in the saved file.
            this.ExchangeData(DialogExchangeDirection.FromDialog);
            if (this.SaveProject())
            {
                this.MruFilePaths.AddPath(this.ProjectPath);
                this.SaveMRU();
                this.RestoreMRU();
            }
            else
            {
                // After a cancel, later plain saves go back to the previous file.
                this.ProjectPath = ppath; //Put back
            }
        }

        private void ribbonButtonProjectSave_Click(object sender, EventArgs e)
        {
			// Reads the controls into the project before writing so on-screen edits are saved.
			this.ExchangeData(DialogExchangeDirection.FromDialog);
            // The result is not checked here, so the recent-file steps below run even when the
            // user cancels the save dialog.
            this.SaveProject();
            this.MruFilePaths.AddPath(this.ProjectPath);
            this.SaveMRU();
            this.RestoreMRU();
        }

        /// <summary>
        /// Returns false only when the user cancels the save dialog and true after a write. A
        /// failing write throws out of this method once finally has reset the cursor.
        /// </summary>
        private bool SaveProject()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;



                // A project never saved has no path, so the user is asked for one; an existing
                // path is written over without a prompt.
                if (string.IsNullOrEmpty(this.ProjectPath))
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Filter = "Alpha-I Files (*.alphaI)|*.alphaI";
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        this.ProjectPath = saveFileDialog.FileName;
                    }
                    else
                    {
                        return false;
                    }

                }
                SaveProject(this.Project, this.ProjectPath);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            return true;
        }

        private void SaveProject(Project project, string path)
        {
            // The project name is taken from the file name without its extension, e.g.
            // "Mill.alphaI" gives "Mill".
            project.ProjectName = Path.GetFileNameWithoutExtension(path);
            Serializer<Project> pwtr = new Serializer<Project>();
            // The dirty flag is cleared only once the file is written, so a failed write still
            // prompts to save.
            pwtr.Write(project, path);
            project.IsDirty = false;
            
            CloneIt<Tag> cloner = new CloneIt<Tag>();
            // The undo snapshot is reset to a clone of the current tag as it stood when saved.
            this.UndoTag = cloner.Clone(this.CurrentTag);
            
            // Uses this.ProjectPath rather than the path argument; the only caller here passes
            // ProjectPath, so they match.
            this.SetTitle(Path.GetFileName(this.ProjectPath));
        }


        private void c1ButtonPerformSizingCalcs_Click(object sender, EventArgs e)
        {
            this.PerformSizingCalculations_Click();
        }

        /// <summary>
        /// Entry point shared by the button and the ribbon command. An open grid edit that cannot
        /// be committed stops everything. Otherwise the project is marked dirty before validation,
        /// so a run that later fails validation still leaves it dirty.
        /// </summary>
        void PerformSizingCalculations_Click()
        {            
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (!this.c1FlexGrid1.FinishEditing())
                {
                    return; //Can't calculate so just return.
                }

                this.Project.IsDirty = true;
                this.ExchangeData(DialogExchangeDirection.FromDialog);
                // The style text "Apply Filters" picks the filter route: FilterSetup, then
                // FilterValvesForm chooses style, size and trims. Nothing is calculated if either
                // dialog is not accepted with OK.
                if (this.CurrentTag.Valve.Style != "Apply Filters")
                {
                    this.PerformSizingCalculations();
                }
                else
                {
                    if (this.FilterSetup() == DialogResult.OK)
                    {
                        FilterValvesForm filterValvesDialog = new FilterValvesForm(CurrentTag, FilterSettings, UnitsDatabase, ValveDatabase);
                        if (filterValvesDialog.ShowDialog() == DialogResult.OK)
                        {
                            // The five values chosen in the filter dialog are assigned first, and
                            // ExchangeData then re-reads the dialog so the calculation sees the
                            // current state.
                            this.ValveStyle = filterValvesDialog.ValveStyle;
                            this.ValveSize = filterValvesDialog.ValveSize;
                            this.ValveTrimChar = filterValvesDialog.TrimChar;
                            this.ValveTrimStyle = filterValvesDialog.TrimStyle;
                            this.ValveTrimSize = filterValvesDialog.TrimSize;

                            this.ExchangeData(DialogExchangeDirection.FromDialog);
                            this.PerformSizingCalculations();
                        }
                        filterValvesDialog.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from validation or calculation, such as double.Parse throwing
                // FormatException on non-numeric pipe text, end up here.
                log.LogError(ex);
                DisplayError(log);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void ribbonButtonSizingCalculation_Click(object sender, EventArgs e)
        {
            this.PerformSizingCalculations_Click();
        }

        /// <summary>
        /// Handles valid/invalid entries on Calculation Tab
        /// </summary>
        private void PerformSizingCalculations()
        {

            //First Make sure that the current screen state is valid before performing the calulcations.
            if (this.CurrentTag.Units.IsUnitsGroupInvalid())
            {
                // Checks run in a fixed order and only the first failure is reported, so each
                // warning assumes the earlier groups passed.
                MessageBox.Show("Calculations cannot be performed until all fields in the Units Group are selected.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (this.CurrentTag.Pipe.IsPipeGroupInvalid())
            {
                MessageBox.Show("Calculations cannot be performed until all fields in the Pipe Group are selected.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (double.Parse(this.CurrentTag.Pipe.OutletDiameter) < (2.0 * double.Parse(this.CurrentTag.Pipe.OutletThickness)))
            {
                MessageBox.Show("Pipe Oulet Diameter must be greater than twice the pipe wall thickness.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (double.Parse(this.CurrentTag.Pipe.OutletDiameter) == 0.0)
            {
                MessageBox.Show("Pipe Oulet Diameter must be greater than zero.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                textBoxPipeOutletDiameter.Focus();
            }
            else if (double.Parse(this.CurrentTag.Pipe.OutletThickness) == 0.0)
            {
                MessageBox.Show("Pipe Oulet Thickness must be greater than zero.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                textBoxPipeOutletThickness.Focus();
            }
            else
            {
                switch (this.CurrentTag.SolveFor)
                {
                    case SolveFor.FlowRate:
                    case SolveFor.PressureDrop:
                        // Flow and pressure-drop solving use the tag's selected valve, so the
                        // valve data must be complete.
                        if (!this.CurrentTag.Valve.IsValid)
                        {
                            MessageBox.Show("When solving for Flow or Pressure Drop, all Valve Data must be selected.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        else
                        {
                            // Only the first row of the loaded valve table is read; its CV10 is
                            // the largest Cv the valve allows.
                            DataTable valveTable = DatabaseLookup.LoadValve(this.CurrentTag, this.ValveDatabase);
                            double maxOpenValveCv = Database.AccessDatabase.ToDouble(valveTable.Rows[0]["CV10"]);

                            foreach (ConditionData condition in this.CurrentTag.Conditions)
                            {
                                // A condition Cv equal to CV10 passes; only a larger one stops the
                                // run.
                                if (condition.Cv > maxOpenValveCv)
                                {
                                    MessageBox.Show("Throttling Cv must be greater than 0 and less than the 100% Cv.\nPlease enter a valid Throttling Cv.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }
                        }

                        break;
                    case SolveFor.Cv:
                        // Solving for Cv needs only a style, since the valve rows are searched
                        // below.
                        if (string.IsNullOrEmpty(this.CurrentTag.Valve.Style))
                        {
                            MessageBox.Show("When solving for Cv, Valve Style must be selected.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        break;
                }
                if (this.CurrentTag.Fluid.FluidType == FluidTypes.Pulp_Stock)
                {
                    double stockCowt = double.Parse(this.CurrentTag.Fluid.StockConsistency);
                    // Accepted range is (0, 14]: 14 passes, while 0 and 14.5 are rejected and
                    // focus moves to the consistency box.
                    if ((stockCowt <= 0) || (stockCowt > 14.0))
                    {
                        MessageBox.Show("Stock Consistency must be greater than zero and less than or equal to 14.\nPlease enter a valid Stock Consistency.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        textBoxFluidStockConsistency.Focus();
                        return;
                    }

                    // TPD only raises a caution; the calculation still goes on.
                    if (this.CurrentTag.Units.Flow == "TPD")
                    {
                        MessageBox.Show("Calculations are being performed based on the weight of the fiber at the input consistency, not the weight of the fluid", "Caution", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }

                double valveSize = double.NaN;
                // TryParse sets valveSize to 0 when the text is empty or not a number, replacing
                // the NaN above. A size of 0 never exceeds the pipe sizes, so this check then
                // passes.
                double.TryParse(this.CurrentTag.Valve.Size, out valveSize);
                double iPipeSize = double.Parse(this.CurrentTag.Pipe.InletSize);
                double oPipeSize = double.Parse(this.CurrentTag.Pipe.OutletSize);
                // Example: valve 6 with inlet pipe 4 gives this warning and no calculation; equal
                // sizes are allowed.
                if(valveSize > iPipeSize || valveSize > oPipeSize)
                {
                         MessageBox.Show("Valve Body Size cannot be greater than the Inlet or Outlet Pipe Size.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);                        
                }
                else
                {
                    //Gather valves to be calculated.
                    //Get valves that meet inlet and outlet pipe size requirements.
                    //And get valves that are less than or equal to 100% cv.
                    string selectSQL = DatabaseLookup.CreateSelectedValveSQL(this.CurrentTag);
                    // The query text is built from the tag, so the rows returned depend on its
                    // pipe sizes and valve choices.
                    DataTable validValves = this.ValveDatabase.FillDataTable(selectSQL);

                    //Return no valves if none are matching after being compared to these criteria.
                    if (validValves != null)
                    {
                        // An empty result ends the run with an info message and nothing is
                        // calculated or written back to the screen.
                        if(validValves.Rows.Count == 0)
                        {
                            MessageBoxEx.ShowInfoOK("No valves met the sizing criteria.", null);
                            return;
                        }
                    }

                    //Loop until one is found the satisfies cv requirements
                    //If none found, display "no valve meet criteria".
                    bool matchingValveFound = false;
                    // With a single candidate a CalculationException message is shown straight
                    // away. With several, the message from each failing row is suppressed and one
                    // summary warning follows the loop.
                    bool multipleValvesExist = false;
                    if(validValves.Rows.Count > 1)
                    {
                        multipleValvesExist = true;
                    }
                    // Rows are tried in query order and the first one that calculates without a
                    // CalculationException wins; the flag stops the loop on the next pass.
                    foreach (DataRow validValveRow in validValves.Rows)
                    {
                        if (matchingValveFound)
                        {
                            break;
                        }

                        switch (this.CurrentTag.SolveFor)
                        {
                            case SolveFor.Cv:
                                try
                                {
                                    // CalcForCv writes results into conditions one by one. If it
                                    // throws on a later condition, earlier conditions keep values
                                    // from the rejected row until a later row overwrites them.
                                    CalcForCv(this.CurrentTag, validValveRow);
                                    // The size column name is built from the diameter enum name,
                                    // e.g. Diameter.MM reads "ValveSize_MM".
                                    CurrentTag.Valve.Size = Database.AccessDatabase.ToString(validValveRow["ValveSize_" + this.CurrentTag.Units.Diameter]);
                                    CurrentTag.Valve.TrimChar = Database.AccessDatabase.ToString(validValveRow["TChar"]);
                                    CurrentTag.Valve.TrimStyle = Database.AccessDatabase.ToString(validValveRow["TStyle"]);
                                    CurrentTag.Valve.TrimSize = Database.AccessDatabase.ToString(validValveRow["TSize"]);
                                    CurrentTag.Valve.Cv = Database.AccessDatabase.ToString(validValveRow["CV10"]);
                                    matchingValveFound = true;
                                }
                                catch (CalculationException ex)
                                {
                                    if(!multipleValvesExist)
                                    {
                                        MessageBox.Show(ex.Message);
                                    }
                                }

                                break;
                            case SolveFor.FlowRate:
                                //At this point we are dealing with the currently selected valve, just concentrate on opening the vale that was used for solving as 
                                //opposed to opening all the valves.
                                try
                                {
                                    // CalcForFlowOrPressDrop takes no row, so success ends the
                                    // loop after the first row. A CalculationException shows its
                                    // message and the loop goes on to the next row.
                                    CalcForFlowOrPressDrop();
                                    matchingValveFound = true;
                                }
                                catch (CalculationException ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                break;
                            case SolveFor.PressureDrop:
                                //At this point we are dealing with the currently selected valve, just concentrate on opening the vale that was used for solving as 
                                //opposed to opening all the valves.
                                try
                                {
                                    CalcForFlowOrPressDrop();
                                    matchingValveFound = true;
                                }
                                catch (CalculationException ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                break;
                        }
                    }

                    // A single failing candidate was already reported in its catch, so the summary
                    // warning is only for several candidates with no match.
                    if(multipleValvesExist && !matchingValveFound)
                    {
                        MessageBox.Show(Constants.ValveCvTooLarge,
                        "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    }

                    // Runs even when no valve matched, so cavitation is worked out from whatever
                    // the tag currently holds.
                    if (IsCavitationCalcSupported(this.CurrentTag))
                    {
                        List<CavitationCalcs> cavitationList = this.CalculateCavitation(this.CurrentTag);
                        // Regimes are paired with conditions by position: the i-th result labels
                        // the i-th condition.
                        int i = 0;
                        foreach (CavitationCalcs cavCalc in cavitationList)
                        {
                            this.CurrentTag.Conditions[i].SpecialCondition = string.Empty;
                            if (this.CurrentTag.Conditions[i].IsValid)
                            {
                                // The text is cleared for every condition but set only for valid
                                // ones; underscores in the regime name become spaces, so "A_B"
                                // shows as "A B".
                                this.CurrentTag.Conditions[i].SpecialCondition = cavCalc.Regime.ToString().Replace('_', ' ');
                            }
                            i++;
                        }
                   }

                    // Pushes the written-back valve fields and condition results to the screen.
                    ExchangeData(DialogExchangeDirection.ToDialog);
                }
            }

        }

        /// <summary>
        /// Sizes the tag's conditions against one valve row and writes the results into each
        /// condition. Any CalculationException rejects the row for the caller. Blank conditions are
        /// skipped, incomplete ones get a warning, and liquids with a FluidConstant2 at or above
        /// the absolute inlet pressure are skipped with a warning. The loop never stops early, so
        /// each condition brings its own message box.
        /// </summary>
        private void CalcForCv(Tag tag, DataRow valveRow)
        {
            //This function can throw exceptions, caller takes responsibility to catch.

            FlowRateType flowRateType = DatabaseLookup.VolumeIndicator(tag.Units.Flow, tag.Fluid.Type, this.UnitsDatabase);

            TemperatureUnits functionalTemperatureUnits = TemperatureUnits.UnKnown;
            // UnKnown is passed as the starting or default value when the unit text is parsed into
            // the enum.
            functionalTemperatureUnits = EnumEx.ParseDescriptionToEnum<TemperatureUnits>(functionalTemperatureUnits, tag.Units.Temperature);
            foreach (ConditionData condition in tag.Conditions)
            {
                Calcs calcs = new Calcs(condition);

                calcs.CalcTempAbsTempRank(tag.Units.Temperature);

                // Inlet pressure is made absolute before the blank-row check, and the liquid check
                // below works it out again the same way.
                calcs.InletPress = this.InletPressureAdjustedToAbsolute(tag, condition);

                // A row with every input zero counts as an unused grid row and is skipped with no
                // warning.
                if (calcs.AreAllInputFieldsZero(tag.SolveFor))
                {
                    continue; //Don't attempt to calculate because whole row is blank.
                }

                if (!calcs.AreInputFieldsValid(tag.SolveFor, tag.Fluid.FluidType))
                {
                    MessageBox.Show("Calculations are only being performed for conditions that have all input fields present.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    if (tag.Fluid.FluidType == FluidTypes.Liquid)
                    {
                        double inletPressAbsolute = this.InletPressureAdjustedToAbsolute(tag, condition);
                        // The warning text treats FluidConstant2 as vapor pressure; equality also
                        // fails, e.g. 14.7 against an inlet of 14.7.
                        if (condition.FluidConstant2 >= inletPressAbsolute)
                        {
                            MessageBox.Show("For Liquid Sizing, the Inlet Pressure must be greater than the Vapor Pressure. Please check pressure values and calculate again.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            continue;
                        }
                    }

                    if (tag.Fluid.FluidType == FluidTypes.Pulp_Stock)
                    {
                        // The stock factor is set on calcs before the N constants and the initial
                        // Cv are worked out from it.
                        DatabaseLookup.CalculateStockFactor(tag, calcs, this.UnitsDatabase);
                    }


                    calcs.CalcNConstants(DatabaseLookup.FlowConstant(tag, this.UnitsDatabase),
                        DatabaseLookup.WeightConstant(tag, this.UnitsDatabase),
                        DatabaseLookup.PressureConstant(tag.Units.Pressure, this.UnitsDatabase),
                        DatabaseLookup.TemperatureConstant(tag.Units.Temperature, this.UnitsDatabase),
                        DatabaseLookup.N2Constant(tag, this.UnitsDatabase),
                        DatabaseLookup.N5Constant(tag, this.UnitsDatabase));

                    // Initial Cv from the process conditions alone, before any valve or piping
                    // effects.
                    double cvWithoutValve = calcs.CalcInitCv(tag.Fluid.FluidType, tag.SolveFor, flowRateType);

                    double maxOpenValveCv = Database.AccessDatabase.ToDouble(valveRow["CV10"]);
                    // Example: CV10 of 120 against an initial Cv of 130 throws, rejecting this row
                    // before any iteration.
                    if (maxOpenValveCv <= cvWithoutValve)
                    {
                        throw new CalculationException("Valve Cv is not large enough.");
                    }


                    double valveSize = Database.AccessDatabase.ToDouble(valveRow["ValveSize_" + tag.Units.Diameter.ToString()]);

                    double pipeInSize = double.Parse(tag.Pipe.InletSize);
                    double pipeOutSize = double.Parse(tag.Pipe.OutletSize);
                    double pipeOutThickness = double.Parse(tag.Pipe.OutletThickness);
                    double pipeOutDiameter = double.Parse(tag.Pipe.OutletDiameter);
                    double pipeOutInsThickness = 0.0;
                    // A missing or non-numeric insulation thickness counts as 0.
                    if (!double.TryParse(tag.OutletPipeInsulation.Thickness, out pipeOutInsThickness))
                    {
                        pipeOutInsThickness = 0.0;
                    }

                    if (tag.Units.Diameter == Diameter.IN)
                    {
                        // For inches the size is read again from the "ValveSize_in" column.
                        valveSize = Database.AccessDatabase.ToDouble(valveRow["ValveSize_in"]);
                    }

                    // Piping factors come from the valve size compared with the inlet and outlet
                    // pipe sizes.
                    calcs.CalcK(valveSize, pipeInSize, pipeOutSize);

                    /// Read in the SELDEREN VALVE LIST BY AREA table to get the appropriate Cv, F12, Kc, Xt values
                    /// in order to calculate PO/(1-OF12Cv/Size2))^2 and FP + Flp(Kcp/890)(Cv/Size2)^2 and Xtp * 
                    /// Use the above version of the formulas to determine iterated values of PO, Kc, and Xt
                    /// only do 10 iterations

                    double[] cv = Database.AccessDatabase.ToDoubleArray(valveRow, "CV", 10);
                    double[] f12 = Database.AccessDatabase.ToDoubleArray(valveRow, "F12", 10);
                    double[] kc = Database.AccessDatabase.ToDoubleArray(valveRow, "Kc", 10);
                    double[] xt = Database.AccessDatabase.ToDoubleArray(valveRow, "Xt", 10);


                    // Set when the first warning is shown, so repeated negative sums in later
                    // passes stay silent for this condition.
                    bool isNegative = false; //Only a single warning per condition.

                    // Always ten passes with no early exit. A pass whose Cv exceeds CV10 throws at
                    // once. Example: InitCv 100 and Cv 103 is outside 98 to 102, so InitCv becomes
                    // 103. If the next Cv is 104 it lies within 100.94 to 105.06, so InitCv stays
                    // 103.
                    for (int iterationCount = 0; iterationCount < 10; iterationCount++)
                    {
                        // Coefficients are recomputed from the current Cv on every pass before the
                        // piping-adjusted values, so each pass builds on the previous Cv.
                        calcs.CalcPOF12KcXt(cv, f12, kc, xt);
                        calcs.CalcFPFlpKcpXtp(valveSize);

                        if (calcs.SumK < 0)
                        {
                            if (!isNegative)
                            {
                                MessageBox.Show(Constants.SumKLessThanZero, "Caution", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                isNegative = true;
                            }
                        }
                        // Liquid and stock share the same pressure-drop step, and gas and steam
                        // share theirs; any other fluid type leaves Cv unchanged in the loop.
                        switch (tag.Fluid.FluidType)
                        {
                            case FluidTypes.Liquid:
                                calcs.CalcFfIpdCpd();
                                calcs.CalcLiquidCv(flowRateType);
                                break;
                            case FluidTypes.Gas:
                                calcs.CalcYPdrCpd();
                                calcs.CalcGasCv(flowRateType);
                                break;
                            case FluidTypes.Steam:
                                calcs.CalcYPdrCpd();
                                calcs.CalcSteamCv();
                                break;
                            case FluidTypes.Pulp_Stock:
                                calcs.CalcFfIpdCpd();
                                calcs.CalcStockCv(flowRateType);
                                break;
                        }

                        if (calcs.Cv > maxOpenValveCv)
                        {
                            throw new CalculationException("Valve did not meet cv requirements.");
                        }

                        //do a loop till calc cv init = cv +-2 %
                        if (calcs.Cv < (0.98 * calcs.InitCv) || (calcs.Cv > (1.02 * calcs.InitCv)))
                        {
                            calcs.InitCv = calcs.Cv;
                        }
                    }

                    /// Populate calcs values: Velocity, NoiseLevel, Cv, PositionOpen, PressureDropRatio, 
                    /// CriticalPressureDrop, 

                    switch (tag.Fluid.FluidType)
                    {
                        case FluidTypes.Liquid:
                        case FluidTypes.Pulp_Stock:
                            calcs.CalcLiquidVel(flowRateType, DatabaseLookup.NV(tag, this.UnitsDatabase),
                              DatabaseLookup.FlowConstant(tag, this.UnitsDatabase),
                              DatabaseLookup.WeightConstant(tag, this.UnitsDatabase),
                              DatabaseLookup.DiameterConstant(tag, this.UnitsDatabase),
                              valveSize, tag.Fluid.FluidType, tag.Units.Flow, tag.Fluid.StockConsistency);
                            calcs.CalcHydNoise(DatabaseLookup.PressureConstant(tag, this.UnitsDatabase), pipeOutThickness,
                              DatabaseLookup.DiameterConstant(tag, this.UnitsDatabase),
                              tag.OutletPipeInsulation.InsulationType, pipeOutInsThickness);
                            break;
                        case FluidTypes.Gas:
                            calcs.CalcGasVel(flowRateType, pipeOutDiameter, pipeOutThickness,
                                DatabaseLookup.FlowConstant(tag, this.UnitsDatabase),
                                DatabaseLookup.TemperatureConstant(tag, this.UnitsDatabase),
                                DatabaseLookup.PressureConstant(tag, this.UnitsDatabase),
                                DatabaseLookup.DiameterConstant(tag, this.UnitsDatabase));
                            calcs.CalcArdNoise(pipeOutDiameter, pipeOutThickness, //This value gets ouput to the screen.
                              DatabaseLookup.DiameterConstant(tag, this.UnitsDatabase),
                              DatabaseLookup.PressureConstant(tag, this.UnitsDatabase), tag.OutletPipeInsulation.InsulationType,
                              pipeOutInsThickness, tag.Valve.Style, tag.Valve.TrimStyle, tag.Valve.TrimChar);

                            break;
                        case FluidTypes.Steam:
                            calcs.CalcSteamVel(
                                DatabaseLookup.FlowConstant(tag, this.UnitsDatabase),
                                DatabaseLookup.WeightConstant(tag, this.UnitsDatabase),
                                DatabaseLookup.TemperatureConstant(tag, this.UnitsDatabase), pipeOutDiameter,
                                pipeOutThickness, DatabaseLookup.DiameterConstant(tag, this.UnitsDatabase));

                            calcs.CalcArdNoise(pipeOutDiameter, pipeOutThickness, //This value gets ouput to the screen.
                                DatabaseLookup.DiameterConstant(tag, this.UnitsDatabase), DatabaseLookup.PressureConstant(tag, this.UnitsDatabase),
                                tag.OutletPipeInsulation.InsulationType, pipeOutInsThickness, tag.Valve.Style, tag.Valve.TrimStyle, tag.Valve.TrimChar);

                            break;
                    }

                    // Results are copied into the condition only after all ten passes; this is how
                    // they reach the grid once the caller exchanges data to the dialog.
                    condition.Cv = calcs.Cv;
                    condition.PositionOpen = calcs.PositionOpen;
                    condition.Velocity = calcs.Velocity;
                    condition.SpecialCondition = calcs.SpecialCondition;   
                    condition.PressureDropRatio = calcs.PressureDropRatio;
                    condition.CriticalPressureDrop = calcs.CriticalPressureDrop;
                    condition.NoiseLevel = calcs.NoiseLevel;
                    condition.IncipientPressureDrop = calcs.IncipientPressureDrop;
                }
            }
        }
    }
}
