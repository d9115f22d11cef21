/*
 * Reads unit conversion constants, fluid properties and valve catalog data from Access databases
 * and returns them as doubles, DataRows or DataTables. Lookups go through
 * AccessDatabase.FillDataSetFromQuery, which takes a stored query name followed by alternating
 * parameter-name and value strings, or through FillDataSet and FillDataTable, which take raw SQL.
 * Many public methods have a Tag overload that pulls the unit, fluid or valve field from the tag
 * and forwards it to a string overload. The valve lookups pick a query variant by appending the
 * tag's diameter unit to the query name. CreateSelectedValveSQL builds a filter over AllValves
 * from whichever valve fields are already set.
 */
using System.Data;
using Database;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Globalization;

namespace ValvaTec
{
    public class DatabaseLookup
    {
        private static DataRow LoadDiameterUnit(Tag tag, AccessDatabase unitsDatabase)
        {
            return LoadDiameterUnit(tag.Units.Diameter.ToString(), unitsDatabase);
        }

        /// <summary>
        /// Looks up one diameter unit and returns the first row of the first table, or null when
        /// the query yields no table; DiameterConstant, N2Constant and N5Constant each call this
        /// and read one column from that row.
        /// </summary>
        private static DataRow LoadDiameterUnit(string diameterUnit, AccessDatabase unitsDatabase)
        {
            var unitsDataSet = new DataSet();
            DataRow row = null;

            // The enum name IN is spelled "In." in the units table, so it is rewritten before
            // being sent as paramDiameterUnit; any other unit name is passed unchanged.
            if (diameterUnit == Diameter.IN.ToString())
                diameterUnit = "In.";
            unitsDataSet = unitsDatabase.FillDataSetFromQuery("qDiameterUnit", "paramDiameterUnit", diameterUnit);
            if (unitsDataSet.Tables.Count > 0)
                row = unitsDataSet.Tables[0].Rows[0];
            return row;
        }

        public static double DiameterConstant(Tag tag, AccessDatabase unitsDatabase)
        {
            DataRow row = LoadDiameterUnit(tag.Units.Diameter.ToString(), unitsDatabase);
            // NaN, not the 0.0 that N2Constant and N5Constant use, marks a missing unit row, so
            // callers can test for it with double.IsNaN.
            double constant = double.NaN;
            if (row != null)
                constant = (double)row["DiaConst"];
            return constant;
        }

        public static double N2Constant(Tag tag, AccessDatabase unitsDatabase)
        {
            double n2 = 0.0;
            // Each call reruns the diameter query; N2 and N5 are read from different columns of
            // the same unit row.
            DataRow row = LoadDiameterUnit(tag.Units.Diameter.ToString(), unitsDatabase);
            if (row != null)
                n2 = (double)row["N2"];
            return n2;
        }

        public static double N5Constant(Tag tag, AccessDatabase unitsDatabase)
        {
            double n5 = 0.0;
            DataRow row = LoadDiameterUnit(tag.Units.Diameter.ToString(), unitsDatabase);
            if (row != null)
                n5 = (double)row["N5"];
            return n5;
        }

        public static DataRow LoadPressureUnit(Tag tag, AccessDatabase unitsDatabase)
        {
            return LoadPressureUnit(tag.Units.Pressure, unitsDatabase);
        }

        /// <summary>
        /// Unlike the diameter and temperature lookups, this checks both the table count and the
        /// row count, returning null when either is zero and otherwise the first matching row.
        /// </summary>
        public static DataRow LoadPressureUnit(string pressureUnit, AccessDatabase unitsDatabase)
        {
            var unitDataSet = new DataSet();
            DataRow unitRow = null;

            unitDataSet = unitsDatabase.FillDataSetFromQuery("qPressureUnitByPressureUnit", "paramPressureUnit", pressureUnit);
            if (unitDataSet.Tables.Count > 0 && unitDataSet.Tables[0].Rows.Count > 0)
                unitRow = unitDataSet.Tables[0].Rows[0];
            return unitRow;
        }

