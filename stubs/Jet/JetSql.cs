// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): turns the program's Jet SQL
// into SQL that SQLite runs.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    #region Jet SQL

    /// <summary>
    /// Rewrites Jet SQL for SQLite: "double-quoted" text becomes a string, -- comments go,
    /// BETWEEN takes its bounds in either order, and bare parameter names become @p0, @p1...
    /// </summary>
    internal static class JetSql
    {
        private static readonly Regex _between = new Regex(
            @"\bBETWEEN\s+(" + Operand + @")\s+AND\s+(" + Operand + ")", RegexOptions.IgnoreCase);
        private static readonly Regex _accessType = new Regex(@"\[[^\]]*\]|\b(INTEGER|LONG)\b|\bTEXT\s*(\(\s*\d+\s*\))?", RegexOptions.IgnoreCase);

        private const string Operand = @"-?\d[\d.]*(?:[eE][-+]?\d+)?|'(?:[^']|'')*'|@?(?:\[[^\]]*\]|\w+)(?:\.(?:\[[^\]]*\]|\w+))*";

        /// <summary>
        /// Translates one statement (or a whole script); paramNames may be null.
        /// </summary>
        public static string Translate(string sql, IList<string> paramNames)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'' || c == '"' || c == '[')
                {
                    char end = c == '[' ? ']' : c;
                    var text = new StringBuilder();
                    int j = i + 1;
                    for (; j < sql.Length; j++)
                    {
                        if (sql[j] == end)
                        {
                            if (end == ']' || j + 1 >= sql.Length || sql[j + 1] != end)
                                break;
                            j++;
                        }
                        text.Append(sql[j]);
                    }
                    if (c == '[')
                        sb.Append('[').Append(text).Append(']');
                    else
                        sb.Append('\'').Append(text.Replace("'", "''")).Append('\'');
                    i = j;
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    while (i + 1 < sql.Length && sql[i + 1] != '\n')
                        i++;
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    int j = i;
                    while (j < sql.Length && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_'))
                        j++;
                    string word = sql.Substring(i, j - i);
                    int index = IndexOf(paramNames, word);
                    sb.Append(index < 0 ? word : "@p" + index);
                    i = j - 1;
                }
                else
                {
                    sb.Append(c);
                }
            }
            return _between.Replace(sb.ToString(), "BETWEEN min($1, $2) AND max($1, $2)");
        }

        /// <summary>
        /// Access column types for SQLite as Mono.Data.Sqlite maps them: INTEGER to SMALLINT
        /// (Int16), LONG to INT (Int32); text compares without case, as in Jet.
        /// </summary>
        public static string AccessTypes(string createTable)
        {
            return _accessType.Replace(createTable, m =>
                m.Value.StartsWith("[") ? m.Value
                : m.Value.ToUpperInvariant() == "INTEGER" ? "SMALLINT"
                : m.Value.ToUpperInvariant() == "LONG" ? "INT"
                : m.Value + " COLLATE NOCASE");
        }

        /// <summary>
        /// Splits a translated script at the semicolons outside strings and names.
        /// </summary>
        public static List<string> Split(string script)
        {
            var statements = new List<string>();
            char quote = '\0';
            int start = 0;
            for (int i = 0; i < script.Length; i++)
            {
                char c = script[i];
                if (quote != '\0')
                {
                    if (c == quote)
                        quote = '\0';
                }
                else if (c == '\'' || c == '[')
                {
                    quote = c == '[' ? ']' : c;
                }
                else if (c == ';')
                {
                    statements.Add(script.Substring(start, i - start));
                    start = i + 1;
                }
            }
            statements.Add(script.Substring(start));
            return statements.FindAll(s => s.Trim().Length > 0);
        }

        /// <summary>
        /// A parameter value as the declared Jet type; an empty string gives NULL.
        /// </summary>
        public static object ToParameterType(object value, string type)
        {
            type = type.Trim().ToUpperInvariant();
            Type target = type.StartsWith("DOUBLE") ? typeof(double)
                : type.StartsWith("INTEGER") ? typeof(short)
                : type.StartsWith("LONG") ? typeof(int)
                : typeof(string);
            if (value == null || value is DBNull || (target != typeof(string) && value as string == string.Empty))
                return DBNull.Value;
            try
            {
                return Convert.ChangeType(value, target, Globalization.CultureInfo.CurrentCulture);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                throw new OleDbException("Data type mismatch in criteria expression.");
            }
        }

        private static int IndexOf(IList<string> names, string word)
        {
            for (int i = 0; names != null && i < names.Count; i++)
            {
                if (string.Equals(names[i], word, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }

    #endregion
}
