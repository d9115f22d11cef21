/*
 * Checks DatabaseLookup's unit constants, fluid data and valve lookups against the databases in
 * the test output folder. It also runs the filter and selected-valve SQL that the program builds
 * on the valve database. Names turns each result into sorted strings so the expected lists compare
 * regardless of row order.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace ValvaTec.Tests.Sizing
{
    /// <summary>DatabaseLookup against the shipped databases, and the valve queries the program builds run on the Jet stand-in.</summary>
    public class DatabaseTests
    {
        static readonly Database.AccessDatabase Units = CalcsTests.Units;
        static readonly Database.AccessDatabase Valves = new Database.AccessDatabase(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Alpha-I Valves.mdb"), "");

        static Tag NewTag(string fluid, string flowUnit, Diameter diameter)
        {
            var tag = new Tag();
            tag.Fluid.Type = fluid;
            tag.Units.Flow = flowUnit;
            tag.Units.Diameter = diameter;
            return tag;
        }

        /// <summary>
        /// The size column depends on the diameter unit, such as ValveSize_IN or ValveSize_MM;
        /// sorting removes any dependence on the query's row order.
        /// </summary>
        static string[] Names(DataTable valves, Diameter diameter)
        {
            return valves.Rows.Cast<DataRow>().Select(r => r["ValveStyle"] + " " + r["ValveSize_" + diameter] + " " + r["TChar"] + " " + r["TSize"])
                .OrderBy(s => s).ToArray();
        }

        [Fact]
        public void LookupsReadTheShippedData()
        {
            // The gauge constants are atmospheric pressure in each unit, 14.696 psi and 1.01325
            // bar. One kPa is 0.1450377 psi, and a Celsius degree is 1.8 Rankine degrees.
            Assert.Equal(14.696, DatabaseLookup.GaugeConstant("PSI", Units));
            Assert.Equal(1.01325, DatabaseLookup.GaugeConstant("bar", Units));
            Assert.Equal(0.1450377, DatabaseLookup.PressureConstant("kPa", Units));
            Assert.Equal(1.8, DatabaseLookup.TemperatureConstant("Deg. C", Units));
            Assert.Equal(FlowRateType.Volumetric, DatabaseLookup.VolumeIndicator("GPM", "Liquid", Units));
            Assert.Equal(FlowRateType.Mass, DatabaseLookup.VolumeIndicator("Lb/Hr", "Steam", Units));
            Assert.Equal(FlowRateType.Mass, DatabaseLookup.VolumeIndicator("TPD", "Pulp Stock", Units));
            Tag tag = NewTag("Gas", "Nm3/hr", Diameter.MM);
            Assert.Equal(37.24, DatabaseLookup.FlowConstant(tag, Units));
            Assert.Equal(0.3048, DatabaseLookup.NV(tag, Units));
            Assert.Equal(0.00214, DatabaseLookup.N2Constant(tag, Units));
            // Millimetres convert to inches by 1/25.4. SCFH with inches gives the N2 of 890 that
            // CalcsTests passes directly.
            Assert.Equal(1 / 25.4, DatabaseLookup.DiameterConstant(tag, Units), 9);
            Assert.Equal(890, DatabaseLookup.N2Constant(NewTag("Gas", "SCFH", Diameter.IN), Units));
            Assert.Equal(28.97, DatabaseLookup.MolectureWeight(new Tag { Fluid = new Fluid { Name = "Air", Type = "Gas" } }, Units));
            Assert.Equal(959.67, (double)DatabaseLookup.LoadFluidData(new Tag { Fluid = new Fluid { Name = "Recycled", Type = "Pulp Stock" } }, Units).Rows[0]["Constant9"]);
            Assert.True(DatabaseLookup.LoadSuperheadedSteamData(Units).Rows.Count > 50);

            // The 80 mm BOS valve is matched in inches, and LoadValve yields exactly one row,
            // whose inch size is 3.
            tag = NewTag("Liquid", "GPM", Diameter.MM);
            tag.Valve = new Valve { Style = "BOS", Size = "80", TrimChar = "Equal %", TrimStyle = "Flow into Flat", TrimSize = "Reduced" };
            Assert.Equal(new[] { "2", "3", "4", "6" }, DatabaseLookup.LoadValveSizes(tag, Valves).Rows.Cast<DataRow>().Select(r => r["ValveSize_IN"].ToString()));
            Assert.Equal(new[] { "Full", "Reduced" }, DatabaseLookup.LoadValveTrimSizes(tag, Valves).Rows.Cast<DataRow>().Select(r => (string)r["TSize"]));
            DataRow valve = DatabaseLookup.LoadValve(tag, Valves).Rows.Cast<DataRow>().Single();
            Assert.Equal(155.0, valve["CV10"]);
            Assert.Equal(3.0, valve["ValveSize_IN"]);
            Assert.Equal(0.25, valve["a"]);
            tag.Valve.Style = "RCV";
            tag.Valve.Size = "50";
            Assert.Equal(new[] { "Equal %", "Linear" }, DatabaseLookup.LoadValveTrimChars(tag, Valves).Rows.Cast<DataRow>().Select(r => (string)r["TChar"]));
        }

        [Fact]
        public void TruncateTableEmptiesTheTable()
        {
            using (var units = new Database.AccessDatabase(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UnitsData.mdb"), ""))
            {
                // Runs on its own AccessDatabase instance, disposed at the end; only StockFactor
                // is emptied, and SuperHeatedSteam keeps its rows.
                units.TruncateTable("StockFactor");
                Assert.Empty(units.FillDataTable("select * from StockFactor").Rows);
                Assert.NotEmpty(units.FillDataTable("select * from SuperHeatedSteam").Rows);
            }
        }

        [Theory]
        [InlineData("BAW BOS", ValveBodySizeFilter.HalfLineSizeToLine, "6", "BAW 4 Equal % Full,BAW 6 Equal % Full,BOS 3 Equal % Full,BOS 3 Equal % Reduced,BOS 4 Equal % Full,BOS 6 Equal % Full")]
        [InlineData("BAW BOS", ValveBodySizeFilter.EqualToLineSize, "4", "BAW 4 Equal % Full,BOS 4 Equal % Full")]
        [InlineData("", ValveBodySizeFilter.EqualToLineSize, "1", "GLB 1 Equal % Full,GLB 1 Linear Full")]
        public void FilterSqlSelectsTheStylesAndBodySizes(string styles, ValveBodySizeFilter sizes, string lineSize, string expected)
        {
            // Each style name fills both values of its ValveStyleFilter. For a 6 inch line,
            // half-line-size-to-line gives bodies 3 to 6, and equal-to-line-size on 4 gives only
            // 4.
            var settings = new FilterSettings { ValveBodySizeFilter = sizes,
                ValveStyleFilters = styles.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => new ValveStyleFilter(s, s)).ToList() };
            DataTable valves = Valves.FillDataTable(settings.CreateInputFilterSQL("IN", lineSize));
            Assert.Equal(expected.Split(','), Names(valves, Diameter.IN));
        }

        [Theory]
        [InlineData(Diameter.IN, "4.00", "BOS", "", "", "BOS 2 Equal % Full,BOS 3 Equal % Full,BOS 3 Equal % Reduced,BOS 4 Equal % Full")]
        [InlineData(Diameter.IN, "6.00", "BAW", "", "", "BAW 4 Equal % Full,BAW 6 Equal % Full")]
        [InlineData(Diameter.MM, "100.00", "BOS", "80", "Reduced", "BOS 80 Equal % Reduced")]
        [InlineData(Diameter.MM, "100.00", "RCV", "50", "", "RCV 50 Equal % Full,RCV 50 Linear Full")]
        [InlineData(Diameter.IN, "1.00", "", "", "", "GLB 1 Equal % Full,GLB 1 Linear Full")]
        public void SelectedValveSqlFindsTheCandidateValves(Diameter diameter, string inletPipe, string style, string size, string trimSize, string expected)
        {
            // The inlet pipe size is text in the tag's diameter unit. An empty style, size or trim
            // size leaves that field open; BOS on a 4 inch pipe yields sizes 2 to 4, with both
            // trim sizes at 3.
            Tag tag = NewTag("Liquid", "GPM", diameter);
            tag.Pipe.InletSize = inletPipe;
            tag.Valve = new Valve { Style = style, Size = size, TrimSize = trimSize };
            DataTable valves = Valves.FillDataTable(DatabaseLookup.CreateSelectedValveSQL(tag));
            Assert.Equal(expected.Split(','), Names(valves, diameter));
        }
    }
}
