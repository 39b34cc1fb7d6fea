/*
 * Thin ADO.NET wrappers for SQL Server and OLE DB that have the same shape. The parameter
 * collections are keyed by parameter name. Each database object owns one connection, and every
 * query method opens it, builds a command with the configured timeout, attaches the caller's
 * parameters and any current transaction, and runs the command. Afterwards it detaches the
 * parameters, disposes the command and closes the connection unless a transaction is pending.
 * Transaction_Begin keeps one connection open across calls until Transaction_Commit or
 * Transaction_Rollback clears the transaction and closes it. The parameterless constructors read a
 * static connection string that must be set first.
 */
namespace cls
{
    using System;
    using System.Collections.ObjectModel;
    using System.Data.SqlClient;
    using System.Data.OleDb;
    using System.Data;

    /// <summary>
    /// cSqlParameters
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class cSqlParameters : KeyedCollection<string, SqlParameter>
    {
        public cSqlParameters()
            : base()
        {
        }

        protected override string GetKeyForItem(SqlParameter item)
        {
            return item.ParameterName;
        }

        /// <summary>
        /// SqlClient infers the SqlDbType from the runtime type of Value.
        /// </summary>
        public void AddInput(string ParameterName, object Value)
        {
            this.Add(new SqlParameter(ParameterName, Value));
        }

        public void AddInput(string ParameterName, object Value, SqlDbType Type, int Size)
        {
            SqlParameter P = new SqlParameter(ParameterName, Type, Size);
            P.Value = Value;
            this.Add(P);
        }

        public void AddInput(string ParameterName, object Value, SqlDbType Type, int Size, bool EmptyString2Null)
        {
            SqlParameter P = new SqlParameter(ParameterName, Type, Size);
            if (EmptyString2Null && Convert.ToString(Value) == string.Empty)
            {
                P.Value = System.DBNull.Value;
            }
            else
            {
                P.Value = Value;
            }
            this.Add(P);
        }

        /// <summary>
        /// The size stays 0. Variable-length types such as NVarChar need the overload that takes
        /// Size before SqlClient can return their value.
        /// </summary>
        public void AddOutput(string ParameterName, SqlDbType Type)
        {
            SqlParameter P = new SqlParameter();
            P.ParameterName = ParameterName;
            P.SqlDbType = Type;
            P.Direction = ParameterDirection.Output;
            this.Add(P);
        }

        public void AddOutput(string ParameterName, SqlDbType Type, int Size)
        {
            SqlParameter P = new SqlParameter(ParameterName, Type, Size);
            P.Direction = ParameterDirection.Output;
            this.Add(P);
        }

        /// <summary>
        /// Always named "ReturnValue", so only one such parameter fits in the collection. After the
        /// call, the procedure's return code is read through Parameters["ReturnValue"].Value.
        /// </summary>
        public void AddReturn(SqlDbType Type, int Size)
        {
            SqlParameter P = new SqlParameter("ReturnValue", Type, Size);
            P.Direction = ParameterDirection.ReturnValue;
            this.Add(P);
        }

    }


    /// <summary>
    /// cOleDbParameters
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class cOleDbParameters : KeyedCollection<string, OleDbParameter>
    {
        public cOleDbParameters()
            : base()
        {
        }

        /// <summary>
        /// OLE DB binds "?" placeholders by position, not by name. The order in which parameters
        /// are added must therefore match their order in the command text, and the name serves only
        /// as this collection's key.
        /// </summary>
        protected override string GetKeyForItem(OleDbParameter item)
        {
            return item.ParameterName;
        }
    }


