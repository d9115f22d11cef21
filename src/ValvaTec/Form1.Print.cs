using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

using C1.C1Preview;
using C1.Win.C1Chart;
using Database;

namespace ValvaTec
{
    /* Print documents of the main form: datasheets, ISA datasheets and cavitation reports */
    public partial class Form1 : C1.Win.C1Ribbon.C1RibbonForm
    {
        #region Datasheets
        /// <summary>
        /// Creates the datasheets, one page per tag; with graph, a tag whose installed
        /// characteristic is marked for the datasheet also gets its chart, model and gain.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="tags">The tags to print.</param>
        /// <param name="graph">Whether installed characteristics are printed.</param>
        /// <returns>The document.</returns>
        private C1PrintDocument CreateDatasheetPrintPages(Project project, List<Tag> tags, bool graph)
        {
            C1PrintDocument document = new C1PrintDocument();
            foreach (Tag tag in tags)
            {
                PrintPage page = document.AddPage();
                page.AddText("Control Valve Datasheet", true);
                AddPrintPairs(page, "Project", project.ProjectName, "Tag Number", tag.TagInfo.Number,
                    "Service", tag.TagInfo.Service, "Specification", tag.TagInfo.Specification);

                page.AddText("Fluid and Units", true);
                AddPrintPairs(page, "Fluid Type", tag.Fluid.Type, "Fluid Name", tag.Fluid.Name,
                    "Other Fluid", tag.Fluid.OtherFluid, "Stock Consistency", tag.Fluid.StockConsistency,
                    "Flow Units", tag.Units.Flow,
                    "Pressure Units", tag.Units.Pressure + (tag.PressureUnits == PressureUnits.Absolute ? " (Absolute)" : " (Gauge)"),
                    "Temperature Units", tag.Units.Temperature, "Diameter Units", tag.Units.Diameter.ToString());

                page.AddText("Pipe Data", true);
                AddPrintPairs(page, "Inlet Size", tag.Pipe.InletSize, "Outlet Size", tag.Pipe.OutletSize,
                    "Outlet Schedule", tag.Pipe.OutletSchedule, "Outlet Diameter", tag.Pipe.OutletDiameter,
                    "Outlet Wall Thickness", tag.Pipe.OutletThickness,
                    "Outlet Insulation", tag.OutletPipeInsulation.InsulationType.ToString(),
                    "Insulation Thickness", tag.OutletPipeInsulation.Thickness);

                page.AddText("Valve", true);
                AddPrintPairs(page, "Style", tag.Valve.Style, "Size", tag.Valve.Size,
                    "Trim Characteristic", tag.Valve.TrimChar, "Trim Style", tag.Valve.TrimStyle,
                    "Trim Size", tag.Valve.TrimSize, "100% Cv", tag.Valve.Cv);

                // The condition table as the main grid shows it: its row labels and units, then the
                // four conditions with the grid's decimals.
                page.AddText("Process Conditions", true);
                PrintTable conditions = page.AddTable();
                conditions.HeaderRow = true;
                conditions.AddRow("", "", "Max Flow", "Norm Flow", "Min Flow", "Start-up Flow");
                for (int row = Constants.Grid.StartConditionRows; row <= Constants.Grid.EndConditionRows; row++)
                {
                    List<string> label = GridLabel(tag, row);
                    string[] cells = new string[2 + Constants.Grid.ConditionColumnsCount];
                    cells[0] = label.Count > 0 ? label[0] : string.Empty;
                    cells[1] = label.Count > 1 ? label[1] : string.Empty;
                    for (int condition = 0; condition < Constants.Grid.ConditionColumnsCount; condition++)
                    {
                        cells[2 + condition] = ConditionText(tag, condition, row);
                    }
                    conditions.AddRow(cells);
                }

                page.AddText("Comments", true);
                page.AddText(tag.Comments);

                InstallCharacteristics characteristics = tag.InstallCharacteristics;
                if (graph && characteristics != null && characteristics.PrintOnDataSheet)
                {
                    page.AddText("Installed Characteristic", true);
                    using (C1Chart chart = CreateInstalledCharacteristicChart(project, tag))
                    {
                        page.AddImage(chart.GetImage(600, 400));
                    }
                    page.AddText(SystemModelText(characteristics.Model));
                    if (characteristics.PrintGainOnDataSheet)
                    {
                        AddPrintPairs(page, "Gain", characteristics.Gain, "Gain Ratio", characteristics.GainRatio);
                    }
                }
            }
            return document;
        }

