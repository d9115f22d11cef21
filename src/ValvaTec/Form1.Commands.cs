namespace ValvaTec
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Drawing.Design;
    using System.Collections.Generic;

    using ErrorLog;
    using C1.C1Preview;
    using C1.Win.C1Input;
    using C1.Win.C1Ribbon;
    using SOLSANEX.FileIO;

    /// <summary>
    /// Main application window.
    /// </summary>
    public partial class Form1 : C1.Win.C1Ribbon.C1RibbonForm
    {
        #region Properties
        /// <summary>
        /// Gets the QAT path.
        /// </summary>
        /// <value>The QAT path.</value>
        private string QATPath
        {
            get
            {
                // Per-user file holding the QAT item names, written in Form1_FormClosing.
                return Path.Combine(Paths.CurrentUserDirectory, "ValvaTec.ribbon");
            }
        }
        /// <summary>
        /// Gets the window restore path.
        /// </summary>
        /// <value>The window restore path.</value>
        private string WindowRestorePath
        {
            get
            {
                // Per-user file holding the window position string, written in Form1_FormClosing.
                return Path.Combine(Paths.CurrentUserDirectory, "WindowPosition.config");
            }
        }

        #endregion

        /// <summary>
        /// Handles the Click event of the ribbonButtonDefaultSteam control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonDefaultSteam_Click(object sender, EventArgs e)
        {
            // Each default-fluid button writes a fixed set of units to its own per-user file.
            string strPath = Path.Combine(Paths.CurrentUserDirectory, "DefaultSteam.units");

            DefaultUnit defaultSteam = new DefaultUnit();
            defaultSteam.DefaultFluid = "Steam";
            defaultSteam.Fluid.Type = "Steam";
            defaultSteam.Fluid.Name = "Saturated";
            defaultSteam.Units.Flow = "Lb/Hr";
            defaultSteam.Units.Pressure = "PSI";
            defaultSteam.Units.Temperature = "Deg. F";
            defaultSteam.Units.Diameter = ValvaTec.Diameter.IN;
            defaultSteam.OutletSchedule = "40";

            SetDefaultFluid(strPath, defaultSteam);
        }

        /// <summary>
        /// Handles the Click event of the ribbonButtonDefaultGas control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonDefaultGas_Click(object sender, EventArgs e)
        {
            string strPath = Path.Combine(Paths.CurrentUserDirectory, "DefaultGas.units");

            DefaultUnit defaultGas = new DefaultUnit();
            defaultGas.DefaultFluid = "Gas";
            defaultGas.Fluid.Type = "Gas";
            defaultGas.Fluid.Name = "Air";
            defaultGas.Units.Flow = "Lb/Hr";
            defaultGas.Units.Pressure = "PSI";
            defaultGas.Units.Temperature = "Deg. F";
            defaultGas.Units.Diameter = ValvaTec.Diameter.IN;
            defaultGas.OutletSchedule = "40";

            SetDefaultFluid(strPath, defaultGas);
        }

        /// <summary>
        /// Handles the Click event of the ribbonButtonDefaultLiquid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonDefaultLiquid_Click(object sender, EventArgs e)
        {
            string strPath = Path.Combine(Paths.CurrentUserDirectory, "DefaultLiquid.units");

            DefaultUnit defaultLiquid = new DefaultUnit();
            defaultLiquid.DefaultFluid = "Liquid";
            defaultLiquid.Fluid.Type = "Liquid";
            defaultLiquid.Fluid.Name = "Acetic Acid";
            defaultLiquid.Units.Flow = "GPM";
            defaultLiquid.Units.Pressure = "PSI";
            defaultLiquid.Units.Temperature = "Deg. F";
            defaultLiquid.Units.Diameter = ValvaTec.Diameter.IN;
            defaultLiquid.OutletSchedule = "40";

            SetDefaultFluid(strPath, defaultLiquid);
        }

        /// <summary>
        /// Handles the Click event of the ribbonButtonDefaultAir control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonDefaultAir_Click(object sender, EventArgs e)
        {
            string strPath = Path.Combine(Paths.CurrentUserDirectory, "DefaultAir.units");

            // The Air default is saved to its own file. It uses Fluid.Type "Gas" with SCFH flow,
            // so it is separate from the Gas default.
            DefaultUnit defaultAir = new DefaultUnit();
            defaultAir.DefaultFluid = "Air";
            defaultAir.Fluid.Type = "Gas";
            defaultAir.Fluid.Name = "Air";
            defaultAir.Units.Flow = "SCFH";
            defaultAir.Units.Pressure = "PSI";
            defaultAir.Units.Temperature = "Deg. F";
            defaultAir.Units.Diameter = ValvaTec.Diameter.IN;
            defaultAir.OutletSchedule = "40";

            SetDefaultFluid(strPath, defaultAir);
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the comboBoxOutletPipeInsulationThickness control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void comboBoxOutletPipeInsulationThickness_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The grid's results are cleared before the new value is copied in, so no results
                // from the old thickness stay shown.
                ClearGridOfCalculatedValues();
                ExchangeData(DialogExchangeDirection.FromDialog);
            }
            catch (Exception ex)
            {
                // Errors are logged first, then the last logged message is shown to the user.
                log.LogError(ex);
                DisplayError(log);
            }
        }

        /// <summary>
        /// Handles the Click event of the ribbonButtonPrintISADataSheet control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonPrintISADataSheet_Click(object sender, EventArgs e)
        {
            try
            {
                // The cursor is set and the controls disabled while the document is built and
                // previewed. The finally block restores them even on failure.
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                panel1.Enabled = false;
                c1Ribbon1.Enabled = false;
                var tags = new List<Tag>();
                // The single-sheet print passes a list holding only the current tag.
                tags.Add(CurrentTag);
                c1PrintPreviewDialog1.Document = CreateISADatasheetPrintPages(Project, tags);
                c1PrintPreviewDialog1.ShowDialog();
            }
            finally
            {
                Cursor = Cursors.Default;
                panel1.Enabled = true;
                c1Ribbon1.Enabled = true;
            }
        }

        /// <summary>
        /// Handles the Click event of the ribbonButtonPrintISADataSheets control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonPrintISADataSheets_Click(object sender, EventArgs e)
        {
            try
            {
                panel1.Enabled = false;
                c1Ribbon1.Enabled = false;
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // The project print passes every tag in the project.
                c1PrintPreviewDialog1.Document = CreateISADatasheetPrintPages(Project, Project.Tags);
                c1PrintPreviewDialog1.ShowDialog();
            }
            finally
            {
                Cursor = Cursors.Default;
                panel1.Enabled = true;
                c1Ribbon1.Enabled = true;
            }
        }

        /// <summary>
        /// Handles the Click event of the ribbonButtonPrintDataSheet control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonPrintDataSheet_Click(object sender, EventArgs e)
        {
            try
            {
                string strText = string.Empty;
                bool bolGraph = false;

                // The clicked control's text decides whether graphs are printed. A split-button
                // click carries the text last copied onto it from a menu item, so it repeats the
                // last chosen variant.
                if (sender is RibbonSplitButton)
                {
                    RibbonSplitButton split = sender as RibbonSplitButton;
                    strText = split.Text;
                }
                else
                {
                    // Any sender that is not a RibbonSplitButton is taken to be a RibbonButton.
                    RibbonButton button = sender as RibbonButton;
                    strText = button.Text;
                }

                // The match is case-sensitive, so a menu item must contain "Graph" exactly to
                // print graphs.
                if (strText.Contains("Graph"))
                {
                    try
                    {
                        // bolGraph is cleared again when the calculation fails, so after the warning
                        // the datasheet prints without the tag's earlier or partial graph.
                        bolGraph = true;
                        CalculateInstallCharacteristic(CurrentTag);
                        CalculateGain(CurrentTag);
                    }
                    catch (InstalledCharacteristicException x)
                    {
                        MessageBoxEx.ShowWarningOK(x.Message, "Install Characteristics");
                        bolGraph = false;
                    }

                    if (CurrentTag.InstallCharacteristics != null)
                    {
                        CurrentTag.InstallCharacteristics.PrintOnDataSheet = bolGraph;
                    }
                }
                else
                {
                    // Clears the flag so that characteristics from an earlier graph print are not
                    // printed on a plain datasheet.
                    if (CurrentTag.InstallCharacteristics != null)
                    {
                        CurrentTag.InstallCharacteristics.PrintOnDataSheet = false;
                    }
                }

                // The window is disabled only after the graph step, so any warning above is shown
                // while the window is still enabled.
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                panel1.Enabled = false;
                c1Ribbon1.Enabled = false;
                var tags = new List<Tag>();
                tags.Add(CurrentTag);
                c1PrintPreviewDialog1.Document = CreateDatasheetPrintPages(Project, tags, bolGraph);
                c1PrintPreviewDialog1.ShowDialog();
            }
            finally
            {
                Cursor = Cursors.Default;
                panel1.Enabled = true;
                c1Ribbon1.Enabled = true;
            }
        }

        /// <summary>
        /// Handles the FormClosing event of the Form1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The QAT items and window position are written before the dirty check, so they are
            // saved even when the close is cancelled below.
            Serializer<string> stringSerializer = new Serializer<string>();
            stringSerializer.Write(c1Ribbon1.QatItemNames, QATPath);

            stringSerializer.Write(Utils.RestoreWindow.WindowPositionToString(this), WindowRestorePath);
            if (IsProjectDirty())
            {
                DialogResult dlgResult = MessageBox.Show(string.Format("The project [{0}] has has been modified.\nSave the modifications?", this.Project.ProjectName), "Modified Project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dlgResult == DialogResult.Yes)
                {
                    // If saving fails, the close is cancelled so the modifications stay open.
                    // Answering No falls through and closes without saving.
                    if (!SaveProject())
                    {
                        e.Cancel = true;
                    }
                }
                else if (dlgResult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }

            // The MRU list and settings are written whether or not e.Cancel was set above.
            SaveMRU();

            Serializer<Settings> settingsSerializer = new Serializer<Settings>();
            // Settings holds ProjectPrintGraph and TagPrintGraph, so the print variant last chosen
            // from the split-button menus is kept for the next session.
            settingsSerializer.Write(Settings, Paths.SettingsPath);

        }

        private bool IsProjectDirty()
        {
            bool result = false;

            // Dialog values are copied into CurrentTag before comparing, so edits that are still
            // only in the controls count as changes.
            ExchangeData(DialogExchangeDirection.FromDialog, CurrentTag);

            // When UndoTag or CurrentTag is null, only Project.IsDirty decides the result.
            if (UndoTag != null && CurrentTag != null)
            {
                if (UndoTag.CompareTo(CurrentTag) != 0)
                {
                    result = true;
                }
            }

            if (Project.IsDirty)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Handles the Click event of the ribbonButtonInstalledCharacteristics control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonInstalledCharacteristics_Click(object sender, EventArgs e)
        {
            try
            {
                ExchangeData(DialogExchangeDirection.FromDialog);

                CalculateInstallCharacteristic(CurrentTag);
                CalculateGain(CurrentTag);

                InstalledCharacteristicsForm installCharacteristicsForm = new InstalledCharacteristicsForm();
                installCharacteristicsForm.Tag = CurrentTag;
                installCharacteristicsForm.ProjectName = Path.GetFileNameWithoutExtension(ProjectPath);
                installCharacteristicsForm.ShowDialog();
            }
            catch (InstalledCharacteristicException x)
            {
                // Discards the result of the failed calculation so that later null checks on
                // InstallCharacteristics, such as when printing a datasheet, do not use it.
                CurrentTag.InstallCharacteristics = null;
                MessageBoxEx.ShowWarningOK(x.Message, "Install Characteristics");
            }
        }

        /// <summary>
        /// Handles the Click event of the ribbonButtonCalcsOverlayInstalledChars control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonCalcsOverlayInstalledChars_Click(object sender, EventArgs e)
        {
            try
            {
                ExchangeData(DialogExchangeDirection.FromDialog);

                CalculateInstallCharacteristic(CurrentTag);
                CalculateGain(CurrentTag);

                TagOverlaySelectionForm selectTags = new TagOverlaySelectionForm();


                selectTags.Project = Project;
                selectTags.CurrentTag = CurrentTag;
                // Only Cancel aborts. Any other dialog result goes on with the selected tag name.
                if (selectTags.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                InstalledCharacteristicsForm installCharacteristicsForm = new InstalledCharacteristicsForm();
                installCharacteristicsForm.Tag = CurrentTag;
                installCharacteristicsForm.OverlayTag = FindTag(selectTags.SelectedTagName);
                installCharacteristicsForm.ProjectName = Path.GetFileNameWithoutExtension(ProjectPath);
                installCharacteristicsForm.ShowDialog();
            }
            catch (InstalledCharacteristicException x)
            {
                MessageBoxEx.ShowWarningOK(x.Message, "Overlay Install Characteristics");
            }
            catch (Exception ex)
            {
                log.LogError(ex);
                DisplayError(log);
            }
        }

        /// <summary>
        /// Filters the setup.
        /// </summary>
        /// <returns></returns>
        private DialogResult FilterSetup()
        {
            FilterValvesSetup filterSetupForm = new FilterValvesSetup();
            filterSetupForm.ValveDatabase = ValveDatabase;
            filterSetupForm.FilterSettings = FilterSettings;

            // The filter settings are written only on OK. What is written is this form's
            // FilterSettings property, not a value read back from the dialog.
            if (filterSetupForm.ShowDialog() == DialogResult.OK)
            {
                Serializer<FilterSettings> serializer = Serializer<FilterSettings>.SerializerFactory();
                serializer.Write(FilterSettings, Paths.FilterSetupPath);
            }

            // The dialog's result is returned so the caller can tell whether the setup was
            // accepted.
            return filterSetupForm.DialogResult;
        }

        /// <summary>
        /// Handles the BeforeSelChange event of the c1FlexGrid1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="C1.Win.C1FlexGrid.RangeEventArgs"/> instance containing the event data.</param>
        private void c1FlexGrid1_BeforeSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            try
            {
                // Allow selection only within the first eight rows, otherwise cancel.
                if (e.NewRange.r2 >= Constants.Grid.StartReadOnlyRow)
                {
                    e.Cancel = true;
                }

                // Limit range of selection to single column.
                if (e.NewRange.c1 != e.NewRange.c2)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                log.LogError(ex);
                DisplayError(log);
            }
        }

        /// <summary>
        /// Handles the Click event of the ribbonButtonDefaultUnitsSetup control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonDefaultUnitsSetup_Click(object sender, EventArgs e)
        {
            DefaultUnitsSetup();
        }

        /// <summary>
        /// Handles the Click event of the ribbonButtonAbout control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonAbout_Click(object sender, EventArgs e)
        {
            AboutBox about = new AboutBox();
            about.ShowDialog();
        }

        /// <summary>
        /// Handles the Click event of the ribbonButtonTagISAPrompts control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonTagISAPrompts_Click(object sender, EventArgs e)
        {
            ISAPrintSpecForm isaForm = new ISAPrintSpecForm();
            DataSet dataSet = UnitsDatabase.FillDataSetFromQuery("qISAChoices");

            // Load known values from the valve database.
            LoadKnownISAValues(Project, CurrentTag);

            // The data is assigned after LoadKnownISAValues, so the form starts with the values
            // loaded from the valve database.
            isaForm.ISAData = CurrentTag.ISAData;
            // The first table of the query result supplies the choices.
            isaForm.IsaChoices = dataSet.Tables[0];
            if (isaForm.ShowDialog() == DialogResult.OK)
            {
                // Edits are kept only when the form returns OK.
                CurrentTag.ISAData = isaForm.ISAData;
            }

        }

        /// <summary>
        /// Handles the Click event of the ribbonButtonTagComments1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonTagComments1_Click(object sender, EventArgs e)
        {
            TagCommentsForm comments = new TagCommentsForm();
            comments.Comments = CurrentTag.Comments;
            if (comments.ShowDialog() == DialogResult.OK)
            {
                // Comments are replaced only when the form returns OK.
                CurrentTag.Comments = comments.Comments;
            }
        }

        /// <summary>
        /// Handles the Click event of the ribbonButtonExit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Processes Windows messages, showing help on WM_HELP.
        /// </summary>
        /// <param name="m">The message.</param>
        protected override void WndProc(ref Message m)
        {
            const int WM_HELP = 0x0053;
            // Help is shown, and the message is still passed to the base class so its default
            // handling also runs.
            if (m.Msg == WM_HELP)
            {
                System.Windows.Forms.Help.ShowHelp(this, "Alpha-I.NET.chm");
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Displays the error.
        /// </summary>
        /// <param name="log">The log.</param>
        private void DisplayError(FileLogger log)
        {
            // A null log shows nothing. Any severity other than Info is shown as an error.
            if (log != null)
            {
                if (log.LastLoggedMessageSeverity == LoggerBase.MessageType.Error)
                {
                    MessageBox.Show(log.LastLoggedMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (log.LastLoggedMessageSeverity == LoggerBase.MessageType.Info)
                {
                    MessageBox.Show(log.LastLoggedMessage, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(log.LastLoggedMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                
            }
        }

        /// <summary>
        /// Handles the Click event of the ribbonButtonHelp control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonHelp_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Help.ShowHelp(this, "Alpha-I.NET.chm");
        }

        /// <summary>
        /// Handles the Click event of the ribbonButtonProjectPrintDataSheetsWithGraph control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonProjectPrintDataSheetsWithGraph_Click(object sender, EventArgs e)
        {
            RibbonButton ribb = sender as RibbonButton;
            Settings.ProjectPrintGraph = true;
            // Copying the item's text onto the split button makes a later click on the button
            // itself print this same variant, because that handler tests the text for "Graph".
            ribbonSplitButtonProjectPrintDataSheets.Text = ribb.Text;
            ribbonSplitButtonProjectPrintDataSheets.ToolTip = "Print datasheets with installed characteristics.";
        }

        /// <summary>
        /// Handles the Click event of the ribbonButtonProjectPrintSelectDatasheetOnly control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonProjectPrintSelectDatasheetOnly_Click(object sender, EventArgs e)
        {
            RibbonButton ribb = sender as RibbonButton;
            Settings.ProjectPrintGraph = false;
            // The text no longer contains "Graph", so a click on the split button prints
            // datasheets without graphs.
            ribbonSplitButtonProjectPrintDataSheets.Text = ribb.Text;
            ribbonSplitButtonProjectPrintDataSheets.ToolTip = "Print datasheets.";
        }

        /// <summary>
        /// Handles the Click event of the ribbonSplitButtonProjectPrintDataSheets control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonSplitButtonProjectPrintDataSheets_Click(object sender, EventArgs e)
        {
            try
            {
                string strText = string.Empty;
                // bolWarningShowing limits the warning to one message per print run, however many
                // tags fail.
                bool bolCalculateGraph, bolWarningShowing;

                if (sender is RibbonSplitButton)
                {
                    RibbonSplitButton split = sender as RibbonSplitButton;
                    strText = split.Text;
                }
                else
                {
                    RibbonButton button = sender as RibbonButton;
                    strText = button.Text;
                }

                panel1.Enabled = false;
                c1Ribbon1.Enabled = false;
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                bolCalculateGraph = false;
                if (strText.Contains("Graph"))
                {
                    bolCalculateGraph = true;
                }
                bolWarningShowing = false;
                foreach (var tag in this.Project.Tags)
                {

                    // A failure for one tag is caught here, so the loop goes on with the remaining
                    // tags. The failing tag's earlier or partial graph is not printed.
                    try
                    {
                        if (bolCalculateGraph)
                        {
                            CalculateInstallCharacteristic(tag);
                            CalculateGain(tag);
                            tag.InstallCharacteristics.PrintOnDataSheet = bolCalculateGraph;
                        }
                    }
                    catch (InstalledCharacteristicException)
                    {
                        if (tag.InstallCharacteristics != null)
                        {
                            tag.InstallCharacteristics.PrintOnDataSheet = false;
                        }
                        if (!bolWarningShowing)
                        {
                            MessageBoxEx.ShowWarningOK("Installed characteristics will not be printed for some tags as there is insufficient information available to make the graph.", "Installed Characteristics");
                            bolWarningShowing = true;
                        }
                    }
                }

                c1PrintPreviewDialog1.Document = CreateDatasheetPrintPages(Project, Project.Tags, bolCalculateGraph);
                // The preview opens at the page whose index equals the selected position in
                // comboBoxTagNumber.
                c1PrintPreviewDialog1.PrintPreviewControl.PreviewPane.StartPageIdx = comboBoxTagNumber.SelectedIndex;
                c1PrintPreviewDialog1.ShowDialog();
            }
            finally
            {
                Cursor = Cursors.Default;
                panel1.Enabled = true;
                c1Ribbon1.Enabled = true;
            }
        }

        /// <summary>
        /// Handles the Click event of the ribbonButtonTagPrintDatasheet control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonTagPrintDatasheet_Click(object sender, EventArgs e)
        {
            RibbonButton ribb = sender as RibbonButton;
            Settings.TagPrintGraph = false;
            ribbonSplitButtonTagPrintDatasheet.Text = ribb.Text;
            ribbonSplitButtonTagPrintDatasheet.ToolTip = "Print datasheet.";
        }

        /// <summary>
        /// Handles the Click event of the ribbonButtonTagPrintDatasheetWithGraph control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonTagPrintDatasheetWithGraph_Click(object sender, EventArgs e)
        {
            RibbonButton ribb = sender as RibbonButton;
            Settings.TagPrintGraph = true;
            ribbonSplitButtonTagPrintDatasheet.Text = ribb.Text;
            ribbonSplitButtonTagPrintDatasheet.ToolTip = "Print datasheet with Graph.";
        }

        /// <summary>
        /// Handles the KeyPress event of the textBoxPipeOutletThickness control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void textBoxPipeOutletThickness_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnlyAllowNumbers(sender, e);
        }

        /// <summary>
        /// Handles the KeyPress event of the textBoxPipeOutletDiameter control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void textBoxPipeOutletDiameter_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnlyAllowNumbers(sender, e);
        }

        /// <summary>
        /// Called when [only allow numbers].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void OnlyAllowNumbers(object sender, KeyPressEventArgs e)
        {
            // The sender must be a TextBox, or the cast throws InvalidCastException.
            TextBox txt = (TextBox)sender;

            // Allow a backspace character.
            if (e.KeyChar == (char)8)
            {
            }
            else
            {
                // dec stays true unless the text already holds a decimal point that the selection
                // would not replace.
                bool dec = true;
                if (e.KeyChar == '.')
                {
                    if (txt.Text.Contains('.'))
                    {
                        dec = false;
                    }

                    // Check for selected text. 
                    if (txt.SelectionLength > 0)
                    {
                        // Typing replaces the selection. If the selection holds the existing
                        // point, a new one is allowed. For example, with "1.5" and ".5" selected,
                        // typing '.' gives "1.".
                        if (txt.SelectedText.Contains('.'))
                        {
                            dec = true;
                        }
                    }

                    if (!dec)
                    {
                        // Ignore as text box already contains a decimal point.
                        e.Handled = true;
                        return;
                    }
                }

                // The exclusive bounds 47 and 58 admit '0' (48) through '9' (57). Minus signs,
                // letters and other control characters are rejected. Text pasted through the
                // context menu does not pass through this handler.
                if ((e.KeyChar > (char)47 && e.KeyChar < (char)58) || e.KeyChar == '.')
                {
                    // Allow character.
                }
                else
                {
                    // Eat the character.
                    e.Handled = true;
                }
            }

        }

        /// <summary>
        /// Handles the Click event of the ribbonButtonPrintCavitationReports control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonPrintCavitationReports_Click(object sender, EventArgs e)
        {
            CavitationCalcsSet cavitationSet = new CavitationCalcsSet();
            try
            {
                // A tag that throws, such as one with incomplete valve data, aborts the whole
                // report through the catch below. Tags whose calculation returns null are left
                // out.
                foreach (var tag in Project.Tags)
                {
                    List<CavitationCalcs> cavitationCalcs = CalculateCavitation(tag);
                    if (cavitationCalcs != null)
                    {
                        // Entries are keyed by the tag number.
                        cavitationSet.Add(tag.TagInfo.Number, cavitationCalcs);
                    }
                }

                c1PrintPreviewDialog1.Document = CreateCavitationPrintPages(Project, cavitationSet);
                // Both cavitation reports open at the first page.
                c1PrintPreviewDialog1.PrintPreviewControl.PreviewPane.StartPageIdx = 0;
                c1PrintPreviewDialog1.ShowDialog();
            }
            catch (Exception ex)
            {
                log.LogError(ex);
                DisplayError(log);
            }
        }

        /// <summary>
        /// Handles the Click event of the ribbonButtonPrintCavitationReport control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonPrintCavitationReport_Click(object sender, EventArgs e)
        {
            CavitationCalcsSet cavitationSet = new CavitationCalcsSet();
            Tag tag = CurrentTag;
            try
            {
                // A null result leaves the set empty, and the preview is still built from it.
                List<CavitationCalcs> cavitationCalcs = CalculateCavitation(tag);
                if (cavitationCalcs != null)
                {
                    cavitationSet.Add(tag.TagInfo.Number, cavitationCalcs);
                }

                c1PrintPreviewDialog1.Document = CreateCavitationPrintPages(Project, cavitationSet);
                c1PrintPreviewDialog1.PrintPreviewControl.PreviewPane.StartPageIdx = 0;
                c1PrintPreviewDialog1.ShowDialog();
            }
            catch (Exception ex)
            {
                log.LogError(ex);
                DisplayError(log);
            }
        }

        /// <summary>
        /// Calculates the cavitation.
        /// </summary>
        /// <param name="tag">The tag.</param>
        /// <returns>A list cavitation calcs.</returns>
        private List<CavitationCalcs> CalculateCavitation(Tag tag)
        {
            List<CavitationCalcs> ccSet = new List<CavitationCalcs>();

            // Throws instead of returning null. Every caller shown catches the exception, logs it,
            // and shows its message.
            if (!tag.Valve.IsValid)
            {
                throw new Exception("Cannot calculate cavitation report because incomplete valve information for tag [" + tag.TagInfo.Number + "] has been supplied.");
            }

            DataTable valveTable = DatabaseLookup.LoadValve(tag, ValveDatabase);

            //
            // If the a value is null then return a null list.
            //
            // When "a" is DBNull, the reason is logged as Info and null is returned. Report
            // callers then leave the tag out, and the sigma form receives null.
            if (valveTable.Rows[0]["a"] is System.DBNull)
            {
                log.LogInfo("dR and a values not set for valve Style:[" + tag.Valve.Style + "], Size:[" + tag.Valve.Size + "], Trim Char:[" + tag.Valve.TrimChar + "], Trim Style:[" + tag.Valve.TrimStyle + "], Trim Size:[" + tag.Valve.TrimSize + "]");
                return null;
            }
            Double a = (double)valveTable.Rows[0]["a"];
            Double dR = (Double)valveTable.Rows[0]["dR"];
            //
            // For gauge pressure units look up the atmospheric constant.
            //
            Double atmosphere = 0.0;
            // For pressure units that are not gauge, atmosphere stays 0.0.
            if (tag.PressureUnits == PressureUnits.Gauage)
            {
                atmosphere = DatabaseLookup.GaugeConstant(tag.Units.Pressure, UnitsDatabase);
            }
            // N4 stays 0.0 when no flow-units table is found or when the velocity unit is neither
            // ft/sec nor m/sec.
            Double N4 = 0.0;
            DataTable dtable = DatabaseLookup.LoadFlowUnits(tag.Units.Flow, tag.Fluid.Type, UnitsDatabase);
            if (dtable != null)
            {
                // Only the first row is read. The comparison is case-insensitive, so "FT/SEC" also
                // matches.
                Object velocityUnit = dtable.Rows[0]["VelocityUnit"];
                if (velocityUnit.ToString().ToLower() == "ft/sec")
                {
                    N4 = 0.078;
                }
                else if (velocityUnit.ToString().ToLower() == "m/sec")
                {
                    N4 = 0.256;
                }
            }

            //
            // Store the 4 condition calculations in the set.
            //
            ccSet.Add(new CavitationCalcs(tag, 0, CreateCalc(tag, 0), a, dR, atmosphere) { N4 = N4});
            ccSet.Add(new CavitationCalcs(tag, 1, CreateCalc(tag, 1), a, dR, atmosphere) { N4 = N4 });
            ccSet.Add(new CavitationCalcs(tag, 2, CreateCalc(tag, 2), a, dR, atmosphere) { N4 = N4 });
            ccSet.Add(new CavitationCalcs(tag, 3, CreateCalc(tag, 3), a, dR, atmosphere) { N4 = N4 });

            return ccSet;
        }

        /// <summary>
        /// Creates the calc.
        /// </summary>
        /// <param name="tag">The tag.</param>
        /// <param name="conditionIndex">Index of the condition.</param>
        /// <returns>A Calcs.</returns>
        private Calcs CreateCalc(Tag tag, int conditionIndex)
        {
            Calcs calc = new Calcs();

            // Each Calcs is built for one condition of the tag, and the valve row is looked up
            // again for every condition.
            calc.SetConditionData(tag.Conditions[conditionIndex]);

            calc.CalcNConstants(
                DatabaseLookup.FlowConstant(tag, UnitsDatabase),
                DatabaseLookup.WeightConstant(tag, UnitsDatabase),
                DatabaseLookup.PressureConstant(tag.Units.Pressure, UnitsDatabase),
                DatabaseLookup.TemperatureConstant(tag.Units.Temperature, UnitsDatabase),
                DatabaseLookup.N2Constant(tag, UnitsDatabase),
                DatabaseLookup.N5Constant(tag, UnitsDatabase));

            calc.InitCv = tag.Conditions[conditionIndex].Cv;

            // Double.Parse uses the current culture. Empty or non-numeric text in any of these
            // five fields throws FormatException, which reaches the caller's catch.
            double size = Double.Parse(tag.Valve.Size);
            double di = Double.Parse(tag.Pipe.InletSize);
            double Do = Double.Parse(tag.Pipe.OutletSize);
            double thickness = Double.Parse(tag.Pipe.OutletThickness);
            double idia = Double.Parse(tag.Pipe.OutletDiameter);
            calc.CalcK(size, di, Do);


            DataTable valveTable = DatabaseLookup.LoadValve(tag, ValveDatabase);
            // Kc is taken from column Kc1 of the first valve row. The per-position arrays follow
            // below.
            calc.Kc = Database.AccessDatabase.ToDouble(valveTable.Rows[0]["Kc1"]);
            DataRow row = valveTable.Rows[0];
            Double[] cL =  Database.AccessDatabase.ToDoubleArray(row, "CV", 10);
            Double[] f12 = Database.AccessDatabase.ToDoubleArray(row, "F12", 10);
            Double[] kc1 = Database.AccessDatabase.ToDoubleArray(row, "Kc", 10);
            Double[] xTs = Database.AccessDatabase.ToDoubleArray(row, "Xt", 10);
            calc.CalcPOF12KcXt(cL, f12, kc1, xTs);
            calc.CalcFPFlpKcpXtp(Double.Parse(tag.Valve.Size));
            calc.CalcFfIpdCpd();

            return calc;
        }

        /// <summary>
        /// Handles the Click event of the ribbonButtonSigmaCalculation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonSigmaCalculation_Click(object sender, EventArgs e)
        {
            try
            {

               List<CavitationCalcs> cavitations = CalculateCavitation(CurrentTag);
               // cavitations can be null when the valve has no "a" value, and it is passed on as
               // is.
               CavitationCalcsForm sigma = new CavitationCalcsForm(CurrentTag, cavitations);
               sigma.ShowDialog();
            }
            catch (Exception ex)
            {
                log.LogError(ex);
                DisplayError(log);
            }
        }

        /// <summary>
        /// Handles the Click event of the ribbonButtonReferenceManual control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ribbonButtonReferenceManual_Click(object sender, EventArgs e)
        {
            // The manual is expected in the application's startup folder and opens in the program
            // associated with the file type.
            string path = Path.Combine(Application.StartupPath, "Alpha I Reference Manual.pdf");
            // Mono starts a document itself only on Windows; elsewhere the desktop's opener takes it.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + path + "\"");
            else
                Process.Start(path);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
