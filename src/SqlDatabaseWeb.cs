using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Diagnostics;


namespace DbTools.Common
{
    /// <summary>
    /// Static helpers around ADO.NET. Every dbName parameter in this class is passed straight to
    /// OpenConnection, so it must be a full connection string, not a database name.
    /// </summary>
    public class SqlDatabaseWeb
    {
        #region Connection Methods
        /// <summary>
        /// Create a SQL Connection Object based upon the connection
        /// string.
        /// </summary>
        /// <param name="connectionString">The connection string 
        /// used to open a connection to a SQL database</param>
        /// <returns>SQLConnection</returns>
        public static SqlConnection
            OpenConnection(string connectionString)
        {
            SqlConnection conn = null;

            try
            {
                conn = new SqlConnection(connectionString);
                conn.Open();
                return conn;
            }
            catch (Exception ex)
            {
                // Even when Open fails, the half-built connection is closed and disposed before
                // the exception is rethrown. The caller only ever receives an open connection or
                // an exception.
                if (conn != null)
                {
                    if (conn.State != ConnectionState.Closed)
                        conn.Close();

                    conn.Dispose();

                    conn = null;
                }

                throw ex;
            }
        }
        #endregion

        #region Command Methods
        /// <summary>
        /// Prepare the SQL query/stored procedure for execution
        /// on the SQL server
        /// </summary>
        /// <param name="conn">A connection object used to execute the
        /// command.</param>
        /// <param name="cmdText">The query/stored procedure to be 
        /// executed.</param>
        /// <returns>SQLCommand</returns>
        public static SqlCommand
            PrepCommand(SqlConnection conn, string cmdText)
        {
            // Defaults are a 30-second timeout and a stored procedure, so cmdText must be a
            // procedure name unless a CommandType is passed.
            return PrepCommand(conn, cmdText, 30, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Prepare the SQL query/stored procedure for execution
        /// on the SQL server
        /// </summary>
        /// <param name="conn">A connection object used to execute the
        /// command.</param>
        /// <param name="cmdText">The query/stored procedure to be 
        /// executed.</param>
        /// <param name="cmdTimeout">The amount of time the command should
        /// wait for a response from the server before dying.</param>
        /// <returns>SQLCommand</returns>
        public static SqlCommand 
            PrepCommand(SqlConnection conn, string cmdText, int cmdTimeout)
        {
            return PrepCommand(conn, cmdText, cmdTimeout, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Prepare the SQL query/stored procedure for execution
        /// on the SQL server
        /// </summary>
        /// <param name="conn">A connection object used to execute the
        /// command.</param>
        /// <param name="cmdText">The query/stored procedure to be 
        /// executed.</param>
        /// <param name="cmdTimeout">The amount of time the command should
        /// wait for a response from the server before dying.</param>
        /// <param name="cmdType">A value indicating whether SQL Server is expecting
        /// a stored procedure or a query.  This will change how the data is interpreted,
        /// stored procedure params will be added, and define how the server optimizes 
        /// performance.</param>
        /// <returns>SQLCommand</returns>
        public static SqlCommand 
            PrepCommand(SqlConnection conn, string cmdText, int cmdTimeout, CommandType cmdType)
        {
            SqlCommand cmd = null;

            try
            {
                // The command only references conn and does not own it. The caller disposes both,
                // for example through CleanUp.
                cmd = new SqlCommand(cmdText, conn);
                cmd.CommandType = cmdType;
                cmd.CommandTimeout = cmdTimeout;
                return cmd;
            }
            catch (Exception ex)
            {
                if (cmd != null)
                {
                    cmd.Dispose();
                    cmd = null;
                }

                throw ex;
            }
        }
        #endregion

        #region Fill Methods
        #region DataSet Fills
        /// <summary>
        /// Executes a SQL command to fill dataset information
        /// </summary>
        /// <typeparam name="DataSetType">DataSet</typeparam>
        /// <param name="cmd">A SqlCommand object used to execute a query that
        /// will fill a dataset with information.</param>
        /// <returns>DataSetType</returns>
        public static DataSet
            FillDataSet(SqlCommand cmd)
        {
            // A plain DataSet has no tables, so no mappings are added and the adapter names result
            // tables itself.
            return FillDataSet< DataSet >(cmd);
        }
        #endregion

        #region DataTable Fills
        /// <summary>
        /// Executes a query that returns information as a table.
        /// </summary>
        /// <typeparam name="DataTableType">DataTable</typeparam>
        /// <param name="dbName">The database to fill data from.</param>
        /// <param name="cmdText">The query/stored procedure to be executed</param>
        /// <returns>DataTableType</returns>
        public static DataTableType
            FillTable<DataTableType>(string dbName, string cmdText)
            where DataTableType : DataTable, new()
        {
            return FillTable< DataTableType >(dbName, cmdText, 30, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Executes a query that returns information as a table.
        /// </summary>
        /// <typeparam name="DataTableType">DataTable</typeparam>
        /// <param name="dbName">The database to fill data from.</param>
        /// <param name="cmdText">The query/stored procedure to be executed</param>
        /// <param name="cmdTimeout">The amount of time the server should wait for a
        /// response from this query.  Lengthy queries with CommandTimeout values less
        /// than the amount of time the command will take, will die.</param>
        /// <returns>DataTableType</returns>
        public static DataTableType
            FillTable<DataTableType>(string dbName, string cmdText, int cmdTimeout)
            where DataTableType : DataTable, new()
        {
            return FillTable<DataTableType>(dbName, cmdText, cmdTimeout, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Executes a query that returns information as a table.
        /// </summary>
        /// <param name="dbName">The database to fill data from.</param>
        /// <param name="cmdText">The query/stored procedure to be executed</param>
        /// <param name="cmdTimeout">The amount of time the server should wait for a
        /// response from this query.  Lengthy queries with CommandTimeout values less
        /// than the amount of time the command will take, will die.</param>
        /// <param name="cmdType">A value indicating whether SQL Server is expecting
        /// a stored procedure or a query.  This will change how the data is interpreted,
        /// stored procedure params will be added, and define how the server optimizes 
        /// performance.</param>
        /// <returns>DataTable</returns>
        public static DataTable
            FillTable(string dbName, string cmdText, int cmdTimeout, CommandType cmdType)
        {
            return FillTable<DataTable>(dbName, cmdText, cmdTimeout, cmdType);
        }
        /// <summary>
        /// Executes a query that returns information as a table.
        /// </summary>
        /// <param name="dbName">The database to fill data from.</param>
        /// <param name="cmdText">The query/stored procedure to be executed</param>
        /// <param name="cmdTimeout">The amount of time the server should wait for a
        /// response from this query.  Lengthy queries with CommandTimeout values less
        /// than the amount of time the command will take, will die.</param>
        /// <returns>DataTable</returns>
        public static DataTable 
            FillTable(string dbName, string cmdText, int cmdTimeout)
        {
            return FillTable(dbName, cmdText, cmdTimeout, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Executes a query that returns information as a table.
        /// </summary>
        /// <param name="dbName">The database to fill data from.</param>
        /// <param name="cmdText">The query/stored procedure to be executed</param>
        /// <returns>DataTable</returns>
        public static DataTable 
            FillTable(string dbName, string cmdText)
        {
            return FillTable(dbName, cmdText, 30, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Executes a SQL command to fill table information
        /// </summary>
        /// <param name="cmd">A SqlCommand object used to execute a query that
        /// will fill a table with information.</param>
        /// <returns></returns>
        public static DataTable
            FillTable(SqlCommand cmd)
        {
            return FillTable< DataTable >(cmd);
        }
        #endregion

        #region DataRow Fills
        /// <summary>
        /// Executes a SQL command to fill row information, and returns the first row.
        /// </summary>
        /// <param name="cmd">A SqlCommand object used to execute a query that
        /// will fill a table with information.</param>
        /// <returns>DataRow</returns>
        public static DataRow
            GetFirstRow(SqlCommand cmd)
        {
            return GetFirstRow< DataTable, DataRow >(cmd);
        }
        #endregion
        #endregion

        #region Execute Scalar Methods
        #region Public Methods
        /// <summary>
        /// Executes a SQL command used to return singular information.
        /// </summary>
        /// <param name="cmd">A SqlCommand object used to execute a query that
        /// will return singular information.</param>
        /// <returns>string</returns>
        public static T 
            ExecuteScalar<T>(SqlCommand cmd)
        {
            T temp;
            // The scalar is converted to text and parsed back into T; text that already is a T,
            // as for string, comes back as it is. When parsing fails, default(T) is returned,
            // e.g. 0 for int, rather than throwing. No row gives null, which is no T and parses
            // to nothing, so default(T) is returned too.
            string text = cmd.ExecuteScalar()?.ToString();
            if (text is T)
                temp = (T)(object)text;
            else if (!Parser<T>.TryParse(text, out temp))
                temp = default(T);

            return temp;
        }
        /// <summary>
        /// Executes a query used to return singular information.
        /// </summary>
        /// <typeparam name="T">A value or reference type indicating what you're
        /// expecting the type of information to be returned for your scaler 
        /// function, (string, int, SomethingElse, etc).</typeparam>
        /// <param name="dbName">The database where the given query exists.</param>
        /// <param name="cmdText">The name of the query/stored procedure to be
        /// executed.</param>
        /// <param name="cmdTimeout">The amount of time the server should wait for
        /// a response from the server before throwing an exception because the 
        /// command timed out.</param>
        /// <returns>object</returns>
        public static T 
            ExecuteScalar<T>(string dbName, string cmdText, int cmdTimeout)
        {
            return ExecuteScalar<T>(dbName, cmdText, cmdTimeout, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Executes a query used to return singular information.
        /// </summary>
        /// <param name="dbName">The database where the given query exists.</param>
        /// <param name="cmdText">The name of the query/stored procedure to be
        /// executed.</param>
        /// <param name="cmdTimeout">The amount of time the server should wait for
        /// a response from the server before throwing an exception because the 
        /// command timed out.</param>
        /// <param name="cmdType">A value indicating whether SQL Server is expecting
        /// a stored procedure or a query.  This will change how the data is interpreted,
        /// stored procedure params will be added, and define how the server optimizes 
        /// performance.</param>
        /// <returns>string</returns>
        public static string 
            ExecuteScalar(string dbName, string cmdText, int cmdTimeout, CommandType cmdType)
        {
            return ExecuteScalar<string>(dbName, cmdText, cmdTimeout, cmdType);
        }
        /// <summary>
        /// Executes a query used to return singular information.
        /// </summary>
        /// <param name="dbName">The database where the given query exists.</param>
        /// <param name="cmdText">The name of the query/stored procedure to be
        /// executed.</param>
        /// <param name="cmdTimeout">The amount of time the server should wait for
        /// a response from the server before throwing an exception because the 
        /// command timed out.</param>
        /// <returns>string</returns>
        public static string 
            ExecuteScalar(string dbName, string cmdText, int cmdTimeout)
        {
            return ExecuteScalar<string>(dbName, cmdText, cmdTimeout, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Executes a query used to return singular information.
        /// </summary>
        /// <param name="dbName">The database where the given query exists.</param>
        /// <param name="cmdText">The name of the query/stored procedure to be
        /// executed.</param>
        /// <returns>string</returns>
        public static string 
            ExecuteScalar(string dbName, string cmdText)
        {
            return ExecuteScalar<string>(dbName, cmdText, 30, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Executes a query used to return singular information.
        /// </summary>
        /// <typeparam name="T">A value or reference type indicating what you're
        /// expecting the type of information to be returned for your scaler 
        /// function, (string, int, SomethingElse, etc.).</typeparam>
        /// <param name="dbName">The database where the given query exists.</param>
        /// <param name="cmdText">The name of the query/stored procedure to be
        /// executed.</param>
        /// <returns>object</returns>
        public static T
            ExecuteScalar<T>(string dbName, string cmdText)
        {
            return ExecuteScalar<T>(dbName, cmdText, 30, CommandType.StoredProcedure);
        }
        #endregion
        #endregion

        #region Get First Row Methods
        #region Public Methods
        /// <summary>
        /// Executes a query that returns information as a table, and returns
        /// the first row from the query. 
        /// </summary>
        /// <typeparam name="DataTableType">DataTable</typeparam>
        /// <param name="dbName">The database to fill data from.</param>
        /// <param name="cmdText">The name of the query/stored procedure to be
        /// excecuted</param>
        /// <param name="cmdTimeout">The amount of time the server should wait for 
        /// a query to complete from the server before erroring out.</param>
        /// <returns>DataRow</returns>
        public static DataRow
            GetFirstRow<DataTableType, DataRowType>(string dbName, string cmdText, int cmdTimeout)
            where DataTableType : DataTable, new()
            where DataRowType : DataRow
        {
            return GetFirstRow<DataTableType, DataRowType>(dbName, cmdText, cmdTimeout, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Executes a query that returns information as a table, and returns
        /// the first row from the query. 
        /// </summary>
        /// <typeparam name="DataTableType">DataTable</typeparam>
        /// <param name="dbName">The database to fill data from.</param>
        /// <param name="cmdText">The name of the query/stored procedure to be
        /// excecuted</param>
        /// <returns>DataRow</returns>
        public static DataRow
            GetFirstRow<DataTableType, DataRowType>(string dbName, string cmdText)
            where DataTableType : DataTable, new()
            where DataRowType : DataRow
        {
            return GetFirstRow<DataTableType, DataRowType>(dbName, cmdText, 30, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Executes a query that returns information as a table, and returns
        /// the first row from the query. 
        /// </summary>
        /// <typeparam name="DataTableType">DataTable</typeparam>
        /// <param name="dbName">The database to fill data from.</param>
        /// <param name="cmdText">The name of the query/stored procedure to be
        /// excecuted</param>
        /// <param name="cmdTimeout">The amount of time the server should wait for 
        /// a query to complete from the server before erroring out.</param>
        /// <param name="cmdType">A value indicating whether SQL Server is expecting
        /// a stored procedure or a query.  This will change how the data is interpreted,
        /// stored procedure params will be added, and define how the server optimizes 
        /// performance.</param>
        /// <returns>DataRow</returns>
        public static DataRow
            GetFirstRow(string dbName, string cmdText, int cmdTimeout, CommandType cmdType)
        {
            return GetFirstRow<DataTable,DataRow>(dbName, cmdText, cmdTimeout, cmdType);
        }
        /// <summary>
        /// Executes a query that returns information as a table, and returns
        /// the first row from the query. 
        /// </summary>
        /// <param name="dbName">The database to fill data from.</param>
        /// <param name="cmdText">The name of the query/stored procedure to be
        /// excecuted</param>
        /// <param name="cmdTimeout">The amount of time the server should wait for 
        /// a query to complete from the server before erroring out.</param>
        /// <returns>DataRow</returns>
        public static DataRow
            GetFirstRow(string dbName, string cmdText, int cmdTimeout)
        {
            return GetFirstRow(dbName, cmdText, cmdTimeout, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Executes a query that returns information as a table, and returns
        /// the first row from the query. 
        /// </summary>
        /// <param name="dbName">The database to fill data from.</param>
        /// <param name="cmdText">The name of the query/stored procedure to be
        /// excecuted</param>
        /// <returns>DataRow</returns>
        public static DataRow
            GetFirstRow(string dbName, string cmdText)
        {
            return GetFirstRow(dbName, cmdText, 30, CommandType.StoredProcedure);
        }
        #endregion
        #endregion

        #region Clean Up
        /// <summary>
        /// Dispose of the specified database connection and/or command objects.
        /// </summary>
        /// <param name="conn">The connection object to be closed, if it's disposable.</param>
        /// <param name="cmd">The command object to dispose of, if it's disposable.</param>
        public static void 
            CleanUp(ref SqlConnection conn, ref SqlCommand cmd)
        {
            // The command is disposed before its connection is closed. Both refs are set to null,
            // so calling this twice or with nulls does nothing.
            if (cmd != null)
            {
                cmd.Dispose();
                cmd = null;
            }

            if (conn != null)
            {
                if (conn.State != ConnectionState.Closed)
                    conn.Close();
                conn.Dispose();
                conn = null;
            }
        }
        #endregion

        #region Parameter Methods
        /// <summary>
        /// Create a new SqlParameter object.
        /// </summary>
        /// <param name="name">The name of the database parameter.</param>
        /// <param name="type">The type of the database parameter.</param>
        /// <returns>SqlParameter</returns>
        public static SqlParameter
            CreateParameter(string name, SqlDbType type)
        {
            // These two overloads default to an Output parameter, not Input. A size of -1 or 0
            // leaves Size unset.
            return CreateParameter(name, type, -1, ParameterDirection.Output);
        }
        /// <summary>
        /// Create a new SqlParameter object.
        /// </summary>
        /// <param name="name">The name of the database parameter.</param>
        /// <param name="type">The type of the database parameter.</param>
        /// <param name="size">The size of the database parameter.</param>
        /// <returns></returns>
        public static SqlParameter
            CreateParameter(string name, SqlDbType type, int size)
        {
            return CreateParameter(name, type, size, ParameterDirection.Output);
        }
        /// <summary>
        /// Create a new SqlParameter object.
        /// </summary>
        /// <param name="name">The name of the database parameter.</param>
        /// <param name="type">The type of the database parameter.</param>
        /// <param name="size">The size of the database parameter.</param>
        /// <param name="direction">The direction of the database parameter
        /// (Input, Output, InputOutput).</param>
        /// <returns>SqlParameter</returns>
        public static SqlParameter
            CreateParameter(string name, SqlDbType type, int size, ParameterDirection direction)
        {
            SqlParameter param = new SqlParameter(name, type);
            param.Direction = direction;
            // Size is applied only when positive, so callers pass -1 or 0 to keep the provider's
            // default size.
            if (size > 0)
                param.Size = size;
            return param;
        }
        /// <summary>
        /// Create a new SqlParameter object.
        /// </summary>
        /// <param name="name">The name of the database parameter.</param>
        /// <param name="value">The value of the database parameter.</param>
        /// <returns>SqlParameter</returns>
        public static SqlParameter
            CreateParameter(string name, object value)
        {
            return CreateParameter(name, value, ParameterDirection.Input);
        }
        /// <summary>
        /// Create a new SqlParameter object.
        /// </summary>
        /// <param name="name">The name of the database parameter.</param>
        /// <param name="value">The value of the database parameter.</param>
        /// <param name="direction">The direction of the database parameter
        /// (Input, Output, InputOutput).</param>
        /// <returns>SqlParameter</returns>
        public static SqlParameter
            CreateParameter(string name, object value, ParameterDirection direction)
        {
            // The value is stored as given. Callers pass DBNull.Value for SQL NULL, e.g. through
            // DbNullable.
            SqlParameter param = new SqlParameter(name, value);
            param.Direction = direction;
            return param;
        }
        #endregion

        #region Debug Methods
        #region Debug Table
        public static void
            DebugTable(DataTable t)
        {
            // Only prints when the table exists and has row errors. A null table is accepted so
            // catch blocks can pass a table that was never created.
            if (t != null && t.HasErrors)
            {
                Debug.Print("Errors in the [" + t.TableName + "] table...");
                DataRow[] rowsInErr = t.GetErrors();
                foreach (DataRow errRow in rowsInErr)
                {
                    DataColumn[] colsInErr = errRow.GetColumnsInError();
                    foreach (DataColumn col in colsInErr)
                    {
                        Debug.Print(col.ColumnName + " -- " + errRow.GetColumnError(col));
                    }
                }
            }
        }
        #endregion
        #region Debug DataSets
        public static void
            DebugDataSet(DataSet ds)
        {
            if (ds != null)
                foreach (DataTable t in ds.Tables)
                    DebugTable(t);
        }
        #endregion
        #region Get Command Text
        /// <summary>
        /// Debug the command object by returning the command text
        /// as a string.
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public static string
            GetCommandText(SqlCommand cmd)
        {
            string cmdText = "";

            try
            {
                // Builds a readable exec line for stored procedures only. Text commands return
                // their own text, and any other command type returns an empty string.
                switch (cmd.CommandType)
                {
                    case CommandType.StoredProcedure:
                        cmdText = "exec ";
                        cmdText += cmd.CommandText;
                        cmdText += " ";
                        int max = cmd.Parameters.Count - 1;
                        for (int i = 0; i <= max; i++)
                        {
                            if (i > 0)
                                cmdText += ", ";

                            SqlParameter param = cmd.Parameters[i];

                            // Parameters are listed by position only, without their names, in
                            // collection order.
                            if (param.Value == null || param.Value == System.DBNull.Value)
                                cmdText += "NULL";
                            else
                            {
                                switch (param.DbType)
                                {
                                    case DbType.AnsiString:
                                    case DbType.Guid:
                                    case DbType.String:
                                    case DbType.AnsiStringFixedLength:
                                    case DbType.StringFixedLength:
                                    case DbType.Xml:
                                        cmdText += "'";
                                        // Embedded quotes are doubled, e.g. it's becomes 'it''s'.
                                        cmdText += param.Value.ToString().Replace("'", "''");
                                        cmdText += "'";
                                        break;
                                    case DbType.Date:
                                    case DbType.DateTime:
                                    case DbType.Time:
                                    case DbType.DateTime2:
                                    case DbType.DateTimeOffset:
                                        cmdText += "'";
                                        // Dates use month first and a 12-hour clock with an AM/PM
                                        // marker, regardless of the current culture; a date with
                                        // an offset keeps it, and a time of day is hh:mm:ss.
                                        if (param.Value is TimeSpan)
                                            cmdText += ((TimeSpan)param.Value).ToString(@"hh\:mm\:ss");
                                        else if (param.Value is DateTimeOffset)
                                            cmdText += ((DateTimeOffset)param.Value).ToString("MM/dd/yyyy hh:mm:ss tt zzz", System.Globalization.CultureInfo.InvariantCulture);
                                        else
                                            cmdText += Convert.ToDateTime(param.Value).ToString("MM/dd/yyyy hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture);
                                        cmdText += "'";
                                        break;
                                    default:
                                        cmdText += param.Value.ToString();
                                        break;
                                }
                            }
                        }
                        break;
                    case CommandType.Text:
                        cmdText = cmd.CommandText;
                        break;
                }

                return cmdText;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #endregion

        #region Configuration Methods
        /// <summary>
        /// return the database settings connection string name
        /// from configuration settings.
        /// </summary>
        /// <param name="dbName"></param>
        /// <returns>string</returns>
        public static string 
            GetConnName(string dbName)
        {
            string conn = "";
            // The lookup is two-step. The app setting named by the environment key gives a suffix,
            // and the connection string name is dbName plus that suffix. For example, dbName
            // "Sales" with setting value "DEV" gives "Sales.DEV".
            string key = GetEnvironmentKey();
            if (key.Length > 0)
            {
                conn = ConfigurationManager.AppSettings[key];
                // A missing or empty setting returns an empty name rather than dbName alone.
                if (conn != null && conn.Length > 0)
                    conn = dbName + "." + conn;
            }
            return conn;
        }

        /// <summary>
        /// return a connection string from configuration settings.
        /// </summary>
        /// <param name="dbName">database name</param>
        /// <returns>string</returns>
        public static string
            GetConnString( string dbName )
        {
            string connString = "";
            string connName = GetConnName( dbName );
            // An empty or unknown name finds no entry, so an empty connection string is returned
            // instead of throwing.
            ConnectionStringSettings connStrSettings = ConfigurationManager.ConnectionStrings[ connName ];
            if (connStrSettings != null)
                connString = connStrSettings.ConnectionString;
            return connString;
        }

        public static string
            GetEnvironmentKey()
        {
            string key = "";

            // Running under a debugger always selects the "Environment.debugger" setting.
            // Otherwise the key is per machine, upper-cased so the setting name matches regardless
            // of how the machine name is cased.
            if (Debugger.IsAttached)
                key = "Environment.debugger";
            else
                key = "Environment." + Environment.MachineName.ToUpper();

            if (key == null)
                key = "";

            return key;
        }
        /// <summary>
        /// Maps a nullable value to a parameter value: an empty input becomes DBNull.Value, so SQL
        /// receives NULL rather than a default.
        /// </summary>
        public static object
        DbNullable<T>(Nullable<T> input)
        where T : struct
        {
            if (input.HasValue)
                return input.Value;
            else
                return DBNull.Value;
        }
        #endregion

        #region Backend Code
        #region Command Methods
        #region Fills
        #region DataSet
        /// <summary>
        /// Executes a SQL command to fill dataset information
        /// </summary>
        /// <typeparam name="DataSetType">DataSet</typeparam>
        /// <param name="cmd">A SqlCommand object used to execute a query that
        /// will fill a dataset with information.</param>
        /// <returns>DataSetType</returns>
        public static DataSetType
            FillDataSet<DataSetType>(SqlCommand cmd)
            where DataSetType : DataSet, new()
        {
            DataSetType ds = null;
            SqlDataAdapter da = null;

            try
            {
                ds = new DataSetType();
                da = new SqlDataAdapter(cmd);
                // Adapter result sets are named Table, Table1, Table2 and so on. Each is mapped by
                // position to the typed DataSet's table of the same index, so procedure result
                // order must match the DataSet's table order.
                for (int i = 0; i < ds.Tables.Count; ++i)
                {
                    string tableMapping = "Table";

                    if (i > 0)
                        tableMapping += i.ToString();

                    da.TableMappings.Add(tableMapping, ds.Tables[i].TableName);
                }

                da.Fill(ds);

                return ds;
            }
            catch (Exception ex)
            {
                // Any constraint errors already recorded in the partly filled tables are printed
                // before the exception is rethrown.
                if (ds != null)
                    foreach (DataTable t in ds.Tables)
                        DebugTable(t);

                throw ex;
            }
            finally
            {
                // Only the adapter is disposed here. The command and its connection stay with the
                // caller.
                if (da != null)
                {
                    da.Dispose();
                    da = null;
                }
            }
        }
        #endregion
        #region Table
        /// <summary>
        /// Executes a query that returns information as a table.
        /// </summary>
        /// <typeparam name="DataTableType">DataTable</typeparam>
        /// <param name="dbName">The database to fill data from.</param>
        /// <param name="cmdText">The query/stored procedure to be executed</param>
        /// <param name="cmdTimeout">The amount of time the server should wait for a
        /// response from this query.  Lengthy queries with CommandTimeout values less
        /// than the amount of time the command will take, will die.</param>
        /// <param name="cmdType">A value indicating whether SQL Server is expecting
        /// a stored procedure or a query.  This will change how the data is interpreted,
        /// stored procedure params will be added, and define how the server optimizes 
        /// performance.</param>
        /// <returns>DataTableType</returns>
        public static DataTableType
            FillTable<DataTableType>(string dbName, string cmdText, int cmdTimeout, CommandType cmdType)
            where DataTableType : DataTable, new()
        {
            SqlConnection conn = null;
            SqlCommand cmd = null;
            DataTableType t = null;

            try
            {
                // This overload owns its connection and command. The finally block releases both
                // whether the fill succeeds or throws, and the returned table stays usable because
                // it is disconnected.
                conn = OpenConnection(dbName);
                cmd = PrepCommand(conn, cmdText, cmdTimeout, cmdType);
                t = FillTable< DataTableType >(cmd);
                return t;
            }
            catch (Exception ex)
            {
                // t is still null when the failure happened before the fill returned, and
                // DebugTable accepts that.
                DebugTable(t);

                throw ex;
            }
            finally
            {
                CleanUp(ref conn, ref cmd);
            }
        }
        /// <summary>
        /// Executes a SQL command to fill table information
        /// </summary>
        /// <typeparam name="DataTableType">DataTable</typeparam>
        /// <param name="cmd">A SqlCommand object used to execute a query that
        /// will fill a table with information.</param>
        /// <returns>DataTableType</returns>
        public static DataTableType
            FillTable<DataTableType>(SqlCommand cmd)
            where DataTableType : DataTable, new()
        {
            DataTableType t = null;
            SqlDataAdapter da = null;

            try
            {
                t = new DataTableType();
                da = new SqlDataAdapter(cmd);
                // The adapter opens and closes the connection itself when it is closed. An open
                // connection is left open.
                da.Fill(t);

                return t;
            }
            catch (Exception ex)
            {
                DebugTable(t);

                throw ex;
            }
            finally
            {
                if (da != null)
                {
                    da.Dispose();
                    da = null;
                }
            }
        }
        #endregion
        #region DataRow
        /// <summary>
        /// Executes a query that returns information as a table, and returns
        /// the first row from the query. 
        /// </summary>
        /// <typeparam name="DataTableType">DataTable</typeparam>
        /// <param name="dbName">The database to fill data from.</param>
        /// <param name="cmdText">The name of the query/stored procedure to be
        /// excecuted</param>
        /// <param name="cmdTimeout">The amount of time the server should wait for 
        /// a query to complete from the server before erroring out.</param>
        /// <param name="cmdType">A value indicating whether SQL Server is expecting
        /// a stored procedure or a query.  This will change how the data is interpreted,
        /// stored procedure params will be added, and define how the server optimizes 
        /// performance.</param>
        /// <returns>DataRow</returns>
        public static DataRow
            GetFirstRow<DataTableType, DataRowType>(string dbName, string cmdText, int cmdTimeout, CommandType cmdType)
            where DataTableType : DataTable, new()
            where DataRowType : DataRow
        {
            DataRowType row = null;

            DataTableType t = FillTable< DataTableType >(dbName, cmdText, cmdTimeout, cmdType);

            // Returns null when no rows come back, or when the first row is not of DataRowType.
            if (t != null && t.Rows.Count > 0)
                row = t.Rows[0] as DataRowType;

            return row;
        }
        /// <summary>
        /// Executes a SQL command to fill row information, and returns the first row.
        /// </summary>
        /// <typeparam name="DataTableType">DataTable</typeparam>
        /// <param name="cmd">A SqlCommand object used to execute a query that
        /// will fill a table with information.</param>
        /// <returns>DataRowType</returns>
        public static DataRowType
            GetFirstRow<DataTableType, DataRowType>(SqlCommand cmd)
            where DataTableType : DataTable, new()
            where DataRowType : DataRow
        {
            DataRowType row = null;

            DataTableType t = FillTable< DataTableType >(cmd);

            if (t != null && t.Rows.Count > 0)
                row = t.Rows[0] as DataRowType;

            return row;
        }
        #endregion
        #endregion

        #region Scaler
        /// <summary>
        /// Executes a query used to return singular information.
        /// </summary>
        /// <typeparam name="T">A value or reference type indicating what you're
        /// expecting the type of information to be returned for your scaler 
        /// function, (string, int, SomethingElse, etc.).</typeparam>
        /// <param name="dbName">The database where the given query exists.</param>
        /// <param name="cmdText">The name of the query/stored procedure to be
        /// executed.</param>
        /// <param name="cmdTimeout">The amount of time the server should wait for
        /// a response from the server before throwing an exception because the 
        /// command timed out.</param>
        /// <param name="cmdType">A value indicating whether SQL Server is expecting
        /// a stored procedure or a query.  This will change how the data is interpreted,
        /// stored procedure params will be added, and define how the server optimizes 
        /// performance.</param>
        /// <returns>object</returns>
        public static T
            ExecuteScalar<T>(string dbName, string cmdText, int cmdTimeout, CommandType cmdType)
        {
            SqlConnection conn = null;
            SqlCommand cmd = null;

            try
            {
                // The connection and command are released in finally after the scalar has been
                // read, so the returned value never depends on them.
                conn = OpenConnection(dbName);
                cmd = PrepCommand(conn, cmdText, cmdTimeout, cmdType);
                return ExecuteScalar<T>(cmd);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                CleanUp(ref conn, ref cmd);
            }
        }
        #endregion
        #endregion
        #region Constructor
        public
            SqlDatabaseWeb()
        {
        }
        #endregion
        #endregion
    }
}