        /// <summary>
        /// Creates the installed characteristic chart of a tag: percent flow against percent open.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="tag">The tag, with its installed characteristic calculated.</param>
        /// <returns>The chart.</returns>
        private C1Chart CreateInstalledCharacteristicChart(Project project, Tag tag)
        {
            // Built as the installed characteristics form builds its chart.
            C1Chart chart = new C1Chart();
            chart.Header = string.IsNullOrEmpty(project.ProjectName)
                ? string.Format("Tag {0}", tag.TagInfo.Number)
                : string.Format("{0} - Tag {1}", project.ProjectName, tag.TagInfo.Number);
            chart.AxisXTitle = "Valve Position (% Open)";
            chart.AxisYTitle = "Flow (% of Predicted Maximum)";
            chart.Series.Add(InstalledCharacteristicsForm.CreateSeries(tag, Color.Blue));
            return chart;
        }

        /// <summary>
        /// Gets the text describing a system model ("" for none).
        /// </summary>
        internal static string SystemModelText(SystemModel model)
        {
            switch (model)
            {
                case SystemModel.One:
                    return Constants.SystemModelText.ModelOne;
                case SystemModel.Two:
                    return Constants.SystemModelText.ModelTwo;
                case SystemModel.Three:
                    return Constants.SystemModelText.ModelThree;
                case SystemModel.Four:
                    return Constants.SystemModelText.ModelFour;
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets a condition's value in a row of the main grid as the datasheets print it.
        /// </summary>
        private static string ConditionText(Tag tag, int condition, int row)
        {
            object value = tag.Conditions[condition].Get(row, tag);
            return value is double ? FormatValue.Format((double)value) : Convert.ToString(value);
        }
        #endregion

        #region ISA Datasheets
        /// <summary>
        /// Creates the ISA datasheets, one page per tag: the known items are filled in first, then
        /// each item of qISAChoices (one row per choice) is printed once under its prompt, then the
        /// process data of the four conditions under the labels and units of the known items.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="tags">The tags to print.</param>
        /// <returns>The document.</returns>
        private C1PrintDocument CreateISADatasheetPrintPages(Project project, List<Tag> tags)
        {
            C1PrintDocument document = new C1PrintDocument();
            DataTable choices = UnitsDatabase.FillDataSetFromQuery("qISAChoices").Tables[0];
            foreach (Tag tag in tags)
            {
                LoadKnownISAValues(project, tag);
                PrintPage page = document.AddPage();
                page.AddText("ISA Control Valve Datasheet", true);
                ISAData items = tag.ISAData ?? new ISAData();
                // The heading items, then the numbered items under their prompts, then the process data.
                List<string> keys = new List<string>() { "Project", "Tag", "Service", "Spec", "Fluid" };
                AddPrintPairs(page, "Project", ISAValue(items, "Project"), "Tag Number", ISAValue(items, "Tag"),
                    "Service", ISAValue(items, "Service"), "Specification", ISAValue(items, "Spec"),
                    "Fluid", ISAValue(items, "Fluid"));
                PrintTable table = page.AddTable();
                table.HeaderRow = true;
                table.AddRow("Item", "Prompt", "Value");
                foreach (DataRow choice in choices.Rows)
                {
                    string key = choice["ISAKey"].ToString();
                    if (keys.Contains(key))
                        continue;
                    keys.Add(key);
                    table.AddRow(key, choice["ISAPrompt"].ToString(), ISAValue(items, key));
                }

                page.AddText("Process Data", true);
                PrintTable process = page.AddTable();
                process.HeaderRow = true;
                process.AddRow("", "", "Max Flow", "Norm Flow", "Min Flow", "Start-up Flow");
                AddProcessRow(process, tag, CellValueType.FlowRate, "Flow Rate", ISAValue(items, "FlowRateUnit"));
                AddProcessRow(process, tag, CellValueType.InletPressure, "Inlet Pressure", ISAValue(items, "InletPressureUnit"));
                AddProcessRow(process, tag, CellValueType.PressureDrop, "Pressure Drop", ISAValue(items, "PressureDropUnit"));
                AddProcessRow(process, tag, CellValueType.Temperature, "Temperature", ISAValue(items, "TemperatureUnit"));
                AddProcessRow(process, tag, CellValueType.FluidConstant1, ISAValue(items, "FluidConst1"), ISAValue(items, "FluidConst1Unit"));
                AddProcessRow(process, tag, CellValueType.FluidConstant2, ISAValue(items, "FluidConst2"), ISAValue(items, "FluidConst2Unit"));
                AddProcessRow(process, tag, CellValueType.FluidConstant3, ISAValue(items, "FluidConst3"), ISAValue(items, "FluidConst3Unit"));
            }
            return document;
        }

        /// <summary>
        /// Adds a row of the process data: its label and unit, then the value of each condition.
        /// </summary>
        private static void AddProcessRow(PrintTable table, Tag tag, CellValueType row, string label, string unit)
        {
            List<PrintCell> cells = table.AddRow(label, unit);
            for (int condition = 0; condition < Constants.Grid.ConditionColumnsCount; condition++)
            {
                cells.Add(new PrintCell(ConditionText(tag, condition, (int)row)));
            }
        }

        /// <summary>
        /// Gets the value of an ISA item ("" when the tag has none).
        /// </summary>
        private static string ISAValue(ISAData items, string key)
        {
            ISAItem item = items.Find(key);
            return item == null ? string.Empty : item.Value;
        }
        #endregion

        #region Cavitation Reports
        /// <summary>
        /// Creates the cavitation reports, one page per tag of the set: the valve, then the
        /// pressures, sigma values and regime of each of the four conditions.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="cavitationSet">The cavitation calculations, by tag number.</param>
        /// <returns>The document.</returns>
        private C1PrintDocument CreateCavitationPrintPages(Project project, CavitationCalcsSet cavitationSet)
        {
            C1PrintDocument document = new C1PrintDocument();
            foreach (KeyValuePair<string, List<CavitationCalcs>> entry in cavitationSet)
            {
                Tag tag = entry.Value[0].Tag;
                PrintPage page = document.AddPage();
                page.AddText("Cavitation Report", true);
                AddPrintPairs(page, "Project", project.ProjectName, "Tag Number", entry.Key,
                    "Service", tag.TagInfo.Service, "Fluid", tag.Fluid.Name);
                page.AddText("Valve", true);
                AddPrintPairs(page, "Style", tag.Valve.Style, "Size", tag.Valve.Size,
                    "Trim Characteristic", tag.Valve.TrimChar, "Trim Style", tag.Valve.TrimStyle,
                    "Trim Size", tag.Valve.TrimSize, "100% Cv", tag.Valve.Cv);

                // The pressures are absolute (the gauge offset is added to P1 and P2).
                DataRow pressureRow = DatabaseLookup.LoadPressureUnit(tag, UnitsDatabase);
                string pressure = pressureRow == null ? string.Empty : AccessDatabase.ToString(pressureRow["AbsolutePressureUnit"]);
                page.AddText("Cavitation Calculations", true);
                PrintTable table = page.AddTable();
                table.HeaderRow = true;
                table.AddRow("", "", "Max Flow", "Norm Flow", "Min Flow", "Start-up Flow");
                AddCavitationRow(table, entry.Value, "Inlet Pressure (P1)", pressure, c => c.P1);
                AddCavitationRow(table, entry.Value, "Outlet Pressure (P2)", pressure, c => c.P2);
                AddCavitationRow(table, entry.Value, "Vapor Pressure (Pv)", pressure, c => c.Pv);
                AddCavitationRow(table, entry.Value, "Sigma", "", c => c.Sigma);
                AddCavitationRow(table, entry.Value, "Sigma MR", "", c => c.SigmaMR);
                AddCavitationRow(table, entry.Value, "Sigma V", "", c => c.SigmaV);
                AddCavitationRow(table, entry.Value, "Sigma P", "", c => c.SigmaP);
                AddCavitationRow(table, entry.Value, "PSE", "", c => c.PSE);
                AddCavitationRow(table, entry.Value, "SSE", "", c => c.SSE);
                AddCavitationRow(table, entry.Value, "Delta", "%", c => c.Delta);

                // The regime in its colours, shown only where the sigma values could be calculated.
                List<PrintCell> regimes = table.AddRow("Regime", "");
                for (int i = 0; i < entry.Value.Count; i++)
                {
                    CavitationCalcs calcs = entry.Value[i];
                    PrintCell cell = new PrintCell(string.Empty);
                    if (calcs.IsValid)
                    {
                        cell.Text = calcs.Regime.ToString().Replace('_', ' ');
                        cell.ForeColor = calcs.RegimeForeColor;
                        cell.BackColor = calcs.RegimeBackColor;
                    }
                    regimes.Add(cell);
                }
            }
            return document;
        }

        /// <summary>
        /// Adds a row of one cavitation value for each condition.
        /// </summary>
        private static void AddCavitationRow(PrintTable table, List<CavitationCalcs> calcs, string label, string unit, Func<CavitationCalcs, double> value)
        {
            List<PrintCell> row = table.AddRow(label, unit);
            foreach (CavitationCalcs calc in calcs)
            {
                row.Add(new PrintCell(FormatValue.Format(value(calc))));
            }
        }
        #endregion

        /// <summary>
        /// Adds a table of label and value pairs, two pairs to a row.
        /// </summary>
        private static void AddPrintPairs(PrintPage page, params string[] pairs)
        {
            PrintTable table = page.AddTable();
            for (int i = 0; i < pairs.Length; i += 4)
            {
                table.AddRow(pairs[i], pairs[i + 1], i + 2 < pairs.Length ? pairs[i + 2] : "", i + 3 < pairs.Length ? pairs[i + 3] : "");
            }
        }
    }
}