    /// <summary>
    /// Wraps one SqlConnection for the object's lifetime. Each query method opens it on demand and
    /// closes it afterwards, unless a transaction holds it open. The attribute makes the debugger
    /// step over these members.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class cSqlDatabase : IDisposable
    {
        /// <summary>
        /// Static, so all instances share it. The parameterless constructor reads it when the
        /// object is created, and later changes affect only objects built afterwards.
        /// </summary>
        private static string _ConnectionString;
        private SqlConnection _SqlConnection;
        private SqlTransaction _SqlTransaction;

        /// <summary>
        /// In seconds, copied onto every command the object creates.
        /// </summary>
        private int _CommandTimeout = 180;

        private bool _disposedValue = false;

        /// <summary>
        /// The connection is created but not opened here. The first query or Transaction_Begin
        /// opens it.
        /// </summary>
        public cSqlDatabase()
        {
            _SqlConnection = new SqlConnection(ConnectionString);            
        }

        public cSqlDatabase(string ConnectionString)
        {
            _SqlConnection = new SqlConnection(ConnectionString);
        }

        public int CommandTimeout
        {
            get { return _CommandTimeout; }
            set { _CommandTimeout = value; }
        }

        public static string ConnectionString
        {
            get { return _ConnectionString; }
            set { _ConnectionString = value; }
        }

        public SqlConnection SqlConnection
        {
            get { return _SqlConnection; }
        }

        /// <summary>
        /// The setter can attach a transaction begun elsewhere. It must belong to this object's
        /// connection, because SqlClient rejects a command whose transaction comes from another
        /// connection.
        /// </summary>
        public SqlTransaction SqlTransaction
        {
            get { return _SqlTransaction; }
            set { _SqlTransaction = value; }
        }


        /// <summary>
        /// Closed opens, Open does nothing, and any other state, such as Broken, is closed and
        /// reopened. Every query method starts here, so a connection left broken by an earlier
        /// error is recovered on the next call.
        /// </summary>
        public void Open()
        {
            if (_SqlConnection.State == ConnectionState.Closed)
                _SqlConnection.Open();
            else
                if (_SqlConnection.State != ConnectionState.Open)
                {
                    _SqlConnection.Close();
                    _SqlConnection.Open();
                }
        }

        public void Close()
        {
            _SqlConnection.Close();
        }

        /// <summary>
        /// While _SqlTransaction is set, every query method enlists its command in the transaction
        /// and leaves the connection open. This keeps all statements on one connection until commit
        /// or rollback.
        /// </summary>
        public void Transaction_Begin()
        {
            this.Open();
            _SqlTransaction = _SqlConnection.BeginTransaction();
        }

        /// <summary>
        /// Commits only when a transaction exists, then always clears it and closes the connection,
        /// so calling it with no transaction just closes. If Commit throws, the lines after it do
        /// not run and the transaction stays set.
        /// </summary>
        public void Transaction_Commit()
        {
            if (_SqlTransaction != null)
                SqlTransaction.Commit();
            _SqlTransaction = null;
            this.Close();
        }

        /// <summary>
        /// Mirrors Transaction_Commit. Clearing the field ends transaction mode, so later calls
        /// close the connection after each command again.
        /// </summary>
        public void Transaction_Rollback()
        {
            if (_SqlTransaction != null)
                SqlTransaction.Rollback();
            _SqlTransaction = null;
            this.Close();

        }
        /// <summary>
        /// Rows are buffered into a new DataTable, so the connection can be closed before the
        /// caller reads them. Parameters must not be null, because it is enumerated directly.
        /// </summary>
        public DataTable Sql_Select(string Sql, cSqlParameters Parameters)
        {
            this.Open();

            DataTable Data = null;

            SqlCommand SqlCommand = null;
            SqlDataAdapter SqlDataAdapter = null;
            try
            {
                Data = new DataTable();
                SqlCommand = new SqlCommand(Sql, _SqlConnection);
                SqlCommand.CommandType = CommandType.Text;
                SqlCommand.CommandTimeout = _CommandTimeout;
                // The caller's SqlParameter objects themselves are attached, so output values set
                // by the server show up in the caller's collection.
                foreach (SqlParameter Parameter in Parameters)
                {
                    SqlCommand.Parameters.Add(Parameter);
                }
                // SqlClient requires a command on a connection with a pending transaction to carry
                // that transaction. Without this assignment, the query would fail during a
                // transaction.
                if (_SqlTransaction != null)
                    SqlCommand.Transaction = _SqlTransaction;
                SqlDataAdapter = new SqlDataAdapter(SqlCommand);
                // The connection is already open, so Fill leaves it open and the finally block
                // decides whether to close it.
                SqlDataAdapter.Fill(Data);

                return Data;
            }
            finally
            {
                // A SqlParameter can belong to only one command at a time. Detaching the
                // parameters lets the same cSqlParameters be passed to a later call.
                SqlCommand.Parameters.Clear();
                SqlDataAdapter.Dispose();
                SqlCommand.Dispose();

                // Closing only when no transaction is pending keeps the transaction's connection
                // alive for the next statement.
                if (_SqlTransaction == null)
                    this.Close();
            }
        }

        /// <summary>
        /// Same flow as the parameterised overload, with the SQL run as given.
        /// </summary>
        public DataTable Sql_Select(string Sql)
        {
            this.Open();

            DataTable Data = null;

            SqlCommand SqlCommand = null;
            SqlDataAdapter SqlDataAdapter = null;
            try
            {
                Data = new DataTable();
                SqlCommand = new SqlCommand(Sql, _SqlConnection);
                SqlCommand.CommandType = CommandType.Text;
                SqlCommand.CommandTimeout = _CommandTimeout;
                if (_SqlTransaction != null)
                    SqlCommand.Transaction = _SqlTransaction;
                SqlDataAdapter = new SqlDataAdapter(SqlCommand);
                SqlDataAdapter.Fill(Data);

                return Data;
            }
            finally
            {
                SqlCommand.Parameters.Clear();
                SqlDataAdapter.Dispose();
                SqlCommand.Dispose();

                if (_SqlTransaction == null)
                    this.Close();
            }
        }

        /// <summary>
        /// Runs a statement for its side effects and discards the affected-row count.
        /// </summary>
        public void Sql_Exec(string Sql)
        {
            this.Open();

            SqlCommand Cmd = null;

            try
            {
                Cmd = new SqlCommand(Sql, _SqlConnection);
                Cmd.CommandType = CommandType.Text;
                Cmd.CommandTimeout = _CommandTimeout;
                if (_SqlTransaction != null)
                    Cmd.Transaction = _SqlTransaction;
                Cmd.ExecuteNonQuery();
            }
            finally
            {
                Cmd.Parameters.Clear();
                Cmd.Dispose();

                if (_SqlTransaction == null)
                    this.Close();
            }
        }

        /// <summary>
        /// Same flow as Sql_Exec, with the caller's parameters attached by name.
        /// </summary>
        public void Sql_Exec(string Sql, cSqlParameters Parameters)
        {
            this.Open();

            SqlCommand Cmd = null;

            try
            {
                Cmd = new SqlCommand(Sql, _SqlConnection);
                Cmd.CommandType = CommandType.Text;
                Cmd.CommandTimeout = _CommandTimeout;
                foreach (SqlParameter Parameter in Parameters)
                {
                    Cmd.Parameters.Add(Parameter);
                }
                if (_SqlTransaction != null)
                    Cmd.Transaction = _SqlTransaction;
                Cmd.ExecuteNonQuery();
            }
            finally
            {
                Cmd.Parameters.Clear();
                Cmd.Dispose();

                if (_SqlTransaction == null)
                    this.Close();
            }
        }

        /// <summary>
        /// The name is sent as a stored procedure, so the parameters map to the procedure's
        /// declared parameters. Output and return values are in the caller's collection after the
        /// call.
        /// </summary>
        public DataTable SP_Select(string StoredProcedureName, cSqlParameters Parameters)
        {
            this.Open();

            DataTable Data = null;

            SqlCommand SqlCommand = null;
            SqlDataAdapter SqlDataAdapter = null;
            try
            {
                Data = new DataTable();
                SqlCommand = new SqlCommand(StoredProcedureName, _SqlConnection);
                SqlCommand.CommandType = CommandType.StoredProcedure;
                SqlCommand.CommandTimeout = _CommandTimeout;
                foreach (SqlParameter Parameter in Parameters)
                {
                    SqlCommand.Parameters.Add(Parameter);
                }
                if (_SqlTransaction != null)
                    SqlCommand.Transaction = _SqlTransaction;
                SqlDataAdapter = new SqlDataAdapter(SqlCommand);
                SqlDataAdapter.Fill(Data);

                return Data;
            }
            finally
            {
                SqlCommand.Parameters.Clear();
                SqlDataAdapter.Dispose();
                SqlCommand.Dispose();

                if (_SqlTransaction == null)
                    this.Close();

            }
        }
        /// <summary>
        /// Returns the affected-row count from ExecuteNonQuery, which is -1 when the procedure
        /// turns row counts off.
        /// </summary>
        public int SP_Execute(string StoredProcedureName, cSqlParameters Parameters)
        {
            this.Open();

            SqlCommand SqlCommand = null;

            try
            {
                SqlCommand = new SqlCommand(StoredProcedureName, _SqlConnection);
                SqlCommand.CommandType = CommandType.StoredProcedure;
                SqlCommand.CommandTimeout = _CommandTimeout;
                foreach (SqlParameter Parameter in Parameters)
                {
                    SqlCommand.Parameters.Add(Parameter);
                }
                if (_SqlTransaction != null)
                    SqlCommand.Transaction = _SqlTransaction;
                return SqlCommand.ExecuteNonQuery();
            }
            finally
            {
                SqlCommand.Parameters.Clear();
                SqlCommand.Dispose();

                if (_SqlTransaction == null)
                    this.Close();
            }
        }

        /// <summary>
        /// Returns an open reader, and the connection stays open even outside a transaction.
        /// Because of CommandBehavior.CloseConnection, closing or disposing the reader closes the
        /// connection, so the caller must do that. On failure the catch block closes the connection
        /// itself, unless a transaction is pending, and rethrows.
        /// </summary>
        public SqlDataReader SP_Reader(string StoredProcedureName, cSqlParameters Parameters)
        {
            this.Open();

            SqlCommand SqlCommand = null;

            try
            {
                SqlCommand = new SqlCommand(StoredProcedureName, _SqlConnection);
                SqlCommand.CommandType = CommandType.StoredProcedure;
                SqlCommand.CommandTimeout = _CommandTimeout;
                foreach (SqlParameter Parameter in Parameters)
                {
                    SqlCommand.Parameters.Add(Parameter);
                }
                if (_SqlTransaction != null)
                    SqlCommand.Transaction = _SqlTransaction;
                return SqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                if (_SqlTransaction == null)
                    this.Close();
                throw;
            }
            finally
            {
                // Runs on success too. The command is disposed and its parameters detached while
                // the returned reader is still in use.
                SqlCommand.Parameters.Clear();
                SqlCommand.Dispose();
            }
        }
        /// <summary>
        /// FillSchema returns the result set's columns, types and key information without any rows.
        /// SchemaType.Source keeps the source column names instead of applying table mappings.
        /// </summary>
        public DataTable SP_Schema(string StoredProcedureName, cSqlParameters Parameters)
        {
            this.Open();

            DataTable Data = null;

            SqlCommand SqlCommand = null;
            SqlDataAdapter SqlDataAdapter = null;
            try
            {
                Data = new DataTable();
                SqlCommand = new SqlCommand(StoredProcedureName, _SqlConnection);
                SqlCommand.CommandType = CommandType.StoredProcedure;
                SqlCommand.CommandTimeout = _CommandTimeout;
                foreach (SqlParameter Parameter in Parameters)
                {
                    SqlCommand.Parameters.Add(Parameter);
                }
                if (_SqlTransaction != null)
                    SqlCommand.Transaction = _SqlTransaction;
                SqlDataAdapter = new SqlDataAdapter(SqlCommand);
                SqlDataAdapter.FillSchema(Data, SchemaType.Source);

                return Data;
            }
            finally
            {
                SqlCommand.Parameters.Clear();
                SqlDataAdapter.Dispose();
                SqlCommand.Dispose();

                if (_SqlTransaction == null)
                    this.Close();
            }
        }

        // IDisposable
        private void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing. Disposing the connection also
            // closes it.
            if (!_disposedValue)
            {
                if (disposing)
                {
                    _SqlConnection.Dispose();
                    if (_SqlTransaction != null)
                        _SqlTransaction.Dispose();
                }
            }
            _disposedValue = true;
        }