        public static double PressureConstant(string pressureUnit, AccessDatabase unitsDatabase)
        {
            // No null check: an unknown or empty pressure unit makes LoadPressureUnit return null
            // and this indexer throws.
            return (double)LoadPressureUnit(pressureUnit, unitsDatabase)["PressureConstant"];
        }

        public static double PressureConstant(Tag tag, AccessDatabase unitsDatabase)
        {
            return PressureConstant(tag.Units.Pressure, unitsDatabase);
        }

        public static double GaugeConstant(string pressureUnit, AccessDatabase unitsDatabase)
        {
            // GaugeValue comes from the same pressure unit row as PressureConstant and is indexed
            // directly in the same way.
            return (double)LoadPressureUnit(pressureUnit, unitsDatabase)["GaugeValue"];
        }

        public static double TemperatureConstant(string temperatureUnit, AccessDatabase unitsDatabase)
        {
            // When no temperature row comes back the result stays 0.0, so a zero constant can mean
            // either a real zero or a missing unit.
            double constant = 0.0;
            DataRow tempRow = LoadTemperatureUnit(temperatureUnit, unitsDatabase);
            if (tempRow != null)
                constant = (double)tempRow["TemperatureConstant"];
            return constant;
        }

        public static double TemperatureConstant(Tag tag, AccessDatabase unitsDatabase)
        {
            return TemperatureConstant(tag.Units.Temperature, unitsDatabase);
        }

        public static DataRow LoadTemperatureUnit(string temperatureUnit, AccessDatabase unitsDatabase)
        {
            var unitsDataSet = new DataSet();
            DataRow row = null;

            // The first row of the first table is taken as the unit's record, matching the
            // diameter lookup.
            unitsDataSet = unitsDatabase.FillDataSetFromQuery("qTemperatureUnit", "paramTemperatureUnit", temperatureUnit);
            if (unitsDataSet.Tables.Count > 0)
                row = unitsDataSet.Tables[0].Rows[0];
            return row;
        }

        public static double FlowConstant(Tag tag, AccessDatabase unitsDatabase)
        {
            // FlowConstant, NV, WeightConstant and WeightVelConstant each rerun the flow unit
            // query with the tag's flow unit and fluid type, then read a single column of the
            // first row, giving 0.0 when the table has no rows.
            DataTable flowUnitTable = LoadFlowUnits(tag.Units.Flow, tag.Fluid.Type, unitsDatabase);
            double constant = 0.0;
            if (flowUnitTable.Rows.Count > 0)
                constant = (double)flowUnitTable.Rows[0]["FlowConstant"];
            return constant;
        }

        public static double NV(Tag tag, AccessDatabase unitsDatabase)
        {
            DataTable flowUnitTable = LoadFlowUnits(tag.Units.Flow, tag.Fluid.Type, unitsDatabase);
            double nv = 0.0;
            if (flowUnitTable.Rows.Count > 0)
                nv = (double)flowUnitTable.Rows[0]["NV"];
            return nv;
        }

        public static double WeightConstant(Tag tag, AccessDatabase unitsDatabase)
        {
            DataTable flowUnitTable = LoadFlowUnits(tag.Units.Flow, tag.Fluid.Type, unitsDatabase);
            double wc = 0.0;
            if (flowUnitTable.Rows.Count > 0)
                wc = (double)flowUnitTable.Rows[0]["WeightConstant"];
            return wc;
        }

        public static double WeightVelConstant(Tag tag, AccessDatabase unitsDatabase)
        {
            DataTable flowUnitTable = LoadFlowUnits(tag.Units.Flow, tag.Fluid.Type, unitsDatabase);
            double wvc = 0.0;
            if (flowUnitTable.Rows.Count > 0)
                wvc = (double)flowUnitTable.Rows[0]["WgtVelConst"];
            return wvc;
        }

        public static DataTable LoadFlowUnits(Tag tag, AccessDatabase unitsDatabase)
        {
            return LoadFlowUnits(tag.Units.Flow, tag.Fluid.Type, unitsDatabase);
        }

