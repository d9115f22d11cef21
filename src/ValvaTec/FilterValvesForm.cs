/*
 * Sizes every candidate valve against up to four operating conditions and shows the results in a
 * dialog where the user picks one valve. On Load, the code prepares one grid per condition tab,
 * and then Calculate queries the valves database for valves of the tag's inlet size. For each
 * valve and condition, Calculate iterates the sizing calcs and keeps a valve only if it has enough
 * capacity in every computed condition; DisplayResults then writes each grid. Clicking a row in
 * any grid moves the other three to the same row. After OK, the caller reads the valve style, size
 * and trim values from the selected row of the visible tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace ValvaTec
{
    public class FilterValvesForm : Form
    {
        #region Private Fields

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel panel1;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridCondition1;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridCondition2;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridCondition3;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridCondition4;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;

        /// <summary>
        /// Holds the sizing inputs that Calculate, InitializeGrid and DisplayResults read: units,
        /// pipe data, fluid, conditions and insulation.
        /// </summary>
        Tag _tag = null;
        Database.AccessDatabase _unitsDatabase = null;
        Database.AccessDatabase _valvesDatabase = null;
        FilterSettings _filterSettings = null;
        /// <summary>
        /// Designer component container; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion // Private Fields


        #region Public Properties

        public Tag Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public Database.AccessDatabase UnitsDatabase
        {
            get { return _unitsDatabase; }
            set { _unitsDatabase = value; }
        }

        public Database.AccessDatabase ValvesDatabase
        {
            get { return _valvesDatabase; }
            set { _valvesDatabase = value; }
        }

        public FilterSettings FilterSettings
        {
            get { return _filterSettings; }
            set { _filterSettings = value; }
        }

        /// <summary>
        /// ValveStyle through TrimSize read grid columns 1 to 5 as DisplayResults writes them:
        /// style, size in the tag's diameter unit, trim characteristic, trim style and trim size.
        /// </summary>
        public string ValveStyle
        {
            get { return GetSelectedRowCellValue(1); }
        }

        public string ValveSize
        {
            get { return GetSelectedRowCellValue(2); }
        }

        public string TrimChar
        {
            get { return GetSelectedRowCellValue(3); }
        }

        public string TrimStyle
        {
            get { return GetSelectedRowCellValue(4); }
        }

        public string TrimSize
        {
            get { return GetSelectedRowCellValue(5); }
        }
        #endregion // Public Properties



        #region Constructors

        /// <summary>
        /// Only stores the inputs. Nothing is queried or computed until the Load event, so every
        /// argument must be set by the time the form is shown.
        /// </summary>
        public FilterValvesForm(Tag tag, FilterSettings filterSettings, Database.AccessDatabase unitsDatabase, Database.AccessDatabase valvesDatabase)
        {
            Tag = tag;
            UnitsDatabase = unitsDatabase;
            ValvesDatabase = valvesDatabase;
            FilterSettings = filterSettings;

            InitializeComponent();
        }

        #endregion // Constructors


        #region Private Methods

        /// <summary>
        /// Grids must be initialized before DisplayResults, because InitializeGrid sets the 12
        /// columns and creates the "Number0".."Number4" styles that SetCell applies. Any exception,
        /// including the "No valves match" one from Calculate, ends the load with a message box,
        /// and the grids then hold only their headers.
        /// </summary>
        private void FilterValvesForm_Load(object sender, EventArgs e)
        {
            try
            {
                InitializeGrid(c1FlexGridCondition1);
                InitializeGrid(c1FlexGridCondition2);
                InitializeGrid(c1FlexGridCondition3);
                InitializeGrid(c1FlexGridCondition4);

                List<FilterResult> validValves = Calculate();

                // Grid n shows Tag.Conditions[n-1]; the index passed here selects the same slot in
                // each FilterResult.Results.
                DisplayResults(validValves, c1FlexGridCondition1, 0);
                DisplayResults(validValves, c1FlexGridCondition2, 1);
                DisplayResults(validValves, c1FlexGridCondition3, 2);
                DisplayResults(validValves, c1FlexGridCondition4, 3);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }	// FilterValvesForm_Load()


        /// <summary>
        /// Sizes the grid for every returned valve plus the header row, but writes only valves with
        /// a result for this condition, packed from row 1. For a condition that was skipped, the
        /// rows stay blank. The blank-condition checks in Calculate do not depend on the valve, so
        /// a computed condition has a result for every kept valve, and row n names the same valve
        /// on each computed tab.
        /// </summary>
        private void DisplayResults(List<FilterResult> validValves, C1FlexGrid c1FlexGrid, int processIndex)
        {
            c1FlexGrid.Rows.Count = validValves.Count + 1;

            int rowIndex = 1;

            // Picks the size column by the tag's diameter unit. Calculate reads the inlet valve
            // diameter from this same column.
            string valveSizeColumnName = string.Format("ValveSize_{0}", Tag.Units.Diameter.ToString());

            foreach (FilterResult filterResult in validValves)
            {
                if (filterResult.Results[processIndex] != null)
                {
                    c1FlexGrid[rowIndex, 0] = rowIndex.ToString();
                    c1FlexGrid[rowIndex, 1] = filterResult.Valve["ValveStyle"];
                    c1FlexGrid[rowIndex, 2] = filterResult.Valve[valveSizeColumnName];
                    c1FlexGrid[rowIndex, 3] = filterResult.Valve["TChar"];
                    c1FlexGrid[rowIndex, 4] = filterResult.Valve["TStyle"];
                    c1FlexGrid[rowIndex, 5] = filterResult.Valve["TSize"];
                    // CV10 is the rated Cv shown under "100% Cv". Columns 10 and 11 are written
                    // raw, without a number style.
                    SetCell(c1FlexGrid, rowIndex, 6, Database.AccessDatabase.ToDouble(filterResult.Valve["CV10"]));
                    SetCell(c1FlexGrid, rowIndex, 7, filterResult.Results[processIndex].Cv);
                    SetCell(c1FlexGrid, rowIndex, 8, filterResult.Results[processIndex].PositionOpen);
                    SetCell(c1FlexGrid, rowIndex, 9, filterResult.Results[processIndex].Velocity);
                    c1FlexGrid[rowIndex, 10] = filterResult.Results[processIndex].NoiseLevel;
                    c1FlexGrid[rowIndex, 11] = filterResult.Results[processIndex].SpecialCondition;
                    rowIndex++;
                }
            }

            c1FlexGrid.AutoSizeCols();
        }	// DisplayResults()


        /// <summary>
        /// Chooses decimals by magnitude so that small values keep significant digits. For example,
        /// 0.005 uses Number4 ("f4", shown as 0.0050), 0.5 uses 3 places, 5.2 uses 2, 42 uses 1 and
        /// 250 uses 0. Negative values fall into the first branch and get 4 places.
        /// </summary>
        private void SetCell(C1FlexGrid c1FlexGrid, int row, int col, double value)
        {
            string format = string.Empty;

            if (value < 0.01)
            {
                format = "4";
            }
            else if (value >= 0.01 && value < 1)
            {
                format = "3";
            }
            else if (value >= 1 && value < 10)
            {
                format = "2";
            }
            else if (value >= 10 && value < 100)
            {
                format = "1";
            }
            else if (value >= 100)
            {
                format = "0";
            }

            c1FlexGrid.SetCellStyle(row, col, "Number" + format);
            c1FlexGrid[row, col] = value;
        }	// SetCell()


        #region Calculations

        /// <summary>
        /// When the tag's pressures are gauge, adds a constant looked up by pressure unit from the
        /// units database; otherwise returns the condition's inlet pressure unchanged. For example,
        /// a gauge inlet of 50 with constant c gives 50 + c.
        /// </summary>
        public double InletPressureAdjustedToAbsolute(Tag tag, ConditionData conditionData) 
        {
            double inletPressure = conditionData.InletPressure;
            if (tag.PressureUnits == PressureUnits.Gauage)
            {
                inletPressure += DatabaseLookup.GaugeConstant(tag.Units.Pressure, UnitsDatabase);
            }

            return inletPressure;
        }

        private List<FilterResult> Calculate()
        {
            // Get all of the valves of the input diameter.
            string query = FilterSettings.CreateInputFilterSQL(Tag.Units.Diameter.ToString(), Tag.Pipe.InletSize);

            // The query text comes from FilterSettings, built from the diameter unit and the inlet
            // pipe size.
            DataTable allValvesTable = ValvesDatabase.FillDataTable(query);

            // The flow-rate type is looked up once per run and reused by the Cv and velocity calcs
            // for all valves.
            FlowRateType volumeIndicator = DatabaseLookup.VolumeIndicator(Tag.Units.Flow, Tag.Fluid.Type, UnitsDatabase);

            if (allValvesTable.Rows.Count == 0)
            {
                throw new Exception("No valves match the filter requirements.");
            }

            // Now iterate through the found valves and calculate the conditions.
            List<FilterResult> outputValves = new List<FilterResult>();

            bool calcsNotRun = false;
            bool foundCvLessThanInitialCvGuess = false;

            Calcs calcs = null;
            FilterResult filterResult = null;

            double insulationThickness = 0;

            // Non-numeric or empty insulation thickness is treated as 0.
            if (!double.TryParse(Tag.OutletPipeInsulation.Thickness, out insulationThickness))
            {
                insulationThickness = 0;
            }

            foreach (DataRow validValve in allValvesTable.Rows)
            {
                // The flag is reset per valve, so one valve failing a capacity check never
                // excludes another.
                foundCvLessThanInitialCvGuess = false;
                filterResult = new FilterResult();
                filterResult.Valve = validValve;
                // For each valve, go through the conditions.
                for (int conditionIndex = 0; conditionIndex < Constants.Grid.ConditionColumnsCount; conditionIndex++)
                {
                    // Conditions use the same 0-based index that Load later passes to
                    // DisplayResults. Skipped conditions leave their Results slot unassigned, and
                    // DisplayResults treats a null slot as no result.
                    ConditionData conditionData = Tag.Conditions[conditionIndex];

                    calcs = new Calcs(conditionData);
                    calcs.CalcTempAbsTempRank(Tag.Units.Temperature);

                    // The absolute inlet pressure must be set before the validity check and the
                    // liquid vapour-pressure comparison below, which both use calcs.InletPress.
                    calcs.InletPress = InletPressureAdjustedToAbsolute(Tag, conditionData);

                    // Check for blank columns.
                    if (calcs.AreAllInputFieldsZero(Tag.SolveFor))
                    {
                        continue;
                    }
                    else if (!calcs.AreInputFieldsValid(Tag.SolveFor, Tag.Fluid.FluidType))
                    {
                        // calcsNotRun is never reset inside the run, so the warning appears at
                        // most once, however many valves and conditions are incomplete.
                        if (!calcsNotRun)
                        {
                            MessageBox.Show("Calculations are only being performed for conditions that have all input fields present.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            calcsNotRun = true;
                        }

                        continue;
                    }

                    // If Liquid and FluidConstant2 >= InletPressure, Pv >= P1, skip condition
                    if (Tag.Fluid.FluidType == FluidTypes.Liquid && conditionData.FluidConstant2 >= calcs.InletPress)
                    {
                        continue;
                    }

                    calcs.CalcNConstants(DatabaseLookup.FlowConstant(Tag, UnitsDatabase), DatabaseLookup.WeightConstant(Tag, UnitsDatabase), 
                        DatabaseLookup.PressureConstant(Tag.Units.Pressure, UnitsDatabase), DatabaseLookup.TemperatureConstant(Tag.Units.Temperature, UnitsDatabase), 
                        DatabaseLookup.N2Constant(Tag, UnitsDatabase), DatabaseLookup.N5Constant(Tag, UnitsDatabase));

                    // If the rated Cv is no larger than the first estimate of required Cv, the
                    // valve cannot serve this condition. The break stops checking further
                    // conditions, and the valve is dropped at the end of its loop.
                    double initialCvGuess = calcs.CalcInitCv(Tag.Fluid.FluidType, Tag.SolveFor, volumeIndicator);
                    double valveCv = Database.AccessDatabase.ToDouble(validValve["CV10"]);

                    if (valveCv <= initialCvGuess)
                    {
                        foundCvLessThanInitialCvGuess = true;
                        break;
                    }

                    double inletValveDiameter = Database.AccessDatabase.ToDouble(validValve["ValveSize_" + Tag.Units.Diameter.ToString()]);
                    // These use double.Parse, so non-numeric pipe text throws a FormatException.
                    // Load catches it, and no results are shown.
                    double inletPipeSize = double.Parse(Tag.Pipe.InletSize);
                    double outletPipeSize = double.Parse(Tag.Pipe.OutletSize);
                    double outletPipeThickness = double.Parse(Tag.Pipe.OutletThickness);
                    double outletPipeDiameter = double.Parse(Tag.Pipe.OutletDiameter);

                    calcs.CalcK(inletValveDiameter, inletPipeSize, outletPipeSize);

                    double[] valvePercentArray = null;
                    double[] valveF12Array = null;
                    double[] valveKcArray = null;
                    double[] valveXtArray = null;

                    // Each call returns a 10-entry array built from the row's CV, F12, Kc or Xt
                    // columns. CalcPOF12KcXt uses these curves on every iteration.
                    valvePercentArray = Database.AccessDatabase.ToDoubleArray(validValve, "CV", 10);
                    valveF12Array = Database.AccessDatabase.ToDoubleArray(validValve, "F12", 10);
                    valveKcArray = Database.AccessDatabase.ToDoubleArray(validValve, "Kc", 10);
                    valveXtArray = Database.AccessDatabase.ToDoubleArray(validValve, "Xt", 10);

                    // Runs exactly 10 passes with no early exit. InitCv is replaced only when Cv
                    // falls outside ±2% of it. For example, InitCv 50 and Cv 52 exceeds 51, so
                    // InitCv becomes 52; Cv 50.5 stays within 49–51, so InitCv is kept and the
                    // next pass repeats with the same inputs.
                    for (int iter = 0; iter < 10; iter++)
                    {
                        // Determine position open, F12 and Kc
                        calcs.CalcPOF12KcXt(valvePercentArray, valveF12Array, valveKcArray, valveXtArray);
                        calcs.CalcFPFlpKcpXtp(inletValveDiameter);

                        switch (Tag.Fluid.FluidType)
                        {
                            case FluidTypes.Liquid:
                                calcs.CalcFfIpdCpd();
                                calcs.CalcLiquidCv(volumeIndicator);
                                break;
                            case FluidTypes.Gas:
                                calcs.CalcYPdrCpd();
                                calcs.CalcGasCv(volumeIndicator);
                                break;
                            case FluidTypes.Steam:
                                calcs.CalcYPdrCpd();
                                calcs.CalcSteamCv();
                                break;
                            case FluidTypes.Pulp_Stock:
                                calcs.CalcFfIpdCpd();
                                calcs.CalcStockCv(volumeIndicator);
                                break;
                            default:
                                break;
                        }

                        // This break leaves only the iteration loop. Velocity and noise are still
                        // calculated and the result is stored, but the flag drops the valve at the
                        // end.
                        if (calcs.Cv > valveCv)
                        {
                            foundCvLessThanInitialCvGuess = true;
                            break;
                        }

                        // If guess didn't work, iterate again with the calculated Cv.
                        if (calcs.Cv < calcs.InitCv * .98 || calcs.Cv > calcs.InitCv * 1.02)
                        {
                            calcs.InitCv = calcs.Cv;
                        }
                    }	// for (iter...)


                    // Liquid and pulp stock get inlet velocity and hydrodynamic noise. Gas and
                    // steam get outlet velocity and aerodynamic noise, which also uses the valve
                    // and trim style strings. This split matches the Inlet/Outlet velocity header
                    // that InitializeGrid chooses.
                    switch (Tag.Fluid.FluidType)
                    {
                        case FluidTypes.Liquid:
                        case FluidTypes.Pulp_Stock:

                            calcs.CalcLiquidVel(volumeIndicator, DatabaseLookup.NV(Tag, UnitsDatabase),
                                DatabaseLookup.FlowConstant(Tag, UnitsDatabase), DatabaseLookup.WeightConstant(Tag, UnitsDatabase), DatabaseLookup.DiameterConstant(Tag, UnitsDatabase), 
                                inletValveDiameter, Tag.Fluid.FluidType, Tag.Units.Flow, Tag.Fluid.StockConsistency);

                            calcs.CalcHydNoise(DatabaseLookup.PressureConstant(Tag, UnitsDatabase), outletPipeThickness, DatabaseLookup.DiameterConstant(Tag, UnitsDatabase),
                                Tag.OutletPipeInsulation.InsulationType, insulationThickness);

                            break;

                        case FluidTypes.Gas:

                            calcs.CalcGasVel(volumeIndicator, outletPipeDiameter, outletPipeThickness, DatabaseLookup.FlowConstant(Tag, UnitsDatabase),
                                DatabaseLookup.TemperatureConstant(Tag, UnitsDatabase), DatabaseLookup.PressureConstant(Tag, UnitsDatabase), DatabaseLookup.DiameterConstant(Tag, UnitsDatabase));

                            calcs.CalcArdNoise(outletPipeDiameter, outletPipeThickness, DatabaseLookup.DiameterConstant(Tag, UnitsDatabase),
                                DatabaseLookup.PressureConstant(Tag, UnitsDatabase), Tag.OutletPipeInsulation.InsulationType, insulationThickness,
                                (string)validValve["ValveStyle"], (string)validValve["TStyle"], (string)validValve["TChar"]);

                            break;

                        case FluidTypes.Steam:

                            calcs.CalcSteamVel(DatabaseLookup.FlowConstant(Tag, UnitsDatabase), DatabaseLookup.WeightConstant(Tag, UnitsDatabase), 
                                DatabaseLookup.TemperatureConstant(Tag, UnitsDatabase), outletPipeDiameter, outletPipeThickness, DatabaseLookup.DiameterConstant(Tag, UnitsDatabase));

                            calcs.CalcArdNoise(outletPipeDiameter, outletPipeThickness, DatabaseLookup.DiameterConstant(Tag, UnitsDatabase),
                                DatabaseLookup.PressureConstant(Tag, UnitsDatabase), Tag.OutletPipeInsulation.InsulationType, insulationThickness,
                                (string)validValve["ValveStyle"], (string)validValve["TStyle"], (string)validValve["TChar"]);
                            break;

                        default:
                            break;
                    }

                    // DisplayResults reads Cv, PositionOpen, Velocity, NoiseLevel and
                    // SpecialCondition from this object.
                    filterResult.Results[conditionIndex] = calcs;

                }	// for (conditionIndex...)

                // A valve is returned only if no condition set the flag, either through the
                // initial-guess check or a calculated Cv above the rated Cv.
                if (!foundCvLessThanInitialCvGuess)
                {
                    outputValves.Add(filterResult);
                }

            }

            return outputValves;
        }	// Calculate()


        #endregion Calculations


        /// <summary>
        /// Replaces the designer's column count with 12: column 0 is the row ordinal and columns 1
        /// to 11 are data. Resetting the grid to one row leaves only the header.
        /// </summary>
        private void InitializeGrid(C1FlexGrid c1FlexGrid)
        {
            c1FlexGrid.Cols.Count = 12;
            c1FlexGrid.Rows.Count = 1;

            string velUnit = string.Empty;
            string velStr = string.Empty;

            c1FlexGrid.Rows[0].Style = c1FlexGrid.Styles["Bold"];

            // The velocity unit comes from the first row of the flow-unit query. If that query
            // returns nothing, the header shows the label without a unit.
            DataTable dataTableFlowUnit = LoadFlowUnits(Tag.Units.Flow, Tag.Fluid.Type);
            if (dataTableFlowUnit != null)
            {
                velUnit = Database.AccessDatabase.ToString(dataTableFlowUnit.Rows[0]["VelocityUnit"]);
            }

            // The comparison ignores case, and any fluid type other than Liquid or Pulp Stock is
            // labelled as outlet velocity.
            if (string.Compare(Tag.Fluid.Type, "Liquid", true) == 0 || string.Compare(Tag.Fluid.Type, "Pulp Stock", true) == 0)
            {
                velStr = "Inlet Velocity";
            }
            else
            {
                velStr = "Outlet Velocity";
            }

            c1FlexGrid[0, 1] = "Valve Style";
            c1FlexGrid[0, 2] = string.Format("Valve Size ({0})", Tag.Units.Diameter.ToString());
            c1FlexGrid[0, 3] = "Trim Char.";
            c1FlexGrid[0, 4] = "Trim Style";
            c1FlexGrid[0, 5] = "Trim Size";
            c1FlexGrid[0, 6] = "100% Cv";
            c1FlexGrid[0, 7] = "Req. Cv";
            c1FlexGrid[0, 8] = "Percent Open";
            c1FlexGrid[0, 9] = velStr + " \n" + velUnit;
            c1FlexGrid[0, 10] = "Predicted\nNoise";
            c1FlexGrid[0, 11] = "Special\nConditions";

            // Freezing column 0 keeps the row ordinal visible while scrolling horizontally.
            c1FlexGrid.Cols.Frozen = 1;
            CreateFormatingCellStyles(c1FlexGrid);
        }


        /// <summary>
        /// Each grid has its own style collection, so this runs once per grid. It creates gray
        /// "ReadOnly0".."ReadOnly4" styles and plain "Number0".."Number4" styles, with digits 0 to
        /// 4 mapped to fixed-point formats "f0".."f4".
        /// </summary>
        private void CreateFormatingCellStyles(C1FlexGrid c1FlexGrid)
        {
            CellStyle cs = null;

            for (int i = 0; i < 5; i++)
            {
                cs = c1FlexGrid.Styles.Add("ReadOnly" + i.ToString());
                cs.DataType = typeof(System.Double);
                cs.Format = "f" + i.ToString();
                cs.BackColor = Color.LightGray;
            }

            for (int i = 0; i < 5; i++)
            {
                cs = c1FlexGrid.Styles.Add("Number" + i.ToString());
                cs.DataType = typeof(System.Double);
                cs.Format = "f" + i.ToString();
            }
        }	// CreateFormatingCellStyles()


        /// <summary>
        /// Runs the units database's "qFlowUnit" query with name/value parameter pairs. Returns
        /// null when either argument is empty or no dataset comes back; otherwise returns the first
        /// table.
        /// </summary>
        public DataTable LoadFlowUnits(string flowUnit, string fluidType)
        {
            DataSet dataset = null;
            if (flowUnit.Length > 0 && fluidType.Length > 0)
            {
                dataset = UnitsDatabase.FillDataSetFromQuery("qFlowUnit", new string[] { "paramFlowUnit", flowUnit, "paramFluidType", fluidType });
            }

            if (dataset == null)
            {
                return null;
            }
            return dataset.Tables[0];
        }   // LoadFlowUnits()


        /// <summary>
        /// Reads from the grid on the visible tab, falling back to the first grid. With the header
        /// row selected, it returns the header text; an empty row (a blank condition) gives "".
        /// </summary>
        private string GetSelectedRowCellValue(int col)
        {
            // Defaulting to the first grid covers a selected tab that matches none of the four
            // pages.
            C1FlexGrid c1FlexGrid = c1FlexGridCondition1;

            if (tabControl1.SelectedTab == tabPage1)
            {
                c1FlexGrid = c1FlexGridCondition1;
            }
            else if (tabControl1.SelectedTab == tabPage2)
            {
                c1FlexGrid = c1FlexGridCondition2;
            }
            else if (tabControl1.SelectedTab == tabPage3)
            {
                c1FlexGrid = c1FlexGridCondition3;
            }
            else if (tabControl1.SelectedTab == tabPage4)
            {
                c1FlexGrid = c1FlexGridCondition4;
            }

            int row = c1FlexGrid.RowSel;

            return Convert.ToString(c1FlexGrid[row, col]);
        }	// GetSelectedRowCellValue()
        
        /// <summary>
        /// With DialogResult set to OK, the caller of ShowDialog knows a valve was chosen. A modal
        /// form is hidden rather than disposed on Close, so the selection properties can still be
        /// read afterwards.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion // Private Methods

        /// <summary>
        /// Shared Click handler for all four grids. It moves the current row of the other three
        /// grids to the clicked row, so switching tabs keeps the same valve in view. This relies on
        /// the row alignment described at DisplayResults.
        /// </summary>
        private void c1FlexGridCondition_Click(object sender, EventArgs e)
        {
            C1FlexGrid c1FlexGrid = sender as C1FlexGrid;
            if (c1FlexGrid != c1FlexGridCondition1)
            {
                c1FlexGridCondition1.Row = c1FlexGrid.Row;
            }

            if (c1FlexGrid != c1FlexGridCondition2)
            {
                c1FlexGridCondition2.Row = c1FlexGrid.Row;
            }

            if (c1FlexGrid != c1FlexGridCondition3)
            {
                c1FlexGridCondition3.Row = c1FlexGrid.Row;
            }

            if (c1FlexGrid != c1FlexGridCondition4)
            {
                c1FlexGridCondition4.Row = c1FlexGrid.Row;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four tabs, each holding one grid, with row selection mode and style info loaded
        /// from resources. All four grids send Click to the shared handler. The Load handler is
        /// attached here, so the grids exist before FilterValvesForm_Load initializes them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterValvesForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.c1FlexGridCondition1 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.c1FlexGridCondition2 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.c1FlexGridCondition3 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.c1FlexGridCondition4 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCondition1)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCondition2)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCondition3)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCondition4)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(959, 359);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.c1FlexGridCondition1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(951, 333);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Condition 1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // c1FlexGridCondition1
            // 
            this.c1FlexGridCondition1.AllowEditing = false;
            this.c1FlexGridCondition1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c1FlexGridCondition1.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.c1FlexGridCondition1.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGridCondition1.Name = "c1FlexGridCondition1";
            this.c1FlexGridCondition1.Rows.DefaultSize = 17;
            this.c1FlexGridCondition1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.c1FlexGridCondition1.Size = new System.Drawing.Size(951, 334);
            this.c1FlexGridCondition1.StyleInfo = resources.GetString("c1FlexGridCondition1.StyleInfo");
            this.c1FlexGridCondition1.TabIndex = 0;
            this.c1FlexGridCondition1.Click += new System.EventHandler(c1FlexGridCondition_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.c1FlexGridCondition2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(951, 333);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Condition 2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // c1FlexGridCondition2
            // 
            this.c1FlexGridCondition2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c1FlexGridCondition2.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.c1FlexGridCondition2.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGridCondition2.Name = "c1FlexGridCondition2";
            this.c1FlexGridCondition2.Rows.DefaultSize = 17;
            this.c1FlexGridCondition2.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.c1FlexGridCondition2.Size = new System.Drawing.Size(951, 334);
            this.c1FlexGridCondition2.StyleInfo = resources.GetString("c1FlexGridCondition2.StyleInfo");
            this.c1FlexGridCondition2.TabIndex = 1;
            this.c1FlexGridCondition2.Click += new System.EventHandler(c1FlexGridCondition_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.c1FlexGridCondition3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(951, 333);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Condition 3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // c1FlexGridCondition3
            // 
            this.c1FlexGridCondition3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c1FlexGridCondition3.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.c1FlexGridCondition3.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGridCondition3.Name = "c1FlexGridCondition3";
            this.c1FlexGridCondition3.Rows.DefaultSize = 17;
            this.c1FlexGridCondition3.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.c1FlexGridCondition3.Size = new System.Drawing.Size(951, 334);
            this.c1FlexGridCondition3.StyleInfo = resources.GetString("c1FlexGridCondition3.StyleInfo");
            this.c1FlexGridCondition3.TabIndex = 1;
            this.c1FlexGridCondition3.Click += new System.EventHandler(c1FlexGridCondition_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.c1FlexGridCondition4);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(951, 333);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Condition 4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // c1FlexGridCondition4
            // 
            this.c1FlexGridCondition4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c1FlexGridCondition4.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.c1FlexGridCondition4.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGridCondition4.Name = "c1FlexGridCondition4";
            this.c1FlexGridCondition4.Rows.DefaultSize = 17;
            this.c1FlexGridCondition4.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.c1FlexGridCondition4.Size = new System.Drawing.Size(951, 334);
            this.c1FlexGridCondition4.StyleInfo = resources.GetString("c1FlexGridCondition4.StyleInfo");
            this.c1FlexGridCondition4.TabIndex = 1;
            this.c1FlexGridCondition4.Click += new System.EventHandler(c1FlexGridCondition_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(959, 359);
            this.panel1.TabIndex = 1;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(883, 376);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Location = new System.Drawing.Point(802, 376);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FilterValvesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(965, 411);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.panel1);
            this.Name = "FilterValvesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filtered Valves";
            this.Load += new System.EventHandler(this.FilterValvesForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCondition1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCondition2)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCondition3)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCondition4)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
