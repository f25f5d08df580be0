/*
 * Wraps an Entity Framework context of type MivezaSampleEnterprise and runs stored procedures, raw
 * SQL and repository work against it. Almost every public method first re-creates the context from
 * the stored connection string if it is null, because Save drops both the context and the
 * repository cache, so work done after a Save runs on a fresh context. Stored procedures can be
 * read into a DataSet or DataTable through the context's own connection, run through SqlQuery or
 * ExecuteSqlCommand, or called by text that GetExecuteSqlCommand builds from the list filled by
 * CreateParameters and AddParameters. ExecuteInsertDirect keeps one connection open across calls
 * until DisposeHeldInsertConnection closes it.
 */
using Palladium.Model.GenericRepository;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace Palladium.Model.DBContext
{
    /// <summary>
    /// This wraps one MivezaSampleEnterprise context, which is created lazily and replaced after
    /// each Save, plus a per-type repository cache and a parameter list used to build procedure
    /// calls.
    /// </summary>
    public class DbContext : IDisposable
    {
        #region " Generic variables "
        /// <summary>
        /// Current context; it is null after each Save until the next call re-creates it from
        /// _connString.
        /// </summary>
        MivezaSampleEnterprise _context;
        private DataProvider _providerType;
        private IDbCommand _idbCommand;
        private List<IDbDataParameter> _idbParameters;
        private string _procedureName;
        private bool _disposed;
        /// <summary>
        /// Repositories keyed by the entity's simple type name, without namespace, each bound to
        /// the context that was current when it was created; Save clears it.
        /// </summary>
        private Hashtable _repositories;
        private string _connString;
        /// <summary>
        /// Applied to commands only when above 30 seconds, and only by
        /// ExecWithStoreProcedureDataset and ExecuteWithStoreProcedure.
        /// </summary>
        public int CommandTimeout;
        #endregion
        #region " DbContext Constructor "
        public DbContext(string connectionString)
        {
            _connString = connectionString;

            // Only this first context gets the 180-second timeout; contexts re-created lazily
            // after Save keep their default unless ExecuteWithStoreProcedure raises it.
            _context = new MivezaSampleEnterprise(connectionString);
            //    Adicionado timeout maior que o padrão de 30 segundos da Microsoft
            _context.Database.CommandTimeout = 180;

            // SqlServer decides the SQL text GetExecuteSqlCommand builds and the parameter kind
            // DBManagerFactory creates, until a caller changes ProviderType.
            ProviderType = DataProvider.SqlServer;
        }
        #endregion
        #region " Common Methods and properties "

        /// <summary>
        /// Gets or Sets current data provider 
        /// </summary>
        public DataProvider ProviderType
        {
            get { return this._providerType; }
            set { this._providerType = value; }
        }

        /// <summary>
        /// Gives IDbCommand Object
        /// </summary>
        public IDbCommand Command
        {
            get { return this._idbCommand; }
        }

        /// <summary>
        /// Gets list of IDbDataParameter objects
        /// </summary>
        public List<IDbDataParameter> Parameters
        {
            get { return this._idbParameters; }
        }

        /// <summary>
        /// Execute with stored procedure specified in Sql Server database
        /// </summary>
        /// <param name="storedProcedureName">Name of stored procedure</param>
        /// <param name="parameters">Parameters passed to the stored procedure</param>
        /// <returns></returns>
        public DataSet ExecWithStoreProcedureDataset(string storedProcedureName, List<IDbDataParameter> parameters)
        {
            if (_context == null)
            {
                _context = new MivezaSampleEnterprise(_connString);
            }

            DataSet dataSet = new DataSet();
            // The command runs on the context's connection, so it shares whatever open or closed
            // state the context has left that connection in.
            DbCommand command = _context.Database.Connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = storedProcedureName;

            // Example: CommandTimeout 120 sets 120 seconds; CommandTimeout 0 or 30 keeps the
            // command's own default rather than meaning no limit.
            if (CommandTimeout > 30)
            {
                command.CommandTimeout = CommandTimeout;
            }


            // A null list throws here, before the connection is opened.
            foreach (var item in parameters)
            {
                command.Parameters.Add(item);
            }


            // Tracks whether this call opened the connection, so the finally block closes only
            // what it opened and leaves an already-open connection, such as one held by
            // ExecuteInsertDirect, open.
            bool openedHere = false;
            try
            {
                if (_context.Database.Connection.State != System.Data.ConnectionState.Open)
                {
                    _context.Database.Connection.Open();
                    openedHere = true;
                }
                var drd = command.ExecuteReader();
                // DataTable.Load consumes one result set and moves the reader to the next, closing
                // it after the last; a procedure with two SELECTs therefore ends with Tables[0]
                // and Tables[1].
                do
                {
                    var data = new DataTable();
                    data.Load(drd);
                    dataSet.Tables.Add(data);
                } while (drd.IsClosed == false);
            }
            finally
            {
                if (openedHere)
                {
                    _context.Database.Connection.Close();
                }
            }

            return dataSet;
        }
        /// <summary>
        /// Execute with stored procedure specified in Sql Server database
        /// </summary>
        /// <param name="storedProcedureName">Name of stored procedure</param>
        /// <param name="parameters">Parameters passed to the stored procedure</param>
        /// <returns></returns>
        public DataTable ExecWithStoreProcedureDataTable(string storedProcedureName, List<IDbDataParameter> parameters)
        {
            if (_context == null)
            {
                _context = new MivezaSampleEnterprise(_connString);
            }

            DataTable dataTable = new DataTable();
            DbCommand command = _context.Database.Connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = storedProcedureName;

            foreach (var item in parameters)
            {
                command.Parameters.Add(item);
            }


            bool openedHere = false;
            try
            {
                if (_context.Database.Connection.State != System.Data.ConnectionState.Open)
                {
                    _context.Database.Connection.Open();
                    openedHere = true;
                }
                var drd = command.ExecuteReader();
                // Each pass replaces dataTable, so with several result sets only the last one is
                // returned; CommandTimeout is not applied in this method.
                do
                {
                    var data = new DataTable();
                    data.Load(drd);
                    dataTable = data;
                } while (drd.IsClosed == false);
            }
            finally
            {
                if (openedHere)
                {
                    _context.Database.Connection.Close();
                }
            }

            return dataTable;
        }
        /// <summary>
        /// Gets or Sets name of the procedure to execute at the data source
        /// </summary>
        public string ProcedureName
        {
            get { return this._procedureName; }
            set { this._procedureName = value; }
        }

        public string ConnectionString
        {
            get { return this._connString; }
            set { this._connString = value; }
        }

        /// <summary>
        /// Returns one cached repository per entity type name, building it by reflection with the
        /// current context as constructor argument. After Save clears the cache, the next call
        /// creates a new repository on the new context, so repositories fetched before a Save still
        /// point at the dropped context.
        /// </summary>
        public GenericRepository<T> Repository<T>() where T : class
        {
            if (_repositories == null)
            {
                _repositories = new Hashtable();
            }

            var type = typeof(T).Name;

            if (!_repositories.ContainsKey(type))
            {
                if (_context == null)
                {
                    _context = new MivezaSampleEnterprise(_connString);
                }

                var repositoryType = typeof(GenericRepository<>);
                var repositoryInstance = Activator.CreateInstance(repositoryType.MakeGenericType(typeof(T)), _context);
                _repositories.Add(type, repositoryInstance);
            }
            return (GenericRepository<T>)_repositories[type];
        }

        public IEnumerable<TEntity> SQLQuery<TEntity>(string sql, params object[] parameters) where TEntity : class
        {
            if (_context == null)
            {
                _context = new MivezaSampleEnterprise(_connString);
            }

            // SqlQuery is deferred: the SQL runs when the caller enumerates the result, not here.
            return _context.Database.SqlQuery<TEntity>(sql, parameters);
        }

        public async Task<IList<T>> ExecWithStoreProcedureAsync<T>(string query, params object[] parameters)
        {
            if (_context == null)
            {
                _context = new MivezaSampleEnterprise(_connString);
            }

            // ToListAsync runs the query and materializes all rows before returning, unlike the
            // synchronous overloads.
            return await _context.Database.SqlQuery<T>(query, parameters).ToListAsync();
        }

        public IEnumerable<T> ExecWithStoreProcedure<T>(string query)
        {
            if (_context == null)
            {
                _context = new MivezaSampleEnterprise(_connString);
            }

            return _context.Database.SqlQuery<T>(query);
        }

        public IEnumerable<T> ExecWithStoreProcedure<T>(string query, params object[] parameters)
        {
            if (_context == null)
            {
                _context = new MivezaSampleEnterprise(_connString);
            }

            return _context.Database.SqlQuery<T>(query, parameters);
        }

        public virtual int ExecuteWithStoreProc(string query, params object[] parameters)
        {
            if (_context == null)
            {
                _context = new MivezaSampleEnterprise(_connString);
            }
            // Returns the value ExecuteSqlCommand reports, normally the count of affected rows.
            return _context.Database.ExecuteSqlCommand(query, parameters);
        }

        public virtual void ExecuteWithStoreProcedure(string query, params object[] parameters)
        {
            if (_context == null)
            {
                _context = new MivezaSampleEnterprise(_connString);
            }

            // The raised timeout stays on the context for later calls until Save replaces the
            // context.
            if (CommandTimeout > 30)
            {
                _context.Database.CommandTimeout = CommandTimeout;
            }

            _context.Database.ExecuteSqlCommand(query, parameters);
        }

        // Keeps the connection open between calls to avoid
        // expensive SqlConnection open/close on every INSERT when
        // the caller is looping over thousands of rows.
        private DbConnection _heldOpenConnection;

        /// <summary>
        /// Executa um INSERT ... VALUES via ADO.NET direto, mantendo a
        /// conexão aberta entre chamadas para evitar o overhead de
        /// abrir/fechar SqlConnection a cada INSERT. Para datasets com
        /// milhares de linhas, a diferença é significativa.
        /// </summary>
        public int ExecuteInsertDirect(string sql, SqlParameter[] parameters)
        {
            if (_context == null)
            {
                _context = new MivezaSampleEnterprise(_connString);
            }

            // The connection is captured once and reused; Save replacing the context does not
            // reset it, only DisposeHeldInsertConnection does.
            if (_heldOpenConnection == null)
            {
                _heldOpenConnection = _context.Database.Connection;
                if (_heldOpenConnection.State != System.Data.ConnectionState.Open)
                {
                    _heldOpenConnection.Open();
                }
            }

            int result;
            using (var cmd = _heldOpenConnection.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.CommandType = CommandType.Text;
                // Fixed at 180 seconds; the CommandTimeout field is not consulted here.
                cmd.CommandTimeout = 180;
                cmd.Parameters.Clear();
                foreach (SqlParameter p in parameters)
                {
                    cmd.Parameters.Add(p);
                }
                try
                {
                    result = cmd.ExecuteNonQuery();
                }
                finally
                {
                    // Emptying the collection in finally detaches the SqlParameter objects even
                    // when the insert fails, since an SqlParameter can belong to only one
                    // collection and callers may add the same objects to the next command.
                    cmd.Parameters.Clear();
                }
            }
            return result;
        }

        /// <summary>
        /// Fecha a conexão "mantida aberta" pelo ExecuteInsertDirect e
        /// libera o handle de volta para o pool de conexões. Chamar no fim
        /// de uma sequência longa de INSERTs.
        /// </summary>
        public void DisposeHeldInsertConnection()
        {
            // Closing returns the handle to the pool; resetting the field makes the next
            // ExecuteInsertDirect take the context's connection again and reopen it.
            if (_heldOpenConnection != null && _heldOpenConnection.State == System.Data.ConnectionState.Open)
            {
                _heldOpenConnection.Close();
            }
            _heldOpenConnection = null;
        }

        /// <summary>
        /// Save Pending Changes to Database
        /// </summary>
        public void Save()
        {
            try
            {
                // With no context, meaning nothing was done since the last Save, the commit does
                // nothing.
                if (_context != null)
                {
                    _context.SaveChanges();
                }
            }
            catch (DbEntityValidationException dbEx)
            {
                List<string> errorMessages = new List<string>();

                foreach (DbEntityValidationResult validationResult in dbEx.EntityValidationErrors)
                {
                    errorMessages.Add(string.Format("{0}: Entity of type \"{1}\" in state \"{2}\" has the following validation errors:",
                        DateTime.Now,
                        validationResult.Entry.Entity.GetType().Name,
                        validationResult.Entry.State));

                    foreach (DbValidationError error in validationResult.ValidationErrors)
                    {
                        errorMessages.Add(string.Format("- Property: \"{0}\", Error: \"{1}\"",
                            error.PropertyName,
                            error.ErrorMessage));
                    }
                }
                throw dbEx;
            }
            finally
            {
                // Runs on success and failure alike: cached repositories and the context are
                // dropped, so changes still tracked by a context whose save failed are no longer
                // reachable, and the next call starts a fresh context.
                if (_repositories != null)
                {
                    _repositories.Clear();
                }

                if (_context != null)
                {
                    _context = null;
                }
            }
        }

        /// <summary>
        /// Create a list of IDbDataParameter objects
        /// </summary>
        public void CreateParameters()
        {
            // Must run before any AddParameters call, which adds to this list and throws when it
            // is null.
            this._idbParameters = new List<IDbDataParameter>();
        }

        /// <summary>
        /// Clear Parameter collection
        /// </summary>
        public void ClearParameters()
        {
            // Sets the list to null rather than emptying it, so CreateParameters has to run again
            // before the next AddParameters.
            this._idbParameters = null;
        }

        /// <summary>
        /// Add parameters in System Parameter collection
        /// </summary>
        /// <param name="paramName"></param>
        /// <param name="objValue"></param>
        public void AddParameters(string paramName, object objValue)
        {
            // DBManagerFactory builds the parameter for the current ProviderType, so ProviderType
            // should be set before parameters are added.
            this._idbParameters.Add(DBManagerFactory.AddParameters(this._providerType, paramName, objValue));
        }

        /// <summary>
        /// Add parameters in System Parameter collection
        /// </summary>
        /// <param name="paramName"></param>
        /// <param name="objValue"></param>
        public void AddParameters(string paramName, object objValue,DbType dbType)
        {
            this._idbParameters.Add(DBManagerFactory.AddParameters(this._providerType, paramName, objValue, dbType));
        }

        public string GetExecuteSqlCommand()
        {
            string commandParams = string.Empty;

            if (this._providerType == DataProvider.Oracle)
            {
                if (this._idbParameters != null && this._idbParameters.Count > 0)
                {
                    foreach (IDbDataParameter info in this._idbParameters)
                    {
                        commandParams = commandParams + ":" + info.ParameterName + ",";
                    }
                }

            }
            else
            {

                // Every provider except Oracle, MySql included, gets the named "@name = @name"
                // pairs, so MySql yields "Call MyProc (@Id = @Id,@Name = @Name)".
                if (this._idbParameters != null && this._idbParameters.Count > 0)
                {
                    foreach (IDbDataParameter info in this._idbParameters)
                    {
                        commandParams = commandParams + "@" + info.ParameterName + " = @" + info.ParameterName + ",";
                    }
                }

            }

            switch (this._providerType)
            {
                case DataProvider.Oracle:
                    // Trim strips the trailing comma left by the loop.
                    if (string.IsNullOrEmpty(commandParams))
                        return "begin " + this.ProcedureName + "; end;";
                    else
                        return "begin " + this.ProcedureName + "(" + commandParams.Trim(new char[] { ','}) + "); end;";
                case DataProvider.MySql:
                    if (string.IsNullOrEmpty(commandParams))
                        return "Call " + this.ProcedureName;
                    else
                        return "Call " + this.ProcedureName + " (" + commandParams.Trim(new char[] { ',' }) + ")";
                // With parameters the SqlServer text has no Exec prefix, only the procedure name
                // followed by the pairs.
                case DataProvider.SqlServer:
                    if (string.IsNullOrEmpty(commandParams))
                        return "Exec " + this.ProcedureName;
                    else
                        return this.ProcedureName + " " + commandParams.Trim(new char[] { ',' });
                default:
                    if (string.IsNullOrEmpty(commandParams))
                        return "Exec " + this.ProcedureName;
                    else
                        return this.ProcedureName + " " + commandParams.Trim(new char[] { ',' });
            }
        }
        #endregion


        #region " Dispose methods "

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        // This code added to correctly implement the disposable pattern.
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes a second Dispose do nothing; only the context current at that moment
            // is disposed.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_context != null)
                    {
                        _context.Dispose();
                    }
                }
            }
            this._disposed = true;
        }
        #endregion
    }
}