        public static DataTable LoadFlowUnits(string flowUnit, string fluidType, AccessDatabase unitsDatabase)
        {
            DataSet unitsDataSet = null;

            // The query is filtered by both flow unit and fluid type and runs only when both
            // strings are non-empty; otherwise no data set is made and null is returned in place
            // of a table.
            if (flowUnit.Length > 0 && fluidType.Length > 0)
            {
                unitsDataSet = unitsDatabase.FillDataSetFromQuery("qFlowUnit", "paramFlowUnit", flowUnit, "paramFluidType", fluidType);
            }
            if (unitsDataSet == null)
                return null;
            else
                return unitsDataSet.Tables[0];
        }

        /// <summary>
        /// Reads the MW column from the first row of the fluid data that matches the tag's fluid
        /// name and type.
        /// </summary>
        public static double MolectureWeight(Tag tag, AccessDatabase unitsDatabase)
        {
            DataTable fluidDataTable = LoadFluidData(tag, unitsDatabase);
            return (double)fluidDataTable.Rows[0]["MW"];
        }

        public static FlowRateType VolumeIndicator(string flowUnit, string fluidType, AccessDatabase unitsDatabase)
        {
            DataTable flowUnitTable = LoadFlowUnits(flowUnit, fluidType, unitsDatabase);
            // The boxed column value is unboxed as a short first, because unboxing needs the exact
            // stored type; the short is then converted to FlowRateType.
            return (FlowRateType)(short)flowUnitTable.Rows[0]["VolIndicator"];
        }

        public static FlowRateType VolumeIndicator(Tag tag, AccessDatabase unitsDatabase)
        {
            return VolumeIndicator(tag.Units.Flow, tag.Fluid.Type, unitsDatabase);
        }

        public static DataTable LoadValveTypes(AccessDatabase valveDatabase)
        {
            // The valve style list takes no parameters and is returned as the first table of the
            // result.
            var dataSet = valveDatabase.FillDataSetFromQuery("qValveStyles");
            return dataSet.Tables[0];
        }

        /// <summary>
        /// Valve lookups narrow in steps: sizes by style; trim characteristics by style and size;
        /// trim styles by those plus TChar; trim sizes by those plus TStyle; and LoadValve by all
        /// of them plus TSize. Each step needs the tag fields chosen in the steps before it.
        /// </summary>
        public static DataTable LoadValveSizes(Tag tag, AccessDatabase valveDatabase)
        {
            DataTable valveSizeTable = null;
            var valveParameters = new List<string>();
            valveParameters.Add("paramValveStyle");
            valveParameters.Add(tag.Valve.Style);
            var queryName = "qValveSizes";
            var valveSizeDataSet = valveDatabase.FillDataSetFromQuery(queryName, valveParameters.ToArray());
            if (valveSizeDataSet.Tables.Count > 0)
                valveSizeTable = valveSizeDataSet.Tables[0];
            return valveSizeTable;
        }

        public static DataTable LoadValveTrimStyles(Tag tag, AccessDatabase valveDatabase)
        {
            DataTable trimStylesTable = null;
            var valveParameters = new List<string>();
            valveParameters.Add("paramValveStyle");
            valveParameters.Add(tag.Valve.Style);
            valveParameters.Add("paramValveSize");
            valveParameters.Add(tag.Valve.Size);

            valveParameters.Add("paramTChar");
            valveParameters.Add(tag.Valve.TrimChar);
            // The query name carries the diameter unit, so Diameter.IN selects
            // qValveTrimStyles_IN; each unit therefore needs its own stored query.
            var queryName = "qValveTrimStyles_" + tag.Units.Diameter.ToString();
            var trimDataSet = valveDatabase.FillDataSetFromQuery(queryName, valveParameters.ToArray());
            if (trimDataSet.Tables.Count > 0)
                trimStylesTable = trimDataSet.Tables[0];
            return trimStylesTable;
        }

