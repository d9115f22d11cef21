// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): a command's parameters.
using System.Collections.Generic;

namespace System.Data.OleDb
{
    #region OleDbParameterCollection

    /// <summary>
    /// A command's parameters as name and value, in the order they were added.
    /// </summary>
    public sealed class OleDbParameterCollection : List<KeyValuePair<string, object>>
    {
        /// <summary>
        /// Adds a parameter; Jet binds it by position, not by name.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            Add(new KeyValuePair<string, object>(parameterName, value));
        }
    }

    #endregion
}
