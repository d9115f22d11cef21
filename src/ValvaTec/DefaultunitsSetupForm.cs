using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using SOLSANEX.FileIO;

namespace ValvaTec
{
    /// <summary>
    /// Edits the defaults that the Water, Liquid, Gas, Air, Steam and Pulp Stock buttons apply:
    /// fluid type and name, units and outlet schedule. OK saves each default to the per-user
    /// file its button reads; Cancel saves nothing.
    /// </summary>
    public partial class DefaultunitsSetupForm : Form
    {
        /// <summary>
        /// The main window, whose units database gives the choices.
        /// </summary>
        public Form1 form;

        /// <summary>
        /// The built-in defaults of the ribbon buttons: default fluid, fluid type, fluid name,
        /// flow, pressure and temperature units, diameter unit and outlet schedule.
        /// </summary>
        private static readonly string[][] StockDefaults = new string[][]
        {
            new string[] { "Water", "Liquid", "Water", "GPM", "PSI", "Deg. F", "IN", "40" },
            new string[] { "Liquid", "Liquid", "Acetic Acid", "GPM", "PSI", "Deg. F", "IN", "40" },
            new string[] { "Gas", "Gas", "Air", "Lb/Hr", "PSI", "Deg. F", "IN", "40" },
            new string[] { "Air", "Gas", "Air", "SCFH", "PSI", "Deg. F", "IN", "40" },
            new string[] { "Steam", "Steam", "Saturated", "Lb/Hr", "PSI", "Deg. F", "IN", "40" },
            new string[] { "Pulp Stock", "Pulp Stock", "Chemical", "GPM", "PSI", "Deg. F", "IN", "40" }
        };

        private readonly List<DefaultUnit> _defaults = new List<DefaultUnit>();
        private DefaultUnit _current;

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public DefaultunitsSetupForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The per-user file of a default fluid, as the ribbon button reads it.
        /// </summary>
        private static string DefaultUnitPath(string defaultFluid)
        {
            return Path.Combine(Paths.CurrentUserDirectory, "Default" + defaultFluid.Replace(" ", "") + ".units");
        }

        private void DefaultunitsSetupForm_Load(object sender, EventArgs e)
        {
            Database.AccessDatabase units = form.UnitsDatabase;
            comboBoxFluidType.DataSource = form.GetRowValues(units.FillDataSetFromQuery("qFluidTypes").Tables[0], "FluidType");
            AddItems(comboBoxPressureUnit, units.FillDataSetFromQuery("qPressureUnits").Tables[0], "PressureUnit", "PressureUnitDescription");
            AddItems(comboBoxTemperatureUnit, units.FillDataSetFromQuery("qTemperatureUnits").Tables[0], "TemperatureUnit", "TemperatureUnitDescription");
            AddItems(comboBoxDiameterUnit, units.FillDataSetFromQuery("qDiametersUnits").Tables[0], "DiameterUnit", "DiameterUnitDescription");
            foreach (DataRow row in units.FillDataSetFromQuery("qPipeSchedules").Tables[0].Rows)
            {
                comboBoxOutletSchedule.Items.Add(row["OutletPipeSchedule"].ToString());
            }

            // A saved file overrides the built-in default, as in the ribbon buttons.
            Serializer<DefaultUnit> serializer = new Serializer<DefaultUnit>();
            foreach (string[] stock in StockDefaults)
            {
                DefaultUnit unit;
                string path = DefaultUnitPath(stock[0]);
                if (File.Exists(path))
                {
                    unit = serializer.Read(path);
                }
                else
                {
                    unit = new DefaultUnit();
                    unit.DefaultFluid = stock[0];
                    unit.Fluid.Type = stock[1];
                    unit.Fluid.Name = stock[2];
                    unit.Units.Flow = stock[3];
                    unit.Units.Pressure = stock[4];
                    unit.Units.Temperature = stock[5];
                    unit.Units.Diameter = (Diameter)Enum.Parse(typeof(Diameter), stock[6]);
                    unit.OutletSchedule = stock[7];
                }
                unit.DefaultFluid = stock[0];
                _defaults.Add(unit);
                comboBoxDefaultFluid.Items.Add(stock[0]);
            }
            comboBoxDefaultFluid.SelectedIndex = 0;
        }