        public static DataTable LoadValve(Tag tag, AccessDatabase valveDatabase)
        {
            DataTable valvesTable = null;
            var valveParameters = new List<string>();
            valveParameters.Add("paramValveStyle");
            valveParameters.Add(tag.Valve.Style);
            valveParameters.Add("paramValveSize");
            valveParameters.Add(tag.Valve.Size);
            valveParameters.Add("paramTChar");
            valveParameters.Add(tag.Valve.TrimChar);
            valveParameters.Add("paramTStyle");
            valveParameters.Add(tag.Valve.TrimStyle);
            valveParameters.Add("paramTSize");
            valveParameters.Add(tag.Valve.TrimSize);
            // Five parameter pairs pin down a single valve configuration; the query variant again
            // follows the diameter unit.
            var queryName = "qValve_" + tag.Units.Diameter.ToString();
            var result = valveDatabase.FillDataSetFromQuery(queryName, valveParameters.ToArray());
            if (result.Tables.Count > 0)
                valvesTable = result.Tables[0];
            return valvesTable;
        }

        public static DataTable LoadValveTrimSizes(Tag tag, AccessDatabase valveDatabase)
        {
            DataTable trimValveTable = null;
            var valveParameters = new List<string>();
            valveParameters.Add("paramValveStyle");
            valveParameters.Add(tag.Valve.Style);
            valveParameters.Add("paramValveSize");
            valveParameters.Add(tag.Valve.Size);
            valveParameters.Add("paramTChar");
            valveParameters.Add(tag.Valve.TrimChar);
            valveParameters.Add("paramTStyle");
            valveParameters.Add(tag.Valve.TrimStyle);
            // Concatenating the enum calls its ToString implicitly, giving the same kind of name
            // as the explicit ToString in LoadValve.
            var queryName = "qValveTrimSizes_" + tag.Units.Diameter;
            var result = valveDatabase.FillDataSetFromQuery(queryName, valveParameters.ToArray());
            if (result.Tables.Count > 0)
                trimValveTable = result.Tables[0];
            return trimValveTable;
        }

        public static DataTable LoadValveTrimChars(Tag tag, AccessDatabase valveDatabase)
        {
            DataTable trimCharTable = null;
            var valveParameters = new List<string>();
            valveParameters.Add("paramValveStyle");
            valveParameters.Add(tag.Valve.Style);
            valveParameters.Add("paramValveSize");
            valveParameters.Add(tag.Valve.Size);
            // Only style and size are passed here, because the trim characteristic is the first
            // trim choice made for a sized valve.
            var queryName = "qValveTrimChars_" + tag.Units.Diameter;
            var result = valveDatabase.FillDataSetFromQuery(queryName, valveParameters.ToArray());
            if (result.Tables.Count > 0)
                trimCharTable = result.Tables[0];
            return trimCharTable;
        }

        public static DataTable LoadFluidData(Tag tag, AccessDatabase unitsDatabase)
        {
            return LoadFluidData(tag.Fluid.Name, tag.Fluid.FluidType.ToString(), unitsDatabase);
        }

        public static DataTable LoadFluidData(string fluidName, string fluidType, AccessDatabase unitsDatabase)
        {
            DataSet fluidData = null;
            // The FluidType enum text Pulp_Stock is stored in the database with a space, so it is
            // rewritten before being sent as paramFluidType.
            if (fluidType == "Pulp_Stock")
                fluidType = "Pulp Stock";
            // The query runs only for a non-empty fluid name; the result is filtered by both name
            // and type.
            if (fluidName.Length > 0)
                fluidData = unitsDatabase.FillDataSetFromQuery("qFluidDataByName", "paramFluidName", fluidName, "paramFluidType", fluidType);
            return fluidData.Tables[0];
        }

        public static DataTable LoadSuperheadedSteamData(AccessDatabase unitsDatabase)
        {
            var fluidData = new DataSet();
            // Reads the whole SuperHeatedSteam table with raw SQL and no parameters.
            fluidData = unitsDatabase.FillDataSet("select * from SuperHeatedSteam");
            return fluidData.Tables[0];
        }

