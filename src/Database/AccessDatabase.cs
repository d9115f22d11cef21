/*
 * Wraps one open Jet OLE DB connection to an Access database file, built from a path and a
 * password, and runs SQL text, stored procedures and saved queries through it. A single shared
 * data adapter serves every fill. Each FillDataSet or FillDataSetFromQuery call replaces its
 * SelectCommand, and Update later builds its insert, update and delete commands from whichever
 * select was set last. The static helpers convert single cell values, treating DBNull as an error
 * for numbers and as an empty string for text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Linq;

namespace Database
{
    #region Access Database

    public class AccessDatabase : IDisposable
    {
        private OleDbDataAdapter _dataAdapter = null;
        private OleDbConnection _connection = null;
        private string _provider = "Provider=Microsoft.Jet.OLEDB.4.0";
        private string _dataSource = string.Empty;
        private string _password = string.Empty;

        /// <summary>
        /// Opens the connection at once, so a bad path or password fails here. The adapter starts
        /// with empty select text and gets a real SelectCommand only on the first fill.
        /// </summary>
        public AccessDatabase(string path, string password)
        {
            DataSource = path;
            Password = password;
            Connection = new OleDbConnection(ConnectionString);
            Connection.Open();
            DataAdapter = new OleDbDataAdapter("", Connection);
        }

        #region Properties
        public string ConnectionString
        {
            get {
                // With path x.mdb and password pw this yields Provider=Microsoft.Jet.OLEDB.4.0;
                // Data Source=x.mdb; Jet OLEDB:Database Password=pw;.
                return Provider + "; " + DataSource + "; " + Password + ";";
            }
        }

        public OleDbDataAdapter DataAdapter
        {
            get { return _dataAdapter; }
            set { _dataAdapter = value; }
        }

        public OleDbConnection Connection
        {
            get { return _connection; }
            set { _connection = value; }
        }

        public string Provider
        {
            get { return _provider; }
            set { _provider = "Provider=" + value; }
        }

        public string DataSource
        {
            get { return _dataSource; }
            set { _dataSource = "Data Source=" + value; }
        }

        public string Password
        {
            // Unlike Provider and DataSource, this property adds its prefix on read, so _password
            // holds only the raw value.
            get { return "Jet OLEDB:Database Password=" + _password; }
            set { _password = value; }
        }
        #endregion

        /// <summary>
        /// Dispose calls this. The field is not cleared, so Connection still returns the disposed
        /// object afterwards.
        /// </summary>
        public void CloseConnection()
        {
            if (Connection != null)
            {
                Connection.Close();
                Connection.Dispose();
            }
        }

        public void Dispose()
        {
            CloseConnection();
        }

        /// <summary>
        /// Runs the named procedure with no parameters and returns the affected-row count from
        /// ExecuteNonQuery. Exceptions pass to the caller.
        /// </summary>
        public int ExecuteStoredProcedure(string procedureName)
        {
            int result = 0;
            try
            {
                OleDbCommand cmd = new OleDbCommand(procedureName, Connection);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                result = cmd.ExecuteNonQuery();
            }
            finally
            {
            }
            return result;
        }

        public int ExcuteNonQuery(string cmdText)
        {
            int result = 0;
            try
            {
                OleDbCommand cmd = new OleDbCommand(cmdText, Connection);
                result = cmd.ExecuteNonQuery();
            }
            finally
            {
            }
            return result;
        }

        public int TruncateTable(string tableName)
        {
            // Jet has no TRUNCATE; DELETE without a WHERE empties the table.
            return ExcuteNonQuery("delete from " + QuoteIdentifier(tableName));
        }

        public void Update(DataSet ds)
        {
            try
            {
                // The builder attaches to the adapter and derives insert, update and delete
                // commands from its current SelectCommand. A fill of the same single table must
                // therefore come first, because the constructor's empty select text gives it
                // nothing to derive from.
                OleDbCommandBuilder builder = new OleDbCommandBuilder(DataAdapter);
                DataAdapter.Update(ds);
            }
            finally
            {
            }
        }

        public bool TableExist(string tableName)
        {
            // Restricts the Columns schema to this table name, with catalog and schema left open.
            // One or more column rows means the name exists, and zero rows gives false.
            DataTable dt = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, tableName });
            if (dt.Rows.Count != 0)
            {
                return true;
            }
            return false;
        }

        public DataTable FillDataTable(string sql)
        {
            DataSet ds = FillDataSet(sql);
            return ds.Tables[0];
        }

        public DataSet FillDataSet(string sql)
        {
            // Create new data set
            DataSet dataSet = new DataSet()
;
            try
            {
                // Prepare data adapter
                DataAdapter.SelectCommand = new OleDbCommand(sql, Connection);

                // Create the fill command
                DataAdapter.Fill(dataSet);
            }
            finally
            {

            }
            return dataSet;
        }

        public int DropTable(string tableName)
        {
            return ExcuteNonQuery("drop table " + QuoteIdentifier(tableName));
        }

        public DataSet FillDataSetFromQuery(string queryName)
        {
            return FillDataSetFromQuery(queryName, (string[])null, (string[])null);
        }

        public DataSet FillDataSetFromQuery(string queryName, params string[] paramNameThenValue)
        {
            List<string> paramNames = new List<string>();
            List<string> paramValues = new List<string>();
            // Expects alternating name and value entries, so ("A","1","B","2") gives names A,B and
            // values 1,2. With an odd count, the last read at i + 1 falls past the end and throws
            // IndexOutOfRangeException.
            for (int i = 0; i < paramNameThenValue.Length; i+=2)
            {
                paramNames.Add(paramNameThenValue[i]);
                paramValues.Add(paramNameThenValue[i + 1]);
            }

            return FillDataSetFromQuery(queryName, paramNames.ToArray(), paramValues.ToArray());
        }

        public DataSet FillDataSetFromQuery(string queryName, string[] paramNames, string[] paramValues)
        {
            string sqlCmd = string.Format("SELECT * FROM {0};", QuoteIdentifier(queryName));
                                
            int currentParameter = 0;
            // area for return
            DataSet dataSet = new DataSet();

            try
            {
                // Prepare data adapter
                DataAdapter.SelectCommand = new OleDbCommand(sqlCmd, Connection);

                if (paramNames != null)
                {
                    foreach (string paramName in paramNames)
                    {
                        // OleDb matches parameters by position, not by name, so paramNames must
                        // follow the order the saved query declares them. paramValues must be at
                        // least as long as paramNames.
                        DataAdapter.SelectCommand.Parameters.AddWithValue(paramName, paramValues[currentParameter]);
                        currentParameter++;
                    }
                }

                // Create the fill command
                DataAdapter.Fill(dataSet);
            }
            catch (OleDbException oleDbException)
            {
                // Logs the failing SQL to the console and rethrows, so callers still receive the
                // OleDbException.
                Console.WriteLine("FillDataSet Error: " + sqlCmd);
                // Repeat
                throw oleDbException;
            }
            finally
            {

            }
            return dataSet;
        }

        private static string QuoteIdentifier(string name)
        {
            if (name == null)
            {
                return name;
            }
            // Removes every bracket before wrapping, so Order]x becomes [Orderx] and cannot close
            // the identifier early. Null passes through unquoted.
            return "[" + name.Replace("[", string.Empty).Replace("]", string.Empty) + "]";
        }

        public static double ToDouble(object o)
        {
            if (o is DBNull)
            {
                throw new DataException("Database object is null.");
            }
            else
            {
                // This is an unboxing cast, so the cell must hold a boxed Double exactly. A Single
                // or Decimal value throws InvalidCastException.
                return (double)o;
            }
        }

        public static int ToInt(object o)
        {
            if (o is DBNull)
            {
                throw new DataException("Database object is null.");
            }
            else
            {
                // Likewise needs a boxed Int32. Int16 or Int64 cells throw InvalidCastException.
                return (int)o;
            }
        }

        public static double[] ToDoubleArray(DataRow row, string prefix, int limit)
        {
            List<double> array = new List<double>();
            // For prefix P and limit 3 this reads columns P1, P2 and P3 in that order, and a limit
            // of 0 or less gives an empty array. A DBNull cell fails the cast with
            // InvalidCastException rather than DataException.
            for(int index = 1; index <= limit; index++)
            {
                string name = string.Format("{0}{1}", prefix, index);
                array.Add((double)row[name]);
            }
            return array.ToArray();
            
        }

        public static string ToString(object o)
        {
            if (o is DBNull)
            {
                return string.Empty;
            }
            else
            {
                // A null reference, unlike DBNull, reaches o.ToString() and throws
                // NullReferenceException.
                return o.ToString();
            }
        }
    }
}
#endregion