        #region Exchange
        private void comboBoxDefaultFluid_SelectedIndexChanged(object sender, EventArgs e)
        {
            StoreCurrent();
            _current = _defaults[comboBoxDefaultFluid.SelectedIndex];
            comboBoxFluidType.SelectedItem = _current.Fluid.Type;
            // Setting the type reloads the names and flow units, so they are chosen after it.
            comboBoxFluidName.SelectedItem = _current.Fluid.Name;
            SelectCode(comboBoxFlowUnit, _current.Units.Flow);
            SelectCode(comboBoxPressureUnit, _current.Units.Pressure);
            SelectCode(comboBoxTemperatureUnit, _current.Units.Temperature);
            comboBoxDiameterUnit.SelectedIndex = comboBoxDiameterUnit.FindString(_current.Units.Diameter == Diameter.IN ? "In." : "MM");
            comboBoxOutletSchedule.SelectedItem = _current.OutletSchedule;
        }

        /// <summary>
        /// Copies the controls into the default being edited.
        /// </summary>
        private void StoreCurrent()
        {
            if (_current == null)
                return;
            _current.Fluid.Type = comboBoxFluidType.Text;
            _current.Fluid.Name = comboBoxFluidName.Text;
            _current.Units.Flow = Code(comboBoxFlowUnit);
            _current.Units.Pressure = Code(comboBoxPressureUnit);
            _current.Units.Temperature = Code(comboBoxTemperatureUnit);
            // The diameter is read as the main window reads it: from the first two characters.
            if (comboBoxDiameterUnit.Text.Length >= 2)
                _current.Units.Diameter = (Diameter)Enum.Parse(typeof(Diameter), comboBoxDiameterUnit.Text.Substring(0, 2), true);
            _current.OutletSchedule = comboBoxOutletSchedule.Text;
        }

        private void comboBoxFluidType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string fluidType = comboBoxFluidType.Text;
            Database.AccessDatabase units = form.UnitsDatabase;
            DataTable names = units.FillDataSetFromQuery("qFluidNamesByType", new string[] { "paramFluidType" }, new string[] { fluidType }).Tables[0];
            comboBoxFluidName.DataSource = form.GetRowValues(names, "FluidName");

            comboBoxFlowUnit.Items.Clear();
            DataTable fluid = units.FillDataSetFromQuery("qFluidIdByFluidType", new string[] { "paramFluidType" }, new string[] { fluidType }).Tables[0];
            if (fluid.Rows.Count > 0)
            {
                Int16 fluidId = (Int16)fluid.Rows[0]["FluidTypeElement"];
                DataTable flowUnits = units.FillDataSetFromQuery("qFlowUnitsByFluidID", new string[] { "paramFluidID" }, new string[] { fluidId.ToString() }).Tables[0];
                AddItems(comboBoxFlowUnit, flowUnits, "FlowUnit", "FlowUnitDescription");
            }
            if (comboBoxFlowUnit.Items.Count > 0)
                comboBoxFlowUnit.SelectedIndex = 0;
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Adds the rows as "unit - description" items, as the main window shows them.
        /// </summary>
        private static void AddItems(ComboBox comboBox, DataTable table, string unitColumn, string descriptionColumn)
        {
            foreach (DataRow row in table.Rows)
            {
                comboBox.Items.Add(row[unitColumn] + " - " + row[descriptionColumn]);
            }
        }

        /// <summary>
        /// The unit of the chosen item: the text before " - ".
        /// </summary>
        private static string Code(ComboBox comboBox)
        {
            string text = comboBox.Text;
            int index = text.IndexOf(" - ");
            return index >= 0 ? text.Substring(0, index) : text;
        }

        /// <summary>
        /// Chooses the item of the given unit, or the first item when there is none.
        /// </summary>
        private static void SelectCode(ComboBox comboBox, string code)
        {
            int found = comboBox.Items.Count > 0 ? 0 : -1;
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (comboBox.Items[i].ToString().StartsWith(code + " - "))
                    found = i;
            }
            comboBox.SelectedIndex = found;
        }
        #endregion

        private void buttonOK_Click(object sender, EventArgs e)
        {
            StoreCurrent();
            Serializer<DefaultUnit> serializer = new Serializer<DefaultUnit>();
            foreach (DefaultUnit unit in _defaults)
            {
                serializer.Write(unit, DefaultUnitPath(unit.DefaultFluid));
            }
        }
    }
}
