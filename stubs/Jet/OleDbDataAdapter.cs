// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): fills data sets from the
// script database.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    #region OleDbDataAdapter

    /// <summary>
    /// Fills a data set from its select command, with Jet's column types.
    /// </summary>
    public sealed class OleDbDataAdapter
    {
        private OleDbCommand _selectCommand = null;

        /// <summary>
        /// Creates an adapter whose select command is the text on the connection.
        /// </summary>
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        /// <summary>
        /// The command Fill and Update run.
        /// </summary>
        public OleDbCommand SelectCommand
        {
            get { return _selectCommand; }
            set { _selectCommand = value; }
        }

        /// <summary>
        /// Adds the select command's rows to the data set as table "Table"; returns the row count.
        /// </summary>
        public int Fill(DataSet dataSet)
        {
            return SelectCommand.Connection.Run(SelectCommand, command => new SqliteDataAdapter(command).Fill(dataSet));
        }

        /// <summary>
        /// Writes the changed rows of table "Table" back to the select command's table.
        /// </summary>
        public int Update(DataSet dataSet)
        {
            return SelectCommand.Connection.Run(SelectCommand, command =>
            {
                var adapter = new SqliteDataAdapter(command);
                new SqliteCommandBuilder(adapter);
                return adapter.Update(dataSet);
            });
        }
    }

    #endregion
}
