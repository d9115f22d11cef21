using System.Data;

namespace ValvaTec
{
    /// <summary>
    /// A valve that passed the filters, with its sizing result for each condition.
    /// </summary>
    public class FilterResult
    {
        #region Fields
        private Calcs[] _results = new Calcs[Constants.Grid.ConditionColumnsCount];
        #endregion

        #region Properties
        /// <summary>The valve's row of the valve table.</summary>
        public DataRow Valve { get; set; }

        /// <summary>One result per condition; null where the condition was not calculated.</summary>
        public Calcs[] Results { get { return _results; } set { _results = value; } }
        #endregion
    }
}
