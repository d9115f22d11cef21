namespace ValvaTec
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.c1Ribbon1 = new C1.Win.C1Ribbon.C1Ribbon();
            this.ribbonApplicationMenu1 = new C1.Win.C1Ribbon.RibbonApplicationMenu();
            this.ribbonButtonProjectNew = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonProjectOpen = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonProjectSave = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonProjectSaveAs = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator1 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonButtonExit = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonTabHome = new C1.Win.C1Ribbon.RibbonTab();
            this.ribbonGroupTag = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonButtonTagNew = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonTagCopy = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonTagRename = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonTagDelete = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonTagComments1 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonTagISAPrompts = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonGroupSolveFor = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonCheckBoxSolveForCv = new C1.Win.C1Ribbon.RibbonCheckBox();
            this.ribbonCheckBoxSolveForFlowRate = new C1.Win.C1Ribbon.RibbonCheckBox();
            this.ribbonCheckBoxSolveForPressureDrop = new C1.Win.C1Ribbon.RibbonCheckBox();
            this.ribbonGroupPressureUnit = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonCheckBoxPressureUnitAbsolute = new C1.Win.C1Ribbon.RibbonCheckBox();
            this.ribbonCheckBoxPressureUnitGauge = new C1.Win.C1Ribbon.RibbonCheckBox();
            this.ribbonGroupPressureEntry = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonCheckBoxPressureEntryPressurDrop = new C1.Win.C1Ribbon.RibbonCheckBox();
            this.ribbonCheckBoxPressureEntryOutletPressure = new C1.Win.C1Ribbon.RibbonCheckBox();
            this.ribbonGroupDefaultUnits = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonButtonDefaultWater = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonDefaultLiquid = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonDefaultGas = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonDefaultAir = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonDefaultSteam = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonDefaultPulpStock = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonDefaultUnitsSetup = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonTabCalculations = new C1.Win.C1Ribbon.RibbonTab();
            this.ribbonGroupSizing = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonButtonSizingCalculation = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonGroupInstalledCharacteristics = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonButtonInstalledCharacteristics = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonCalcsOverlayInstalledChars = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonGroupCavitation = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonButtonSigmaCalculation = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonTabPrint = new C1.Win.C1Ribbon.RibbonTab();
            this.ribbonGroupPrintTag = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonSplitButtonTagPrintDatasheet = new C1.Win.C1Ribbon.RibbonSplitButton();
            this.ribbonButtonTagPrintDatasheet = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonTagPrintDatasheetWithGraph = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonPrintISADataSheet = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonPrintCavitationReport = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonGroupPrintProject = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonSplitButtonProjectPrintDataSheets = new C1.Win.C1Ribbon.RibbonSplitButton();
            this.ribbonButtonProjectPrintSelectDatasheetOnly = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonProjectPrintDataSheetsWithGraph = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonPrintISADataSheets = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonPrintCavitationReports = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonTabHelp = new C1.Win.C1Ribbon.RibbonTab();
            this.ribbonGroupHelp = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonButtonHelp = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonReferenceManual = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButtonAbout = new C1.Win.C1Ribbon.RibbonButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxTag = new System.Windows.Forms.GroupBox();
            this.labelTagNumber = new System.Windows.Forms.Label();
            this.comboBoxTagNumber = new System.Windows.Forms.ComboBox();
            this.labelService = new System.Windows.Forms.Label();
            this.textBoxService = new System.Windows.Forms.TextBox();
            this.labelSpecification = new System.Windows.Forms.Label();
            this.textBoxSpecification = new System.Windows.Forms.TextBox();
            this.groupBoxFluid = new System.Windows.Forms.GroupBox();
            this.labelFluidType = new System.Windows.Forms.Label();
            this.comboBoxFluidType = new System.Windows.Forms.ComboBox();
            this.labelFluidName = new System.Windows.Forms.Label();
            this.comboBoxFluidName = new System.Windows.Forms.ComboBox();
            this.panelStockConsistency = new System.Windows.Forms.Panel();
            this.labelStockConsistency = new System.Windows.Forms.Label();
            this.textBoxFluidStockConsistency = new System.Windows.Forms.TextBox();
            this.panelOtherFluid = new System.Windows.Forms.Panel();
            this.labelOtherFluid = new System.Windows.Forms.Label();
            this.textBoxFluidOtherFluid = new System.Windows.Forms.TextBox();
            this.labelFluidPlaceholder = new System.Windows.Forms.Label();
            this.groupBoxUnits = new System.Windows.Forms.GroupBox();
            this.labelFlowUnit = new System.Windows.Forms.Label();
            this.comboBoxFlowUnit = new ValvaTec.HyphenCombBox();
            this.labelPressureUnit = new System.Windows.Forms.Label();
            this.comboBoxPressureUnit = new ValvaTec.HyphenCombBox();
            this.labelTemperatureUnit = new System.Windows.Forms.Label();
            this.comboBoxTemperatureUnit = new ValvaTec.HyphenCombBox();
            this.labelDiameterUnit = new System.Windows.Forms.Label();
            this.comboBoxDiameterUnit = new ValvaTec.HyphenCombBox();
            this.groupBoxPipe = new System.Windows.Forms.GroupBox();
            this.labelInletPipeSize = new System.Windows.Forms.Label();
            this.comboBoxInletPipeSize = new System.Windows.Forms.ComboBox();
            this.labelOutletPipeSize = new System.Windows.Forms.Label();
            this.comboBoxOutletPipeSize = new System.Windows.Forms.ComboBox();
            this.labelOutletSchedule = new System.Windows.Forms.Label();
            this.comboBoxOutletSchedule = new System.Windows.Forms.ComboBox();
            this.labelOutletDiameter = new System.Windows.Forms.Label();
            this.textBoxPipeOutletDiameter = new System.Windows.Forms.TextBox();
            this.labelOutletThickness = new System.Windows.Forms.Label();
            this.textBoxPipeOutletThickness = new System.Windows.Forms.TextBox();
            this.labelOutletPipeInsulationThickness = new System.Windows.Forms.Label();
            this.comboBoxOutletPipeInsulationThickness = new System.Windows.Forms.ComboBox();
            this.labelInsulation = new System.Windows.Forms.Label();
            this.radioButtonOutletPipeInsulationNone = new System.Windows.Forms.RadioButton();
            this.radioButtonOutletPipeInsulationAcoustical = new System.Windows.Forms.RadioButton();
            this.radioButtonOutletPipeInsulationThermal = new System.Windows.Forms.RadioButton();
            this.groupBoxValveData = new System.Windows.Forms.GroupBox();
            this.labelValveStyle = new System.Windows.Forms.Label();
            this.comboBoxValveStyle = new ValvaTec.HyphenCombBox();
            this.labelValveSize = new System.Windows.Forms.Label();
            this.comboBoxValveSize = new ValvaTec.HyphenCombBox();
            this.labelValveTrimChar = new System.Windows.Forms.Label();
            this.comboBoxValveTrimChar = new ValvaTec.HyphenCombBox();
            this.labelValveTrimStyle = new System.Windows.Forms.Label();
            this.comboBoxValveTrimStyle = new ValvaTec.HyphenCombBox();
            this.labelValveTrimSize = new System.Windows.Forms.Label();
            this.comboBoxValveTrimSize = new ValvaTec.HyphenCombBox();
            this.label100CV = new System.Windows.Forms.Label();
            this.textBox100CV = new System.Windows.Forms.TextBox();
            this.c1FlexGrid1 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.c1ButtonPerformSizingCalcs = new C1.Win.C1Input.C1Button();
            this.button1 = new System.Windows.Forms.Button();
            this.c1PrintPreviewDialog1 = new C1.C1Preview.C1PrintPreviewDialog();
            this.panel1.SuspendLayout();
            this.groupBoxTag.SuspendLayout();
            this.groupBoxFluid.SuspendLayout();
            this.panelStockConsistency.SuspendLayout();
            this.panelOtherFluid.SuspendLayout();
            this.groupBoxUnits.SuspendLayout();
            this.groupBoxPipe.SuspendLayout();
            this.groupBoxValveData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // c1Ribbon1
            // 
            this.c1Ribbon1.ApplicationMenu = this.ribbonApplicationMenu1;
            this.c1Ribbon1.Location = new System.Drawing.Point(0, 0);
            this.c1Ribbon1.Name = "c1Ribbon1";
            this.c1Ribbon1.Size = new System.Drawing.Size(1000, 127);
            this.c1Ribbon1.Tabs.Add(this.ribbonTabHome);
            this.c1Ribbon1.Tabs.Add(this.ribbonTabCalculations);
            this.c1Ribbon1.Tabs.Add(this.ribbonTabPrint);
            this.c1Ribbon1.Tabs.Add(this.ribbonTabHelp);
            // 
            // ribbonApplicationMenu1
            // 
            this.ribbonApplicationMenu1.DropDownWidth = 350;
            this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonButtonProjectNew);
            this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonButtonProjectOpen);
            this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonButtonProjectSave);
            this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonButtonProjectSaveAs);
            this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonSeparator1);
            this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonButtonExit);
            this.ribbonApplicationMenu1.Text = "File";
            // 
            // ribbonButtonProjectNew
            // 
            this.ribbonButtonProjectNew.Text = "New Project";
            this.ribbonButtonProjectNew.ToolTip = "Start a new project.";
            this.ribbonButtonProjectNew.Click += new System.EventHandler(this.ribbonButtonProjectNew_Click);
            // 
            // ribbonButtonProjectOpen
            // 
            this.ribbonButtonProjectOpen.Text = "Open Project...";
            this.ribbonButtonProjectOpen.ToolTip = "Open a project file.";
            this.ribbonButtonProjectOpen.Click += new System.EventHandler(this.ribbonButtonProjectOpen_Click);
            // 
            // ribbonButtonProjectSave
            // 
            this.ribbonButtonProjectSave.Text = "Save Project";
            this.ribbonButtonProjectSave.ToolTip = "Save the project.";
            this.ribbonButtonProjectSave.Click += new System.EventHandler(this.ribbonButtonProjectSave_Click);
            // 
            // ribbonButtonProjectSaveAs
            // 
            this.ribbonButtonProjectSaveAs.Text = "Save Project As...";
            this.ribbonButtonProjectSaveAs.ToolTip = "Save the project under a new name.";
            this.ribbonButtonProjectSaveAs.Click += new System.EventHandler(this.ribbonButtonProjectSaveAs_Click);
            // 
            // ribbonSeparator1
            // 
            // 
            // ribbonButtonExit
            // 
            this.ribbonButtonExit.Text = "Exit";
            this.ribbonButtonExit.ToolTip = "Close the program.";
            this.ribbonButtonExit.Click += new System.EventHandler(this.ribbonButtonExit_Click);
            // 
            // ribbonTabHome
            // 
            this.ribbonTabHome.Groups.Add(this.ribbonGroupTag);
            this.ribbonTabHome.Groups.Add(this.ribbonGroupSolveFor);
            this.ribbonTabHome.Groups.Add(this.ribbonGroupPressureUnit);
            this.ribbonTabHome.Groups.Add(this.ribbonGroupPressureEntry);
            this.ribbonTabHome.Groups.Add(this.ribbonGroupDefaultUnits);
            this.ribbonTabHome.Text = "Home";
            // 
            // ribbonGroupTag
            // 
            this.ribbonGroupTag.Items.Add(this.ribbonButtonTagNew);
            this.ribbonGroupTag.Items.Add(this.ribbonButtonTagCopy);
            this.ribbonGroupTag.Items.Add(this.ribbonButtonTagRename);
            this.ribbonGroupTag.Items.Add(this.ribbonButtonTagDelete);
            this.ribbonGroupTag.Items.Add(this.ribbonButtonTagComments1);
            this.ribbonGroupTag.Items.Add(this.ribbonButtonTagISAPrompts);
            this.ribbonGroupTag.Text = "Tag";
            // 
            // ribbonButtonTagNew
            // 
            this.ribbonButtonTagNew.Text = "New Tag";
            this.ribbonButtonTagNew.ToolTip = "Add a new tag to the project.";
            this.ribbonButtonTagNew.Click += new System.EventHandler(this.ribbonButtonTagNew_Click);
            // 
            // ribbonButtonTagCopy
            // 
            this.ribbonButtonTagCopy.Text = "Copy Tag";
            this.ribbonButtonTagCopy.ToolTip = "Copy the current tag to a new tag.";
            this.ribbonButtonTagCopy.Click += new System.EventHandler(this.ribbonButtonTagCopy_Click);
            // 
            // ribbonButtonTagRename
            // 
            this.ribbonButtonTagRename.Text = "Rename Tag";
            this.ribbonButtonTagRename.ToolTip = "Rename the current tag.";
            this.ribbonButtonTagRename.Click += new System.EventHandler(this.ribbonButtonTagRename_Click);
            // 
            // ribbonButtonTagDelete
            // 
            this.ribbonButtonTagDelete.Text = "Delete Tag";
            this.ribbonButtonTagDelete.ToolTip = "Delete the current tag.";
            this.ribbonButtonTagDelete.Click += new System.EventHandler(this.ribbonButtonTagDelete_Click);
            // 
            // ribbonButtonTagComments1
            // 
            this.ribbonButtonTagComments1.Text = "Comments";
            this.ribbonButtonTagComments1.ToolTip = "Edit the comments of the current tag.";
            this.ribbonButtonTagComments1.Click += new System.EventHandler(this.ribbonButtonTagComments1_Click);
            // 
            // ribbonButtonTagISAPrompts
            // 
            this.ribbonButtonTagISAPrompts.Text = "ISA Prompts";
            this.ribbonButtonTagISAPrompts.ToolTip = "Edit the ISA datasheet entries of the current tag.";
            this.ribbonButtonTagISAPrompts.Click += new System.EventHandler(this.ribbonButtonTagISAPrompts_Click);
            // 
            // ribbonGroupSolveFor
            // 
            this.ribbonGroupSolveFor.Items.Add(this.ribbonCheckBoxSolveForCv);
            this.ribbonGroupSolveFor.Items.Add(this.ribbonCheckBoxSolveForFlowRate);
            this.ribbonGroupSolveFor.Items.Add(this.ribbonCheckBoxSolveForPressureDrop);
            this.ribbonGroupSolveFor.Text = "Solve For";
            // 
            // ribbonCheckBoxSolveForCv
            // 
            this.ribbonCheckBoxSolveForCv.Text = "Cv";
            this.ribbonCheckBoxSolveForCv.ToolTip = "Solve for the valve Cv.";
            this.ribbonCheckBoxSolveForCv.Click += new System.EventHandler(this.ribbonCheckBoxSolveFor_Click);
            // 
            // ribbonCheckBoxSolveForFlowRate
            // 
            this.ribbonCheckBoxSolveForFlowRate.Text = "Flow Rate";
            this.ribbonCheckBoxSolveForFlowRate.ToolTip = "Solve for the flow rate.";
            this.ribbonCheckBoxSolveForFlowRate.Click += new System.EventHandler(this.ribbonCheckBoxSolveFor_Click);
            // 
            // ribbonCheckBoxSolveForPressureDrop
            // 
            this.ribbonCheckBoxSolveForPressureDrop.Text = "Pressure Drop";
            this.ribbonCheckBoxSolveForPressureDrop.ToolTip = "Solve for the pressure drop.";
            this.ribbonCheckBoxSolveForPressureDrop.Click += new System.EventHandler(this.ribbonCheckBoxSolveFor_Click);
            // 
            // ribbonGroupPressureUnit
            // 
            this.ribbonGroupPressureUnit.Items.Add(this.ribbonCheckBoxPressureUnitAbsolute);
            this.ribbonGroupPressureUnit.Items.Add(this.ribbonCheckBoxPressureUnitGauge);
            this.ribbonGroupPressureUnit.Text = "Pressure";
            // 
            // ribbonCheckBoxPressureUnitAbsolute
            // 
            this.ribbonCheckBoxPressureUnitAbsolute.Text = "Absolute";
            this.ribbonCheckBoxPressureUnitAbsolute.ToolTip = "Pressures are absolute.";
            this.ribbonCheckBoxPressureUnitAbsolute.Click += new System.EventHandler(this.ribbonCheckBoxPressureUnit_Click);
            // 
            // ribbonCheckBoxPressureUnitGauge
            // 
            this.ribbonCheckBoxPressureUnitGauge.Text = "Gauge";
            this.ribbonCheckBoxPressureUnitGauge.ToolTip = "Pressures are gauge.";
            this.ribbonCheckBoxPressureUnitGauge.Click += new System.EventHandler(this.ribbonCheckBoxPressureUnit_Click);
            // 
            // ribbonGroupPressureEntry
            // 
            this.ribbonGroupPressureEntry.Items.Add(this.ribbonCheckBoxPressureEntryPressurDrop);
            this.ribbonGroupPressureEntry.Items.Add(this.ribbonCheckBoxPressureEntryOutletPressure);
            this.ribbonGroupPressureEntry.Text = "Pressure Entry";
            // 
            // ribbonCheckBoxPressureEntryPressurDrop
            // 
            this.ribbonCheckBoxPressureEntryPressurDrop.Text = "Pressure Drop";
            this.ribbonCheckBoxPressureEntryPressurDrop.ToolTip = "Enter the pressure drop.";
            this.ribbonCheckBoxPressureEntryPressurDrop.Click += new System.EventHandler(this.ribbonCheckBoxPressureEntry_Click);
            // 
            // ribbonCheckBoxPressureEntryOutletPressure
            // 
            this.ribbonCheckBoxPressureEntryOutletPressure.Text = "Outlet Pressure";
            this.ribbonCheckBoxPressureEntryOutletPressure.ToolTip = "Enter the outlet pressure.";
            this.ribbonCheckBoxPressureEntryOutletPressure.Click += new System.EventHandler(this.ribbonCheckBoxPressureEntry_Click);
            // 
            // ribbonGroupDefaultUnits
            // 
            this.ribbonGroupDefaultUnits.Items.Add(this.ribbonButtonDefaultWater);
            this.ribbonGroupDefaultUnits.Items.Add(this.ribbonButtonDefaultLiquid);
            this.ribbonGroupDefaultUnits.Items.Add(this.ribbonButtonDefaultGas);
            this.ribbonGroupDefaultUnits.Items.Add(this.ribbonButtonDefaultAir);
            this.ribbonGroupDefaultUnits.Items.Add(this.ribbonButtonDefaultSteam);
            this.ribbonGroupDefaultUnits.Items.Add(this.ribbonButtonDefaultPulpStock);
            this.ribbonGroupDefaultUnits.Items.Add(this.ribbonButtonDefaultUnitsSetup);
            this.ribbonGroupDefaultUnits.Text = "Default Units";
            this.ribbonGroupDefaultUnits.DialogLauncherClick += new System.EventHandler(this.ribbonGroupDefaultUnits_DialogLauncherClick);
            // 
            // ribbonButtonDefaultWater
            // 
            this.ribbonButtonDefaultWater.Text = "Water";
            this.ribbonButtonDefaultWater.ToolTip = "Apply the default water units.";
            this.ribbonButtonDefaultWater.Click += new System.EventHandler(this.ribbonButtonDefaultWater_Click);
            // 
            // ribbonButtonDefaultLiquid
            // 
            this.ribbonButtonDefaultLiquid.Text = "Liquid";
            this.ribbonButtonDefaultLiquid.ToolTip = "Apply the default liquid units.";
            this.ribbonButtonDefaultLiquid.Click += new System.EventHandler(this.ribbonButtonDefaultLiquid_Click);
            // 
            // ribbonButtonDefaultGas
            // 
            this.ribbonButtonDefaultGas.Text = "Gas";
            this.ribbonButtonDefaultGas.ToolTip = "Apply the default gas units.";
            this.ribbonButtonDefaultGas.Click += new System.EventHandler(this.ribbonButtonDefaultGas_Click);
            // 
            // ribbonButtonDefaultAir
            // 
            this.ribbonButtonDefaultAir.Text = "Air";
            this.ribbonButtonDefaultAir.ToolTip = "Apply the default air units.";
            this.ribbonButtonDefaultAir.Click += new System.EventHandler(this.ribbonButtonDefaultAir_Click);
            // 
            // ribbonButtonDefaultSteam
            // 
            this.ribbonButtonDefaultSteam.Text = "Steam";
            this.ribbonButtonDefaultSteam.ToolTip = "Apply the default steam units.";
            this.ribbonButtonDefaultSteam.Click += new System.EventHandler(this.ribbonButtonDefaultSteam_Click);
            // 
            // ribbonButtonDefaultPulpStock
            // 
            this.ribbonButtonDefaultPulpStock.Text = "Pulp Stock";
            this.ribbonButtonDefaultPulpStock.ToolTip = "Apply the default pulp stock units.";
            this.ribbonButtonDefaultPulpStock.Click += new System.EventHandler(this.ribbonButtonDefaultPulpStock_Click);
            // 
            // ribbonButtonDefaultUnitsSetup
            // 
            this.ribbonButtonDefaultUnitsSetup.Text = "Setup...";
            this.ribbonButtonDefaultUnitsSetup.ToolTip = "Set up the default units of each fluid.";
            this.ribbonButtonDefaultUnitsSetup.Click += new System.EventHandler(this.ribbonButtonDefaultUnitsSetup_Click);
            // 
            // ribbonTabCalculations
            // 
            this.ribbonTabCalculations.Groups.Add(this.ribbonGroupSizing);
            this.ribbonTabCalculations.Groups.Add(this.ribbonGroupInstalledCharacteristics);
            this.ribbonTabCalculations.Groups.Add(this.ribbonGroupCavitation);
            this.ribbonTabCalculations.Text = "Calculations";
            // 
            // ribbonGroupSizing
            // 
            this.ribbonGroupSizing.Items.Add(this.ribbonButtonSizingCalculation);
            this.ribbonGroupSizing.Text = "Sizing";
            // 
            // ribbonButtonSizingCalculation
            // 
            this.ribbonButtonSizingCalculation.Text = "Sizing Calculation";
            this.ribbonButtonSizingCalculation.ToolTip = "Perform the sizing calculations.";
            this.ribbonButtonSizingCalculation.Click += new System.EventHandler(this.ribbonButtonSizingCalculation_Click);
            // 
            // ribbonGroupInstalledCharacteristics
            // 
            this.ribbonGroupInstalledCharacteristics.Items.Add(this.ribbonButtonInstalledCharacteristics);
            this.ribbonGroupInstalledCharacteristics.Items.Add(this.ribbonButtonCalcsOverlayInstalledChars);
            this.ribbonGroupInstalledCharacteristics.Text = "Installed Characteristics";
            // 
            // ribbonButtonInstalledCharacteristics
            // 
            this.ribbonButtonInstalledCharacteristics.Text = "Installed Characteristics";
            this.ribbonButtonInstalledCharacteristics.ToolTip = "Show the installed characteristics of the current tag.";
            this.ribbonButtonInstalledCharacteristics.Click += new System.EventHandler(this.ribbonButtonInstalledCharacteristics_Click);
            // 
            // ribbonButtonCalcsOverlayInstalledChars
            // 
            this.ribbonButtonCalcsOverlayInstalledChars.Text = "Overlay Tag...";
            this.ribbonButtonCalcsOverlayInstalledChars.ToolTip = "Overlay the installed characteristics of another tag.";
            this.ribbonButtonCalcsOverlayInstalledChars.Click += new System.EventHandler(this.ribbonButtonCalcsOverlayInstalledChars_Click);
            // 
            // ribbonGroupCavitation
            // 
            this.ribbonGroupCavitation.Items.Add(this.ribbonButtonSigmaCalculation);
            this.ribbonGroupCavitation.Text = "Cavitation";
            // 
            // ribbonButtonSigmaCalculation
            // 
            this.ribbonButtonSigmaCalculation.Text = "Sigma Calculation";
            this.ribbonButtonSigmaCalculation.ToolTip = "Show the cavitation (sigma) calculation.";
            this.ribbonButtonSigmaCalculation.Click += new System.EventHandler(this.ribbonButtonSigmaCalculation_Click);
            // 
            // ribbonTabPrint
            // 
            this.ribbonTabPrint.Groups.Add(this.ribbonGroupPrintTag);
            this.ribbonTabPrint.Groups.Add(this.ribbonGroupPrintProject);
            this.ribbonTabPrint.Text = "Print";
            // 
            // ribbonGroupPrintTag
            // 
            this.ribbonGroupPrintTag.Items.Add(this.ribbonSplitButtonTagPrintDatasheet);
            this.ribbonGroupPrintTag.Items.Add(this.ribbonButtonPrintISADataSheet);
            this.ribbonGroupPrintTag.Items.Add(this.ribbonButtonPrintCavitationReport);
            this.ribbonGroupPrintTag.Text = "Tag";
            // 
            // ribbonSplitButtonTagPrintDatasheet
            // 
            this.ribbonSplitButtonTagPrintDatasheet.Text = "Datasheet";
            this.ribbonSplitButtonTagPrintDatasheet.ToolTip = "Print datasheet.";
            this.ribbonSplitButtonTagPrintDatasheet.Items.Add(this.ribbonButtonTagPrintDatasheet);
            this.ribbonSplitButtonTagPrintDatasheet.Items.Add(this.ribbonButtonTagPrintDatasheetWithGraph);
            this.ribbonSplitButtonTagPrintDatasheet.Click += new System.EventHandler(this.ribbonButtonPrintDataSheet_Click);
            // 
            // ribbonButtonTagPrintDatasheet
            // 
            this.ribbonButtonTagPrintDatasheet.Text = "Datasheet";
            this.ribbonButtonTagPrintDatasheet.ToolTip = "Print the datasheet.";
            this.ribbonButtonTagPrintDatasheet.Click += new System.EventHandler(this.ribbonButtonTagPrintDatasheet_Click);
            // 
            // ribbonButtonTagPrintDatasheetWithGraph
            // 
            this.ribbonButtonTagPrintDatasheetWithGraph.Text = "Datasheet with Graph";
            this.ribbonButtonTagPrintDatasheetWithGraph.ToolTip = "Print the datasheet with the installed characteristics graph.";
            this.ribbonButtonTagPrintDatasheetWithGraph.Click += new System.EventHandler(this.ribbonButtonTagPrintDatasheetWithGraph_Click);
            // 
            // ribbonButtonPrintISADataSheet
            // 
            this.ribbonButtonPrintISADataSheet.Text = "ISA Datasheet";
            this.ribbonButtonPrintISADataSheet.ToolTip = "Print the ISA datasheet of the current tag.";
            this.ribbonButtonPrintISADataSheet.Click += new System.EventHandler(this.ribbonButtonPrintISADataSheet_Click);
            // 
            // ribbonButtonPrintCavitationReport
            // 
            this.ribbonButtonPrintCavitationReport.Text = "Cavitation Report";
            this.ribbonButtonPrintCavitationReport.ToolTip = "Print the cavitation report of the current tag.";
            this.ribbonButtonPrintCavitationReport.Click += new System.EventHandler(this.ribbonButtonPrintCavitationReport_Click);
            // 
            // ribbonGroupPrintProject
            // 
            this.ribbonGroupPrintProject.Items.Add(this.ribbonSplitButtonProjectPrintDataSheets);
            this.ribbonGroupPrintProject.Items.Add(this.ribbonButtonPrintISADataSheets);
            this.ribbonGroupPrintProject.Items.Add(this.ribbonButtonPrintCavitationReports);
            this.ribbonGroupPrintProject.Text = "Project";
            // 
            // ribbonSplitButtonProjectPrintDataSheets
            // 
            this.ribbonSplitButtonProjectPrintDataSheets.Text = "Datasheets";
            this.ribbonSplitButtonProjectPrintDataSheets.ToolTip = "Print datasheets.";
            this.ribbonSplitButtonProjectPrintDataSheets.Items.Add(this.ribbonButtonProjectPrintSelectDatasheetOnly);
            this.ribbonSplitButtonProjectPrintDataSheets.Items.Add(this.ribbonButtonProjectPrintDataSheetsWithGraph);
            this.ribbonSplitButtonProjectPrintDataSheets.Click += new System.EventHandler(this.ribbonSplitButtonProjectPrintDataSheets_Click);
            // 
            // ribbonButtonProjectPrintSelectDatasheetOnly
            // 
            this.ribbonButtonProjectPrintSelectDatasheetOnly.Text = "Datasheets";
            this.ribbonButtonProjectPrintSelectDatasheetOnly.ToolTip = "Print the datasheets of all tags.";
            this.ribbonButtonProjectPrintSelectDatasheetOnly.Click += new System.EventHandler(this.ribbonButtonProjectPrintSelectDatasheetOnly_Click);
            // 
            // ribbonButtonProjectPrintDataSheetsWithGraph
            // 
            this.ribbonButtonProjectPrintDataSheetsWithGraph.Text = "Datasheets with Graph";
            this.ribbonButtonProjectPrintDataSheetsWithGraph.ToolTip = "Print the datasheets of all tags with their installed characteristics graphs.";
            this.ribbonButtonProjectPrintDataSheetsWithGraph.Click += new System.EventHandler(this.ribbonButtonProjectPrintDataSheetsWithGraph_Click);
            // 
            // ribbonButtonPrintISADataSheets
            // 
            this.ribbonButtonPrintISADataSheets.Text = "ISA Datasheets";
            this.ribbonButtonPrintISADataSheets.ToolTip = "Print the ISA datasheets of all tags.";
            this.ribbonButtonPrintISADataSheets.Click += new System.EventHandler(this.ribbonButtonPrintISADataSheets_Click);
            // 
            // ribbonButtonPrintCavitationReports
            // 
            this.ribbonButtonPrintCavitationReports.Text = "Cavitation Reports";
            this.ribbonButtonPrintCavitationReports.ToolTip = "Print the cavitation reports of all tags.";
            this.ribbonButtonPrintCavitationReports.Click += new System.EventHandler(this.ribbonButtonPrintCavitationReports_Click);
            // 
            // ribbonTabHelp
            // 
            this.ribbonTabHelp.Groups.Add(this.ribbonGroupHelp);
            this.ribbonTabHelp.Text = "Help";
            // 
            // ribbonGroupHelp
            // 
            this.ribbonGroupHelp.Items.Add(this.ribbonButtonHelp);
            this.ribbonGroupHelp.Items.Add(this.ribbonButtonReferenceManual);
            this.ribbonGroupHelp.Items.Add(this.ribbonButtonAbout);
            this.ribbonGroupHelp.Text = "Help";
            // 
            // ribbonButtonHelp
            // 
            this.ribbonButtonHelp.Text = "Help";
            this.ribbonButtonHelp.ToolTip = "Show the help.";
            this.ribbonButtonHelp.Click += new System.EventHandler(this.ribbonButtonHelp_Click);
            // 
            // ribbonButtonReferenceManual
            // 
            this.ribbonButtonReferenceManual.Text = "Reference Manual";
            this.ribbonButtonReferenceManual.ToolTip = "Open the reference manual.";
            this.ribbonButtonReferenceManual.Click += new System.EventHandler(this.ribbonButtonReferenceManual_Click);
            // 
            // ribbonButtonAbout
            // 
            this.ribbonButtonAbout.Text = "About";
            this.ribbonButtonAbout.ToolTip = "About this program.";
            this.ribbonButtonAbout.Click += new System.EventHandler(this.ribbonButtonAbout_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBoxTag);
            this.panel1.Controls.Add(this.groupBoxFluid);
            this.panel1.Controls.Add(this.groupBoxUnits);
            this.panel1.Controls.Add(this.groupBoxPipe);
            this.panel1.Controls.Add(this.groupBoxValveData);
            this.panel1.Controls.Add(this.c1FlexGrid1);
            this.panel1.Controls.Add(this.c1ButtonPerformSizingCalcs);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 127);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 573);
            this.panel1.TabIndex = 1;
            // 
            // groupBoxTag
            // 
            this.groupBoxTag.Controls.Add(this.labelTagNumber);
            this.groupBoxTag.Controls.Add(this.comboBoxTagNumber);
            this.groupBoxTag.Controls.Add(this.labelService);
            this.groupBoxTag.Controls.Add(this.textBoxService);
            this.groupBoxTag.Controls.Add(this.labelSpecification);
            this.groupBoxTag.Controls.Add(this.textBoxSpecification);
            this.groupBoxTag.Location = new System.Drawing.Point(8, 6);
            this.groupBoxTag.Name = "groupBoxTag";
            this.groupBoxTag.Size = new System.Drawing.Size(300, 108);
            this.groupBoxTag.TabIndex = 0;
            this.groupBoxTag.Text = "Tag";
            // 
            // labelTagNumber
            // 
            this.labelTagNumber.AutoSize = true;
            this.labelTagNumber.Location = new System.Drawing.Point(8, 22);
            this.labelTagNumber.Name = "labelTagNumber";
            this.labelTagNumber.TabIndex = 0;
            this.labelTagNumber.Text = "Tag Number:";
            // 
            // comboBoxTagNumber
            // 
            this.comboBoxTagNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTagNumber.FormattingEnabled = true;
            this.comboBoxTagNumber.Location = new System.Drawing.Point(100, 19);
            this.comboBoxTagNumber.Name = "comboBoxTagNumber";
            this.comboBoxTagNumber.Size = new System.Drawing.Size(190, 21);
            this.comboBoxTagNumber.TabIndex = 1;
            this.comboBoxTagNumber.SelectedIndexChanged += new System.EventHandler(this.comboBoxTagNumber_SelectedIndexChanged);
            // 
            // labelService
            // 
            this.labelService.AutoSize = true;
            this.labelService.Location = new System.Drawing.Point(8, 49);
            this.labelService.Name = "labelService";
            this.labelService.TabIndex = 2;
            this.labelService.Text = "Service:";
            // 
            // textBoxService
            // 
            this.textBoxService.Location = new System.Drawing.Point(100, 46);
            this.textBoxService.Name = "textBoxService";
            this.textBoxService.Size = new System.Drawing.Size(190, 20);
            this.textBoxService.TabIndex = 3;
            // 
            // labelSpecification
            // 
            this.labelSpecification.AutoSize = true;
            this.labelSpecification.Location = new System.Drawing.Point(8, 76);
            this.labelSpecification.Name = "labelSpecification";
            this.labelSpecification.TabIndex = 4;
            this.labelSpecification.Text = "Specification:";
            // 
            // textBoxSpecification
            // 
            this.textBoxSpecification.Location = new System.Drawing.Point(100, 73);
            this.textBoxSpecification.Name = "textBoxSpecification";
            this.textBoxSpecification.Size = new System.Drawing.Size(190, 20);
            this.textBoxSpecification.TabIndex = 5;
            // 
            // groupBoxFluid
            // 
            this.groupBoxFluid.Controls.Add(this.labelFluidType);
            this.groupBoxFluid.Controls.Add(this.comboBoxFluidType);
            this.groupBoxFluid.Controls.Add(this.labelFluidName);
            this.groupBoxFluid.Controls.Add(this.comboBoxFluidName);
            this.groupBoxFluid.Controls.Add(this.panelStockConsistency);
            this.groupBoxFluid.Controls.Add(this.panelOtherFluid);
            this.groupBoxFluid.Controls.Add(this.labelFluidPlaceholder);
            this.groupBoxFluid.Location = new System.Drawing.Point(316, 6);
            this.groupBoxFluid.Name = "groupBoxFluid";
            this.groupBoxFluid.Size = new System.Drawing.Size(330, 108);
            this.groupBoxFluid.TabIndex = 1;
            this.groupBoxFluid.Text = "Fluid";
            // 
            // labelFluidType
            // 
            this.labelFluidType.AutoSize = true;
            this.labelFluidType.Location = new System.Drawing.Point(8, 22);
            this.labelFluidType.Name = "labelFluidType";
            this.labelFluidType.TabIndex = 0;
            this.labelFluidType.Text = "Fluid Type:";
            // 
            // comboBoxFluidType
            // 
            this.comboBoxFluidType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFluidType.FormattingEnabled = true;
            this.comboBoxFluidType.Location = new System.Drawing.Point(100, 19);
            this.comboBoxFluidType.Name = "comboBoxFluidType";
            this.comboBoxFluidType.Size = new System.Drawing.Size(220, 21);
            this.comboBoxFluidType.TabIndex = 1;
            this.comboBoxFluidType.SelectedIndexChanged += new System.EventHandler(this.comboBoxFluidType_SelectedIndexChanged);
            // 
            // labelFluidName
            // 
            this.labelFluidName.AutoSize = true;
            this.labelFluidName.Location = new System.Drawing.Point(8, 49);
            this.labelFluidName.Name = "labelFluidName";
            this.labelFluidName.TabIndex = 2;
            this.labelFluidName.Text = "Fluid Name:";
            // 
            // comboBoxFluidName
            // 
            this.comboBoxFluidName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFluidName.FormattingEnabled = true;
            this.comboBoxFluidName.Location = new System.Drawing.Point(100, 46);
            this.comboBoxFluidName.Name = "comboBoxFluidName";
            this.comboBoxFluidName.Size = new System.Drawing.Size(220, 21);
            this.comboBoxFluidName.TabIndex = 3;
            this.comboBoxFluidName.SelectedIndexChanged += new System.EventHandler(this.comboBoxFluidName_SelectedIndexChanged);
            // 
            // panelStockConsistency
            // 
            this.panelStockConsistency.Controls.Add(this.labelStockConsistency);
            this.panelStockConsistency.Controls.Add(this.textBoxFluidStockConsistency);
            this.panelStockConsistency.Location = new System.Drawing.Point(8, 73);
            this.panelStockConsistency.Name = "panelStockConsistency";
            this.panelStockConsistency.Size = new System.Drawing.Size(312, 24);
            this.panelStockConsistency.TabIndex = 4;
            this.panelStockConsistency.Visible = false;
            // 
            // labelStockConsistency
            // 
            this.labelStockConsistency.AutoSize = true;
            this.labelStockConsistency.Location = new System.Drawing.Point(0, 3);
            this.labelStockConsistency.Name = "labelStockConsistency";
            this.labelStockConsistency.TabIndex = 0;
            this.labelStockConsistency.Text = "Consistency (%):";
            // 
            // textBoxFluidStockConsistency
            // 
            this.textBoxFluidStockConsistency.Location = new System.Drawing.Point(92, 0);
            this.textBoxFluidStockConsistency.Name = "textBoxFluidStockConsistency";
            this.textBoxFluidStockConsistency.Size = new System.Drawing.Size(80, 20);
            this.textBoxFluidStockConsistency.TabIndex = 1;
            // 
            // panelOtherFluid
            // 
            this.panelOtherFluid.Controls.Add(this.labelOtherFluid);
            this.panelOtherFluid.Controls.Add(this.textBoxFluidOtherFluid);
            this.panelOtherFluid.Location = new System.Drawing.Point(8, 73);
            this.panelOtherFluid.Name = "panelOtherFluid";
            this.panelOtherFluid.Size = new System.Drawing.Size(312, 24);
            this.panelOtherFluid.TabIndex = 5;
            this.panelOtherFluid.Visible = false;
            // 
            // labelOtherFluid
            // 
            this.labelOtherFluid.AutoSize = true;
            this.labelOtherFluid.Location = new System.Drawing.Point(0, 3);
            this.labelOtherFluid.Name = "labelOtherFluid";
            this.labelOtherFluid.TabIndex = 0;
            this.labelOtherFluid.Text = "Other Fluid:";
            // 
            // textBoxFluidOtherFluid
            // 
            this.textBoxFluidOtherFluid.Location = new System.Drawing.Point(92, 0);
            this.textBoxFluidOtherFluid.Name = "textBoxFluidOtherFluid";
            this.textBoxFluidOtherFluid.Size = new System.Drawing.Size(220, 20);
            this.textBoxFluidOtherFluid.TabIndex = 1;
            // 
            // labelFluidPlaceholder
            // 
            this.labelFluidPlaceholder.Location = new System.Drawing.Point(8, 73);
            this.labelFluidPlaceholder.Name = "labelFluidPlaceholder";
            this.labelFluidPlaceholder.Size = new System.Drawing.Size(312, 24);
            this.labelFluidPlaceholder.TabIndex = 6;
            // 
            // groupBoxUnits
            // 
            this.groupBoxUnits.Controls.Add(this.labelFlowUnit);
            this.groupBoxUnits.Controls.Add(this.comboBoxFlowUnit);
            this.groupBoxUnits.Controls.Add(this.labelPressureUnit);
            this.groupBoxUnits.Controls.Add(this.comboBoxPressureUnit);
            this.groupBoxUnits.Controls.Add(this.labelTemperatureUnit);
            this.groupBoxUnits.Controls.Add(this.comboBoxTemperatureUnit);
            this.groupBoxUnits.Controls.Add(this.labelDiameterUnit);
            this.groupBoxUnits.Controls.Add(this.comboBoxDiameterUnit);
            this.groupBoxUnits.Location = new System.Drawing.Point(654, 6);
            this.groupBoxUnits.Name = "groupBoxUnits";
            this.groupBoxUnits.Size = new System.Drawing.Size(338, 108);
            this.groupBoxUnits.TabIndex = 2;
            this.groupBoxUnits.Text = "Units";
            // 
            // labelFlowUnit
            // 
            this.labelFlowUnit.AutoSize = true;
            this.labelFlowUnit.Location = new System.Drawing.Point(8, 22);
            this.labelFlowUnit.Name = "labelFlowUnit";
            this.labelFlowUnit.TabIndex = 0;
            this.labelFlowUnit.Text = "Flow:";
            // 
            // comboBoxFlowUnit
            // 
            this.comboBoxFlowUnit.DropDownWidth = 240;
            this.comboBoxFlowUnit.FormattingEnabled = true;
            this.comboBoxFlowUnit.Location = new System.Drawing.Point(85, 19);
            this.comboBoxFlowUnit.Name = "comboBoxFlowUnit";
            this.comboBoxFlowUnit.Size = new System.Drawing.Size(80, 21);
            this.comboBoxFlowUnit.TabIndex = 1;
            this.comboBoxFlowUnit.TextChanged += new System.EventHandler(this.comboBoxFlowUnit_TextChanged);
            // 
            // labelPressureUnit
            // 
            this.labelPressureUnit.AutoSize = true;
            this.labelPressureUnit.Location = new System.Drawing.Point(175, 22);
            this.labelPressureUnit.Name = "labelPressureUnit";
            this.labelPressureUnit.TabIndex = 2;
            this.labelPressureUnit.Text = "Pressure:";
            // 
            // comboBoxPressureUnit
            // 
            this.comboBoxPressureUnit.DropDownWidth = 240;
            this.comboBoxPressureUnit.FormattingEnabled = true;
            this.comboBoxPressureUnit.Location = new System.Drawing.Point(250, 19);
            this.comboBoxPressureUnit.Name = "comboBoxPressureUnit";
            this.comboBoxPressureUnit.Size = new System.Drawing.Size(80, 21);
            this.comboBoxPressureUnit.TabIndex = 3;
            this.comboBoxPressureUnit.TextChanged += new System.EventHandler(this.comboBoxPressureUnit_TextChanged);
            // 
            // labelTemperatureUnit
            // 
            this.labelTemperatureUnit.AutoSize = true;
            this.labelTemperatureUnit.Location = new System.Drawing.Point(8, 49);
            this.labelTemperatureUnit.Name = "labelTemperatureUnit";
            this.labelTemperatureUnit.TabIndex = 4;
            this.labelTemperatureUnit.Text = "Temperature:";
            // 
            // comboBoxTemperatureUnit
            // 
            this.comboBoxTemperatureUnit.DropDownWidth = 240;
            this.comboBoxTemperatureUnit.FormattingEnabled = true;
            this.comboBoxTemperatureUnit.Location = new System.Drawing.Point(85, 46);
            this.comboBoxTemperatureUnit.Name = "comboBoxTemperatureUnit";
            this.comboBoxTemperatureUnit.Size = new System.Drawing.Size(80, 21);
            this.comboBoxTemperatureUnit.TabIndex = 5;
            this.comboBoxTemperatureUnit.TextChanged += new System.EventHandler(this.comboBoxTemperatureUnit_TextChanged);
            // 
            // labelDiameterUnit
            // 
            this.labelDiameterUnit.AutoSize = true;
            this.labelDiameterUnit.Location = new System.Drawing.Point(175, 49);
            this.labelDiameterUnit.Name = "labelDiameterUnit";
            this.labelDiameterUnit.TabIndex = 6;
            this.labelDiameterUnit.Text = "Diameter:";
            // 
            // comboBoxDiameterUnit
            // 
            this.comboBoxDiameterUnit.DropDownWidth = 240;
            this.comboBoxDiameterUnit.FormattingEnabled = true;
            this.comboBoxDiameterUnit.Location = new System.Drawing.Point(250, 46);
            this.comboBoxDiameterUnit.Name = "comboBoxDiameterUnit";
            this.comboBoxDiameterUnit.Size = new System.Drawing.Size(80, 21);
            this.comboBoxDiameterUnit.TabIndex = 7;
            this.comboBoxDiameterUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxDiameterUnit_SelectedIndexChanged);
            // 
            // groupBoxPipe
            // 
            this.groupBoxPipe.Controls.Add(this.labelInletPipeSize);
            this.groupBoxPipe.Controls.Add(this.comboBoxInletPipeSize);
            this.groupBoxPipe.Controls.Add(this.labelOutletPipeSize);
            this.groupBoxPipe.Controls.Add(this.comboBoxOutletPipeSize);
            this.groupBoxPipe.Controls.Add(this.labelOutletSchedule);
            this.groupBoxPipe.Controls.Add(this.comboBoxOutletSchedule);
            this.groupBoxPipe.Controls.Add(this.labelOutletDiameter);
            this.groupBoxPipe.Controls.Add(this.textBoxPipeOutletDiameter);
            this.groupBoxPipe.Controls.Add(this.labelOutletThickness);
            this.groupBoxPipe.Controls.Add(this.textBoxPipeOutletThickness);
            this.groupBoxPipe.Controls.Add(this.labelOutletPipeInsulationThickness);
            this.groupBoxPipe.Controls.Add(this.comboBoxOutletPipeInsulationThickness);
            this.groupBoxPipe.Controls.Add(this.labelInsulation);
            this.groupBoxPipe.Controls.Add(this.radioButtonOutletPipeInsulationNone);
            this.groupBoxPipe.Controls.Add(this.radioButtonOutletPipeInsulationAcoustical);
            this.groupBoxPipe.Controls.Add(this.radioButtonOutletPipeInsulationThermal);
            this.groupBoxPipe.Location = new System.Drawing.Point(8, 120);
            this.groupBoxPipe.Name = "groupBoxPipe";
            this.groupBoxPipe.Size = new System.Drawing.Size(490, 136);
            this.groupBoxPipe.TabIndex = 3;
            this.groupBoxPipe.Text = "Pipe";
            // 
            // labelInletPipeSize
            // 
            this.labelInletPipeSize.AutoSize = true;
            this.labelInletPipeSize.Location = new System.Drawing.Point(8, 22);
            this.labelInletPipeSize.Name = "labelInletPipeSize";
            this.labelInletPipeSize.TabIndex = 0;
            this.labelInletPipeSize.Text = "Inlet Size (IN):";
            // 
            // comboBoxInletPipeSize
            // 
            this.comboBoxInletPipeSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInletPipeSize.FormattingEnabled = true;
            this.comboBoxInletPipeSize.Location = new System.Drawing.Point(130, 19);
            this.comboBoxInletPipeSize.Name = "comboBoxInletPipeSize";
            this.comboBoxInletPipeSize.Size = new System.Drawing.Size(90, 21);
            this.comboBoxInletPipeSize.TabIndex = 1;
            this.comboBoxInletPipeSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxInletPipeSize_SelectedIndexChanged);
            // 
            // labelOutletPipeSize
            // 
            this.labelOutletPipeSize.AutoSize = true;
            this.labelOutletPipeSize.Location = new System.Drawing.Point(8, 49);
            this.labelOutletPipeSize.Name = "labelOutletPipeSize";
            this.labelOutletPipeSize.TabIndex = 2;
            this.labelOutletPipeSize.Text = "Outlet Size (IN):";
            // 
            // comboBoxOutletPipeSize
            // 
            this.comboBoxOutletPipeSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutletPipeSize.FormattingEnabled = true;
            this.comboBoxOutletPipeSize.Location = new System.Drawing.Point(130, 46);
            this.comboBoxOutletPipeSize.Name = "comboBoxOutletPipeSize";
            this.comboBoxOutletPipeSize.Size = new System.Drawing.Size(90, 21);
            this.comboBoxOutletPipeSize.TabIndex = 3;
            this.comboBoxOutletPipeSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxOutletPipeSize_SelectedIndexChanged);
            // 
            // labelOutletSchedule
            // 
            this.labelOutletSchedule.AutoSize = true;
            this.labelOutletSchedule.Location = new System.Drawing.Point(8, 76);
            this.labelOutletSchedule.Name = "labelOutletSchedule";
            this.labelOutletSchedule.TabIndex = 4;
            this.labelOutletSchedule.Text = "Outlet Schedule:";
            // 
            // comboBoxOutletSchedule
            // 
            this.comboBoxOutletSchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutletSchedule.FormattingEnabled = true;
            this.comboBoxOutletSchedule.Location = new System.Drawing.Point(130, 73);
            this.comboBoxOutletSchedule.Name = "comboBoxOutletSchedule";
            this.comboBoxOutletSchedule.Size = new System.Drawing.Size(90, 21);
            this.comboBoxOutletSchedule.TabIndex = 5;
            this.comboBoxOutletSchedule.SelectedIndexChanged += new System.EventHandler(this.comboBoxOutletSchedule_SelectedIndexChanged);
            // 
            // labelOutletDiameter
            // 
            this.labelOutletDiameter.AutoSize = true;
            this.labelOutletDiameter.Location = new System.Drawing.Point(240, 22);
            this.labelOutletDiameter.Name = "labelOutletDiameter";
            this.labelOutletDiameter.TabIndex = 6;
            this.labelOutletDiameter.Text = "Outlet Diameter (IN):";
            // 
            // textBoxPipeOutletDiameter
            // 
            this.textBoxPipeOutletDiameter.Location = new System.Drawing.Point(390, 19);
            this.textBoxPipeOutletDiameter.Name = "textBoxPipeOutletDiameter";
            this.textBoxPipeOutletDiameter.Size = new System.Drawing.Size(90, 20);
            this.textBoxPipeOutletDiameter.TabIndex = 7;
            this.textBoxPipeOutletDiameter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPipeOutletDiameter_KeyPress);
            // 
            // labelOutletThickness
            // 
            this.labelOutletThickness.AutoSize = true;
            this.labelOutletThickness.Location = new System.Drawing.Point(240, 49);
            this.labelOutletThickness.Name = "labelOutletThickness";
            this.labelOutletThickness.TabIndex = 8;
            this.labelOutletThickness.Text = "OutletThickness (IN):";
            // 
            // textBoxPipeOutletThickness
            // 
            this.textBoxPipeOutletThickness.Location = new System.Drawing.Point(390, 46);
            this.textBoxPipeOutletThickness.Name = "textBoxPipeOutletThickness";
            this.textBoxPipeOutletThickness.Size = new System.Drawing.Size(90, 20);
            this.textBoxPipeOutletThickness.TabIndex = 9;
            this.textBoxPipeOutletThickness.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPipeOutletThickness_KeyPress);
            // 
            // labelOutletPipeInsulationThickness
            // 
            this.labelOutletPipeInsulationThickness.AutoSize = true;
            this.labelOutletPipeInsulationThickness.Location = new System.Drawing.Point(240, 76);
            this.labelOutletPipeInsulationThickness.Name = "labelOutletPipeInsulationThickness";
            this.labelOutletPipeInsulationThickness.TabIndex = 10;
            this.labelOutletPipeInsulationThickness.Text = "Thickness (IN):";
            // 
            // comboBoxOutletPipeInsulationThickness
            // 
            this.comboBoxOutletPipeInsulationThickness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutletPipeInsulationThickness.Enabled = false;
            this.comboBoxOutletPipeInsulationThickness.FormattingEnabled = true;
            this.comboBoxOutletPipeInsulationThickness.Location = new System.Drawing.Point(390, 73);
            this.comboBoxOutletPipeInsulationThickness.Name = "comboBoxOutletPipeInsulationThickness";
            this.comboBoxOutletPipeInsulationThickness.Size = new System.Drawing.Size(90, 21);
            this.comboBoxOutletPipeInsulationThickness.TabIndex = 11;
            this.comboBoxOutletPipeInsulationThickness.SelectedIndexChanged += new System.EventHandler(this.comboBoxOutletPipeInsulationThickness_SelectedIndexChanged);
            // 
            // labelInsulation
            // 
            this.labelInsulation.AutoSize = true;
            this.labelInsulation.Location = new System.Drawing.Point(8, 103);
            this.labelInsulation.Name = "labelInsulation";
            this.labelInsulation.TabIndex = 12;
            this.labelInsulation.Text = "Insulation:";
            // 
            // radioButtonOutletPipeInsulationNone
            // 
            this.radioButtonOutletPipeInsulationNone.Checked = true;
            this.radioButtonOutletPipeInsulationNone.Location = new System.Drawing.Point(130, 100);
            this.radioButtonOutletPipeInsulationNone.Name = "radioButtonOutletPipeInsulationNone";
            this.radioButtonOutletPipeInsulationNone.Size = new System.Drawing.Size(60, 21);
            this.radioButtonOutletPipeInsulationNone.TabIndex = 13;
            this.radioButtonOutletPipeInsulationNone.TabStop = true;
            this.radioButtonOutletPipeInsulationNone.Text = "None";
            this.radioButtonOutletPipeInsulationNone.CheckedChanged += new System.EventHandler(this.radioButtonOutletPipeInsulation_CheckedChanged);
            // 
            // radioButtonOutletPipeInsulationAcoustical
            // 
            this.radioButtonOutletPipeInsulationAcoustical.Location = new System.Drawing.Point(195, 100);
            this.radioButtonOutletPipeInsulationAcoustical.Name = "radioButtonOutletPipeInsulationAcoustical";
            this.radioButtonOutletPipeInsulationAcoustical.Size = new System.Drawing.Size(90, 21);
            this.radioButtonOutletPipeInsulationAcoustical.TabIndex = 14;
            this.radioButtonOutletPipeInsulationAcoustical.Text = "Acoustical";
            this.radioButtonOutletPipeInsulationAcoustical.CheckedChanged += new System.EventHandler(this.radioButtonOutletPipeInsulation_CheckedChanged);
            // 
            // radioButtonOutletPipeInsulationThermal
            // 
            this.radioButtonOutletPipeInsulationThermal.Location = new System.Drawing.Point(290, 100);
            this.radioButtonOutletPipeInsulationThermal.Name = "radioButtonOutletPipeInsulationThermal";
            this.radioButtonOutletPipeInsulationThermal.Size = new System.Drawing.Size(80, 21);
            this.radioButtonOutletPipeInsulationThermal.TabIndex = 15;
            this.radioButtonOutletPipeInsulationThermal.Text = "Thermal";
            this.radioButtonOutletPipeInsulationThermal.CheckedChanged += new System.EventHandler(this.radioButtonOutletPipeInsulation_CheckedChanged);
            // 
            // groupBoxValveData
            // 
            this.groupBoxValveData.Controls.Add(this.labelValveStyle);
            this.groupBoxValveData.Controls.Add(this.comboBoxValveStyle);
            this.groupBoxValveData.Controls.Add(this.labelValveSize);
            this.groupBoxValveData.Controls.Add(this.comboBoxValveSize);
            this.groupBoxValveData.Controls.Add(this.labelValveTrimChar);
            this.groupBoxValveData.Controls.Add(this.comboBoxValveTrimChar);
            this.groupBoxValveData.Controls.Add(this.labelValveTrimStyle);
            this.groupBoxValveData.Controls.Add(this.comboBoxValveTrimStyle);
            this.groupBoxValveData.Controls.Add(this.labelValveTrimSize);
            this.groupBoxValveData.Controls.Add(this.comboBoxValveTrimSize);
            this.groupBoxValveData.Controls.Add(this.label100CV);
            this.groupBoxValveData.Controls.Add(this.textBox100CV);
            this.groupBoxValveData.Location = new System.Drawing.Point(506, 120);
            this.groupBoxValveData.Name = "groupBoxValveData";
            this.groupBoxValveData.Size = new System.Drawing.Size(486, 136);
            this.groupBoxValveData.TabIndex = 4;
            this.groupBoxValveData.Text = "Valve Data";
            // 
            // labelValveStyle
            // 
            this.labelValveStyle.AutoSize = true;
            this.labelValveStyle.Location = new System.Drawing.Point(8, 22);
            this.labelValveStyle.Name = "labelValveStyle";
            this.labelValveStyle.TabIndex = 0;
            this.labelValveStyle.Text = "Style:";
            // 
            // comboBoxValveStyle
            // 
            this.comboBoxValveStyle.DropDownWidth = 280;
            this.comboBoxValveStyle.FormattingEnabled = true;
            this.comboBoxValveStyle.Location = new System.Drawing.Point(95, 19);
            this.comboBoxValveStyle.Name = "comboBoxValveStyle";
            this.comboBoxValveStyle.Size = new System.Drawing.Size(135, 21);
            this.comboBoxValveStyle.TabIndex = 1;
            this.comboBoxValveStyle.TextChanged += new System.EventHandler(this.comboBoxValveStyle_TextChanged);
            // 
            // labelValveSize
            // 
            this.labelValveSize.AutoSize = true;
            this.labelValveSize.Location = new System.Drawing.Point(8, 49);
            this.labelValveSize.Name = "labelValveSize";
            this.labelValveSize.TabIndex = 2;
            this.labelValveSize.Text = "Size (IN)";
            // 
            // comboBoxValveSize
            // 
            this.comboBoxValveSize.DropDownWidth = 200;
            this.comboBoxValveSize.FormattingEnabled = true;
            this.comboBoxValveSize.Location = new System.Drawing.Point(95, 46);
            this.comboBoxValveSize.Name = "comboBoxValveSize";
            this.comboBoxValveSize.Size = new System.Drawing.Size(135, 21);
            this.comboBoxValveSize.TabIndex = 3;
            this.comboBoxValveSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxValveSize_SelectedIndexChanged);
            this.comboBoxValveSize.DropDown += new System.EventHandler(this.comboBoxValveSize_DropDown);
            // 
            // labelValveTrimChar
            // 
            this.labelValveTrimChar.AutoSize = true;
            this.labelValveTrimChar.Location = new System.Drawing.Point(8, 76);
            this.labelValveTrimChar.Name = "labelValveTrimChar";
            this.labelValveTrimChar.TabIndex = 4;
            this.labelValveTrimChar.Text = "Trim Char.:";
            // 
            // comboBoxValveTrimChar
            // 
            this.comboBoxValveTrimChar.DropDownWidth = 200;
            this.comboBoxValveTrimChar.FormattingEnabled = true;
            this.comboBoxValveTrimChar.Location = new System.Drawing.Point(95, 73);
            this.comboBoxValveTrimChar.Name = "comboBoxValveTrimChar";
            this.comboBoxValveTrimChar.Size = new System.Drawing.Size(135, 21);
            this.comboBoxValveTrimChar.TabIndex = 5;
            this.comboBoxValveTrimChar.SelectedIndexChanged += new System.EventHandler(this.comboBoxValveTrimChar_SelectedIndexChanged);
            this.comboBoxValveTrimChar.DropDown += new System.EventHandler(this.comboBoxValveTrimChar_DropDown);
            // 
            // labelValveTrimStyle
            // 
            this.labelValveTrimStyle.AutoSize = true;
            this.labelValveTrimStyle.Location = new System.Drawing.Point(245, 22);
            this.labelValveTrimStyle.Name = "labelValveTrimStyle";
            this.labelValveTrimStyle.TabIndex = 6;
            this.labelValveTrimStyle.Text = "Trim Style:";
            // 
            // comboBoxValveTrimStyle
            // 
            this.comboBoxValveTrimStyle.DropDownWidth = 200;
            this.comboBoxValveTrimStyle.FormattingEnabled = true;
            this.comboBoxValveTrimStyle.Location = new System.Drawing.Point(340, 19);
            this.comboBoxValveTrimStyle.Name = "comboBoxValveTrimStyle";
            this.comboBoxValveTrimStyle.Size = new System.Drawing.Size(135, 21);
            this.comboBoxValveTrimStyle.TabIndex = 7;
            this.comboBoxValveTrimStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxValveTrimStyle_SelectedIndexChanged);
            this.comboBoxValveTrimStyle.DropDown += new System.EventHandler(this.comboBoxValveTrimStyle_DropDown);
            // 
            // labelValveTrimSize
            // 
            this.labelValveTrimSize.AutoSize = true;
            this.labelValveTrimSize.Location = new System.Drawing.Point(245, 49);
            this.labelValveTrimSize.Name = "labelValveTrimSize";
            this.labelValveTrimSize.TabIndex = 8;
            this.labelValveTrimSize.Text = "Trim Size:";
            // 
            // comboBoxValveTrimSize
            // 
            this.comboBoxValveTrimSize.DropDownWidth = 200;
            this.comboBoxValveTrimSize.FormattingEnabled = true;
            this.comboBoxValveTrimSize.Location = new System.Drawing.Point(340, 46);
            this.comboBoxValveTrimSize.Name = "comboBoxValveTrimSize";
            this.comboBoxValveTrimSize.Size = new System.Drawing.Size(135, 21);
            this.comboBoxValveTrimSize.TabIndex = 9;
            this.comboBoxValveTrimSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxValveTrimSize_SelectedIndexChanged);
            this.comboBoxValveTrimSize.DropDown += new System.EventHandler(this.comboBoxValveTrimSize_DropDown);
            // 
            // label100CV
            // 
            this.label100CV.AutoSize = true;
            this.label100CV.Location = new System.Drawing.Point(245, 76);
            this.label100CV.Name = "label100CV";
            this.label100CV.TabIndex = 10;
            this.label100CV.Text = "100% Cv:";
            // 
            // textBox100CV
            // 
            this.textBox100CV.Location = new System.Drawing.Point(340, 73);
            this.textBox100CV.Name = "textBox100CV";
            this.textBox100CV.ReadOnly = true;
            this.textBox100CV.Size = new System.Drawing.Size(135, 20);
            this.textBox100CV.TabIndex = 11;
            // 
            // c1FlexGrid1
            // 
            this.c1FlexGrid1.AllowEditing = true;
            this.c1FlexGrid1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.c1FlexGrid1.ColumnInfo = "6,2,0,0,0,134,Columns:";
            this.c1FlexGrid1.Location = new System.Drawing.Point(8, 262);
            this.c1FlexGrid1.Name = "c1FlexGrid1";
            this.c1FlexGrid1.Rows.Count = 15;
            this.c1FlexGrid1.Rows.DefaultSize = 20;
            this.c1FlexGrid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.c1FlexGrid1.Size = new System.Drawing.Size(822, 304);
            this.c1FlexGrid1.StyleInfo = resources.GetString("c1FlexGrid1.StyleInfo");
            this.c1FlexGrid1.TabIndex = 5;
            this.c1FlexGrid1.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGrid1_StartEdit);
            this.c1FlexGrid1.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.c1FlexGrid1_ValidateEdit);
            this.c1FlexGrid1.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGrid1_AfterEdit);
            this.c1FlexGrid1.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.c1FlexGrid1_BeforeSelChange);
            // 
            // c1ButtonPerformSizingCalcs
            // 
            this.c1ButtonPerformSizingCalcs.Location = new System.Drawing.Point(840, 262);
            this.c1ButtonPerformSizingCalcs.Name = "c1ButtonPerformSizingCalcs";
            this.c1ButtonPerformSizingCalcs.Size = new System.Drawing.Size(152, 48);
            this.c1ButtonPerformSizingCalcs.TabIndex = 6;
            this.c1ButtonPerformSizingCalcs.Text = "Perform Sizing Calculations";
            this.c1ButtonPerformSizingCalcs.UseVisualStyleBackColor = true;
            this.c1ButtonPerformSizingCalcs.Click += new System.EventHandler(this.c1ButtonPerformSizingCalcs_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(840, 318);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(152, 30);
            this.button1.TabIndex = 7;
            this.button1.Text = "Cavitation Check";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // c1PrintPreviewDialog1
            // 
            this.c1PrintPreviewDialog1.Name = "c1PrintPreviewDialog1";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.c1Ribbon1);
            this.Name = "Form1";
            this.Text = "Alpha-I";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).EndInit();
            this.groupBoxValveData.ResumeLayout(false);
            this.groupBoxValveData.PerformLayout();
            this.groupBoxPipe.ResumeLayout(false);
            this.groupBoxPipe.PerformLayout();
            this.groupBoxUnits.ResumeLayout(false);
            this.groupBoxUnits.PerformLayout();
            this.panelOtherFluid.ResumeLayout(false);
            this.panelOtherFluid.PerformLayout();
            this.panelStockConsistency.ResumeLayout(false);
            this.panelStockConsistency.PerformLayout();
            this.groupBoxFluid.ResumeLayout(false);
            this.groupBoxFluid.PerformLayout();
            this.groupBoxTag.ResumeLayout(false);
            this.groupBoxTag.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private C1.Win.C1Ribbon.C1Ribbon c1Ribbon1;
        private C1.Win.C1Ribbon.RibbonApplicationMenu ribbonApplicationMenu1;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonProjectNew;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonProjectOpen;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonProjectSave;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonProjectSaveAs;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator1;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonExit;
        private C1.Win.C1Ribbon.RibbonTab ribbonTabHome;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroupTag;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonTagNew;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonTagCopy;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonTagRename;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonTagDelete;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonTagComments1;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonTagISAPrompts;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroupSolveFor;
        private C1.Win.C1Ribbon.RibbonCheckBox ribbonCheckBoxSolveForCv;
        private C1.Win.C1Ribbon.RibbonCheckBox ribbonCheckBoxSolveForFlowRate;
        private C1.Win.C1Ribbon.RibbonCheckBox ribbonCheckBoxSolveForPressureDrop;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroupPressureUnit;
        private C1.Win.C1Ribbon.RibbonCheckBox ribbonCheckBoxPressureUnitAbsolute;
        private C1.Win.C1Ribbon.RibbonCheckBox ribbonCheckBoxPressureUnitGauge;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroupPressureEntry;
        private C1.Win.C1Ribbon.RibbonCheckBox ribbonCheckBoxPressureEntryPressurDrop;
        private C1.Win.C1Ribbon.RibbonCheckBox ribbonCheckBoxPressureEntryOutletPressure;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroupDefaultUnits;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonDefaultWater;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonDefaultLiquid;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonDefaultGas;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonDefaultAir;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonDefaultSteam;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonDefaultPulpStock;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonDefaultUnitsSetup;
        private C1.Win.C1Ribbon.RibbonTab ribbonTabCalculations;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroupSizing;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonSizingCalculation;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroupInstalledCharacteristics;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonInstalledCharacteristics;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonCalcsOverlayInstalledChars;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroupCavitation;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonSigmaCalculation;
        private C1.Win.C1Ribbon.RibbonTab ribbonTabPrint;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroupPrintTag;
        private C1.Win.C1Ribbon.RibbonSplitButton ribbonSplitButtonTagPrintDatasheet;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonTagPrintDatasheet;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonTagPrintDatasheetWithGraph;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonPrintISADataSheet;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonPrintCavitationReport;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroupPrintProject;
        private C1.Win.C1Ribbon.RibbonSplitButton ribbonSplitButtonProjectPrintDataSheets;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonProjectPrintSelectDatasheetOnly;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonProjectPrintDataSheetsWithGraph;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonPrintISADataSheets;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonPrintCavitationReports;
        private C1.Win.C1Ribbon.RibbonTab ribbonTabHelp;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroupHelp;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonHelp;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonReferenceManual;
        private C1.Win.C1Ribbon.RibbonButton ribbonButtonAbout;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBoxTag;
        private System.Windows.Forms.Label labelTagNumber;
        private System.Windows.Forms.ComboBox comboBoxTagNumber;
        private System.Windows.Forms.Label labelService;
        private System.Windows.Forms.TextBox textBoxService;
        private System.Windows.Forms.Label labelSpecification;
        private System.Windows.Forms.TextBox textBoxSpecification;
        private System.Windows.Forms.GroupBox groupBoxFluid;
        private System.Windows.Forms.Label labelFluidType;
        private System.Windows.Forms.ComboBox comboBoxFluidType;
        private System.Windows.Forms.Label labelFluidName;
        private System.Windows.Forms.ComboBox comboBoxFluidName;
        private System.Windows.Forms.Panel panelStockConsistency;
        private System.Windows.Forms.Label labelStockConsistency;
        private System.Windows.Forms.TextBox textBoxFluidStockConsistency;
        private System.Windows.Forms.Panel panelOtherFluid;
        private System.Windows.Forms.Label labelOtherFluid;
        private System.Windows.Forms.TextBox textBoxFluidOtherFluid;
        private System.Windows.Forms.Label labelFluidPlaceholder;
        private System.Windows.Forms.GroupBox groupBoxUnits;
        private System.Windows.Forms.Label labelFlowUnit;
        private ValvaTec.HyphenCombBox comboBoxFlowUnit;
        private System.Windows.Forms.Label labelPressureUnit;
        private ValvaTec.HyphenCombBox comboBoxPressureUnit;
        private System.Windows.Forms.Label labelTemperatureUnit;
        private ValvaTec.HyphenCombBox comboBoxTemperatureUnit;
        private System.Windows.Forms.Label labelDiameterUnit;
        private ValvaTec.HyphenCombBox comboBoxDiameterUnit;
        private System.Windows.Forms.GroupBox groupBoxPipe;
        private System.Windows.Forms.Label labelInletPipeSize;
        private System.Windows.Forms.ComboBox comboBoxInletPipeSize;
        private System.Windows.Forms.Label labelOutletPipeSize;
        private System.Windows.Forms.ComboBox comboBoxOutletPipeSize;
        private System.Windows.Forms.Label labelOutletSchedule;
        private System.Windows.Forms.ComboBox comboBoxOutletSchedule;
        private System.Windows.Forms.Label labelOutletDiameter;
        private System.Windows.Forms.TextBox textBoxPipeOutletDiameter;
        private System.Windows.Forms.Label labelOutletThickness;
        private System.Windows.Forms.TextBox textBoxPipeOutletThickness;
        private System.Windows.Forms.Label labelOutletPipeInsulationThickness;
        private System.Windows.Forms.ComboBox comboBoxOutletPipeInsulationThickness;
        private System.Windows.Forms.Label labelInsulation;
        private System.Windows.Forms.RadioButton radioButtonOutletPipeInsulationNone;
        private System.Windows.Forms.RadioButton radioButtonOutletPipeInsulationAcoustical;
        private System.Windows.Forms.RadioButton radioButtonOutletPipeInsulationThermal;
        private System.Windows.Forms.GroupBox groupBoxValveData;
        private System.Windows.Forms.Label labelValveStyle;
        private ValvaTec.HyphenCombBox comboBoxValveStyle;
        private System.Windows.Forms.Label labelValveSize;
        private ValvaTec.HyphenCombBox comboBoxValveSize;
        private System.Windows.Forms.Label labelValveTrimChar;
        private ValvaTec.HyphenCombBox comboBoxValveTrimChar;
        private System.Windows.Forms.Label labelValveTrimStyle;
        private ValvaTec.HyphenCombBox comboBoxValveTrimStyle;
        private System.Windows.Forms.Label labelValveTrimSize;
        private ValvaTec.HyphenCombBox comboBoxValveTrimSize;
        private System.Windows.Forms.Label label100CV;
        private System.Windows.Forms.TextBox textBox100CV;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid1;
        private C1.Win.C1Input.C1Button c1ButtonPerformSizingCalcs;
        private System.Windows.Forms.Button button1;
        private C1.C1Preview.C1PrintPreviewDialog c1PrintPreviewDialog1;
    }
}
