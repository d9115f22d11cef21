// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): a command on the script
// database.
namespace System.Data.OleDb
{
    #region OleDbCommand

    /// <summary>
    /// An SQL statement, or the name of a saved query, with positional parameters.
    /// </summary>
    public sealed class OleDbCommand
    {
        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();
        private string _commandText = string.Empty;
        private OleDbConnection _connection = null;
        private CommandType _commandType = CommandType.Text;

        /// <summary>
        /// Creates a command for the text on the connection.
        /// </summary>
        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        #region Properties
        /// <summary>
        /// The statement, or the saved query's name for StoredProcedure.
        /// </summary>
        internal string CommandText
        {
            get { return _commandText; }
            set { _commandText = value; }
        }

        /// <summary>
        /// The connection the command runs on.
        /// </summary>
        internal OleDbConnection Connection
        {
            get { return _connection; }
            set { _connection = value; }
        }

        /// <summary>
        /// Text or StoredProcedure (a saved query run by name).
        /// </summary>
        public CommandType CommandType
        {
            get { return _commandType; }
            set { _commandType = value; }
        }

        /// <summary>
        /// The parameters, bound by position in the order the saved query declares them.
        /// </summary>
        public OleDbParameterCollection Parameters
        {
            get { return _parameters; }
        }
        #endregion

        /// <summary>
        /// Runs the command and returns the number of rows changed.
        /// </summary>
        public int ExecuteNonQuery()
        {
            return Connection.Run(this, command => command.ExecuteNonQuery());
        }
    }

    #endregion
}
