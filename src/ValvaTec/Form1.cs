/*
 * Main window of a valve sizing application. The constructor opens the units and valve Access
 * databases and sets up a file logger. The Load handler then builds an empty project with one
 * default tag and restores the ribbon's quick access toolbar, the window position, the recent-file
 * list, the calculation filters and the print options. A project file named on the command line is
 * opened after that. CurrentTag is the tag shown in the dialog, and ExchangeData copies it to or
 * from the controls through the string properties near the end of the file. The databases must be
 * open before Load runs, because NewProject fills combo boxes from them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1Ribbon;
using SOLSANEX.FileIO;
using Database;
using System.Reflection;

namespace ValvaTec
{
    // $codepro.audit.disable tooManyMethods

    /// <summary>
    /// Alpha-I Form Class
    /// </summary>
    public partial class Form1 : C1RibbonForm
    {
        #region --- Private Form Data Members ---
        /// <summary>
        /// Created in the constructor. Form1_Load and NewProject report errors through it, so it
        /// must be set before Load runs.
        /// </summary>
        private ErrorLog.FileLogger log = null;
        /// <summary>
        /// Tag currently shown in the dialog. NewProject replaces it and adds the same object to
        /// Project.Tags, so edits made through it also change the project's tag list.
        /// </summary>
        private Tag _currentTag = new Tag();
        /// <summary>
        /// Cleared to null each time NewProject starts a fresh project.
        /// </summary>
        private Tag _undoTag = null;
        private Project _project = new Project();
        private string _projectPath = null;
        private Database.AccessDatabase _unitsDatabase = null;
        private Database.AccessDatabase _valveDatabase = null;
        private bool SettingToDialog = false;
        private bool _creatingNewProject = false;
        private FilterSettings _filterSettings = null;
        /// <summary>
        /// Holds the five valve selection combo boxes, added by the constructor in this order:
        /// style, size, trim char, trim style, trim size.
        /// </summary>
        private List<HyphenCombBox> _valveDataComboBoxes = new List<HyphenCombBox>();
        private MRUFilePaths _mruFilePaths = null;
        private Settings _settings = new Settings();
        /// <summary>
        /// Passed to both AccessDatabase constructors, for the units database and the valve
        /// database.
        /// </summary>
        private const string databasePassword = "";
        #endregion

        #region --- Alpha-II Specific Members ---
        private bool _switchingTag = false;
        private bool _creatingNewTag = false;
        private bool clearingFieldDuringValidation = false;
        #endregion
        private System.ComponentModel.IContainer components = null;

        #region --- Constructors ---
        /// <summary>
        /// Constructor
        /// </summary>
        public Form1()
        {
            // Must run first so the group box and combo boxes used in the try block already exist.
            InitializeComponent();

            try
            {
                // Setup an error logger
                log = new ErrorLog.FileLogger
                {
                    FileName = AppDomain.CurrentDomain.FriendlyName + ".txt",
                    FileLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SeldeRen"),
                };
                // The log goes to CommonApplicationData\SeldeRen\Alpha-I, in a file named after
                // the app domain plus ".txt".
                log.FileLocation = Path.Combine(log.FileLocation, "Alpha-I");

                // CreateDirectory also creates the SeldeRen parent when it is missing.
                if (!Directory.Exists(log.FileLocation))
                    Directory.CreateDirectory(log.FileLocation);

                // The units database always comes from the startup folder; a failure to open it
                // falls into the catch below.
                UnitsDatabase = new Database.AccessDatabase(Path.Combine(Application.StartupPath, "UnitsData.mdb"), databasePassword);

                // This line of code is used to load different databases into the control.  This code is important to keep rather then
                // being able to modify the connection string of the database.  In this manor we can have different dll's built (for different 
                // computers) without having to pass a connection string as a parameter into the constructor.
                string valveDataDatabase = Path.Combine(Application.StartupPath, "Alpha-I Valves Internal.mdb");
                // An internal database file in the startup folder wins over the default one, and
                // the valve data group box caption is marked so the user can see which one is
                // loaded.
                if (File.Exists(valveDataDatabase))
                {
                    // Appends to the caption set by InitializeComponent rather than replacing it.
                    ValveDatabase = new AccessDatabase(valveDataDatabase, databasePassword);
                    this.groupBoxValveData.Text += " - Using Internal Database";
                }
                else // default
                    ValveDatabase = new AccessDatabase(Path.Combine(Application.StartupPath, "Alpha-I Valves.mdb"), databasePassword);

                // The list order follows the valve selection sequence from style down to trim
                // size.
                ValveDataComboBoxes.Add(this.comboBoxValveStyle);
                ValveDataComboBoxes.Add(this.comboBoxValveSize);
                ValveDataComboBoxes.Add(this.comboBoxValveTrimChar);
                ValveDataComboBoxes.Add(this.comboBoxValveTrimStyle);
                ValveDataComboBoxes.Add(this.comboBoxValveTrimSize);
            }
            catch (Exception ex)
            {
                // Any setup failure shows the bare exception message and then closes the form.
                MessageBox.Show(ex.Message);
                this.Close();
            }
        }
        #endregion

        #region *** Private Methods ***
        /// <summary>
        /// Form Load Event
        /// </summary>
        /// <param name="sender">The Sender</param>
        /// <param name="e">The Event Args</param>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Order matters here: NewProject needs the databases opened in the constructor, and
            // the recent-file list must be restored before a command-line file is added to it.
            try
            {
                log.LogInfo("Version: {0}", Assembly.GetExecutingAssembly().GetName().Version.ToString());

                // -----------------------------------------
                // Add the TextWithHyphen event to these controls
                // -----------------------------------------
                this.comboBoxFlowUnit.TextWithHyphenChanged += comboBoxFlowUnit_TextWithHyphenChanged;

                // Starts with an empty project holding one default tag named "tag1", so the dialog
                // always has a tag to show.
                NewProject();

                // The quick access toolbar item names and the saved window placement are each read
                // as one serialized string, and only when their file exists.
                Serializer<string> stringSerializer = new Serializer<string>();

                if (File.Exists(QATPath))
                    this.c1Ribbon1.QatItemNames = stringSerializer.Read(QATPath);

                if (File.Exists(WindowRestorePath))
                {
                    string str = stringSerializer.Read(WindowRestorePath);
                    Utils.RestoreWindow.RestoreWindowPositionFromString(str, this);
                }

                // Adds the numeric grid styles before any grid data is shown.
                this.CreateFormatingCellStyles();
                this.LoadCalculationFilters();

                // From here on, the ribbon's cavitation report buttons are re-evaluated whenever
                // the message loop goes idle.
                Application.Idle += this.Application_Idle;

                RestoreMRU();

                // Element 0 is the program itself, so args[1] is the first real argument and is
                // treated as a project path. For example, launching with one file path opens it,
                // records it in the MRU list, saves the list and rebuilds the recent-documents
                // menu.
                string[] args = System.Environment.GetCommandLineArgs();
                if (args.Length > 1)
                {
                    this.ProjectPath = args[1];
                    this.OpenFile(args[1]);
                    this.MruFilePaths.AddPath(this.ProjectPath);
                    this.SaveMRU();
                    this.RestoreMRU();
                }

                // Missing or unreadable content that deserializes to null falls back to default
                // Settings.
                Serializer<Settings> deserializer = new Serializer<Settings>();
                this.Settings = deserializer.Read(Paths.SettingsPath);
                if (this.Settings == null)
                    this.Settings = new Settings();
                
                // The print-mode click handlers are called directly, with the matching button as
                // sender and null event args, so the ribbon starts in the remembered print mode.
                if (this.Settings.ProjectPrintGraph)
                    this.ribbonButtonProjectPrintDataSheetsWithGraph_Click(this.ribbonButtonProjectPrintDataSheetsWithGraph, null);
                else
                    this.ribbonButtonProjectPrintSelectDatasheetOnly_Click(this.ribbonButtonProjectPrintSelectDatasheetOnly, null);

                if (this.Settings.TagPrintGraph)
                    this.ribbonButtonTagPrintDatasheetWithGraph_Click(this.ribbonButtonTagPrintDatasheetWithGraph, null);
                else
                    this.ribbonButtonTagPrintDatasheet_Click(this.ribbonButtonTagPrintDatasheet, null);
            }
            catch (Exception ex)
            {
                log.LogError(ex);
                DisplayError(log);
                // BeginInvoke queues Close on the message loop, so it runs only after this Load
                // handler has returned.
                this.BeginInvoke(new CloseApplicationDelegate(this.Close));

            }
            finally
            {
                // The splash marker file in the temp folder is deleted in every case, whether
                // loading succeeded or failed.
                string splashScreenPath = System.IO.Path.GetTempPath() + "\\AlphaI.splash";
                if (File.Exists(splashScreenPath))
                    File.Delete(splashScreenPath);
            }
        }

        /// <summary>
        /// Loads the MRU list from disk, or starts an empty one when no file exists, and then
        /// rebuilds the ribbon menu. Callers invoke it after SaveMRU so that the menu matches what
        /// was saved.
        /// </summary>
        private void RestoreMRU()
        {
            if (File.Exists(Paths.MRUPath))
            {
                SOLSANEX.FileIO.Serializer<MRUFilePaths> deserializer = SOLSANEX.FileIO.Serializer<MRUFilePaths>.SerializerFactory();
                this.MruFilePaths = deserializer.Read(Paths.MRUPath);
            }
            else
            {
                this.MruFilePaths = new MRUFilePaths();
            }

            CreateRecentDocumentList(this.MruFilePaths);

        }

        /// <summary>
        /// "Saves" the mru document.  If this method is called the documents will be "restored" the next time the program is started.
        /// </summary>
        /// <remarks></remarks>
        private void SaveMRU()
        {
            // Writes the list to Paths.MRUPath only when a list exists; a null list leaves the
            // file untouched.
            SOLSANEX.FileIO.Serializer<MRUFilePaths> serializer = SOLSANEX.FileIO.Serializer<MRUFilePaths>.SerializerFactory();
            if (this.MruFilePaths != null)
            {
                serializer.Write(this.MruFilePaths, Paths.MRUPath);
            }
        }

        /// <summary>
        /// Uses the MRU Library to create a most-recently-used document list.
        /// </summary>
        /// <param name="paths"></param>
        /// <remarks></remarks>
        private void CreateRecentDocumentList(MRUFilePaths paths)
        {
            // Rebuilds the whole right pane: a header that cannot be selected, a separator, then
            // one button per path in the list's order.
            this.c1Ribbon1.ApplicationMenu.RightPaneItems.Clear();

            RibbonListItem item = new RibbonListItem(new RibbonLabel("Recent Documents"));
            item.AllowSelection = false;
            this.c1Ribbon1.ApplicationMenu.RightPaneItems.Add(item);

            this.c1Ribbon1.ApplicationMenu.RightPaneItems.Add(new RibbonListItem(new RibbonSeparator()));

            using (Graphics gr = this.c1Ribbon1.CreateGraphics())
            {
                foreach (string path in paths)
                {
                    // The drop-down width only ever grows. For example, a path measuring 200
                    // pixels asks for 270; a drop-down already 300 wide stays 300, and one 250
                    // wide becomes 270.
                    double width = gr.MeasureString(path, c1Ribbon1.Font).Width * 1.35;
                    this.c1Ribbon1.ApplicationMenu.DropDownWidth = Math.Max(this.c1Ribbon1.ApplicationMenu.DropDownWidth, (int)width);
                }
            }

            // Each button's text is the full, unaltered path, because ribbonButtonMRU_Click opens
            // the file named by button.Text.
            foreach (string path in paths)
            {
                item = new RibbonListItem();
                RibbonButton button = new RibbonButton(path);
                button.Click += ribbonButtonMRU_Click;
                button.AllowSelection = true;
                button.ToolTip = path;
                item.Items.Add(button);

                this.c1Ribbon1.ApplicationMenu.RightPaneItems.Add(item);
            }
        }

        private void ribbonButtonMRU_Click(object sender, EventArgs e)
        {
            RibbonButton button = (RibbonButton)sender;
            // A vanished file is reported, removed from the list and saved, and the menu is
            // rebuilt so the stale entry disappears.
            if (!File.Exists(button.Text))
            {
                MessageBoxEx.ShowInfoOK(string.Format("The project file [{0}] could not be found.", button.Text), "Missing Project");
                MruFilePaths.Remove(button.Text);
                this.SaveMRU();
                this.RestoreMRU();
                return;
            }

            // Focus moves to the tag number combo after the project opens.
            this.OpenProject(button.Text);

            comboBoxTagNumber.Focus();
        }

        /// <summary>
        /// Event to catch application idle events in order to enable or disable controls on the ribbon
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Application_Idle(object sender, EventArgs e)
        {
            // All this is used to enable or disable items on the ribbon
            if (this.IsCavitationCalcSupported(this.CurrentTag))
            {
                // Idle fires each time the message queue empties, so both report buttons follow
                // the current tag without explicit update calls.
                this.ribbonButtonPrintCavitationReport.Enabled = true;
                this.ribbonButtonPrintCavitationReports.Enabled = true;
            }
            else
            {
                this.ribbonButtonPrintCavitationReport.Enabled = false;
                this.ribbonButtonPrintCavitationReports.Enabled = false;
            }
        }

        /// <summary>
        /// Reads CurrentTag's fluid and valve. Any fluid type other than the default value or
        /// Pulp_Stock gives false. Otherwise the result is true only for a valid valve whose style,
        /// upper-cased, is one of six codes. For example, style "bos" becomes "BOS" and is
        /// supported.
        /// </summary>
        private bool IsCavitationCalcSupported(Tag tag)
        {
            bool supported = false;

            if (CurrentTag.Fluid.FluidType != default(FluidTypes) && CurrentTag.Fluid.FluidType != FluidTypes.Pulp_Stock)
                return false;

            if (CurrentTag.Valve.IsValid)
            {
                switch (CurrentTag.Valve.Style.ToUpper())
                {
                    case "BAW":
                    case "BHP":
                    case "BOS":
                    case "PEC":
                    case "RCV":
                    case "VPB":
                        supported = true;
                        break;

                    default:
                        supported = false;
                        break;
                }
            }
            return supported;
        }

        /// <summary>
        /// Reads the saved filter settings when their file exists; otherwise default FilterSettings
        /// are used.
        /// </summary>
        private void LoadCalculationFilters()
        {
            string settingsFile = Paths.FilterSetupPath;

            if (File.Exists(settingsFile))
            {
                Serializer<FilterSettings> deserializer = Serializer<FilterSettings>.SerializerFactory();
                this.FilterSettings = deserializer.Read(settingsFile);
            }
            else
            {
                // Create the default settings
                this.FilterSettings = new FilterSettings();
            }
        }

        /// <summary>
        /// Adds eleven named grid styles: ReadOnly0 to ReadOnly4 (gray background), ReadOnlyRed,
        /// and Number0 to Number4. The digit in each name is the number of decimals, so "Number2"
        /// shows 3.14159 as "3.14".
        /// </summary>
        private void CreateFormatingCellStyles()
        {
            C1.Win.C1FlexGrid.CellStyle style = null;
            Font gridFont = null;

            using (Graphics graphics = this.CreateGraphics())
            {
                // 120 dpi gives 7 pt, 144 dpi gives 6 pt, and anything above 144 gives 5 pt. Any
                // other dpi, such as 96 or 130, leaves gridFont null, and the grid keeps its
                // existing fonts.
                if (graphics.DpiX == 120)
                {
                    gridFont = CreateGridFonts(7f);
                }
                else if (graphics.DpiX == 144)
                {
                    gridFont = CreateGridFonts(6f);
                }
                else if (graphics.DpiX > 144)
                {
                    gridFont = CreateGridFonts(5f);
                }
            }

            // The loop index i runs from 0 to 4 and supplies both the name suffix and the decimal
            // count in the format "f" plus i.
            for (int i = 0; i < 5; i++)
            {
                style = this.c1FlexGrid1.Styles.Add("ReadOnly" + i);
                style.DataType = typeof(double);
                style.Format = string.Format("f{0}", i);
                style.BackColor = Color.LightGray;
                if (gridFont != null)
                {
                    style.Font = gridFont;
                }
            }

            // Red, right-aligned text on the read-only gray background; no data type or number
            // format is set.
            style = this.c1FlexGrid1.Styles.Add("ReadOnlyRed");
            style.TextAlign = TextAlignEnum.RightCenter;
            style.ForeColor = Color.Red;
            style.BackColor = Color.LightGray;
            if (gridFont != null)
            {
                style.Font = gridFont;
            }

            // Same decimal scheme as the read-only styles, but with the grid's normal background.
            for (int i = 0; i < 5; i++)
            {
                style = this.c1FlexGrid1.Styles.Add("Number" + i);
                style.DataType = typeof(double);
                style.Format = string.Format("f{0}", i);
                if (gridFont != null)
                {
                    style.Font = gridFont;
                }
            }
        }

        /// <summary>
        /// Helper method to create consistent grids (the fonts and sizes for the bold parts are fixed)
        /// </summary>
        /// <param name="fontSize"></param>
        /// <returns></returns>
        private Font CreateGridFonts(float fontSize)
        {
            // Resizes the fonts of the existing Bold, ReadOnly, Number and BoldLeftJustify styles,
            // which must already be in the grid, and returns the regular font for the styles added
            // afterwards. The bold styles get a separate bold font of the same size.
            Font font = new Font("Microsoft Sans Serif", fontSize);
            this.c1FlexGrid1.Styles["Bold"].Font = new Font("Microsoft Sans Serif", fontSize, FontStyle.Bold);
            this.c1FlexGrid1.Styles["ReadOnly"].Font = font;
            this.c1FlexGrid1.Styles["Number"].Font = font;
            this.c1FlexGrid1.Styles["BoldLeftJustify"].Font = new Font("Microsoft Sans Serif", fontSize, FontStyle.Bold);
            return font;
        }

        /// <summary>
        /// Property: SwitchingTag
        /// </summary>
        public bool SwitchingTag { get { return _switchingTag; } set { _switchingTag = value; } }

        /// <summary>
        /// Reads the flow unit combo's GetText and Text and writes each to the console with an "x "
        /// or "y " prefix; no form state is changed.
        /// </summary>
        private void comboBoxFlowUnit_TextWithHyphenChanged(object sender, EventArgs e)
        {
            string result = comboBoxFlowUnit.GetText;
            string text = comboBoxFlowUnit.Text;

            Console.WriteLine("x " + result);
            Console.WriteLine("y " + text);

        }

        /// <summary>
        /// If the project is dirty, asks to save it. Yes saves and stops if the save fails, Cancel
        /// stops, and No discards the changes. Then it resets the path, title, project, tag list
        /// and combos.
        /// </summary>
        private void NewProject()
        {
            try
            {
                if (this.IsProjectDirty())
                {
                    DialogResult result = MessageBox.Show(string.Format("The project [{0}] has has been modified.\nSave the modifications?", this.Project.ProjectName),
                                                          "Modified Project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (!this.SaveProject())
                            return;
                    }
                    else if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                }

                this.UndoTag = null;
                this.ProjectPath = null;
                this.SetTitle("Untitled");

                // The finally block resets this flag on every exit, including the early returns
                // and exceptions.
                CreatingNewProject = true;

                comboBoxTagNumber.Items.Clear();

                // Clear out the project data leaving only one empty tag
                this.Project = new Project();
                // The new blank tag is pushed to the controls before it is added to the project.
                CurrentTag = new Tag();
                ExchangeData(DialogExchangeDirection.ToDialog);

                this.Project.Tags.Add(CurrentTag);

                this.ClearGridLabels();
                this.ClearGrid();
                // These combos are loaded with their events suppressed, per the inline note.
                this.LoadFluidTypesCombo();                    // Load any units in the combo boxes for this tag  (without firing any events)    
                this.LoadPressureUnitsCombo();
                this.LoadTemperatureUnitsCombo();
                this.LoadDiameterUnitsCombo();
                // Uses the diameter unit of the freshly created tag; SetDisplayDefaults sets it to
                // inches only afterwards.
                LoadPipeDataCombo(CurrentTag.Units.Diameter);
                this.LoadValveTypeCombo();
                // Fills the tag with defaults, names it "tag1" and selects it in the tag combo.
                this.SetDisplayDefaults();
            }
            catch (Exception ex)
            {
                log.LogError(ex);
                DisplayError(log);
            }
            finally
            {
                CreatingNewProject = false;
            }
        }

        /// <summary>
        /// Method: LoadValveTypeCombo()
        /// </summary>
        private void LoadValveTypeCombo()
        {
            // Index 0 is always the "Apply Filters" entry. Each database row follows it as "style
            // - description", for example "ABC - some description". A DBNull in either column
            // makes the string cast throw.
            comboBoxValveStyle.Items.Clear();
            DataTable table = DatabaseLookup.LoadValveTypes(this.ValveDatabase);
            comboBoxValveStyle.Items.Add("Apply Filters");
            foreach (DataRow row in table.Rows)
            {
                string item = string.Format("{0} - {1}", (string)row["ValveStyle"], (string)row["ValveStyleDescription"]);
                comboBoxValveStyle.Items.Add(item);
            }
        }

        // $codepro.audit.disable largeNumberOfParameters
        /// <summary>
        /// Method: SetDisplayDefaults()
        /// </summary>
        private void SetDisplayDefaults()
        {
            this.ClearGridLabels();
            this.ClearGrid();

            // Defaults go into the tag before ExchangeData so the controls show them.
            this.FillTagWithDefaults(CurrentTag);
            ExchangeData(DialogExchangeDirection.ToDialog);

            // NewProject cleared the tag combo beforehand, so "tag1" is its only item and index 0
            // selects it.
            CurrentTag.TagInfo.Number = "tag1";
            comboBoxTagNumber.Items.Add(CurrentTag.TagInfo.Number);
            comboBoxTagNumber.SelectedIndex = 0;

            // Loaded after the defaults so the thickness list matches the tag's inch diameter
            // unit.
            LoadOutletPipeInsulationThicknessCombo(CurrentTag.Units.Diameter);
        }

        // $codepro.audit.enable largeNumberOfParameters

        /// <summary>
        /// Method: FillTagWithDefaults()
        /// </summary>
        /// <param name="tag">The tag to fill with the default values</param>
        private void FillTagWithDefaults(Tag tag)
        {
            // Defaults are water as a liquid, in GPM, PSI gauge and degrees F, with 0.50 inch
            // schedule 40 inlet and outlet pipe and no outlet insulation.
            tag.PressureUnits = PressureUnits.Gauage;
            tag.Fluid.Type = "Liquid";
            tag.Fluid.Name = "Water";
            tag.Fluid.OtherFluid = string.Empty;
            tag.Fluid.StockConsistency = string.Empty;
            tag.Units.Flow = "GPM";
            tag.Units.Pressure = "PSI";
            tag.Units.Temperature = "Deg. F";
            tag.Units.Diameter = Diameter.IN;
            tag.Pipe.InletSize = "0.50";
            tag.Pipe.OutletSize = "0.50";
            tag.Pipe.OutletSchedule = "40";
            tag.OutletPipeInsulation.InsulationType = OutletPipeInsulationType.None;
            tag.OutletPipeInsulation.Thickness = string.Empty;
            // Every valve selection field and the Cv value start empty.
            tag.Valve.Style = string.Empty;
            tag.Valve.Size = string.Empty;
            tag.Valve.TrimChar = string.Empty;
            tag.Valve.TrimStyle = string.Empty;
            tag.Valve.TrimSize = string.Empty;
            tag.Valve.Cv = string.Empty;
        }

        /// <summary>
        /// Exchanges the data of the current tag with the dialog
        /// </summary>
        /// <param name="direction">The exchange direction</param>
        private void ExchangeData(DialogExchangeDirection direction)
        {
            // Forwards with false as the third argument, using CurrentTag as the tag.
            ExchangeData(direction, CurrentTag, false);
        }

        /// <summary>
        /// Exchanges the data of the given tag with the dialog
        /// </summary>
        /// <param name="direction">The exchange direction</param>
        /// <param name="tag">The tag</param>
        private void ExchangeData(DialogExchangeDirection direction, Tag tag)
        {
            // Same forwarding as the single-argument overload, but for any tag.
            ExchangeData(direction, tag, false);
        }

        /// <summary>
        /// Fills the ISA datasheet items that are known from the project and the tag
        /// </summary>
        /// <param name="project">The project</param>
        /// <param name="tag">The tag</param>
        private void LoadKnownISAValues(Project project, Tag tag)
        {
            // Each call replaces the item with that key, so running this again refreshes the
            // datasheet rather than adding duplicates.
            FillISAItem(tag, "Project", project.ProjectName);
            FillISAItem(tag, "Fluid", string.Format("{0} ({1}) Sizing Data", tag.Fluid.FluidType.ToString(), tag.Fluid.Name));
            FillISAItem(tag, "Tag", tag.TagInfo.Number);
            FillISAItem(tag, "Spec", tag.TagInfo.Specification);
            FillISAItem(tag, "Service", tag.TagInfo.Service);
            FillISAItem(tag, "13", tag.Pipe.InletSize);
            FillISAItem(tag, "14", tag.Pipe.OutletSize);
            FillISAItem(tag, "14.1", tag.Pipe.OutletSchedule);
            FillISAItem(tag, "15", tag.OutletPipeInsulation.InsulationType.ToString());
            FillISAItem(tag, "16", tag.Valve.Style);
            FillISAItem(tag, "17", tag.Valve.Size);
            FillISAItem(tag, "19", "SeldeRen, Inc. - " + tag.Valve.Style);
            FillISAItem(tag, "33A", tag.Valve.TrimSize);
            FillISAItem(tag, "34", tag.Valve.TrimChar);

            // Only the first matching valve row is used. When there is none, the 36A to 36C items
            // keep whatever values they already had.
            DataTable valveTable = DatabaseLookup.LoadValve(tag, ValveDatabase);
            if (valveTable.Rows.Count > 0)
            {
                DataRow valveRow = valveTable.Rows[0];
                FillISAItem(tag, "36A", valveRow["CV10"].ToString());
                FillISAItem(tag, "36B", valveRow["F1210"].ToString());
                FillISAItem(tag, "36C", valveRow["Xt10"].ToString());
            }

            FillISAItem(tag, "FlowRateUnit", tag.Units.Flow);
            FillISAItem(tag, "PressureDropUnit", tag.Units.Pressure);
            FillISAItem(tag, "TemperatureUnit", tag.Units.Temperature);

            DataRow pressureRow = DatabaseLookup.LoadPressureUnit(tag, UnitsDatabase);
            if (pressureRow != null)
            {
                // The inlet pressure unit comes from the absolute or the gauge column, depending
                // on the tag's pressure mode.
                if (tag.PressureUnits == PressureUnits.Absolute)
                    FillISAItem(tag, "InletPressureUnit", pressureRow["AbsolutePressureUnit"].ToString());
                else
                    FillISAItem(tag, "InletPressureUnit", pressureRow["GaugePressureUnit"].ToString());
            }

            // Index 0 of each GridLabel result fills the FluidConst item and index 1 fills its
            // unit, for indexes 5, 6 and 7.
            List<string> label = GridLabel(tag, 5);
            FillISAItem(tag, "FluidConst1", label[0]);
            FillISAItem(tag, "FluidConst1Unit", label[1]);
            label = GridLabel(tag, 6);
            FillISAItem(tag, "FluidConst2", label[0]);
            FillISAItem(tag, "FluidConst2Unit", label[1]);
            label = GridLabel(tag, 7);
            FillISAItem(tag, "FluidConst3", label[0]);
            FillISAItem(tag, "FluidConst3Unit", label[1]);
        }

        /// <summary>
        /// Replaces (or adds) an ISA datasheet item of the tag
        /// </summary>
        /// <param name="tag">The tag</param>
        /// <param name="key">The item key</param>
        /// <param name="value">The item value</param>
        private void FillISAItem(Tag tag, string key, string value)
        {
            // Tags without an ISA data list are skipped silently.
            if (tag.ISAData == null)
                return;

            // An existing item with this key is removed before the new one is added, so repeated
            // calls replace the item instead of duplicating it. The replaced item ends up after
            // the others.
            ISAItem item = tag.ISAData.Find(key);
            if (item != null)
                tag.ISAData.Remove(item);

            tag.ISAData.Add(new ISAItem(key, value));
        }

        // $codepro.audit.disable methodSize
        public string TagNumber { get { return comboBoxTagNumber.Text; } set { comboBoxTagNumber.Text = value; } }
        public string TagService { get { return textBoxService.Text; } set { textBoxService.Text = value; } }
        public string TagSpecification { get { return textBoxSpecification.Text; } set { textBoxSpecification.Text = value; } }

        // Fluid
        public string FluidType { get { return comboBoxFluidType.Text; } set { comboBoxFluidType.Text = value; } }
        public string FluidName { get { return comboBoxFluidName.Text; } set { comboBoxFluidName.Text = value; } }
        public string FluidStockConsistency { get { return this.textBoxFluidStockConsistency.Text; } set { textBoxFluidStockConsistency.Text = value; } }
        public string FluidOtherFluid { get { return this.textBoxFluidOtherFluid.Text; } set { textBoxFluidOtherFluid.Text = value; } }

        // Units
        public string UnitsFlow { get { return this.comboBoxFlowUnit.GetText; } set { comboBoxFlowUnit.Text = value; } }
        public string UnitsPressure { get { return this.comboBoxPressureUnit.GetText; } set { comboBoxPressureUnit.Text = value; } }
        public string UnitsTemperature { get { return this.comboBoxTemperatureUnit.GetText; } set { comboBoxTemperatureUnit.Text = value; } }
        public string UnitsStockConsistency { get { return this.comboBoxTemperatureUnit.Text; } set { comboBoxTemperatureUnit.Text = value; } }

        /// <summary>
        /// An empty combo reads as Diameter.Undefined.
        /// </summary>
        public Diameter UnitsDiameter
        {
            get
            {
                if (this.comboBoxDiameterUnit.Text.Length == 0)
                    return Diameter.Undefined;

                // Only the first two characters are parsed, ignoring case. For example, "In."
                // gives "In", which parses to Diameter.IN. Text that is shorter, or that names no
                // member, makes the parse throw.
                return (Diameter)Enum.Parse(typeof(Diameter), comboBoxDiameterUnit.Text.Substring(0, 2), true/*ignoreCase*/);
            }
            set
            {
                string stringDiameterUnit = string.Empty;
                // IN maps to "In."; every other value, Undefined included, maps to "MM".
                // FindString returns -1 when nothing matches, and that clears the selection.
                if (value == Diameter.IN)
                    stringDiameterUnit = "In.";
                else
                    stringDiameterUnit = "MM";
                this.comboBoxDiameterUnit.SelectedIndex = this.comboBoxDiameterUnit.FindString(stringDiameterUnit);
            }
        }

        // Pipe info
        public string PipeInletSize
        {
            get { return comboBoxInletPipeSize.Text; }
            set
            {
                // Null or empty clears the selection instead of writing empty text.
                if (string.IsNullOrEmpty(value))
                    comboBoxInletPipeSize.SelectedIndex = -1;
                else
                    comboBoxInletPipeSize.Text = value;
            }
        }

        public string PipeOutletSize
        {
            get { return comboBoxOutletPipeSize.Text; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    comboBoxOutletPipeSize.SelectedIndex = -1;
                else
                    comboBoxOutletPipeSize.Text = value;
            }
        }

        public string PipeOutletSchedule
        {
            get { return comboBoxOutletSchedule.Text; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    comboBoxOutletSchedule.SelectedIndex = -1;
                else
                    comboBoxOutletSchedule.Text = value;
            }
        }

        public string PipeOutletDiameter { get { return textBoxPipeOutletDiameter.Text; } set { textBoxPipeOutletDiameter.Text = value; } }
        public string PipeOutletThickness { get { return textBoxPipeOutletThickness.Text; } set { textBoxPipeOutletThickness.Text = value; } }

        // OutletPipeInsulation
        public OutletPipeInsulationType OutletPipeInsulationType
        {
            get
            {
                // Checked in order None, Acoustical, Thermal; with no radio button checked, None
                // is returned.
                if (radioButtonOutletPipeInsulationNone.Checked == true)
                    return OutletPipeInsulationType.None;
                else if (radioButtonOutletPipeInsulationAcoustical.Checked == true)
                    return OutletPipeInsulationType.Acoustical;
                else if (radioButtonOutletPipeInsulationThermal.Checked == true)
                    return OutletPipeInsulationType.Thermal;
                else
                    return OutletPipeInsulationType.None;
            }
            set
            {
                // Values other than these three leave the radio buttons unchanged.
                if (value == OutletPipeInsulationType.None)
                    radioButtonOutletPipeInsulationNone.Checked = true;
                else if (value == OutletPipeInsulationType.Acoustical)
                    radioButtonOutletPipeInsulationAcoustical.Checked = true;
                else if (value == OutletPipeInsulationType.Thermal)
                    radioButtonOutletPipeInsulationThermal.Checked = true;
            }
        }

        public string OutletPipeInsulationThickness { get { return comboBoxOutletPipeInsulationThickness.Text; } set { comboBoxOutletPipeInsulationThickness.Text = value; } }

        public string ValveStyle
        {
            get
            {
                return this.comboBoxValveStyle.GetText;
            }
            set
            {
                // A non-empty value enables the combo. An empty value never disables it, so the
                // enabled state is left to other code.
                comboBoxValveStyle.Text = value;
                if (string.IsNullOrEmpty(value) == false)
                    comboBoxValveStyle.Enabled = true;
            }
        }

        public string ValveSize
        {
            get
            {
                return this.comboBoxValveSize.GetText;
            }
            set
            {
                comboBoxValveSize.Text = value;
                if (string.IsNullOrEmpty(value) == false)
                    comboBoxValveSize.Enabled = true;
            }
        }

        public string ValveTrimChar
        {
            get
            {
                return this.comboBoxValveTrimChar.GetText;
            }
            set
            {
                comboBoxValveTrimChar.Text = value;
                if (string.IsNullOrEmpty(value) == false)
                    comboBoxValveTrimChar.Enabled = true;
            }
        }

        public string ValveTrimSize
        {
            get
            {
                return this.comboBoxValveTrimSize.GetText;
            }
            set
            {
                comboBoxValveTrimSize.Text = value;
                if (string.IsNullOrEmpty(value) == false)
                    comboBoxValveTrimSize.Enabled = true;
            }
        }

        public string ValveTrimStyle
        {
            get
            {
                return this.comboBoxValveTrimStyle.GetText;
            }
            set
            {
                comboBoxValveTrimStyle.Text = value;
                if (string.IsNullOrEmpty(value) == false)
                    comboBoxValveTrimStyle.Enabled = true;
            }
        }

        public string ValveCv { get { return textBox100CV.Text; } set { textBox100CV.Text = value; } }

        #region -//- Properties For Project Located At Alpha-I.Library.Project -//-

        /// <summary>
        /// ExchangeData with one argument always works on this tag.
        /// </summary>
        public Tag CurrentTag { get { return _currentTag; } set { _currentTag = value; } }

        public Tag UndoTag { get { return _undoTag; } set { _undoTag = value; } }
        public Project Project { get { return _project; } set { _project = value; } }
        public string ProjectPath { get { return _projectPath; } set { _projectPath = value; } }
        public AccessDatabase UnitsDatabase { get { return _unitsDatabase; } set { _unitsDatabase = value; } }
        public AccessDatabase ValveDatabase { get { return _valveDatabase; } set { _valveDatabase = value; } }

        public bool CreatingNewProject { get { return _creatingNewProject; } set { _creatingNewProject = value; } }
        public FilterSettings FilterSettings { get { return _filterSettings; } set { _filterSettings = value; } }
        #endregion
        internal List<HyphenCombBox> ValveDataComboBoxes { get { return _valveDataComboBoxes; } set { _valveDataComboBoxes = value; } }
        internal MRUFilePaths MruFilePaths { get { return _mruFilePaths; } set { _mruFilePaths = value; } }

        internal Settings Settings { get { return _settings; } set { _settings = value; } }

        #endregion
    }
}
