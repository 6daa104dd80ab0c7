// Stand-in for SQL Server through OLE DB (System.Data.OleDb, as CAccess uses it): the same classes
// and members, handing every statement to the local MariaDB (stubs/start-hosts.sh) through
// MySqlConnector, after TSqlRewriter has turned the program's T-SQL into MariaDB's dialect.
// Results come back in the .NET types SQL Server gives (int for COUNT and integer sums, bool for bit).
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace System.Data.OleDb
{
    /// <summary>
    /// Only VarBinary is defined here, while the library's OleDbType enum has many more members.
    /// </summary>
    public enum OleDbType
    {
        VarBinary = 204
    }

    public sealed class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }
        public OleDbType OleDbType { get; set; }
        public int Size { get; set; }
        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection
    {
        private readonly List<OleDbParameter> m_Items = new List<OleDbParameter>();

        public int Count { get { return m_Items.Count; } }

        public OleDbParameter this[int index] { get { return m_Items[index]; } }

        public OleDbParameter Add(string name, OleDbType type, int size)
        {
            OleDbParameter parameter = new OleDbParameter(name, null) { OleDbType = type, Size = size };
            m_Items.Add(parameter);
            return parameter;
        }

        public OleDbParameter AddWithValue(string name, object value)
        {
            OleDbParameter parameter = new OleDbParameter(name, value);
            m_Items.Add(parameter);
            return parameter;
        }

        public void Clear()
        {
            m_Items.Clear();
        }
    }

    /// <summary>
    /// Reads the OLE DB connection string (Provider=SQLOLEDB;Data Source=host,port;Initial Catalog=db;
    /// User ID=..;Password=..). Open checks the server and the login; every command then borrows a
    /// pooled MariaDB session of its own, so a connection left open holds nothing.
    /// </summary>
    public sealed class OleDbConnection : IDisposable
    {
        /// <summary>The SQL Server behaviour MariaDB offers: [names], "names", no backslash escapes.
        /// Not strict: like SQL Server, '' is read as 0 for a number and as the zero date (read back
        /// as SQL Server's 1900-01-01) for a date; text too long for its column is refused by
        /// OleDbCommand, as SQL Server does.</summary>
        internal const string SqlMode = "MSSQL,NO_BACKSLASH_ESCAPES,NO_ENGINE_SUBSTITUTION";

        private ConnectionState m_State = ConnectionState.Closed;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State { get { return m_State; } }

        public void Open()
        {
            if (m_State == ConnectionState.Open)
                throw new InvalidOperationException("The connection is already open.");
            // Open only checks that a session can be made and then drops it. Unlike
            // System.Data.OleDb, no connection is held, so session state such as variables or
            // temporary tables does not carry from one command to the next.
            using (MySqlConnection connection = CreateSession())
            {
            }
            m_State = ConnectionState.Open;
        }

        public void Close()
        {
            // Closing only resets the state flag, because no session is kept open to release.
            m_State = ConnectionState.Closed;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>An open MariaDB session in the program's SQL mode.</summary>
        internal MySqlConnection CreateSession()
        {
            MySqlConnection connection = new MySqlConnection(ToMySql(ConnectionString));
            connection.Open();
            try
            {
                using (MySqlCommand command = new MySqlCommand("SET SESSION sql_mode = '" + SqlMode + "'", connection))
                    command.ExecuteNonQuery();
            }
            catch
            {
                connection.Dispose();
                throw;
            }
            return connection;
        }

        internal static string ToMySql(string oleDbConnectionString)
        {
            if (string.IsNullOrWhiteSpace(oleDbConnectionString))
                throw new InvalidOperationException("The ConnectionString property has not been initialized.");
            DbConnectionStringBuilder source = new DbConnectionStringBuilder { ConnectionString = oleDbConnectionString };
            MySqlConnectionStringBuilder target = new MySqlConnectionStringBuilder
            {
                Server = "127.0.0.1",
                Port = 3307,
                AllowUserVariables = true,
                SslMode = MySqlSslMode.None,
                CharacterSet = "utf8mb4",
                ConvertZeroDateTime = true,
                MaximumPoolSize = 200
            };
            foreach (string key in source.Keys)
            {
                string value = Convert.ToString(source[key]).Trim();
                switch (key.ToLowerInvariant())
                {
                    case "data source":
                    case "server":
                    case "address":
                    case "addr":
                        Match m = Regex.Match(value, @"^(?:tcp:)?([^,\\]*)(?:\\[^,]*)?(?:,(\d+))?$", RegexOptions.IgnoreCase);
                        string host = m.Success ? m.Groups[1].Value.Trim() : value;
                        target.Server = host == "" || host == "." || host.Equals("(local)", StringComparison.OrdinalIgnoreCase) ? "127.0.0.1" : host;
                        if (m.Success && m.Groups[2].Success)
                            target.Port = uint.Parse(m.Groups[2].Value);
                        break;
                    case "initial catalog":
                    case "database":
                        target.Database = value;
                        break;
                    case "user id":
                    case "uid":
                    case "user":
                        target.UserID = value;
                        break;
                    case "password":
                    case "pwd":
                        target.Password = Convert.ToString(source[key]);
                        break;
                    case "connect timeout":
                    case "connection timeout":
                        target.ConnectionTimeout = uint.Parse(value);
                        break;
                }
            }
            return target.ConnectionString;
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        private readonly OleDbParameterCollection m_Parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public OleDbConnection Connection { get; set; }

        public string CommandText { get; set; }

        public OleDbParameterCollection Parameters { get { return m_Parameters; } }

        /// <summary>
        /// An INSERT or UPDATE that would cut text to fit its column is undone and refused
        /// ("String or binary data would be truncated."), as SQL Server does.
        /// </summary>
        public int ExecuteNonQuery()
        {
            using (MySqlConnection session = OpenSession())
            using (MySqlCommand command = CreateCommand(session))
            {
                bool change = Regex.IsMatch(command.CommandText, @"^\s*(INSERT|UPDATE)\b", RegexOptions.IgnoreCase);
                if (!change)
                    return Log(command, () => command.ExecuteNonQuery());
                using (MySqlTransaction transaction = session.BeginTransaction())
                {
                    command.Transaction = transaction;
                    int rows = Log(command, () => command.ExecuteNonQuery());
                    List<string> truncated = new List<string>();
                    using (MySqlCommand warnings = new MySqlCommand("SHOW WARNINGS", session, transaction))
                    using (MySqlDataReader reader = warnings.ExecuteReader())
                        while (reader.Read())
                            if (Convert.ToInt32(reader["Code"]) == 1265 && Convert.ToString(reader["Level"]) == "Warning")
                                truncated.Add(Regex.Match(Convert.ToString(reader["Message"]), "column '([^']*)'").Groups[1].Value);
                    string table = Regex.Match(command.CommandText, @"^\s*(?:INSERT\s+INTO|UPDATE)\s+\[?([\w.]+)", RegexOptions.IgnoreCase).Groups[1].Value;
                    foreach (string column in truncated)
                    {
                        // The same warning tells of '' read as a date; only text cut short is refused.
                        using (MySqlCommand type = new MySqlCommand("SELECT DATA_TYPE FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @t AND COLUMN_NAME = @c", session, transaction))
                        {
                            type.Parameters.AddWithValue("@t", table.Substring(table.LastIndexOf('.') + 1));
                            type.Parameters.AddWithValue("@c", column);
                            if (Regex.IsMatch(Convert.ToString(type.ExecuteScalar()), "char|text|binary|blob"))
                                throw new InvalidOperationException("String or binary data would be truncated (column " + column + ").");
                        }
                    }
                    transaction.Commit();
                    return rows;
                }
            }
        }

        /// <summary>
        /// The body is empty here; each session is disposed inside the call that opened it.
        /// </summary>
        public void Dispose()
        {
        }

        internal MySqlConnection OpenSession()
        {
            if (Connection == null)
                throw new InvalidOperationException("ExecuteNonQuery: Connection property has not been initialized.");
            if (Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteNonQuery requires an open and available Connection.");
            return Connection.CreateSession();
        }

        /// <summary>Each database's bit (TINYINT(1)) column names, read when a statement holds 'True' or
        /// 'False'; forgotten when a statement changes the tables.</summary>
        private static readonly Dictionary<string, HashSet<string>> s_BitColumns = new Dictionary<string, HashSet<string>>();

        private static ICollection<string> BitColumns(MySqlConnection session, string sql)
        {
            lock (s_BitColumns)
            {
                if (Regex.IsMatch(sql, @"^\s*(CREATE|ALTER|DROP|sp_RENAME)\b", RegexOptions.IgnoreCase | RegexOptions.Multiline))
                    s_BitColumns.Clear();
                if (!Regex.IsMatch(sql, "'(true|false)'", RegexOptions.IgnoreCase))
                    return new string[0];
                HashSet<string> columns;
                if (!s_BitColumns.TryGetValue(session.Database, out columns))
                {
                    // Names that are bit in every table that has them.
                    columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    using (MySqlCommand command = new MySqlCommand("SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() GROUP BY COLUMN_NAME HAVING MIN(COLUMN_TYPE = 'tinyint(1)') = 1", session))
                    using (MySqlDataReader reader = command.ExecuteReader())
                        while (reader.Read())
                            columns.Add(reader.GetString(0));
                    s_BitColumns[session.Database] = columns;
                }
                return columns;
            }
        }

        internal MySqlCommand CreateCommand(MySqlConnection session)
        {
            MySqlCommand command = new MySqlCommand(TSqlRewriter.Rewrite(CommandText, BitColumns(session, CommandText ?? "")), session);
            for (int i = 0; i < m_Parameters.Count; i++)
                command.Parameters.AddWithValue("@p" + i, m_Parameters[i].Value ?? DBNull.Value);
            return command;
        }

        /// <summary>With IXLEVEX_SQL_LOG set to a file, each statement (and its error) is appended there.</summary>
        internal static TResult Log<TResult>(MySqlCommand command, Func<TResult> run)
        {
            string file = Environment.GetEnvironmentVariable("IXLEVEX_SQL_LOG");
            try
            {
                TResult result = run();
                if (!string.IsNullOrEmpty(file))
                    lock (typeof(OleDbCommand)) File.AppendAllText(file, command.CommandText + "\n-- ok\n");
                return result;
            }
            catch (Exception exc)
            {
                if (!string.IsNullOrEmpty(file))
                    lock (typeof(OleDbCommand)) File.AppendAllText(file, command.CommandText + "\n-- ERROR " + exc.Message + "\n");
                throw;
            }
        }
    }

    public sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbCommand SelectCommand { get; set; }
        /// <summary>
        /// These are stored but never read: this adapter has no Update method, unlike
        /// DbDataAdapter, which runs them to write changes back.
        /// </summary>
        public OleDbCommand InsertCommand { get; set; }
        public OleDbCommand UpdateCommand { get; set; }
        public OleDbCommand DeleteCommand { get; set; }

        /// <summary>
        /// Fills the table from the first result set, as DbDataAdapter.Fill does: columns are matched
        /// by name and missing ones added; an unnamed column becomes Column1, Column2...; a repeated
        /// name gets 1, 2... appended.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            // Fill needs the connection already open, because OpenSession throws otherwise. This
            // differs from DbDataAdapter.Fill, which opens a closed connection itself and closes
            // it again afterwards.
            using (MySqlConnection session = SelectCommand.OpenSession())
            using (MySqlCommand command = SelectCommand.CreateCommand(session))
            using (MySqlDataReader reader = OleDbCommand.Log(command, () => command.ExecuteReader()))
            {
                while (reader.FieldCount == 0 && reader.NextResult())
                {
                }
                if (reader.FieldCount == 0)
                    return 0;
                var schema = reader.GetColumnSchema();
                int fields = reader.FieldCount;
                DataColumn[] columns = new DataColumn[fields];
                Type[] types = new Type[fields];
                HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                int unnamed = 0;
                for (int i = 0; i < fields; i++)
                {
                    string name = reader.GetName(i);
                    if (name.Length == 0 || Regex.IsMatch(name, @"^\d|[(),'*+\-/=<>.]"))
                        name = "Column" + (++unnamed);
                    string unique = name;
                    for (int n = 1; names.Contains(unique); n++)
                        unique = name + n;
                    names.Add(unique);
                    types[i] = SqlServerType(reader.GetFieldType(i), schema[i]);
                    columns[i] = dataTable.Columns.Contains(unique) ? dataTable.Columns[unique] : dataTable.Columns.Add(unique, types[i]);
                }
                int rows = 0;
                dataTable.BeginLoadData();
                try
                {
                    while (reader.Read())
                    {
                        DataRow row = dataTable.NewRow();
                        for (int i = 0; i < fields; i++)
                        {
                            object value = reader.GetValue(i);
                            if (value is DateTime && (DateTime)value == DateTime.MinValue)
                                value = new DateTime(1900, 1, 1);
                            else if (value != DBNull.Value && value.GetType() != types[i])
                                value = Convert.ChangeType(value, types[i]);
                            row[columns[i]] = value;
                        }
                        dataTable.Rows.Add(row);
                        rows++;
                    }
                }
                finally
                {
                    dataTable.EndLoadData();
                }
                dataTable.AcceptChanges();
                return rows;
            }
        }

        /// <summary>
        /// SQL Server gives int for COUNT and for sums of int (MariaDB: BIGINT and DECIMAL(n,0)); the
        /// program has no bigint columns.
        /// </summary>
        private static Type SqlServerType(Type type, DbColumn column)
        {
            if (type == typeof(long) || type == typeof(ulong) || type == typeof(uint))
                return typeof(int);
            if (type == typeof(decimal) && column.NumericScale == 0 && string.IsNullOrEmpty(column.BaseColumnName))
                return typeof(int);
            return type;
        }

        public void Dispose()
        {
        }
    }
}
