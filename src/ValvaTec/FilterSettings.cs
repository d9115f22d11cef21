/*
 * Builds an SQL SELECT over the AllValves table from the user's valve filter choices, and holds
 * those choices as serializable settings. CreateInputFilterSQL first checks the size unit. It then
 * appends an optional OR-group of valve styles and always ends with one size clause, joining the
 * two with "and" only when the style group was written. Only the style list and the body-size
 * choice reach the query; the other filter settings are just stored.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValvaTec
{
	//========================================================================
    //	This section added for filter options class
    //========================================================================

    [Serializable()]
    public class FilterSettings
    {
        /// <summary>
        /// Null until assigned; CreateInputFilterSQL treats null and empty alike and writes no
        /// style clause.
        /// </summary>
        private List<ValveStyleFilter> _valveStyleFilters;
        /// <summary>
        /// Defaults pick the half-line-to-line size range and no velocity, noise, special-condition
        /// or position-open filtering.
        /// </summary>
        private ValveBodySizeFilter _valveBodySizeFilter = ValveBodySizeFilter.HalfLineSizeToLine;
        private InletBodyVelocityFilter _inletBodyVelocityFilter = InletBodyVelocityFilter.NoVelocityFilter;
        private PredictedNoiseLevelFilter _predictedNoiseLevelFilter = PredictedNoiseLevelFilter.NoNoiseFiler;
        private SpecialConditionsFilter _specialConditionsFilter = SpecialConditionsFilter.NoSpecialConditions;
        private PositionOpenFilter _positionOpenFilter = PositionOpenFilter.NoPositionOpenFilter;

        /// <summary>
        /// lineSize is parsed with Double.Parse, so non-numeric text throws FormatException;
        /// strSizeUnit becomes part of a column name, ValveSize_ plus the unit.
        /// </summary>
        public string CreateInputFilterSQL(string strSizeUnit, string lineSize)
        {


            string strSQL = "SELECT DISTINCT * FROM AllValves WHERE ";
            string strSQLBlock = string.Empty;
            string strSQLOperator = string.Empty;

            // The unit goes into the column name unquoted, so it is checked before any SQL is
            // assembled.
            CheckSizeUnit(strSizeUnit);


            if ((this.ValveStyleFilters!=null) && (this.ValveStyleFilters.Count>0))
            {
                strSQL += "(";
                for (int i = 0; i < this.ValveStyleFilters.Count; i++)
                {
                    // Only the first word of each style is matched, and embedded double quotes are
                    // doubled so the value stays inside its quoted literal. Example: styles "Globe
                    // Valve" and "Ball" give (ValveStyle="Globe") or (ValveStyle="Ball").
                    strSQLBlock += string.Format(" (ValveStyle=\"{0}\") ", this.ValveStyleFilters[i].ValveStyle.Split(' ')[0].Replace("\"", "\"\""));
                    if (this.ValveStyleFilters.Count > 1 && i < this.ValveStyleFilters.Count - 1)
                        strSQLBlock += "or";
                }
                strSQL += strSQLBlock;
                strSQL += ")";
                // Set only here, so the size clause is prefixed with "and" only when a style group
                // precedes it.
                strSQLOperator = "and";
            }

            //
            // Build line/valve size filter based on user choice to show sizes from half line size to line size, or at line size only.
            //

            if (this.ValveBodySizeFilter == ValveBodySizeFilter.HalfLineSizeToLine)
            {
                double dblFlangeSize = Double.Parse(lineSize);
                // The second bound is half the line size truncated to an integer: lineSize "5"
                // with unit "in" gives (ValveSize_in between 5 and 2).
                strSQLBlock = string.Format(" {0} (ValveSize_{1} between {2} and {3})",
                                                strSQLOperator,
                                                strSizeUnit, 
                                                dblFlangeSize, 
                                                (int)(dblFlangeSize / 2));
            }
            else
            {
                double dblLineSize = Double.Parse(lineSize);
                // Matches the parsed line size exactly, with no range.
                strSQLBlock = string.Format(" {0} (ValveSize_{1}={2})", strSQLOperator, strSizeUnit, dblLineSize);
            }

            strSQL += strSQLBlock;

            return strSQL;
        }

        /// <summary>
        /// A null unit passes without checks; any character other than a letter, digit or
        /// underscore throws ArgumentException.
        /// </summary>
        private static void CheckSizeUnit(string strSizeUnit)
        {
            if (strSizeUnit == null)
                return;
            foreach (char c in strSizeUnit)
            {
                if (!char.IsLetterOrDigit(c) && c != '_')
                    throw new ArgumentException("Invalid size unit.", "strSizeUnit");
            }
        }
		
        public List<ValveStyleFilter> ValveStyleFilters
		{
			get{ return _valveStyleFilters; }
			set{ _valveStyleFilters = value; }
		}

		public ValveBodySizeFilter ValveBodySizeFilter
		{
			get{ return _valveBodySizeFilter; }
			set{ _valveBodySizeFilter = value; }
		}

        public InletBodyVelocityFilter InletBodyVelocityFilter
        {
            get{ return _inletBodyVelocityFilter; }
            set { _inletBodyVelocityFilter = value; }
        }

        public PredictedNoiseLevelFilter PredictedNoiseLevelFilter
        {
            get { return _predictedNoiseLevelFilter; }
            set { _predictedNoiseLevelFilter = value; }
        }

        public SpecialConditionsFilter SpecialConditionsFilter
        {
            get { return _specialConditionsFilter; }
            set { _specialConditionsFilter = value; }
        }

        public PositionOpenFilter PositionOpenFilter
        {
            get { return _positionOpenFilter; }
            set { _positionOpenFilter = value; }
        }
    }
    //========================================================================
	// end filter class
	//========================================================================
}
