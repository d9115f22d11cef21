/*
 * Moves a valve tag's inputs between the form's ribbon check boxes, combo boxes, property-backed
 * fields and the c1FlexGrid1 condition grid. It also fills the unit, fluid and pipe lists from
 * named queries on UnitsDatabase and rebuilds the grid's row headings from the tag's units, fluid
 * type and solve-for choice. ExchangeData is the hub. Reading from the dialog copies the controls
 * into a tag. Writing to the dialog loads a tag into the controls with SettingToDialog raised, so
 * change handlers fired by those assignments do not write half-loaded values back. Most handlers
 * first clear grid values, then write the controls into CurrentTag, and then refresh the labels,
 * because GridLabel reads CurrentTag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using C1.Win.C1Ribbon;
using C1.Win.C1Input;
using System.Xml.Serialization;
using C1.Win.C1Chart;
using Database;


namespace ValvaTec
{
    public partial class Form1 : C1RibbonForm
    {
        #region ExchangeData
        /// <summary>
        /// Exchanges data between the dialog and the tag using the direction and the tag passed in
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="tag"></param>
        /// <param name="skipTagNumber">Indicates if the tag number should not be exchanged</param>
        private void ExchangeData(DialogExchangeDirection direction, Tag tag, bool skipTagNumber)
        {
            // FromDialog copies every control into the tag. The other branch does the reverse and
            // guards itself with SettingToDialog.
            if (direction == DialogExchangeDirection.FromDialog)
            {
                try
                {
                    // Returning here while a tag is being loaded into the controls stops handlers
                    // fired by that load from writing a partly loaded dialog back into the tag.
                    // Without it, the tag could be overwritten with blanks in the middle of a
                    // load.
                    if (SettingToDialog)
                        return;

                    // Set solve for
                    if (ribbonCheckBoxSolveForCv.Checked)
                        tag.SolveFor = SolveFor.Cv;
                    else if (ribbonCheckBoxSolveForPressureDrop.Checked)
                        tag.SolveFor = SolveFor.PressureDrop;
                    else if (ribbonCheckBoxSolveForFlowRate.Checked)
                        tag.SolveFor = SolveFor.FlowRate;
                    // Set pressure unit
                    if (ribbonCheckBoxPressureUnitAbsolute.Checked)
                        tag.PressureUnits = PressureUnits.Absolute;
                    else if (ribbonCheckBoxPressureUnitGauge.Checked)
                        tag.PressureUnits = PressureUnits.Gauage;
                    // Set pressure entry
                    if (ribbonCheckBoxPressureEntryPressurDrop.Checked)
                        tag.PressureEntry = PressureEntry.PressureDrop;
                    else
                        tag.PressureEntry = PressureEntry.OutletPressure;
                    //
                    if (!skipTagNumber)
                        tag.TagInfo.Number = TagNumber;
                    // Service
                    tag.TagInfo.Service = TagService;
                    // Specification
                    tag.TagInfo.Specification = TagSpecification;
                    // Fluid Type
                    tag.Fluid.Type = FluidType;
                    // Fluid Name
                    tag.Fluid.Name = FluidName;
                    // Stock consistency
                    tag.Fluid.StockConsistency = FluidStockConsistency;
                    // Other fluid
                    tag.Fluid.OtherFluid = FluidOtherFluid;
                    // Flow units
                    tag.Units.Flow = UnitsFlow;
                    // Diameter units
                    tag.Units.Diameter = UnitsDiameter;
                    // Pressure units
                    tag.Units.Pressure = UnitsPressure;
                    // Temperature units
                    tag.Units.Temperature = UnitsTemperature;
                    // Inlet pipe size
                    tag.Pipe.InletSize = PipeInletSize;
                    // Outlet size
                    tag.Pipe.OutletSize = PipeOutletSize;
                    // Outlet schedule
                    tag.Pipe.OutletSchedule = PipeOutletSchedule;
                    // Outlet diameter
                    tag.Pipe.OutletDiameter = PipeOutletDiameter;
                    // Outlet thickess
                    tag.Pipe.OutletThickness = PipeOutletThickness;
                    // Outlet insulation type
                    tag.OutletPipeInsulation.InsulationType = OutletPipeInsulationType;
                    // outlet insulation thickness
                    tag.OutletPipeInsulation.Thickness = OutletPipeInsulationThickness;
                    // Valve style
                    tag.Valve.Style = ValveStyle;
                    // Valve size
                    tag.Valve.Size = ValveSize;
                    // Valve Trim Char
                    tag.Valve.TrimChar = ValveTrimChar;
                    // Valve trim size
                    tag.Valve.TrimSize = ValveTrimSize;
                    // Valve Trim style
                    tag.Valve.TrimStyle = ValveTrimStyle;
                    //Valve Cv
                    tag.Valve.Cv = ValveCv;
                    //Initialize the calculation collections
                    tag.InitializeConditions();
                    // Special Collecctions
                    for (int column = Constants.Grid.StartConditionColumns; column <= Constants.Grid.EndConditionColumns; column++)
                    {
                        // Grid columns map to the tag's Conditions list from index zero:
                        // Conditions[column - StartConditionColumns]. For example, if
                        // StartConditionColumns were 2, grid column 2 would fill Conditions[0] and
                        // column 5 would fill Conditions[3]. InitializeConditions runs just before
                        // this loop, so every slot exists before Set is called.
                        for (int row = Constants.Grid.StartConditionRows; row <= Constants.Grid.EndConditionRows; row++)
                        {
                            // Set receives the grid row index, so each condition decides which of
                            // its values that row stands for. Changing row order in the grid would
                            // change what is stored.
                            tag.Conditions[column - Constants.Grid.StartConditionColumns].Set(row, CurrentTag, c1FlexGrid1[row, column]);
                        }
                    }
                }
                finally
                {

                }
            }
            else
            {
                try
                {
                    // Raised before any control is touched so that every change handler triggered
                    // below sees a load in progress. The finally block lowers it again even if an
                    // exception occurs.
                    SettingToDialog = true;
                    // All three solve-for boxes are cleared first. If the tag's SolveFor matches
                    // none of the branches, they all stay unchecked instead of keeping the
                    // previous tag's choice.
                    ResetSolveForCheckboxes();
                    if (tag.SolveFor == SolveFor.Cv)
                        ribbonCheckBoxSolveForCv.Checked = true;
                    else if (tag.SolveFor == SolveFor.PressureDrop)
                        ribbonCheckBoxSolveForPressureDrop.Checked = true;
                    else if (tag.SolveFor == SolveFor.FlowRate)
                        ribbonCheckBoxSolveForFlowRate.Checked = true;

                    // Same pattern for absolute and gauge: both are cleared and at most one is set
                    // again.
                    ribbonCheckBoxPressureUnitAbsolute.Checked = false;
                    ribbonCheckBoxPressureUnitGauge.Checked = false;
                    if (tag.PressureUnits == PressureUnits.Absolute)
                        ribbonCheckBoxPressureUnitAbsolute.Checked = true;
                    else if (tag.PressureUnits == PressureUnits.Gauage)
                        ribbonCheckBoxPressureUnitGauge.Checked = true;

                    // Exactly one of the two pressure-entry boxes ends up checked. Any value other
                    // than PressureDrop shows as outlet pressure, matching how the FromDialog
                    // branch stores it.
                    if (tag.PressureEntry == PressureEntry.PressureDrop)
                    {
                        ribbonCheckBoxPressureEntryOutletPressure.Checked = false;
                        ribbonCheckBoxPressureEntryPressurDrop.Checked = true;
                    }
                    else
                    {
                        ribbonCheckBoxPressureEntryPressurDrop.Checked = false;
                        ribbonCheckBoxPressureEntryOutletPressure.Checked = true;
                    }

                    TagNumber = tag.TagInfo.Number;
                    TagService = tag.TagInfo.Service;
                    TagSpecification = tag.TagInfo.Specification;
                    FluidType = tag.Fluid.Type;
                    FluidName = tag.Fluid.Name;
                    FluidStockConsistency = tag.Fluid.StockConsistency;
                    FluidOtherFluid = tag.Fluid.OtherFluid;
                    UnitsFlow = tag.Units.Flow;
                    UnitsDiameter = tag.Units.Diameter;
                    UnitsPressure = tag.Units.Pressure;
                    UnitsTemperature = tag.Units.Temperature;
                    PipeInletSize = tag.Pipe.InletSize;
                    PipeOutletSize = tag.Pipe.OutletSize;
                    // The tag's stored outlet diameter and thickness are saved before the schedule
                    // is set. Anything that reacts to the schedule change and rewrites these pipe
                    // values then does not replace what the tag held. They are put back only when
                    // both were non-null.
                    string od = tag.Pipe.OutletDiameter;
                    string th = tag.Pipe.OutletThickness;
                    // Clearing the schedule first means the following assignment starts from an
                    // empty selection rather than from whatever the previous tag left behind.
                    PipeOutletSchedule = null;
                    PipeOutletSchedule = tag.Pipe.OutletSchedule;
                    if (od != null && th != null)
                    {
                        tag.Pipe.OutletDiameter = od;
                        tag.Pipe.OutletThickness = th;
                    }
                    // The fields are filled from the tag after the restore, so they show the saved
                    // values rather than freshly looked-up ones.
                    PipeOutletDiameter = tag.Pipe.OutletDiameter;
                    PipeOutletThickness = tag.Pipe.OutletThickness;
                    OutletPipeInsulationType = tag.OutletPipeInsulation.InsulationType;
                    OutletPipeInsulationThickness = tag.OutletPipeInsulation.Thickness;

                    // The valve combo boxes are all disabled before their values are assigned, and
                    // the loop below re-enables them in list order.
                    foreach (HyphenCombBox cb in ValveDataComboBoxes)
                    {
                        cb.Enabled = false;
                    }
                    ValveStyle = tag.Valve.Style;
                    ValveSize = tag.Valve.Size;
                    ValveTrimChar = tag.Valve.TrimChar;
                    ValveTrimStyle = tag.Valve.TrimStyle;
                    ValveTrimSize = tag.Valve.TrimSize;
                    ValveCv = tag.Valve.Cv;
                    // Walks the boxes in list order. It stops at the first enabled box with empty
                    // text; otherwise it enables the first box still disabled and stops. Boxes
                    // after that point stay disabled. For example, if the first two are enabled
                    // and filled, the third is enabled and the rest remain off.
                    foreach (HyphenCombBox cb in ValveDataComboBoxes)
                    {
                        if (!cb.Enabled)
                        {
                            cb.Enabled = true;
                            break;
                        }
                        else if (cb.Text.Length == 0)
                            break;
                    }

                    // Row headings
                    SetGridLabels();

                    // Special Collections
                    for (int column = Constants.Grid.StartConditionColumns; column <= Constants.Grid.EndConditionColumns; column++)
                    {
                        // Writes each condition's values back into the same cells the FromDialog
                        // loop reads, using the same column-to-index offset. This happens after
                        // SetGridLabels has sized the grid to 15 rows.
                        for (int row = Constants.Grid.StartConditionRows; row <= Constants.Grid.EndConditionRows; row++)
                        {
                            // Get is given the row index and decides which of the condition's
                            // values belongs in that row.
                            c1FlexGrid1[row, column] = tag.Conditions[column - Constants.Grid.StartConditionColumns].Get(row, CurrentTag);
                        }
                    }

                    // Formatting runs after all cells are filled, while SettingToDialog is still
                    // raised.
                    FormatCells();

                }
                finally
                {
                    // Lowered in finally so a failed load does not leave every handler permanently
                    // skipping its work.
                    SettingToDialog = false;
                }
            }
        }
        #endregion ExchangeData

        #region Units
        /// <summary>
        /// Populates the Diameter Unit combo box
        /// </summary>
        private void LoadDiameterUnitsCombo()
        {
            // The list is emptied first, so repeated calls do not duplicate entries.
            comboBoxDiameterUnit.Items.Clear();
            DataSet ds = UnitsDatabase.FillDataSetFromQuery("qDiametersUnits");
            // Each row becomes a "unit - description" string, which is the form the combo shows. A
            // DBNull field concatenates as an empty string, giving for example " - description".
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                comboBoxDiameterUnit.Items.Add(row["DiameterUnit"] + " - " + row["DiameterUnitDescription"]);
            }
        }
        /// <summary>
        /// Populates the Temperature Units combo box
        /// </summary>
        private void LoadTemperatureUnitsCombo()
        {
            // Same pattern as the diameter list, built from the temperature units query.
            comboBoxTemperatureUnit.Items.Clear();
            DataSet ds = UnitsDatabase.FillDataSetFromQuery("qTemperatureUnits");
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                comboBoxTemperatureUnit.Items.Add(row["TemperatureUnit"] + " - " + row["TemperatureUnitDescription"]);
            }
        }
        /// <summary>
        /// Populates the combo box with pressure units.
        /// </summary>
        private void LoadPressureUnitsCombo()
        {
            // Same pattern, built from the pressure units query.
            comboBoxPressureUnit.Items.Clear();
            DataSet ds = UnitsDatabase.FillDataSetFromQuery("qPressureUnits");
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                comboBoxPressureUnit.Items.Add(row["PressureUnit"] + " - " + row["PressureUnitDescription"]);
            }
        }
        #endregion Units

        #region FluidData
        /// <summary>
        /// Collects one column of a table as strings, in row order. An empty table gives an empty
        /// list. Each value is cast directly to string, so a DBNull or non-string value throws
        /// InvalidCastException.
        /// </summary>
        public List<string> GetRowValues(DataTable dt, string columnName)
        {
            List<string> RowItems = new List<string>();
            foreach (DataRow Row in dt.Rows)
            {
                RowItems.Add((string)Row[columnName]);
            }
            return RowItems;
        }

        /// <summary>
        /// Loads the available fluid type values.
        /// </summary>
        private void LoadFluidTypesCombo()
        {
            // The fluid type list is bound through DataSource rather than added item by item.
            DataSet ds = UnitsDatabase.FillDataSetFromQuery("qFluidTypes");
            comboBoxFluidType.DataSource = GetRowValues(ds.Tables[0], "FluidType");
        }
        /// <summary>
        /// Loads the available fluid name values.
        /// </summary>
        /// <param name="fluidType"></param>
        private void LoadFluidNamesCombo(string fluidType)
        {
            // The binding is removed before Items.Clear. WinForms does not allow the Items
            // collection to be changed while a DataSource is set.
            comboBoxFluidName.DataSource = null;
            comboBoxFluidName.Items.Clear();
            DataSet ds = UnitsDatabase.FillDataSetFromQuery("qFluidNamesByType", new string[] { "paramFluidType" }, new string[] { fluidType });
            // With no matching names, the list is left unbound and empty instead of bound to an
            // empty list.
            if (ds.Tables[0].Rows.Count > 0)
            {
                comboBoxFluidName.DataSource = GetRowValues(ds.Tables[0], "FluidName");
            }
            // The text is cleared so no fluid name appears chosen until one is picked or loaded.
            comboBoxFluidName.Text = string.Empty;
        }
        /// <summary>
        /// Handles changes to the fluid type.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxFluidType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When a user change re-reports the type the tag already has, the handler returns
            // early and the grid is left alone. During a load it always continues, so the name and
            // flow-unit lists are rebuilt to match the loaded tag.
            string fluidType = comboBoxFluidType.Text;
            try
            {
                if (!SettingToDialog)
                    if (CurrentTag.Fluid.Type == fluidType)
                        return;

                LoadFluidNamesCombo(fluidType);

                // Matches "pulp" anywhere in the type, ignoring case. The stock consistency panel
                // is shown at the placeholder's position, and the other-fluid panel is hidden
                // because both use that spot.
                if (fluidType.ToLower().Contains("pulp"))
                {
                    panelStockConsistency.Location = labelFluidPlaceholder.Location;
                    panelStockConsistency.Visible = true;

                    panelOtherFluid.Visible = false;
                }
                else
                {
                    panelStockConsistency.Visible = false;
                }

                // Flow units depend on the fluid type, so they are reloaded and the first one is
                // selected when any exist. That leaves the unit empty only for types with no flow
                // units.
                LoadFlowUnitsCombo(fluidType);
                if (comboBoxFlowUnit.Items.Count > 0)
                    comboBoxFlowUnit.SelectedIndex = 0;
                // Labels are rebuilt for the new type before the grid is cleared. ClearGrid also
                // drops the tag's installed characteristics unless SwitchingTag is set.
                SetGridLabels();
                ClearGrid();
            }
            catch (Exception ex)
            {
                // Any failure while switching type is logged and shown to the user instead of
                // being thrown out of the event handler.
                log.LogError(ex);
                DisplayError(log);
                return;
            }
        }
        /// <summary>
        /// Loads the combo box that contains the flow unit values by fluid type.
        /// </summary>
        /// <param name="fluidType"></param>
        private void LoadFlowUnitsCombo(string fluidType)
        {
            // Flow units are found in two steps: the type name is looked up to get its
            // FluidTypeElement id, and that id is then used to query the flow units.
            comboBoxFlowUnit.Items.Clear();

            DataSet ds = UnitsDatabase.FillDataSetFromQuery("qFluidIdByFluidType", new string[] { "paramFluidType" }, new string[] { fluidType });
            // An unknown type returns here with an empty list and the combo text left unchanged.
            if (ds.Tables[0].Rows.Count == 0)
                return;
            // Only the first matching row is used. The unboxing cast requires the column to hold
            // an Int16 exactly; any other numeric type throws.
            Int16 fluidId = (Int16)ds.Tables[0].Rows[0]["FluidTypeElement"];
            ds = UnitsDatabase.FillDataSetFromQuery("qFlowUnitsByFluidID", new string[] { "paramFluidID" }, new string[] { fluidId.ToString() });

            comboBoxFlowUnit.Items.Clear();
            // The text is reset so a previous unit does not linger when the new list has no
            // matching entry.
            comboBoxFlowUnit.Text = string.Empty;

            foreach (DataRow item in ds.Tables[0].Rows)
                {
                    comboBoxFlowUnit.Items.Add(item["FlowUnit"] + " - " + item["FlowUnitDescription"]);               
                }
           
           
        }
        /// <summary>
        /// Handles changes to fluid names.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxFluidName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As with the type handler, a user change that matches the tag's current name does
            // nothing. During a load the panels are still updated.
            string fluidName = comboBoxFluidName.Text;

            if (!SettingToDialog)
                if (CurrentTag.Fluid.Name == fluidName)
                    return;

            // Any name containing "other", ignoring case, shows the other-fluid panel at the
            // shared placeholder and hides the stock consistency panel.
            if (fluidName.ToLower().Contains("other"))
            {
                panelOtherFluid.Location = labelFluidPlaceholder.Location;
                panelOtherFluid.Visible = true;
                panelStockConsistency.Visible = false;
            }
            else
                panelOtherFluid.Visible = false;

            // Only a user change clears the grid and writes the new name into CurrentTag. During a
            // load the tag is already the source, so nothing is written.
            if (!SettingToDialog)
            {
                ClearGrid();
                ExchangeData(DialogExchangeDirection.FromDialog);
            }
        }
        #endregion FluidData

        #region PipeData
        /// <summary>
        /// Loads the combo box that contains the pipe size values by diameter.
        /// </summary>
        /// <param name="diam"></param>
        private void LoadPipeDataCombo(Diameter diam)
        {
            // The sizes are queried before the lists are cleared. Clearing also empties the outlet
            // diameter and thickness boxes, because they belong to the old unit.
            DataSet ds = UnitsDatabase.FillDataSetFromQuery("qPipeSizes");
            comboBoxInletPipeSize.Items.Clear();
            comboBoxOutletPipeSize.Items.Clear();
            comboBoxOutletSchedule.Items.Clear();
            textBoxPipeOutletDiameter.Text = string.Empty;
            textBoxPipeOutletThickness.Text = string.Empty;

            // Labels follow the chosen diameter unit. A value other than IN or MM returns here,
            // after the clears, so all three lists stay empty.
            if (diam == Diameter.IN)
            {
                labelInletPipeSize.Text = "Inlet Size (IN):";
                labelOutletPipeSize.Text = "Outlet Size (IN):";
                labelOutletDiameter.Text = "Outlet Diameter (IN):";
                labelOutletThickness.Text = "OutletThickness (IN):";
                labelOutletPipeInsulationThickness.Text = "Thickness (IN):";
                labelValveSize.Text = "Size (IN)";
            }
            else if (diam == Diameter.MM)
            {
                labelInletPipeSize.Text = "Inlet Size (MM):";
                labelOutletPipeSize.Text = "Outlet Size (MM):";
                labelOutletDiameter.Text = "Outlet Diameter (MM):";
                labelOutletThickness.Text = "OutletThickness (MM):";
                labelOutletPipeInsulationThickness.Text = "Thickness (MM):";
                labelValveSize.Text = "Size (MM)";
            }
            else
                return;
                    
            // Every pipe size row feeds both the inlet and outlet lists, so the two lists have the
            // same order. The inlet handler relies on this when it copies its index to the outlet
            // list.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // The column name is built from the enum name; for example, Diameter.MM reads
                // "PipeSize_MM". The unboxing cast requires that column to hold a double. "0.00"
                // formats 2.5 as "2.50", and that text later becomes the size passed to the outlet
                // data query.
                double d = (double)row["PipeSize_" + diam.ToString()];
                comboBoxInletPipeSize.Items.Add(d.ToString("0.00"));
                comboBoxOutletPipeSize.Items.Add(d.ToString("0.00"));
            }

            // Schedules do not depend on the unit, so this list is the same for IN and MM.
            ds = UnitsDatabase.FillDataSetFromQuery("qPipeSchedules");
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                comboBoxOutletSchedule.Items.Add(row["OutletPipeSchedule"]);
            }
        }
        /// <summary>
        /// Handles changes of the Inlet pipe size.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxInletPipeSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Calculated values are cleared and the new size is written into CurrentTag before
                // the outlet list is moved.
                ClearGridOfCalculatedValues();
                ExchangeData(DialogExchangeDirection.FromDialog);
                // Copying the index to the outlet list raises its SelectedIndexChanged when the
                // index differs. That runs the outlet handler, so the outlet diameter and
                // thickness follow the inlet size.
                comboBoxOutletPipeSize.SelectedIndex = comboBoxInletPipeSize.SelectedIndex;
            }
            catch (Exception ex)
            {
                log.LogError(ex);
                DisplayError(log);
                return;
            }
        }
        /// <summary>
        /// Handles changes to Outlet pipe size.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxOutletPipeSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // ExchangeData runs first, so CurrentTag holds the new outlet size that the lookup
                // below reads.
                ClearGridOfCalculatedValues();
                ExchangeData(DialogExchangeDirection.FromDialog);
                // The outlet diameter and thickness are looked up from the size, schedule and
                // diameter unit just written into the tag.
                LoadOutletPipeData(CurrentTag.Pipe.OutletSize, CurrentTag.Pipe.OutletSchedule, CurrentTag.Units.Diameter);
            }
            catch (Exception ex)
            {
                log.LogError(ex);
                DisplayError(log);
                return;
            }
        }
        /// <summary>
        /// Handles changes to the outlet pipe schedule.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxOutletSchedule_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ClearGridOfCalculatedValues();
                // Writes the new schedule into CurrentTag so the lookup below uses it.
                ExchangeData(DialogExchangeDirection.FromDialog);
                LoadOutletPipeData(CurrentTag.Pipe.OutletSize, CurrentTag.Pipe.OutletSchedule, CurrentTag.Units.Diameter);
                // ExchangeData ran before the lookup, so the tag still holds the old diameter and
                // thickness. Copying the looked-up values here keeps the tag in step with the text
                // boxes.
                CurrentTag.Pipe.OutletDiameter = PipeOutletDiameter;
                CurrentTag.Pipe.OutletThickness = PipeOutletThickness;
            }
            catch (Exception ex)
            {
                log.LogError(ex);
                DisplayError(log);
                return;
            }
        }
        /// <summary>
        /// Loads the outlet pipe insulation thickness combo box.
        /// </summary>
        /// <param name="diameter"></param>
        private void LoadOutletPipeInsulationThicknessCombo(Diameter diameter)
        {
            // Load Thickness dropdown.
            comboBoxOutletPipeInsulationThickness.Items.Clear();
            // The query name is built from the enum name; for example, Diameter.MM uses
            // "qPipeInsulationThicknessInMM". Each thickness must be stored as an Int32 for the
            // unboxing cast to succeed.
            DataSet ds = UnitsDatabase.FillDataSetFromQuery("qPipeInsulationThicknessIn" + diameter.ToString());
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                int d = (int)row["Thickness"];
                comboBoxOutletPipeInsulationThickness.Items.Add(d.ToString());
            }
        }
        /// <summary>
        /// Loads the outlet thickness and outlet diameter text boxes.
        /// </summary>
        /// <param name="outletPipeSize"></param>
        /// <param name="outletSchedule"></param>
        /// <param name="diameter"></param>
        private void LoadOutletPipeData(string outletPipeSize, string outletSchedule, Diameter diameter)
        {
            // Nothing is looked up until both the size and the schedule are non-empty. The text
            // boxes then keep whatever they showed.
            if (outletPipeSize == null || outletSchedule == null || outletPipeSize.Length == 0 || outletSchedule.Length == 0)
                return;

            // The query is chosen per diameter unit by appending the enum name, in the same way as
            // the insulation query.
            DataSet ds = UnitsDatabase.FillDataSetFromQuery("qPipeOutletDataBy" + diameter.ToString(),
                new string[] { "paramPipeSize", "paramOutletPipeSchedule" },
                new string[] { outletPipeSize, outletSchedule });

            // Only the first matching row is used. An empty result throws
            // IndexOutOfRangeException, which the two handlers here catch and log.
            PipeOutletDiameter = Database.AccessDatabase.ToString(ds.Tables[0].Rows[0]["OutletPipeDiameter"]);
            PipeOutletThickness = Database.AccessDatabase.ToString(ds.Tables[0].Rows[0]["OutletPipeThickness"]);
        }
        /// <summary>
        /// Handles changes to the outlet pipe insulation type.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonOutletPipeInsulation_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                comboBoxOutletPipeInsulationThickness.Enabled = false;

                // Decides by which button raised the event, not by its Checked state.
                // CheckedChanged is raised both for the button being cleared and for the one being
                // set, so the last event decides the final state.
                if (sender == radioButtonOutletPipeInsulationNone)
                {
                    comboBoxOutletPipeInsulationThickness.Enabled = false;
                    // With no insulation there is no thickness, so the selection is removed as
                    // well as disabled.
                    comboBoxOutletPipeInsulationThickness.SelectedIndex = -1;
                }
                else
                {
                    comboBoxOutletPipeInsulationThickness.Enabled = true;
                    // Any insulation type starts at the first thickness. An empty thickness list
                    // makes this throw, and the catch below handles it.
                    comboBoxOutletPipeInsulationThickness.SelectedIndex = 0;
                }

                // The tag is updated after the thickness changes above, so it receives the new
                // type and thickness together.
                ClearGridOfCalculatedValues();
                ExchangeData(DialogExchangeDirection.FromDialog);
            }
            catch (Exception ex)
            {
                log.LogError(ex);
                DisplayError(log);
                return;
            }
        }
        #endregion PipeData

        #region Grid
        /// <summary>
        /// Clears the fluid constants from the grid.
        /// </summary>
        /// <param name="column"></param>
        private void ClearFluidConsts(Int32 column)
        {
            // Clears content only, in one column, from row 5, where GridLabel puts the first fluid
            // constant heading, down to StartReadOnlyRow inclusive.
            c1FlexGrid1.Clear(C1.Win.C1FlexGrid.ClearFlags.Content, 5, column, Constants.Grid.StartReadOnlyRow, column);
        }
        /// <summary>
        /// Clears the row headings.
        /// </summary>
        private void ClearGridLabels()
        {
            // Clears columns 0 and 1 of every row, which hold the row headings and their units,
            // including the first two header cells.
            c1FlexGrid1.Clear(C1.Win.C1FlexGrid.ClearFlags.Content, 0, 0, c1FlexGrid1.Rows.Count - 1, 1);
        }
        /// <summary>
        /// Clears the entire grid, minus the row headings.
        /// </summary>
        private void ClearGrid()
        {
            ClearInstalledCharacteristics(CurrentTag);
            // Clears every condition cell, both entered and calculated, from the first condition
            // row and column to the grid's last row and column. Headings are kept.
            c1FlexGrid1.Clear(C1.Win.C1FlexGrid.ClearFlags.Content, Constants.Grid.StartConditionRows, Constants.Grid.StartConditionColumns, c1FlexGrid1.Rows.Count - 1, c1FlexGrid1.Cols.Count - 1);
        }
        /// <summary>
        /// Clears the calculated values of a specific column.
        /// </summary>
        /// <param name="column"></param>
        private void ClearGridColumnCalculatedValues(Int32 column)
        {
            ClearInstalledCharacteristics(CurrentTag);
            // Only rows from StartReadOnlyRow down are cleared, so the entered inputs in that
            // column stay.
            c1FlexGrid1.Clear(C1.Win.C1FlexGrid.ClearFlags.Content, Constants.Grid.StartReadOnlyRow, column, c1FlexGrid1.Rows.Count - 1, column);
        }
        /// <summary>
        /// Clears the grid of calculated values.
        /// </summary>
        private void ClearGridOfCalculatedValues()
        {
            ClearInstalledCharacteristics(CurrentTag);
            // Clears the calculated rows in all condition columns while keeping the inputs above
            // them. Handlers for pipe and insulation changes use this because those changes keep
            // the inputs valid.
            c1FlexGrid1.Clear(C1.Win.C1FlexGrid.ClearFlags.Content, Constants.Grid.StartReadOnlyRow, Constants.Grid.StartConditionColumns, c1FlexGrid1.Rows.Count - 1, c1FlexGrid1.Cols.Count - 1);
        }

        /// <summary>
        /// Every grid clear calls this, so a tag's installed characteristics are dropped whenever
        /// inputs change.
        /// </summary>
        private void ClearInstalledCharacteristics(Tag tag)
        {
            // Skipped while SwitchingTag is set, so moving between tags keeps each tag's installed
            // characteristics.
            if (!SwitchingTag)
            {
                tag.InstallCharacteristics = null;
            }
        }
        #endregion

        #region Grid Labels
        /// <summary>
        /// Gets a list of strings representing grid labels based on the tag.
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="row">Identifies the row from for which the grid label(s) are needed</param>
        /// <returns></returns>
        private List<string> GridLabel(Tag tag, Int32 row)
        {
            //Basic units from which labels are made.
            List<string> ret = new List<string>();
            // Headings are chosen by position below; for example, Label[21] is "Outlet Pressure"
            // and Label[19] is "Throttling Cv". "Calculated Pressure Drop" appears at both 9 and
            // 20, and only index 20 is used. Entry 0 of the returned list goes to grid column 0
            // and entry 1 to column 1.
            List<string> Label = new List<string>() 
            {"Flow Rate", "Inlet Pressure", "Pressure Drop", "Temperature", "Fluid Constant 1", "Fluid Constant 2", "Fluid Constant 3", 
                "Calculated Cv", "Calculated Flow Rate", "Calculated Pressure Drop", "Percent Open (%)", "Outlet Velocity", 
                "Special Conditions", "Pressure Drop Ratio", "Critical Pressure Drop", "Predicted Noise Level", "Inlet Velocity", 
                "Incipient Pressure Drop", "dBA", "Throttling Cv", "Calculated Pressure Drop", "Outlet Pressure"
            };
            DataTable dsFluidPressureSpecific = null;
            DataRow dsPressureUnit = null;
            
            string pressureOut = string.Empty;
            string pressure = string.Empty;

            // Rows 1 to 14 each get a heading and, usually, a unit. Any other row gives an empty
            // list, except where the solve-for switch below adds entries.
            switch (row)
            {
                case 1:
                    ret.Add(Label[0]);
                    ret.Add(tag.Units.Flow);
                    break;
                case 2:
                    // With no pressure unit chosen, row 2 gets no heading at all. If the lookup
                    // returns null, the heading is kept and the unit is empty.
                    if (!string.IsNullOrEmpty(tag.Units.Pressure))
                    {
                        ret.Add(Label[1]);
                        dsPressureUnit = DatabaseLookup.LoadPressureUnit(tag.Units.Pressure, UnitsDatabase);
                        if (dsPressureUnit != null)
                        {
                            pressureOut = AccessDatabase.ToString(dsPressureUnit["PressureUnit"]);
                            // The inlet pressure unit text depends on the absolute or gauge choice
                            // and comes from separate columns of the same unit row.
                            if (tag.PressureUnits == PressureUnits.Absolute)
                                pressure = AccessDatabase.ToString(dsPressureUnit["AbsolutePressureUnit"]);
                            else
                                pressure = AccessDatabase.ToString(dsPressureUnit["GaugePressureUnit"]);
                        }
                        ret.Add(pressure);
                    }
                    break;
                case 3:
                    if (!string.IsNullOrEmpty(tag.Units.Pressure))
                    {
                        // Row 3 shows whichever pressure the user enters: a pressure drop in the
                        // plain unit, or an outlet pressure in the absolute or gauge unit.
                        if (tag.PressureEntry == PressureEntry.PressureDrop)
                        {
                            ret.Add(Label[2]);
                            dsPressureUnit = DatabaseLookup.LoadPressureUnit(tag.Units.Pressure, UnitsDatabase);
                            if (dsPressureUnit != null)
                                pressureOut = AccessDatabase.ToString(dsPressureUnit["PressureUnit"]);
                            ret.Add(pressureOut);
                        }
                        else
                        {
                            ret.Add(Label[21]);
                            dsPressureUnit = DatabaseLookup.LoadPressureUnit(tag.Units.Pressure, UnitsDatabase);
                            if (dsPressureUnit != null)
                            {
                                pressureOut = AccessDatabase.ToString(dsPressureUnit["PressureUnit"]);
                                if (tag.PressureUnits == PressureUnits.Absolute)
                                    pressure = AccessDatabase.ToString(dsPressureUnit["AbsolutePressureUnit"]);
                                else
                                    pressure = AccessDatabase.ToString(dsPressureUnit["GaugePressureUnit"]);
                            }
                            ret.Add(pressure);
                        }
                    }
                    break;
                case 4:
                    ret.Add(Label[3]);
                    ret.Add(tag.Units.Temperature);
                    break;
                case 5:
                    // Fluid constant headings and units come from the flow unit row for this flow
                    // unit and fluid type. A non-null table is assumed to have at least one row.
                    if (tag.Units.Flow != null && tag.Fluid.Type != null)
                    {
                        dsFluidPressureSpecific = DatabaseLookup.LoadFlowUnits(tag.Units.Flow, tag.Fluid.Type, UnitsDatabase);
                        if (dsFluidPressureSpecific != null)
                        {
                            ret.Add(AccessDatabase.ToString(dsFluidPressureSpecific.Rows[0]["FC1Heading"]));
                            ret.Add(AccessDatabase.ToString(dsFluidPressureSpecific.Rows[0]["FC1Unit"]));
                        }
                    }
                    break;
                case 6:
                    if (tag.Units.Flow != null && tag.Fluid.Type != null)
                    {
                        dsFluidPressureSpecific = DatabaseLookup.LoadFlowUnits(tag.Units.Flow, tag.Fluid.Type, UnitsDatabase);
                        if (dsFluidPressureSpecific != null)
                        {
                            ret.Add(AccessDatabase.ToString(dsFluidPressureSpecific.Rows[0]["FC2Heading"]));
                            // Gas and steam take the constant's own unit from the table. Other
                            // fluid types show the absolute pressure unit instead.
                            if (tag.Fluid.FluidType == FluidTypes.Gas || tag.Fluid.FluidType == FluidTypes.Steam)
                                ret.Add(AccessDatabase.ToString(dsFluidPressureSpecific.Rows[0]["FC2Unit"]));
                            else
                            {
                                // With no pressure unit chosen yet the lookup gives null and the
                                // unit stays blank, as in the other pressure lookups.
                                DataRow dsPressure = DatabaseLookup.LoadPressureUnit(tag.Units.Pressure, UnitsDatabase);
                                ret.Add(dsPressure == null ? string.Empty : AccessDatabase.ToString(dsPressure["AbsolutePressureUnit"]));
                            }
                        }
                    }
                    break;
                case 7:
                    if (tag.Units.Flow != null && tag.Fluid.Type != null)
                    {
                        dsFluidPressureSpecific = DatabaseLookup.LoadFlowUnits(tag.Units.Flow, tag.Fluid.Type, UnitsDatabase);
                        if (dsFluidPressureSpecific != null)
                        {
                            ret.Add(AccessDatabase.ToString(dsFluidPressureSpecific.Rows[0]["FC3Heading"]));
                            // Same rule as row 6, applied to the third fluid constant.
                            if (tag.Fluid.FluidType == FluidTypes.Gas || tag.Fluid.FluidType == FluidTypes.Steam)
                                ret.Add(AccessDatabase.ToString(dsFluidPressureSpecific.Rows[0]["FC3Unit"]));
                            else
                            {
                                DataRow dsPressure = DatabaseLookup.LoadPressureUnit(tag.Units.Pressure, UnitsDatabase);
                                ret.Add(dsPressure == null ? string.Empty : AccessDatabase.ToString(dsPressure["AbsolutePressureUnit"]));
                            }
                        }
                    }
                    break;
                case 8:
                    // Rows 8 and 9 have no unit, so only column 0 is written and column 1 stays
                    // blank after ClearGridLabels.
                    ret.Add(Label[7]);
                    break;
                case 9:
                    ret.Add(Label[10]);
                    break;
                case 10:
                    // The comparison ignores case, and a null fluid type compares as unequal
                    // without throwing. Liquid and pulp stock show inlet velocity; every other
                    // type shows outlet velocity.
                    if (string.Compare(tag.Fluid.Type, "Liquid", true) == 0 || string.Compare(tag.Fluid.Type, "Pulp Stock", true) == 0)
                        ret.Add(Label[16]);
                    else
                        ret.Add(Label[11]);
                    if (tag.Units.Flow != null && tag.Fluid.Type != null)
                    {
                        dsFluidPressureSpecific = DatabaseLookup.LoadFlowUnits(tag.Units.Flow, tag.Fluid.Type, UnitsDatabase);
                        if (dsFluidPressureSpecific != null)
                            ret.Add(AccessDatabase.ToString(dsFluidPressureSpecific.Rows[0]["VelocityUnit"]));
                    }
                    break;
                case 11:
                    ret.Add(Label[12]);
                    break;
                case 12:
                    // Liquid and pulp stock get "Incipient Pressure Drop" with the pressure unit.
                    // Other types get "Pressure Drop Ratio", which has no unit.
                    if (string.Compare(tag.Fluid.Type, "Liquid", true) == 0 || string.Compare(tag.Fluid.Type, "Pulp Stock", true) == 0)
                    {
                        ret.Add(Label[17]);
                        dsPressureUnit = DatabaseLookup.LoadPressureUnit(tag.Units.Pressure, UnitsDatabase);
                        if (dsPressureUnit != null)
                            pressureOut = AccessDatabase.ToString(dsPressureUnit["PressureUnit"]);
                        ret.Add(pressureOut);
                    }
                    else
                        ret.Add(Label[13]);
                    break;
                case 13:
                    ret.Add(Label[14]);
                    // The heading is always shown, but its unit is added only once a pressure unit
                    // has been chosen.
                    if (!string.IsNullOrEmpty(tag.Units.Pressure))
                    {
                        dsPressureUnit = DatabaseLookup.LoadPressureUnit(tag.Units.Pressure, UnitsDatabase);
                        if (dsPressureUnit != null)
                            pressureOut = AccessDatabase.ToString(dsPressureUnit["PressureUnit"]);
                        ret.Add(pressureOut);
                    }
                    break;
                case 14:
                    // The noise row puts the fixed text "dBA" in the unit column.
                    ret.Add(Label[15]);
                    ret.Add(Label[18]);
                    break;
            }
            // The solve-for choice turns one input row into "Throttling Cv" and relabels row 8 as
            // the calculated quantity. The row-by-row list above is discarded for those rows.
            if (tag.SolveFor == SolveFor.Cv)
            {
                // Solve for Cv, no rows modified.
            }
            else if (tag.SolveFor == SolveFor.FlowRate)
            {
                // Change Flow Rate row from input to calculated.
                switch (row)
                {
                    // For flow rate, row 1 becomes the throttling Cv input with no unit, and row 8
                    // shows the calculated flow in the tag's flow unit.
                    case 1:
                        ret.Clear();
                        ret.Add(Label[19]);
                        break;
                    case 8:
                        ret.Clear();
                        ret.Add(Label[8]);
                        ret.Add(tag.Units.Flow);
                        break;
                }
            }
            else if (tag.SolveFor == SolveFor.PressureDrop)
            {
                // Change Pressure (Drop) row(s) from input to calculated.
                switch (row)
                {
                    // For pressure drop, row 3 becomes the throttling Cv input, and row 8 shows
                    // the calculated drop in the plain pressure unit. For example, this replaces
                    // "Pressure Drop" or "Outlet Pressure" in row 3.
                    case 3:
                        ret.Clear();
                        ret.Add(Label[19]);
                        break;
                    case 8:
                        ret.Clear();
                        ret.Add(Label[20]);
                        dsPressureUnit = DatabaseLookup.LoadPressureUnit(tag.Units.Pressure, UnitsDatabase);
                        if (dsPressureUnit != null)
                            pressureOut = AccessDatabase.ToString(dsPressureUnit["PressureUnit"]);
                        ret.Add(pressureOut);
                        break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Sets the grid labels.
        /// </summary>
        private void SetGridLabels()
        {
            // Old headings are cleared first, so a row whose new list is shorter shows blanks
            // instead of stale text.
            ClearGridLabels();
            // Sorting is turned off because ExchangeData and GridLabel address rows by index.
            // Reordered rows would put values against the wrong conditions.
            c1FlexGrid1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            // Fifteen rows give indexes 0 to 14: the header row plus GridLabel's cases 1 to 14.
            c1FlexGrid1.Rows.Count = 15;
            c1FlexGrid1.Rows[0].Style = c1FlexGrid1.Styles["Bold"];
            c1FlexGrid1.Rows[0][2] = "Max Flow";
            c1FlexGrid1.Rows[0][3] = "Norm Flow";
            c1FlexGrid1.Rows[0][4] = "Min Flow";
            c1FlexGrid1.Rows[0][5] = "Start-up Flow";
            c1FlexGrid1.Cols[0].Style = c1FlexGrid1.Styles["BoldLeftJustify"];
            c1FlexGrid1.Cols[1].Style = c1FlexGrid1.Styles["Bold"];

            // Add row labels
            List<string> GridLabels = null;
            // Each list is written left to right from column 0. Every list GridLabel returns has
            // at most two entries, so only the heading and unit columns are touched.
            for (Int32 RowIndex = Constants.Grid.StartConditionRows; RowIndex <= Constants.Grid.EndConditionRows; RowIndex++)
            {
                GridLabels = GridLabel(CurrentTag, RowIndex);
                for (int colIndex = 0; colIndex < GridLabels.Count; colIndex++)
                {
                    c1FlexGrid1.Rows[RowIndex][colIndex] = GridLabels[colIndex];
                }
            }
            // Calculated rows use the ReadOnly style. Setting the format here changes that named
            // style itself, so "N4" shows four decimals with group separators; for example, 1234.5
            // shows as "1,234.5000" under a US culture.
            C1.Win.C1FlexGrid.CellRange range = c1FlexGrid1.GetCellRange(Constants.Grid.StartReadOnlyRow, Constants.Grid.StartConditionColumns, Constants.Grid.EndConditionRows, Constants.Grid.EndConditionColumns);
            range.Style = c1FlexGrid1.Styles["ReadOnly"];
            range.Style.Format = "N4";

            // The input rows, from StartConditionRows to just above StartReadOnlyRow, use the
            // Number style. Its DataType is set to Double, so edited values are held as doubles.
            range = c1FlexGrid1.GetCellRange(Constants.Grid.StartConditionRows, Constants.Grid.StartConditionColumns, Constants.Grid.StartReadOnlyRow - 1, Constants.Grid.EndConditionColumns);
            c1FlexGrid1.Styles["Number"].DataType = typeof(System.Double);
            range.Style = c1FlexGrid1.Styles["Number"];

            c1FlexGrid1.AutoSizeRows();
        }
        #endregion
        #region Radio Buttons

        /// <summary>
        /// Resets the solve for radio buttons.
        /// </summary>
        private void ResetSolveForCheckboxes()
        {
            // The three ribbon check boxes behave as one exclusive group only because every change
            // first clears all of them here.
            ribbonCheckBoxSolveForFlowRate.Checked = false;
            ribbonCheckBoxSolveForCv.Checked = false;
            ribbonCheckBoxSolveForPressureDrop.Checked = false;
        }
        /// <summary>
        /// Handles changes to the solve for radio button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ribbonCheckBoxSolveFor_Click(object sender, EventArgs e)
        {
            // The sender is checked again after the reset, so clicking a box that is already
            // checked leaves it checked instead of toggling it off. The cast throws if the sender
            // is not a RibbonCheckBox.
            ResetSolveForCheckboxes();
            RibbonCheckBox checkBox = (RibbonCheckBox)sender;
            checkBox.Checked = true;
            // The grid is fully cleared because a new solve-for choice changes which rows are
            // inputs. ExchangeData must run before SetGridLabels, since GridLabel reads SolveFor
            // from CurrentTag.
            ClearGrid();
            ExchangeData(DialogExchangeDirection.FromDialog);
            SetGridLabels();
        }
        /// <summary>
        /// Handles changes to the pressure unit radio button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ribbonCheckBoxPressureUnit_Click(object sender, EventArgs e)
        {
            // Same exclusive-group pattern for absolute and gauge. The labels are then rebuilt
            // because the inlet and outlet pressure units depend on this choice.
            ribbonCheckBoxPressureUnitAbsolute.Checked = false;
            ribbonCheckBoxPressureUnitGauge.Checked = false;
            RibbonCheckBox checkBox = (RibbonCheckBox)sender;
            checkBox.Checked = true;
            ClearGrid();
            ExchangeData(DialogExchangeDirection.FromDialog);
            SetGridLabels();
        }
        #endregion

    }
}
