// Stand-in for System.Data.OleDb and the Access database engine, which cannot be had here: only the members
// the program calls. It hands on to SQLite (Mono.Data.Sqlite) and turns the Jet SQL the program sends into
// SQLite SQL: positional ? parameters, "delete *", iif with two arguments, isnull(), year(), format(x,'yyyy'),
// #date# literals, & concatenation, and dates written as dd/MM/yyyy text stored sortable (yyyy-MM-dd HH:mm:ss).
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType { Date = 7 }

    public sealed class OleDbConnection : Component
    {
        internal SqliteConnection sqlite;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
            // Only Data Source is read, with backslashes turned into slashes. Provider and every
            // other keyword are ignored, where the real class passes them to the named OLE DB
            // provider.
            foreach (string part in connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    DataSource = part.Substring(eq + 1).Trim().Replace('\\', '/');
            }
        }

        public string ConnectionString { get; set; }
        public string DataSource { get; private set; }
        public ConnectionState State => sqlite == null ? ConnectionState.Closed : ConnectionState.Open;

        public void Open()
        {
            if (sqlite != null) throw new InvalidOperationException("The connection is already open.");
            var connection = new SqliteConnection("Data Source=" + DataSource + ";Version=3;FailIfMissing=True");
            connection.Open();
            sqlite = connection;
        }

        public void Close()
        {
            if (sqlite == null) return;
            sqlite.Close();
            sqlite.Dispose();
            sqlite = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }

    public sealed class OleDbParameter
    {
        public string ParameterName { get; set; }
        public object Value { get; set; }
        /// <summary>
        /// OleDbType is stored but never read: Bind goes by the value's own .NET type, while OleDb
        /// converts the value to the declared type.
        /// </summary>
        public OleDbType OleDbType { get; set; }
    }

    public sealed class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            var parameter = new OleDbParameter { ParameterName = parameterName, Value = value };
            Add(parameter);
            return parameter;
        }
    }

    public sealed class OleDbCommand : Component
    {
        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite())
                return command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = ToSqlite())
            using (SqliteDataReader reader = command.ExecuteReader())
                return reader.FieldCount > 0 && reader.Read() ? JetSql.Value(reader, 0) : null;
        }

        internal SqliteCommand ToSqlite()
        {
            if (Connection == null || Connection.sqlite == null)
                throw new InvalidOperationException("The command requires an open and available Connection.");
            var command = new SqliteCommand(JetSql.Translate(CommandText, Parameters.Count), Connection.sqlite);
            for (int i = 0; i < Parameters.Count; i++)
                command.Parameters.Add(new SqliteParameter("@p" + i, JetSql.Bind(Parameters[i].Value)));
            return command;
        }
    }

    public sealed class OleDbDataAdapter : Component
    {
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
            : this(new OleDbCommand(selectCommandText, selectConnection)) { }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbCommand SelectCommand { get; set; }

        // As DbDataAdapter.Fill: opens a closed connection for the time of the call; a statement that
        // returns no columns is run and adds no table.
        public int Fill(DataSet dataSet, string srcTable)
        {
            bool wasClosed = SelectCommand.Connection.State == ConnectionState.Closed;
            if (wasClosed) SelectCommand.Connection.Open();
            try
            {
                using (SqliteCommand command = SelectCommand.ToSqlite())
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    if (reader.FieldCount == 0) return 0;
                    DataTable table = dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable);
                    var columns = new DataColumn[reader.FieldCount];
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string name = reader.GetName(i);
                        for (int n = 1; Array.Exists(columns, c => c != null && c.ColumnName.Equals(name, StringComparison.OrdinalIgnoreCase)); n++)
                            name = reader.GetName(i) + n;
                        columns[i] = table.Columns.Contains(name) ? table.Columns[name] : table.Columns.Add(name, JetSql.FieldType(reader, i));
                    }
                    int count = 0;
                    while (reader.Read())
                    {
                        DataRow row = table.NewRow();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            DataColumn column = columns[i];
                            object value = JetSql.Value(reader, i);
                            // A value that does not fit an existing column's type is converted,
                            // and one that cannot be converted becomes Null; DbDataAdapter.Fill
                            // raises an exception instead.
                            try { row[column] = value; }
                            catch (ArgumentException) { row[column] = JetSql.ChangeType(value, column.DataType); }
                        }
                        table.Rows.Add(row);
                        count++;
                    }
                    return count;
                }
            }
            finally
            {
                if (wasClosed) SelectCommand.Connection.Close();
            }
        }
    }

    // The Jet SQL the program sends, turned into SQLite SQL.
    internal static class JetSql
    {
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";
        static readonly Regex Literal = new Regex("'(?:[^']|'')*'|\"[^\"]*\"|#[0-9/:. -]+#");
        static readonly Regex Marker = new Regex("\u0001(\\d+)\u0001");
        static readonly Regex DateText = new Regex(@"^\s*(\d{1,2}/\d{1,2}/\d{4}|\d{4}/\d{1,2}/\d{1,2})(\s+\d{1,2}:\d{2}(:\d{2})?)?\s*$");

        internal static string Translate(string sql, int parameterCount)
        {
            // String and date literals are set aside, the code between them rewritten, then they come back.
            var literals = new List<string>();
            string code = Literal.Replace(sql, m =>
            {
                literals.Add(m.Value);
                return "\u0001" + (literals.Count - 1) + "\u0001";
            });
            code = Regex.Replace(code, @"\bdelete\s+\*\s+from\b", "delete from", RegexOptions.IgnoreCase);
            code = code.Replace("&", "||");
            code = Functions(code, "iif", args => args.Count == 2 ? "iif(" + args[0] + ", " + args[1] + ", NULL)" : null);
            code = Functions(code, "isnull", args => args.Count == 1 ? "(" + args[0] + " IS NULL)" : null);
            code = Functions(code, "year", args => args.Count == 1 ? "strftime('%Y', " + args[0] + ")" : null);
            code = Functions(code, "format", args =>
                args.Count == 2 && Unquote(LiteralOf(args[1], literals)).ToLowerInvariant() == "yyyy" ? "strftime('%Y', " + args[0] + ")" : null);
            int next = 0;
            var text = new StringBuilder();
            foreach (char c in code)
            {
                if (c == '?' && next < parameterCount) text.Append("@p" + next++);
                else text.Append(c);
            }
            return Marker.Replace(text.ToString(), m => Restore(literals[int.Parse(m.Groups[1].Value)]));
        }

        static string LiteralOf(string arg, List<string> literals)
        {
            Match m = Marker.Match(arg.Trim());
            return m.Success && m.Length == arg.Trim().Length ? literals[int.Parse(m.Groups[1].Value)] : arg;
        }

        static string Unquote(string literal)
        {
            if (literal.Length >= 2 && (literal[0] == '\'' || literal[0] == '"' || literal[0] == '#'))
                return literal.Substring(1, literal.Length - 2).Replace("''", "'");
            return literal;
        }

        // A date written as text becomes a sortable date; "..." becomes '...'.
        static string Restore(string literal)
        {
            string value = Unquote(literal);
            DateTime date;
            // Any quoted text shaped like a date is rewritten as a sortable date, so '01/02/2020'
            // put into a text column is stored as 2020-02-01 00:00:00 under a day-first culture,
            // where Access keeps the text. #...# literals are also read in the current culture,
            // while Jet reads them month first.
            if (DateText.IsMatch(value) && DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                return "'" + date.ToString(DateFormat, CultureInfo.InvariantCulture) + "'";
            if (literal[0] == '\'') return literal;
            return "'" + value.Replace("'", "''") + "'";
        }

        // Rewrites each call name(...) whose arguments the rule accepts (null: left as it is).
        static string Functions(string code, string name, Func<List<string>, string> rule)
        {
            var call = new Regex(@"\b" + name + @"\s*\(", RegexOptions.IgnoreCase);
            int from = 0;
            Match m;
            while ((m = call.Match(code, from)).Success)
            {
                int depth = 0, start = m.Index + m.Length, end = -1;
                var args = new List<string>();
                int argStart = start;
                for (int i = start; i < code.Length && end < 0; i++)
                {
                    char c = code[i];
                    if (c == '(') depth++;
                    else if (c == ')' && depth > 0) depth--;
                    else if (c == ')') { args.Add(code.Substring(argStart, i - argStart)); end = i; }
                    else if (c == ',' && depth == 0) { args.Add(code.Substring(argStart, i - argStart)); argStart = i + 1; }
                }
                if (end < 0) break;
                for (int i = 0; i < args.Count; i++) args[i] = Functions(args[i], name, rule);
                string replacement = rule(args);
                if (replacement == null) { from = m.Index + m.Length; continue; }
                code = code.Substring(0, m.Index) + replacement + code.Substring(end + 1);
                from = m.Index + replacement.Length;
            }
            return code;
        }

        internal static object Bind(object value)
        {
            if (value == null) return DBNull.Value;
            if (value is DateTime) return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
            if (value is bool) return (bool)value ? 1L : 0L;
            // Decimals are sent as double, so digits beyond double precision are lost, whereas
            // OleDb passes decimal values on to Access as they are.
            if (value is decimal) return Convert.ToDouble(value);
            return value;
        }

        // A date column holding an empty or unreadable text reads as Null, as an empty Access date.
        // Integers read as Access gives its Long Integer and counter columns: Int32 (SQLite gives Int64).
        internal static object Value(SqliteDataReader reader, int i)
        {
            try
            {
                object value = reader.GetValue(i);
                return value is long ? (object)Convert.ToInt32(value) : value;
            }
            catch (FormatException) { return DBNull.Value; }
        }

        internal static Type FieldType(SqliteDataReader reader, int i)
        {
            Type type = reader.GetFieldType(i);
            return type == typeof(long) ? typeof(int) : type;
        }

        internal static object ChangeType(object value, Type type)
        {
            try { return Convert.ChangeType(value, type, CultureInfo.InvariantCulture); }
            catch (Exception) { return DBNull.Value; }
        }
    }
}