        /// <summary>
        /// Call this when done, for example through a using block, to release the connection.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// The OLE DB counterpart of cSqlDatabase, with the same open, transaction and cleanup rules.
    /// It adds Sql_ExecScalar and Sql_Insert. It keeps its own static connection string, separate
    /// from the SQL Server one.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class cOleDbDatabase : IDisposable
    {
        /// <summary>
        /// Separate from cSqlDatabase's static string, so each provider's string must be set on its
        /// own class.
        /// </summary>
        private static string _ConnectionString;
        private OleDbConnection _OleDbConnection;
        private OleDbTransaction _OleDbTransaction;

        private int _CommandTimeout = 180;

        private bool _disposedValue = false;

        public cOleDbDatabase()
        {
            _OleDbConnection = new OleDbConnection(ConnectionString);
        }

        public cOleDbDatabase(string ConnectionString)
        {
            _OleDbConnection = new OleDbConnection(ConnectionString);
        }

        public int CommandTimeout
        {
            get { return _CommandTimeout; }
            set { _CommandTimeout = value; }
        }

        public static string ConnectionString
        {
            get { return _ConnectionString; }
            set { _ConnectionString = value; }
        }

        public OleDbConnection OleDbConnection
        {
            get { return _OleDbConnection; }
        }

        public OleDbTransaction OleDbTransaction
        {
            get { return _OleDbTransaction; }
            set { _OleDbTransaction = value; }
        }


        /// <summary>
        /// Same state handling as cSqlDatabase.Open: only Closed and Open are handled directly, and
        /// any other state is reset by closing and reopening.
        /// </summary>
        public void Open()
        {
            if (_OleDbConnection.State == ConnectionState.Closed)
                _OleDbConnection.Open();
            else
                if (_OleDbConnection.State != ConnectionState.Open)
                {
                    _OleDbConnection.Close();
                    _OleDbConnection.Open();
                }
        }

        public void Close()
        {
            _OleDbConnection.Close();
        }

        /// <summary>
        /// Statements issued until commit or rollback run on this one open connection inside the
        /// transaction.
        /// </summary>
        public void Transaction_Begin()
        {
            this.Open();
            _OleDbTransaction = _OleDbConnection.BeginTransaction();
        }

        /// <summary>
        /// Always clears the transaction and closes the connection, even when no transaction was
        /// started.
        /// </summary>
        public void Transaction_Commit()
        {
            if (_OleDbTransaction != null)
                OleDbTransaction.Commit();
            _OleDbTransaction = null;
            this.Close();
        }

        public void Transaction_Rollback()
        {
            if (_OleDbTransaction != null)
                OleDbTransaction.Rollback();
            _OleDbTransaction = null;
            this.Close();

        }
        /// <summary>
        /// The parameters are bound in collection order to the "?" placeholders in the text.
        /// </summary>
        public DataTable Sql_Select(string OleDb, cOleDbParameters Parameters)
        {
            this.Open();

            DataTable Data = null;

            OleDbCommand OleDbCommand = null;
            OleDbDataAdapter OleDbDataAdapter = null;
            try
            {
                Data = new DataTable();
                OleDbCommand = new OleDbCommand(OleDb, _OleDbConnection);
                OleDbCommand.CommandType = CommandType.Text;
                OleDbCommand.CommandTimeout = _CommandTimeout;
                foreach (OleDbParameter Parameter in Parameters)
                {
                    OleDbCommand.Parameters.Add(Parameter);
                }
                if (_OleDbTransaction != null)
                    OleDbCommand.Transaction = _OleDbTransaction;
                OleDbDataAdapter = new OleDbDataAdapter(OleDbCommand);
                OleDbDataAdapter.Fill(Data);

                return Data;
            }
            catch (Exception err)
            {
                // The exception is rethrown to the caller, and the finally block still runs its
                // cleanup.
                throw err;
            }
            finally
            {
                // Detaching lets the same OleDbParameter objects be attached to a later command.
                OleDbCommand.Parameters.Clear();
                OleDbDataAdapter.Dispose();
                OleDbCommand.Dispose();

                if (_OleDbTransaction == null)
                    this.Close();
            }
        }

        /// <summary>
        /// Runs the text as given, with no parameters. The rows are buffered before the connection
        /// closes.
        /// </summary>
        public DataTable Sql_Select(string OleDb)
        {
            this.Open();

            DataTable Data = null;

            OleDbCommand OleDbCommand = null;
            OleDbDataAdapter OleDbDataAdapter = null;
            try
            {
                Data = new DataTable();
                OleDbCommand = new OleDbCommand(OleDb, _OleDbConnection);
                OleDbCommand.CommandType = CommandType.Text;
                OleDbCommand.CommandTimeout = _CommandTimeout;
                if (_OleDbTransaction != null)
                    OleDbCommand.Transaction = _OleDbTransaction;
                OleDbDataAdapter = new OleDbDataAdapter(OleDbCommand);
                OleDbDataAdapter.Fill(Data);

                return Data;
            }
            finally
            {
                OleDbCommand.Parameters.Clear();
                OleDbDataAdapter.Dispose();
                OleDbCommand.Dispose();

                if (_OleDbTransaction == null)
                    this.Close();
            }
        }

        /// <summary>
        /// Runs the text for its side effects. The row count is discarded.
        /// </summary>
        public void Sql_Exec(string OleDb)
        {
            this.Open();

            OleDbCommand Cmd = null;

            try
            {
                Cmd = new OleDbCommand(OleDb, _OleDbConnection);
                Cmd.CommandType = CommandType.Text;
                Cmd.CommandTimeout = _CommandTimeout;
                if (_OleDbTransaction != null)
                    Cmd.Transaction = _OleDbTransaction;
                Cmd.ExecuteNonQuery();
            }
            finally
            {
                Cmd.Parameters.Clear();
                Cmd.Dispose();

                if (_OleDbTransaction == null)
                    this.Close();
            }
        }


        /// <summary>
        /// Same as the parameterless overload, with the parameters bound by position.
        /// </summary>
        public void Sql_Exec(string OleDb, cOleDbParameters Parameters)
        {
            this.Open();

            OleDbCommand Cmd = null;

            try
            {
                Cmd = new OleDbCommand(OleDb, _OleDbConnection);
                Cmd.CommandType = CommandType.Text;
                Cmd.CommandTimeout = _CommandTimeout;
                foreach (OleDbParameter Parameter in Parameters)
                {
                    Cmd.Parameters.Add(Parameter);
                }
                if (_OleDbTransaction != null)
                    Cmd.Transaction = _OleDbTransaction;
                Cmd.ExecuteNonQuery();
            }
            finally
            {
                Cmd.Parameters.Clear();
                Cmd.Dispose();

                if (_OleDbTransaction == null)
                    this.Close();
            }
        }

        /// <summary>
        /// Returns the first column of the first row: null when there are no rows, and DBNull when
        /// that value is NULL.
        /// </summary>
        public object Sql_ExecScalar(string OleDb, cOleDbParameters Parameters)
        {
            this.Open();

            OleDbCommand Cmd = null;

            try
            {
                Cmd = new OleDbCommand(OleDb, _OleDbConnection);
                Cmd.CommandType = CommandType.Text;
                Cmd.CommandTimeout = _CommandTimeout;
                foreach (OleDbParameter Parameter in Parameters)
                {
                    Cmd.Parameters.Add(Parameter);
                }
                if (_OleDbTransaction != null)
                    Cmd.Transaction = _OleDbTransaction;
                return Cmd.ExecuteScalar();
            }
            finally
            {
                Cmd.Parameters.Clear();
                Cmd.Dispose();

                if (_OleDbTransaction == null)
                    this.Close();
            }
        }
        public object Sql_Insert(string OleDb, cOleDbParameters Parameters)
        {
            this.Open();

            OleDbCommand Cmd = null;

            try
            {
                Cmd = new OleDbCommand(OleDb, _OleDbConnection);
                Cmd.CommandType = CommandType.Text;
                Cmd.CommandTimeout = _CommandTimeout;
                foreach (OleDbParameter Parameter in Parameters)
                {
                    Cmd.Parameters.Add(Parameter);
                }
                if (_OleDbTransaction != null)
                    Cmd.Transaction = _OleDbTransaction;

                Cmd.ExecuteNonQuery();
                // Reusing the command keeps the connection and transaction from the insert. The
                // still-attached parameters have no placeholders in this text.
                Cmd.CommandText = "Select @@IDENTITY";
                return Cmd.ExecuteScalar();
            }
            finally
            {
                Cmd.Parameters.Clear();
                Cmd.Dispose();

                if (_OleDbTransaction == null)
                    this.Close();
            }
        }

        /// <summary>
        /// The stored procedure's result set is buffered into a new DataTable, and the parameters
        /// are bound by position.
        /// </summary>
        public DataTable SP_Select(string StoredProcedureName, cOleDbParameters Parameters)
        {
            this.Open();

            DataTable Data = null;

            OleDbCommand OleDbCommand = null;
            OleDbDataAdapter OleDbDataAdapter = null;
            try
            {
                Data = new DataTable();
                OleDbCommand = new OleDbCommand(StoredProcedureName, _OleDbConnection);
                OleDbCommand.CommandType = CommandType.StoredProcedure;
                OleDbCommand.CommandTimeout = _CommandTimeout;
                foreach (OleDbParameter Parameter in Parameters)
                {
                    OleDbCommand.Parameters.Add(Parameter);
                }
                if (_OleDbTransaction != null)
                    OleDbCommand.Transaction = _OleDbTransaction;
                OleDbDataAdapter = new OleDbDataAdapter(OleDbCommand);
                OleDbDataAdapter.Fill(Data);

                return Data;
            }
            finally
            {
                OleDbCommand.Parameters.Clear();
                OleDbDataAdapter.Dispose();
                OleDbCommand.Dispose();

                if (_OleDbTransaction == null)
                    this.Close();

            }
        }
        /// <summary>
        /// Returns the affected-row count reported by the provider for the procedure.
        /// </summary>
        public int SP_Execute(string StoredProcedureName, cOleDbParameters Parameters)
        {
            this.Open();

            OleDbCommand OleDbCommand = null;

            try
            {
                OleDbCommand = new OleDbCommand(StoredProcedureName, _OleDbConnection);
                OleDbCommand.CommandType = CommandType.StoredProcedure;
                OleDbCommand.CommandTimeout = _CommandTimeout;
                foreach (OleDbParameter Parameter in Parameters)
                {
                    OleDbCommand.Parameters.Add(Parameter);
                }
                if (_OleDbTransaction != null)
                    OleDbCommand.Transaction = _OleDbTransaction;
                return OleDbCommand.ExecuteNonQuery();
            }
            finally
            {
                OleDbCommand.Parameters.Clear();
                OleDbCommand.Dispose();

                if (_OleDbTransaction == null)
                    this.Close();
            }
        }

        /// <summary>
        /// As with the SQL Server version, the caller owns the returned reader, and closing it
        /// closes the connection. On failure the connection is closed here unless a transaction is
        /// pending.
        /// </summary>
        public OleDbDataReader SP_Reader(string StoredProcedureName, cOleDbParameters Parameters)
        {
            this.Open();

            OleDbCommand OleDbCommand = null;

            try
            {
                OleDbCommand = new OleDbCommand(StoredProcedureName, _OleDbConnection);
                OleDbCommand.CommandType = CommandType.StoredProcedure;
                OleDbCommand.CommandTimeout = _CommandTimeout;
                foreach (OleDbParameter Parameter in Parameters)
                {
                    OleDbCommand.Parameters.Add(Parameter);
                }
                if (_OleDbTransaction != null)
                    OleDbCommand.Transaction = _OleDbTransaction;
                return OleDbCommand.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                if (_OleDbTransaction == null)
                    this.Close();
                throw;
            }
            finally
            {
                OleDbCommand.Parameters.Clear();
                OleDbCommand.Dispose();
            }
        }
        /// <summary>
        /// Returns only the column definitions of the procedure's result, with no rows.
        /// </summary>
        public DataTable SP_Schema(string StoredProcedureName, cOleDbParameters Parameters)
        {
            this.Open();

            DataTable Data = null;

            OleDbCommand OleDbCommand = null;
            OleDbDataAdapter OleDbDataAdapter = null;
            try
            {
                Data = new DataTable();
                OleDbCommand = new OleDbCommand(StoredProcedureName, _OleDbConnection);
                OleDbCommand.CommandType = CommandType.StoredProcedure;
                OleDbCommand.CommandTimeout = _CommandTimeout;
                foreach (OleDbParameter Parameter in Parameters)
                {
                    OleDbCommand.Parameters.Add(Parameter);
                }
                if (_OleDbTransaction != null)
                    OleDbCommand.Transaction = _OleDbTransaction;
                OleDbDataAdapter = new OleDbDataAdapter(OleDbCommand);
                OleDbDataAdapter.FillSchema(Data, SchemaType.Source);

                return Data;
            }
            finally
            {
                OleDbCommand.Parameters.Clear();
                OleDbDataAdapter.Dispose();
                OleDbCommand.Dispose();

                if (_OleDbTransaction == null)
                    this.Close();
            }
        }

        // IDisposable
        private void Dispose(bool disposing)
        {
            // Repeated calls do nothing. The connection is disposed first, and then any
            // transaction still held.
            if (!_disposedValue)
            {
                if (disposing)
                {
                    _OleDbConnection.Dispose();
                    if (_OleDbTransaction != null)
                        _OleDbTransaction.Dispose();
                }
            }
            _disposedValue = true;
        }

        /// <summary>
        /// Releases the connection. Use it through a using block so this happens even when a query
        /// throws.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
