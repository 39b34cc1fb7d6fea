// A stand-in for System.Data.OleDb and the Jet engine, compiled into the program only on Mono
// (see src/Belrirex_Propisi.csproj): Mono throws NotImplementedException for OleDb and has no Jet.
// It hands the SQL to SQLite through Mono.Data.Sqlite, on the file named by Data Source, which is
// made from the schema text "<Data Source>.sql" beside it when missing. On Windows the real OleDb
// is used. Only the members cls.cOleDbDatabase uses are here, and Jet's behaviour where the program
// relies on it: "Select @@IDENTITY", integers as Int32 (Long Integer), errors as OleDbException
// with Jet's E_FAIL code. The database password in the connection string is ignored.
namespace System.Data.OleDb
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data.Common;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using Mono.Data.Sqlite;

    public sealed class OleDbException : ExternalException
    {
        /// <summary>
        /// The real OleDbException also carries an Errors collection of provider errors; this one
        /// carries only the message and the fixed E_FAIL error code.
        /// </summary>
        internal OleDbException(string message)
            : base(message, -2147467259)
        {
        }

        // Runs Action, turning an error reported by SQLite into Jet's OleDbException.
        internal static T Run<T>(Func<T> Action)
        {
            try
            {
                return Action();
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e.Message);
            }
        }
    }

    public sealed class OleDbConnection : IDisposable
    {
        private SqliteConnection _Sqlite;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return _Sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        internal SqliteConnection Sqlite
        {
            get
            {
                if (_Sqlite == null)
                    throw new InvalidOperationException("The connection is not open.");
                return _Sqlite;
            }
        }

        public void Open()
        {
            if (_Sqlite != null)
                throw new InvalidOperationException("The connection is already open.");
            DbConnectionStringBuilder Builder = new DbConnectionStringBuilder();
            Builder.ConnectionString = ConnectionString;
            object Source;
            if (!Builder.TryGetValue("Data Source", out Source))
                throw new InvalidOperationException("The connection string has no Data Source.");
            // Native sqlite does not see MONO_IOMAP, so the path is given with '/'.
            string Path = Source.ToString().Replace('\\', '/');
            string Schema = null;
            if (!File.Exists(Path))
            {
                if (!File.Exists(Path + ".sql"))
                    throw new OleDbException("Could not find file '" + Path + "'.");
                Schema = File.ReadAllText(Path + ".sql");
            }
            SqliteConnection Connection = new SqliteConnection("Data Source=" + Path + ";Version=3");
            try
            {
                OleDbException.Run(() =>
                {
                    Connection.Open();
                    if (Schema != null)
                        using (SqliteCommand Cmd = new SqliteCommand(Schema, Connection))
                            Cmd.ExecuteNonQuery();
                    return 0;
                });
            }
            catch
            {
                Connection.Dispose();
                if (Schema != null)
                    File.Delete(Path);
                throw;
            }
            _Sqlite = Connection;
        }

        public void Close()
        {
            if (_Sqlite != null)
                _Sqlite.Dispose();
            _Sqlite = null;
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(OleDbException.Run(() => Sqlite.BeginTransaction()));
        }

        public void Dispose()
        {
            Close();
        }
    }

    public sealed class OleDbTransaction : IDisposable
    {
        internal readonly SqliteTransaction Sqlite;

        internal OleDbTransaction(SqliteTransaction Transaction)
        {
            Sqlite = Transaction;
        }

        public void Commit()
        {
            OleDbException.Run(() => { Sqlite.Commit(); return 0; });
        }

        public void Rollback()
        {
            OleDbException.Run(() => { Sqlite.Rollback(); return 0; });
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }
    }

    public sealed class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection : Collection<OleDbParameter>
    {
    }

    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
            CommandType = CommandType.Text;
            CommandTimeout = 30;
            Parameters = new OleDbParameterCollection();
        }

        public string CommandText { get; set; }
        // StoredProcedure is not supported beyond running CommandText.
        public CommandType CommandType { get; set; }
        public int CommandTimeout { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            return OleDbException.Run(() => { using (SqliteCommand Cmd = Build()) return Cmd.ExecuteNonQuery(); });
        }

        public object ExecuteScalar()
        {
            return OleDbException.Run(() => { using (SqliteCommand Cmd = Build()) return OleDbDataReader.Jet(Cmd.ExecuteScalar()); });
        }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            SqliteCommand Cmd = Build();
            try
            {
                SqliteDataReader Reader = OleDbException.Run(() => Cmd.ExecuteReader(behavior & ~CommandBehavior.CloseConnection));
                return new OleDbDataReader(Reader, Cmd, (behavior & CommandBehavior.CloseConnection) != 0 ? Connection : null);
            }
            catch
            {
                Cmd.Dispose();
                throw;
            }
        }

        public void Dispose()
        {
        }

        private SqliteCommand Build()
        {
            SqliteConnection Sqlite = Connection.Sqlite;
            // Jet's @@IDENTITY: the id last inserted on this connection.
            SqliteCommand Cmd = new SqliteCommand(Regex.Replace(CommandText, @"@@IDENTITY\b", "last_insert_rowid()", RegexOptions.IgnoreCase), Sqlite);
            Cmd.CommandTimeout = CommandTimeout;
            // A transaction already committed or rolled back (or of another connection) is left out.
            if (Transaction != null && Transaction.Sqlite.Connection == Sqlite)
                Cmd.Transaction = Transaction.Sqlite;
            // Bound in order to '?' placeholders, by name where CommandText names the parameter.
            foreach (OleDbParameter P in Parameters)
            {
                SqliteParameter S = new SqliteParameter();
                // Real OleDb ignores parameter names and binds only by position to '?'
                // placeholders. Here a name that appears in CommandText is bound by that name
                // instead, and any other parameter is bound by position.
                if (!string.IsNullOrEmpty(P.ParameterName) && CommandText.IndexOf(P.ParameterName, StringComparison.OrdinalIgnoreCase) >= 0)
                    S.ParameterName = P.ParameterName;
                S.Value = P.Value ?? DBNull.Value;
                Cmd.Parameters.Add(S);
            }
            return Cmd;
        }
    }

    public sealed class OleDbDataReader : IDisposable
    {
        internal SqliteDataReader _Reader;
        private readonly SqliteCommand _Command;
        private readonly OleDbConnection _CloseConnection;

        internal OleDbDataReader(SqliteDataReader Reader, SqliteCommand Command, OleDbConnection CloseConnection)
        {
            _Reader = Reader;
            _Command = Command;
            _CloseConnection = CloseConnection;
        }

        public int FieldCount { get { return _Reader.FieldCount; } }

        public bool Read()
        {
            return OleDbException.Run(() => _Reader.Read());
        }

        public string GetName(int i)
        {
            return _Reader.GetName(i);
        }

        public object GetValue(int i)
        {
            return Jet(_Reader.GetValue(i));
        }

        public void Close()
        {
            if (_Reader == null)
                return;
            _Reader.Dispose();
            _Command.Dispose();
            _Reader = null;
            if (_CloseConnection != null)
                _CloseConnection.Close();
        }

        public void Dispose()
        {
            Close();
        }

        // SQLite's 64-bit integers come back as Jet's Long Integer (Int32) where they fit.
        internal static object Jet(object Value)
        {
            if (Value is long && (long)Value >= int.MinValue && (long)Value <= int.MaxValue)
                return (int)(long)Value;
            return Value;
        }
    }

    public sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbCommand SelectCommand { get; private set; }

        public int Fill(DataTable dataTable)
        {
            return Load(dataTable, true);
        }

        /// <summary>
        /// schemaType is ignored and the whole query runs, rows included. The real adapter asks
        /// only for schema and key information, and it also sets the primary key, MaxLength and
        /// AutoIncrement. Here only the column names and types are added.
        /// </summary>
        public DataTable FillSchema(DataTable dataTable, SchemaType schemaType)
        {
            Load(dataTable, false);
            return dataTable;
        }

        public void Dispose()
        {
        }

        // Makes the columns (named as SQLite reports them) and, if Rows, loads the rows.
        private int Load(DataTable Table, bool Rows)
        {
            using (OleDbDataReader Reader = SelectCommand.ExecuteReader(CommandBehavior.Default))
            {
                List<object[]> Data = new List<object[]>();
                while (Reader.Read())
                {
                    object[] Values = new object[Reader.FieldCount];
                    for (int i = 0; i < Values.Length; i++)
                        Values[i] = Reader.GetValue(i);
                    Data.Add(Values);
                }
                DataColumn[] Columns = new DataColumn[Reader.FieldCount];
                HashSet<string> Used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < Columns.Length; i++)
                {
                    string Name = Reader.GetName(i);
                    for (int n = 1; !Used.Add(Name); n++)
                        Name = Reader.GetName(i) + n;
                    Columns[i] = Table.Columns.Contains(Name) ? Table.Columns[Name] : Table.Columns.Add(Name, ColumnType(Reader._Reader.GetDataTypeName(i), Data, i));
                }
                if (!Rows)
                    return 0;
                foreach (object[] Values in Data)
                {
                    DataRow Row = Table.NewRow();
                    for (int i = 0; i < Columns.Length; i++)
                        Row[Columns[i]] = Values[i];
                    Table.Rows.Add(Row);
                    Row.AcceptChanges();
                }
                return Data.Count;
            }
        }

        // The declared type where SQLite gives one, else that of the first value; text otherwise.
        private static Type ColumnType(string Declared, List<object[]> Data, int i)
        {
            string D = (Declared ?? string.Empty).ToUpperInvariant();
            if (D.Contains("INT"))
                return typeof(int);
            if (D.Contains("CHAR") || D.Contains("TEXT") || D.Contains("CLOB"))
                return typeof(string);
            if (D.Contains("REAL") || D.Contains("FLOA") || D.Contains("DOUB"))
                return typeof(double);
            foreach (object[] Values in Data)
                if (!(Values[i] is DBNull))
                    return Values[i].GetType();
            return typeof(string);
        }
    }
}
