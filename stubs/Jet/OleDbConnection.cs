// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): the file named by Data Source
// holds the database as a SQL script, loaded into an in-memory SQLite database.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    #region OleDbConnection

    /// <summary>
    /// A connection to a database script, run by SQLite with Jet's saved queries.
    /// </summary>
    public sealed class OleDbConnection : IDisposable
    {
        private static readonly Regex _createProcedure = new Regex(
            @"^\s*CREATE\s+PROCEDURE\s+\[?([^\]\s(]+)\]?\s*\((.*?)\)\s*AS\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex _selectSavedQuery = new Regex(
            @"^\s*SELECT\s+\*\s+FROM\s+\[?([^\]\s;]+)\]?\s*;?\s*$", RegexOptions.IgnoreCase);

        private readonly Dictionary<string, SavedQuery> _procedures = new Dictionary<string, SavedQuery>(StringComparer.OrdinalIgnoreCase);
        private SqliteConnection _database = null;
        private string _connectionString = string.Empty;

        /// <summary>
        /// Creates a connection for "Provider=...; Data Source=PATH; ..." (only Data Source is read).
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        #region Properties
        /// <summary>
        /// The connection string.
        /// </summary>
        private string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        /// <summary>
        /// The script file named by Data Source.
        /// </summary>
        private string DataSource
        {
            get { return Regex.Match(ConnectionString, @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim(); }
        }
        #endregion

        /// <summary>
        /// Loads the script into a new in-memory database.
        /// </summary>
        public void Open()
        {
            string script;
            try
            {
                script = File.ReadAllText(DataSource);
            }
            catch (IOException ex)
            {
                throw new OleDbException(ex.Message);
            }
            _procedures.Clear();
            _database = new SqliteConnection("Data Source=:memory:");
            _database.Open();
            foreach (string statement in JetSql.Split(JetSql.Translate(script, null)))
            {
                new OleDbCommand(statement, this).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Closes the database; its contents are dropped.
        /// </summary>
        public void Close()
        {
            if (_database != null)
            {
                _database.Dispose();
                _database = null;
            }
        }

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// The columns of the table or saved query named by restrictions[2] (TABLE_NAME,
        /// COLUMN_NAME, ORDINAL_POSITION), for OleDbSchemaGuid.Columns.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            string tableName = (string)restrictions[2];
            var table = new DataTable("Columns");
            table.Columns.Add("TABLE_NAME", typeof(string));
            table.Columns.Add("COLUMN_NAME", typeof(string));
            table.Columns.Add("ORDINAL_POSITION", typeof(long));
            Run(new OleDbCommand("PRAGMA table_info([" + tableName + "])", this), command =>
            {
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                        table.Rows.Add(tableName, reader["name"], Convert.ToInt64(reader["cid"]) + 1);
                }
                return 0;
            });
            return table;
        }

        /// <summary>
        /// Runs a command on SQLite: a saved query by name runs its statement with the command's
        /// parameters bound by position; engine errors become OleDbException.
        /// </summary>
        internal T Run<T>(OleDbCommand command, Func<SqliteCommand, T> action)
        {
            if (_database == null)
                throw new InvalidOperationException("The connection is not open.");
            string sql = command.CommandType == CommandType.StoredProcedure
                ? "SELECT * FROM [" + command.CommandText + "]"
                : JetSql.Translate(command.CommandText, null);
            Match match = _createProcedure.Match(sql);
            if (match.Success)
            {
                _procedures[match.Groups[1].Value] = new SavedQuery(match.Groups[2].Value, match.Groups[3].Value);
                return default(T);
            }
            if (Regex.IsMatch(sql, @"^\s*CREATE\s+TABLE", RegexOptions.IgnoreCase))
                sql = JetSql.AccessTypes(sql);
            var parameters = new List<object>();
            match = _selectSavedQuery.Match(sql);
            SavedQuery query;
            if (match.Success && _procedures.TryGetValue(match.Groups[1].Value, out query))
            {
                if (command.Parameters.Count < query.Names.Count)
                    throw new OleDbException("No value given for one or more required parameters.");
                sql = JetSql.Translate(query.Body, query.Names);
                for (int i = 0; i < query.Names.Count; i++)
                    parameters.Add(JetSql.ToParameterType(command.Parameters[i].Value, query.Types[i]));
            }
            try
            {
                using (var sqliteCommand = new SqliteCommand(sql, _database))
                {
                    for (int i = 0; i < parameters.Count; i++)
                        sqliteCommand.Parameters.AddWithValue("@p" + i, parameters[i]);
                    return action(sqliteCommand);
                }
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message);
            }
        }

        #region SavedQuery
        /// <summary>
        /// A saved query with parameters: their names and Jet types, and its statement.
        /// </summary>
        private class SavedQuery
        {
            public readonly List<string> Names = new List<string>();
            public readonly List<string> Types = new List<string>();
            public readonly string Body;

            public SavedQuery(string parameters, string body)
            {
                foreach (string parameter in parameters.Split(','))
                {
                    string[] parts = parameter.Trim().Split(new[] { ' ', '\t', '\r', '\n' }, 2, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length == 0)
                        continue;
                    Names.Add(parts[0].Trim('[', ']'));
                    Types.Add(parts.Length > 1 ? parts[1] : "TEXT");
                }
                Body = body;
            }
        }
        #endregion
    }

    #endregion
}