        public static void CalculateStockFactor(Tag tag, Calcs calc, AccessDatabase unitsDatabase)
        {
            DataTable mixTable = null;
            // Consistency is parsed with the current culture, unlike the invariant formatting in
            // CreateSelectedValveSQL.
            double consistency = double.Parse(tag.Fluid.StockConsistency);
            double lowerStockFactor = 0.0;
            double upperStockFactor = 0.0;
            // The window spans from the truncated consistency up to two more; for example, 3.5
            // gives "between 3 and 5", and the factors are then read from rows 1 and 0 of that
            // result, so at least two rows must come back.
            string sql = string.Format("select * from StockFactor where [Percent Consistency] between {0} and {1}", (int)consistency, (int)consistency + 2);
            mixTable = unitsDatabase.FillDataTable(sql);

            // The fluid name picks the factor column: Chemical is tested before Recycled, so a
            // name containing both uses the chemical column, and any other name uses the
            // mechanical column.
            if (tag.Fluid.Name.Contains("Chemical"))
            {
                lowerStockFactor = (double)mixTable.Rows[1]["Chemical Stock Factor"];
                upperStockFactor = (double)mixTable.Rows[0]["Chemical Stock Factor"];
            }
            else if (tag.Fluid.Name.Contains("Recycled"))
            {
                lowerStockFactor = (double)mixTable.Rows[1]["Recycled Stock Factor"];
                upperStockFactor = (double)mixTable.Rows[0]["Recycled Stock Factor"];
            }
            else
            {
                lowerStockFactor = (double)mixTable.Rows[1]["Mechanical Stock Factor"];
                upperStockFactor = (double)mixTable.Rows[0]["Mechanical Stock Factor"];
            }
            // The upper consistency bound passed on is the truncated value plus one, so 3.5 passes
            // 3.5 and 4 along with the two factors.
            calc.CalcStockFactor(tag.Units.Flow, consistency, (int)(consistency + 1.0), lowerStockFactor, upperStockFactor);
        }

        private static string EscapeSqlText(string value)
        {
            // Access SQL writes a literal quote inside a quoted string as two quotes, and
            // CreateSelectedValveSQL uses both single- and double-quoted literals.
            return value.Replace("'", "''").Replace("\"", "\"\"");
        }

        public static string CreateSelectedValveSQL(Tag tag)
        {
            string sql = string.Empty;
            Valve valve = tag.Valve;
            // 1=1 starts the conditions, so each clause below, the style's too, begins with AND.
            sql = "SELECT AllValves.* FROM AllValves WHERE 1=1";
            if (!string.IsNullOrEmpty(valve.Style))
            {
                // The style is quoted with double quotes, so EscapeSqlText doubles both quote
                // kinds.
                sql += string.Format(" AND [ValveStyle]=\"{0}\"", EscapeSqlText(valve.Style));
            }
            if (!string.IsNullOrEmpty(valve.Size))
            {
                // The size string is parsed and reformatted with InvariantCulture so the SQL
                // always uses a '.' decimal point; for example, "2.50" with Diameter.IN gives "
                // AND [ValveSize_IN]=2.5".
                sql += string.Format(CultureInfo.InvariantCulture, " AND [ValveSize_{0}]={1}", tag.Units.Diameter, double.Parse(valve.Size));
            }
            else
            {
                double inletSize = double.Parse(tag.Pipe.InletSize);
                // Truncation lowers the bound further than half; for example, inlet 6 gives 2.8,
                // which becomes 2, so the filter is BETWEEN 2 AND 6, and inlet 3 gives 1.3, which
                // becomes BETWEEN 1 AND 3.
                double size = (inletSize / 2.0) - 0.2;  // The selected valve can not be smaller than 1/2 of pipe size.
                sql += string.Format(CultureInfo.InvariantCulture, " AND [ValveSize_{0}] BETWEEN {1} AND {2}", tag.Units.Diameter, (int)size, inletSize);
            }
            // Each trim filter is added only when its field is set, so unset trim fields leave
            // that column unrestricted; the trim values are compared as single-quoted text.
            if (!string.IsNullOrEmpty(valve.TrimChar))
            {
                sql += string.Format(" AND [TChar] = '{0}'", EscapeSqlText(valve.TrimChar));
            }
            if (!string.IsNullOrEmpty(valve.TrimStyle))
            {
                sql += string.Format(" AND [TStyle] = '{0}'", EscapeSqlText(valve.TrimStyle));
            }
            if (!string.IsNullOrEmpty(valve.TrimSize))
            {
                sql += string.Format(" AND [TSize] = '{0}'", EscapeSqlText(valve.TrimSize));
            }
            return sql;
        }
    }
}
