/*
 * Manages point-of-sale terminals and their offline databases. It records terminal settings on the
 * main server; it creates, restores, checks and drops an offline database on a terminal's SQL
 * Server; and it copies reference data from the main server into that database. Main-server calls
 * share _dBContext, so each method sets ProcedureName and calls CreateParameters before adding its
 * own parameters. Most terminal calls build a new SqlConnection from the TerminalSetupEntity's
 * server, user and password, either with no catalog for server-level work or with the offline
 * database as the catalog. The sync methods chain by data: GetSyncDefaultDataTableNames yields the
 * names and types that GetSyncDefaultDataByTableName takes, and its DataTable is what
 * SyncDefaultDataMainServerToLocalServer uploads.
 */
using NorreLio.Obberen.Common.Database;
using Palladium.Common.Helpers;
using Palladium.Common.Resources;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.PointOfSale;
using Palladium.Model.DBContext;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.PointOfSale
{
    public class TerminalSetupService : BaseService
    {
        public TerminalSetupService() : base(false)
        { }
        /// <summary>
        /// Suffix of the offline database name. Every catalog-level terminal connection string, and
        /// the existence and drop queries, build the name from it, so changing it moves them all
        /// together.
        /// </summary>
        private const string OfflineDatabaseName = "OfflinePOS";
        /// <summary>
        /// Set only by the string constructor; GetSyncDefaultDataByTableName prefers it over the
        /// context's connection string when it is not empty.
        /// </summary>
        private string _connectionString = string.Empty;
        /// <summary>
        /// A null or empty string keeps the context set up by base(false). Otherwise both the
        /// context and _connectionString point at the given database.
        /// </summary>
        public TerminalSetupService(string connectionString) : base(false)
        {
            if (!string.IsNullOrEmpty(connectionString))
            {
                this._connectionString = connectionString;
                this._dBContext = new DbContext(connectionString);
            }
        }
        /// <summary>
        /// Returns every row from GetTerminalSetupData as a list; a failure propagates unchanged
        /// because the catch only rethrows.
        /// </summary>
        public System.Collections.Generic.IEnumerable<TerminalSetupEntity> GetTerminalSetups()
        {
            System.Collections.Generic.List<TerminalSetupEntity> list = null;
            try
            {
                this._dBContext.ProcedureName = "GetTerminalSetupData";
                this._dBContext.CreateParameters();
                list = (this._dBContext.ExecWithStoreProcedure<TerminalSetupEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList<TerminalSetupEntity>());
            }
            catch (Exception)
            {
                throw;
            }
            return list;
        }
        /// <summary>
        /// Stores a terminal with its server name, user name and password encrypted under
        /// SystemVariables.PL_EncryptKeyOwnership. Returns the first integer the procedure yields,
        /// or 0 when it yields none.
        /// </summary>
        public int AddTerminalSetup(TerminalSetupEntity terminalSetupEntity)
        {
            try
            {
                int data = 0;
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "AddUpdatetblTerminalSetup";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("intTerminalId", terminalSetupEntity.TerminalId);
                    this._dBContext.AddParameters("strTerminalCode", terminalSetupEntity.TerminalCode);
                    this._dBContext.AddParameters("strDescription", terminalSetupEntity.Description);
                    this._dBContext.AddParameters("strServerName", EncryptionHelper.EncryptString(terminalSetupEntity.ServerName, SystemVariables.PL_EncryptKeyOwnership));
                    this._dBContext.AddParameters("strUserName", EncryptionHelper.EncryptString(terminalSetupEntity.UserName, SystemVariables.PL_EncryptKeyOwnership));
                    this._dBContext.AddParameters("strPassword", EncryptionHelper.EncryptString(terminalSetupEntity.Password, SystemVariables.PL_EncryptKeyOwnership));
                    data = this._dBContext.ExecWithStoreProcedure<int>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                    this._dBContext.Save();
                    // Reached only after the result is read and Save succeeds; an exception before
                    // this leaves the scope uncompleted, so the ambient transaction rolls back.
                    transactionScope.Complete();
                }
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Writes five next-document numbers into the terminal's offline database through
        /// UpdateLastIDsForTerminal; the entity is the same type GetNextDocNumbersPosSales returns.
        /// </summary>
        public string UpdateLastIDs(TerminalSetupEntity terminalSetupEntity, NextDocNumbersPosSalesEntity nextDocNumbersPosSalesEntity)
        {
            // This targets the terminal's offline database, named "miveza" followed by
            // OfflineDatabaseName. The credentials are used here as given, not encrypted as in
            // AddTerminalSetup.
            string connectionString = string.Format("data source={0};initial catalog=miveza{3};persist security info=True;user id={1};password={2};MultipleActiveResultSets=True;App=EntityFramework;", terminalSetupEntity.ServerName, terminalSetupEntity.UserName, terminalSetupEntity.Password, OfflineDatabaseName);
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                try
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("UpdateLastIDsForTerminal", conn))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        // Entity property names differ from the parameter names: NextInvoiceNumber
                        // goes to @NextInvNumber and NextOrderNumber to @NextSONumber. Keep both
                        // sides in step when renaming.
                        cmd.Parameters.Add("@NextInvNumber", nextDocNumbersPosSalesEntity.NextInvoiceNumber);
                        cmd.Parameters.Add("@NextQuoteNumber", nextDocNumbersPosSalesEntity.NextQuoteNumber);
                        cmd.Parameters.Add("@NextCNNumber", nextDocNumbersPosSalesEntity.NextCNNumber);
                        cmd.Parameters.Add("@NextSONumber", nextDocNumbersPosSalesEntity.NextOrderNumber);
                        cmd.Parameters.Add("@NextLBNumber", nextDocNumbersPosSalesEntity.NextLBNumber);
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // The finally closes the connection whether or not the procedure throws, and
                    // the exception still propagates.
                    conn.Close();
                }
            }
            return "Done";
        }

        /// <summary>
        /// Returns the first configuration row, or null when the procedure yields no rows.
        /// </summary>
        public TerminalServerConfiguration GetTerminalServerConfiguration()
        {
            try
            {
                this._dBContext.ProcedureName = "GetTerminalServerConfiguration";
                this._dBContext.CreateParameters();
                return this._dBContext.ExecWithStoreProcedure<TerminalServerConfiguration>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs DeleteTerminalSetup against whatever database the caller's connection string names,
        /// not the service's context, and returns "success" when it completes. The overload taking
        /// only the id runs the same procedure through the context.
        /// </summary>
        public string DeleteTerminalSetups(int TerminalId, string connectionString)
        {
            try
            {


                using (SqlConnection dataBaseConnector = new SqlConnection(connectionString))
                {
                    dataBaseConnector.Open();
                    using (SqlCommand cmd = new SqlCommand("DeleteTerminalSetup", dataBaseConnector))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("intTerminalId", TerminalId);
                        cmd.ExecuteNonQuery();
                    }
                    dataBaseConnector.Close();
                }
                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns true only if a connection to the terminal's server, with no catalog named,
        /// opens. Any exception, such as bad credentials or an unreachable server, gives false
        /// instead of propagating.
        /// </summary>
        private bool ValidateConnection(TerminalSetupEntity terminalSetupEntity)
        {
            bool valid = false;
            try
            {
                var connectionString = string.Format("Data Source={0};User ID={1};Password={2}", terminalSetupEntity.ServerName, terminalSetupEntity.UserName, terminalSetupEntity.Password);
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    valid = true;
                }
            }
            catch
            {
                valid = false;
            }

            return valid;
        }
        /// <summary>
        /// Create Offline POS Db
        /// </summary>
        /// <param name="terminalSetupEntity"></param>
        public string CreateOfflinePOSDb(TerminalSetupEntity terminalSetupEntity)
        {
            try
            {

                // Connects at server level with no catalog, so the offline database does not need
                // to exist yet.
                string connectionString = string.Format("Data Source={0};persist security info=True;User ID={1};Password={2};MultipleActiveResultSets=True;App=EntityFramework", terminalSetupEntity.ServerName, terminalSetupEntity.UserName, terminalSetupEntity.Password);
                SqlConnection SQLConnection = new SqlConnection(connectionString);
                if (SQLConnection.State != ConnectionState.Open)
                {
                    SQLConnection.Open();
                }

                // The open connection is handed by ref to clDBOpts, which then runs NewDB with
                // OfflineDatabaseName, followed by the view, stored procedure and function scripts
                // in that order.
                clDBOpts clDBOpts = new clDBOpts(ref SQLConnection, clDBOpts.PalladiumApplication.OfflinePOS);
                // Create new DB
                clDBOpts.NewDB(OfflineDatabaseName);

                clDBOpts.RunScriptViews();
                clDBOpts.RunScriptSPs();
                clDBOpts.RunScriptFunctions();

                // The connection is not in a using block, so it is closed here by state check once
                // the scripts have run.
                if (SQLConnection.State == ConnectionState.Open)
                {
                    SQLConnection.Close();
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get all list of Syn Default Data Table Names
        /// </summary>
        public System.Collections.Generic.List<SyncDefaultDataTable> GetSyncDefaultDataTableNames()
        {
            // Stays null until the reader opens; after that, a result with no rows gives an empty
            // list rather than null.
            System.Collections.Generic.List<SyncDefaultDataTable> tableNames = null;

            var connectionString = this._dBContext.ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("GetOfflinePOSDefaultTable", conn))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandTimeout = 900;// 15 Min
                        using (SqlDataReader rdr = cmd.ExecuteReader())
                        {
                            tableNames = new System.Collections.Generic.List<SyncDefaultDataTable>();
                            while (rdr.Read())
                            {
                                // Column 0 is read as the table name and column 1 as its type.
                                // GetString throws on a NULL in either column, which ends the
                                // whole read with an exception.
                                tableNames.Add(new SyncDefaultDataTable
                                {
                                    TableName = rdr.GetString(0)
                                    ,
                                    TableType = rdr.GetString(1)
                                });
                            }
                            rdr.Close();
                        }
                    }
                    conn.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return tableNames;
        }
        /// <summary>
        /// Get all records by table name
        /// </summary>
        public DataTable GetSyncDefaultDataByTableName(string tableName, string tableType, int fromRow, int toRow, DateTime? syncDate = null)
        {
            // Fills one page of rows, bounded by fromRow and toRow, for a table name and type such
            // as those from GetSyncDefaultDataTableNames. When nothing matches, the table comes
            // back with no rows.
            DataTable dataTable = new DataTable();
            var connectionString = this._dBContext.ConnectionString;
            // A service built with a connection string reads from that database instead of the
            // context's.
            if (!string.IsNullOrEmpty(this._connectionString))
            {
                connectionString = this._connectionString;
            }
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                try
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("GetTableDataByTablename", conn))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@TableName", tableName);
                        cmd.Parameters.Add("@TableType", tableType);
                        cmd.Parameters.Add("@From", fromRow);
                        cmd.Parameters.Add("@TO", toRow);
                        // @SyncDate is added only when a date is given; with a null date the
                        // procedure falls back on its own declared default for that parameter.
                        if (syncDate.HasValue)
                        {
                            cmd.Parameters.Add("@SyncDate", syncDate);
                        }
                        // The connection is already open, so Fill uses it as is and loads the
                        // result set's columns and rows into dataTable.
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        da.Fill(dataTable);
                    }
                    conn.Close();
                }
                catch (Exception)
                {
                    throw;
                }

            }
            return dataTable;
        }
        /// <summary>
        /// Sync Default Data Main Server To Local Server
        /// </summary>
        public string SyncDefaultDataMainServerToLocalServer(TerminalSetupEntity terminalSetupEntity, DataTable defaultData)
        {
            try
            {
                // Targets the terminal's offline database. Rows go in as table-valued parameters,
                // so each chunk's columns must match the table type the target procedure declares.
                var connectionString = string.Format("data source={0};initial catalog=miveza{3};persist security info=True;user id={1};password={2};MultipleActiveResultSets=True;App=EntityFramework;", terminalSetupEntity.ServerName, terminalSetupEntity.UserName, terminalSetupEntity.Password, OfflineDatabaseName);
                // A DataTable with no rows skips all database work and still returns "Done".
                if (defaultData.Rows.Count > 0)
                {
                    // Splits the data into chunks of at most 50,000 rows. For example, 120,001
                    // rows become three tables of 50,000, 50,000 and 20,001 rows, each sent in its
                    // own call on its own connection.
                    var dataTableList = GetTableListByCount(defaultData, 50000);
                    // No transaction spans the chunks, so if a later chunk throws, the earlier
                    // chunks stay written and the exception propagates.
                    foreach (var dataTable in dataTableList)
                    {
                        using (SqlConnection conn = new SqlConnection(connectionString))
                        {
                            conn.Open();
                            // The chunk takes the source table's name because the procedure name
                            // below is built from it.
                            dataTable.TableName = defaultData.TableName;

                            string spName = "AddUpdate" + dataTable.TableName;
                            // Four table names use a procedure with a New suffix: tblInv goes to
                            // AddUpdatetblInvNew, while any other name N goes to AddUpdate
                            // followed by N.
                            if(dataTable.TableName == "tblInv" || dataTable.TableName == "tblInvCat" || dataTable.TableName == "tblDimProLines" || dataTable.TableName == "tblDimensionProfiles")
                            {
                                spName = "AddUpdate" + dataTable.TableName + "New";
                            }
                            SqlCommand objCmd = new SqlCommand(spName, conn){ CommandType = CommandType.StoredProcedure };
                            SqlParameter objParam = objCmd.Parameters.AddWithValue("@tblData", dataTable);
                            objParam.SqlDbType = SqlDbType.Structured;
                            objCmd.ExecuteNonQuery();
                            conn.Close();
                        }
                    }
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Same chunked, table-valued upload as the terminal overload, but it writes to the
        /// context's connection string instead of an offline database.
        /// </summary>
        public string SyncDefaultDataMainServerToLocalServer(DataTable defaultData)
        {
            try
            {
                var connectionString = this._dBContext.ConnectionString;
                if (defaultData.Rows.Count > 0)
                {
                    var dataTableList = GetTableListByCount(defaultData, 50000);
                    foreach (var dataTable in dataTableList)
                    {
                        using (SqlConnection conn = new SqlConnection(connectionString))
                        {
                            conn.Open();
                            dataTable.TableName = defaultData.TableName;
                            string spName = "AddUpdate" + dataTable.TableName;
                            if (dataTable.TableName == "tblInv" || dataTable.TableName == "tblInvCat" || dataTable.TableName == "tblDimProLines" || dataTable.TableName == "tblDimensionProfiles")
                            {
                                spName = "AddUpdate" + dataTable.TableName + "New";
                            }
                            SqlCommand objCmd = new SqlCommand(spName, conn) { CommandType = CommandType.StoredProcedure };
                            SqlParameter objParam = objCmd.Parameters.AddWithValue("@tblData", dataTable);
                            objParam.SqlDbType = SqlDbType.Structured;
                            objCmd.ExecuteNonQuery();
                            conn.Close();
                        }
                    }
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Update POS Sync Status
        /// </summary>
        public string UpdatePOSSyncStatus(TerminalSetupEntity terminalSetupEntity, string status, string errorMessage, DateTime synDateTime, string tableName)
        {
            // Records status, error message, sync time and table name in the terminal's offline
            // database. The overload without a terminal runs the same procedure through the shared
            // context.
            string connectionString = string.Format("data source={0};initial catalog=miveza{3};persist security info=True;user id={1};password={2};MultipleActiveResultSets=True;App=EntityFramework;", terminalSetupEntity.ServerName, terminalSetupEntity.UserName, terminalSetupEntity.Password, OfflineDatabaseName);
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                try
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("AddUpdatetblPOSSyncStatus", conn))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@strStatus", status);
                        cmd.Parameters.Add("@dteLastSyncDate", synDateTime);
                        cmd.Parameters.Add("@strErrorMessage", errorMessage);
                        cmd.Parameters.Add("@strTableName", tableName);
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    conn.Close();
                }
            }
            return "Done";
        }

        /// <summary>
        /// Sends the same four values as the terminal overload, but to the main database through
        /// _dBContext.
        /// </summary>
        public string UpdatePOSSyncStatus(string status, string errorMessage, DateTime synDateTime, string tableName)
        {
            try
            {
                this._dBContext.ProcedureName = "AddUpdatetblPOSSyncStatus";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("strStatus", status);
                this._dBContext.AddParameters("dteLastSyncDate", synDateTime);
                this._dBContext.AddParameters("strErrorMessage", errorMessage);
                this._dBContext.AddParameters("strTableName", tableName);
                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception)
            {
                throw;
            }
            return "Done";
        }

        /// <summary>
        /// Returns the first boolean the procedure yields, or false when it yields no rows.
        /// </summary>
        public bool IsSyncInvoicePending()
        {
            this._dBContext.ProcedureName = "IsSyncInvoicePending";
            this._dBContext.CreateParameters();
            bool value = this._dBContext.ExecWithStoreProcedure<bool>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            this._dBContext.Save();
            return value;
        }

        /// <summary>
        /// Returns the first date for the table name, or DateTime.MinValue when the procedure
        /// yields no rows; that value is the only sign that no date was found.
        /// </summary>
        public DateTime GetPOSSyncDate(string tableName)
        {
            this._dBContext.ProcedureName = "GetPOSSyncDate";
            this._dBContext.CreateParameters();
            this._dBContext.AddParameters("tableName", tableName);
            return this._dBContext.ExecWithStoreProcedure<DateTime>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
        }



        /// <summary>
        /// Add Server ConnectionString
        /// </summary>
        public string AddServerConnectionString(TerminalSetupEntity terminalSetupEntity)
        {
            // Connects to the offline database and stores the encrypted server, database, user and
            // password read from manageConnectionString. It then makes sure tblPOPIDetails exists.
            string connectionString = string.Format("data source={0};initial catalog=miveza{3};persist security info=True;user id={1};password={2};MultipleActiveResultSets=True;App=EntityFramework;", terminalSetupEntity.ServerName, terminalSetupEntity.UserName, terminalSetupEntity.Password, OfflineDatabaseName);
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                var offlinePOSServerConnectionInfo = manageConnectionString.GetOfflinePOSServerConnectionInfo();
                try
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("InsertTerminalServerConfiguration", conn))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        // Each value is encrypted with the same key AddTerminalSetup uses before
                        // it is stored.
                        cmd.Parameters.Add("@ServerName", EncryptionHelper.EncryptString(offlinePOSServerConnectionInfo.DataSource, SystemVariables.PL_EncryptKeyOwnership));
                        cmd.Parameters.Add("@Database", EncryptionHelper.EncryptString(offlinePOSServerConnectionInfo.InitialCatalog, SystemVariables.PL_EncryptKeyOwnership));
                        cmd.Parameters.Add("@UserName", EncryptionHelper.EncryptString(offlinePOSServerConnectionInfo.UserID, SystemVariables.PL_EncryptKeyOwnership));
                        cmd.Parameters.Add("@Password", EncryptionHelper.EncryptString(offlinePOSServerConnectionInfo.Password, SystemVariables.PL_EncryptKeyOwnership));
                        cmd.ExecuteNonQuery();
                    }

                    // The IF NOT EXISTS guard makes the batch do nothing when the table is already
                    // there, so repeated calls still succeed.
                    string createTablesQuery = "If(NOT EXISTS(Select * from sys.tables where name='tblPOPIDetails')) " +
                                            "BEGIN "+
                                            "CREATE TABLE [dbo].[tblPOPIDetails]( " +
                                            "[ID] [int] IDENTITY(1,1) NOT NULL, " +
                                            "[TableName] [nvarchar](200) NOT NULL, " +
                                            "[FieldsCSV] [nvarchar](MAX) NOT NULL, " +
                                            "[IsEncrypted] [bit] NOT NULL Default (0), " +
                                            "[EncryptedOn] [datetime] NULL Default (GETDATE()), " +
                                            "[FieldsCSVCount] [Int] NOT NULL Default(0) " +
                                            "CONSTRAINT [PK_tblPOPIDetails] PRIMARY KEY CLUSTERED ( " +
                                            "[ID] ASC" +
                                            ")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] " +
                                            ") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY] " +
                                            "END";
                    SqlCommand createTablesCmd = new SqlCommand(createTablesQuery, conn);
                    createTablesCmd.ExecuteNonQuery();

                    // Returning inside try still runs the finally below, which closes the
                    // connection.
                    return "Done";
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    conn.Close();
                }
            }

        }
        /// <summary>
        /// Looks the offline database up in sys.databases on the terminal's server. ExecuteScalar
        /// gives null when no row matches, which leaves count at 0 and exists false.
        /// </summary>
        public bool CheckDatabaseExists(TerminalSetupEntity terminalSetupEntity)
        {
            bool exists = false;

            var dbName = string.Format("miveza{0}", OfflineDatabaseName);
            var checkDBQuery = string.Format("SELECT database_id FROM sys.databases WHERE Name = '{0}'", dbName);
            var connectionString = string.Format("Data Source={0};persist security info=True;User ID={1};Password={2};MultipleActiveResultSets=True;App=EntityFramework", terminalSetupEntity.ServerName, terminalSetupEntity.UserName, terminalSetupEntity.Password);
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                try
                {
                    using (SqlCommand chke_cmd = new SqlCommand(checkDBQuery, conn))
                    {
                        conn.Open();
                        Object r = chke_cmd.ExecuteScalar();
                        int count = 0;
                        if (r != null)
                        {
                            int.TryParse(r.ToString(), out count);
                        }
                        exists = count > 0;
                    }
                }
                catch (Exception)
                {
                    // Any failure, including a connection that cannot open, also gives false, so
                    // false does not separate a missing database from an unreachable server.
                    exists = false;
                }
                finally
                {
                    conn.Close();
                }
            }
            return exists;
        }

        /// <summary>
        /// Drops the offline database through a connection that names no catalog, so this session
        /// is not itself using the database being dropped.
        /// </summary>
        public string DeleteTerminalSetupDb(TerminalSetupEntity terminalSetupEntity)
        {
            try
            {
                var dbName = string.Format("miveza{0}", OfflineDatabaseName);

                // SINGLE_USER WITH ROLLBACK IMMEDIATE first rolls back and disconnects other
                // sessions, because DROP DATABASE fails while the database is in use.
                var dropDBQuery = string.Format("ALTER DATABASE {0} SET SINGLE_USER WITH ROLLBACK IMMEDIATE; DROP DATABASE {0}", dbName);

                var connectionString = string.Format("Data Source={0};persist security info=True;User ID={1};Password={2};MultipleActiveResultSets=True;App=EntityFramework", terminalSetupEntity.ServerName, terminalSetupEntity.UserName, terminalSetupEntity.Password);

                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand drop_cmd = new SqlCommand(dropDBQuery, conn))
                    {
                        conn.Open();
                        drop_cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get the next Terminal Id
        /// </summary>
        public int GetNextTerminalId()
        {
            try
            {
                // Returns the first integer the procedure yields, or 0 when it yields none; no
                // parameter array is passed.
                this._dBContext.ProcedureName = "GetNextTerminalId";
                this._dBContext.CreateParameters();
                return this._dBContext.ExecWithStoreProcedure<int>(this._dBContext.GetExecuteSqlCommand()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get the next document numbers for POS sales
        /// </summary>
        public NextDocNumbersPosSalesEntity GetNextDocNumbersPosSales()
        {
            try
            {
                // Returns the first row of next document numbers, or null when there is none;
                // UpdateLastIDs takes this same type to push the numbers to a terminal.
                this._dBContext.ProcedureName = "GetNextDocNumbersPosSales";
                this._dBContext.CreateParameters();
                return this._dBContext.ExecWithStoreProcedure<NextDocNumbersPosSalesEntity>(this._dBContext.GetExecuteSqlCommand()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Groups rows by index / count, so rows 0 to count-1 form the first table, the next count
        /// rows the second, and so on. CopyToDataTable gives each group its own table with the
        /// source's columns. A count of 0 makes the integer division throw.
        /// </summary>
        private DataTable[] GetTableListByCount(DataTable dataTable, int count)
        {
            return dataTable.AsEnumerable()
                    .Select((row, index) => new { row, index })
                    .GroupBy(x => x.index / count)
                    .Select(g => g.Select(x => x.row).CopyToDataTable())
                    .ToArray();
        }

        /// <summary>
        /// Lists the SQL Server instances SqlDataSourceEnumerator can discover on the network, one
        /// row per instance.
        /// </summary>
        public System.Data.DataTable SQLServerList()
        {
            try
            {
                return System.Data.Sql.SqlDataSourceEnumerator.Instance.GetDataSources();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Supplies the SQL text held in the CopyOfflineTerminalDBfromDisc resource for
        /// RestorePOSDatabase to run.
        /// </summary>
        private string CreateOfflinePOSDB()
        {
            return CommonResource.CopyOfflineTerminalDBfromDisc;
        }
        public string RestorePOSDatabase(string path, TerminalSetupEntity terminalSetupEntity)
        {
            try
            {
                var connectionString = string.Format("Data Source={0};persist security info=True;User ID={1};Password={2};MultipleActiveResultSets=True;App=EntityFramework", terminalSetupEntity.ServerName, terminalSetupEntity.UserName, terminalSetupEntity.Password);
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand drop_cmd = new SqlCommand(CreateOfflinePOSDB(), conn))
                    {
                        conn.Open();
                        drop_cmd.Parameters.Add("@Path", path);
                        drop_cmd.CommandTimeout = 600;
                        drop_cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs the POSTerminalCleanUp procedure inside the offline database and returns "Done";
        /// the finally closes the connection on both the success and the failure path.
        /// </summary>
        public string POSTerminalCleanUp(TerminalSetupEntity terminalSetupEntity)
        {
            string connectionString = string.Format("data source={0};initial catalog=miveza{3};persist security info=True;user id={1};password={2};MultipleActiveResultSets=True;App=EntityFramework;", terminalSetupEntity.ServerName, terminalSetupEntity.UserName, terminalSetupEntity.Password, OfflineDatabaseName);

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                manageConnectionString.GetOfflinePOSServerConnectionInfo();
                try
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("POSTerminalCleanUp", conn))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.ExecuteNonQuery();
                    }
                    return "Done";
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    conn.Close();
                }
            }
        }
        /// <summary>
        /// Delete the terminal setup
        /// </summary>
        public string DeleteTerminalSetups(int TerminalId)
        {
            try
            {
                // Runs DeleteTerminalSetup through the shared context, then calls Save and returns
                // "success".
                this._dBContext.ProcedureName = "DeleteTerminalSetup";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("intTerminalId", TerminalId);
                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                this._dBContext.Save();
                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes the terminal id as OfflineTerminalId and the status integer unchanged to the
        /// procedure through the context, then saves and returns "success".
        /// </summary>
        public string UpdatePOSDrsStatusByTerminalId(int terminalId, int status)
        {
            try
            {
                this._dBContext.ProcedureName = "UpdatePOSDrsStatusByTerminalId";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("OfflineTerminalId", terminalId);
                this._dBContext.AddParameters("Status", status);
                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                this._dBContext.Save();
                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
