/*
 * Base class for business services: it holds one database context and runs stored procedures
 * through it, reads values from the web session and connection string, and writes log files. Every
 * procedure call follows the same order on the shared context: set ProcedureName, call
 * CreateParameters, add parameters, then execute with GetExecuteSqlCommand and the Parameters
 * array. One call's setup therefore replaces the previous one's. Log helpers write either under
 * site folders named after the session's dbName or under an Error folder in the application base
 * directory.
 */
using Palladium.Entities;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Transactions;
using System.Web;
using Palladium.Common;
using System.Data.SqlClient;
using Palladium.Common.Shared;
using System.Diagnostics;
using System.Text;

namespace Palladium.BusinessService
{
    public class BaseService
    {
        /// <summary>
        /// Left unset when the constructor gets isFromAdoNet true, so members that run procedures
        /// need it assigned before they are called.
        /// </summary>
        protected DbContext _dBContext;
        protected ManageConnectionString manageConnectionString;

        public int ApiVersion { get { return 2022; } }

        public string RequestURI
        {
            get
            {
                // Needs an active HTTP session that holds a requestURI value.
                return HttpContext.Current.Session["requestURI"].ToString();
            }
        }

        public int MobileDatabaseVersion
        {
            get
            {
                // Webstore API calls take the database name from the session, and other calls take
                // the Initial Catalog of the current connection string. Either way the first
                // version returned is used, or 0 when the procedure returns no rows.
                if (SharedConstants.IsWebstoreApiCall)
                {
                    return GetDatabaseVersion(Convert.ToString(HttpContext.Current.Session["dbName"])).FirstOrDefault();
                }
                else
                {
                    SqlConnectionStringBuilder riderModifiedConnection = new SqlConnectionStringBuilder(SystemVariables.PL_CurrentConnectionString);
                    return GetDatabaseVersion(Convert.ToString(riderModifiedConnection.InitialCatalog)).FirstOrDefault();
                }
            }
        }


        /// <summary>
        /// Before a document is posted again: clears the journal allocations of its reversing and
        /// its old journal and, unless its cost-centre allocations are kept, the old journal's centre
        /// entries of its year. Returns the number of centre entries removed.
        /// </summary>
        protected int RemoveJournalAllocations_CenterEnt(long returnJournalId, long oldJournalId, bool isMaintainCenters, bool isCurrentYearAdj)
        {
            // The same procedure runs first for the reversing journal and then for the old one,
            // each time with a freshly created parameter list.
            foreach (long journal in new[] { returnJournalId, oldJournalId })
            {
                _dBContext.ProcedureName = "UPDATEJournalEnt";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngJourID", journal);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            int removed = 0;
            if (!isMaintainCenters)
            {
                // The count is taken before the delete because the rows are gone afterwards.
                // Current-year adjustments use tblCenterEnt and its delete procedure, and other
                // years use tblCenterEntLY and its delete procedure. Example: three centre rows
                // for the old journal in the chosen table give a return of 3.
                removed = isCurrentYearAdj ? _dBContext.Repository<Palladium.Model.tblCenterEnt>().Table().Count(c => c.lngJourID == oldJournalId)
                    : _dBContext.Repository<Palladium.Model.tblCenterEntLY>().Table().Count(c => c.lngJourID == oldJournalId);
                _dBContext.ProcedureName = isCurrentYearAdj ? "DeleteCenterEntForJournalID" : "DeleteCenterEntLYForJournalID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JournalID", oldJournalId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            // Save runs in both branches, so when isMaintainCenters is true only the journal
            // updates are saved and 0 is returned.
            _dBContext.Save();
            return removed;
        }

        /// <summary>
        /// With the default value, creates the connection manager and a context opened for an empty
        /// database name.
        /// </summary>
        public BaseService(bool isFromAdoNet = false)
        {
            if (!isFromAdoNet)
            {
                manageConnectionString = new ManageConnectionString();
                _dBContext = new DbContext(manageConnectionString.GetConnection(""));
            }
        }

        /// <summary>
        /// Builds a separate context for the named database and leaves _dBContext unchanged. It
        /// needs manageConnectionString, which is set only when the constructor ran with
        /// isFromAdoNet false.
        /// </summary>
        public DbContext NewConnection(string dbName)
        {
            return new DbContext(manageConnectionString.GetConnection(dbName));
        }

        public IEnumerable<int> GetDatabaseVersion(string dbName)
        {
            try
            {
                // The rows are read with ToList before Complete, so they are read inside the
                // transaction scope. A null dbName is sent as DBNull.
                using (var transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetDatabaseVersion";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("dbName", (object)dbName ?? DBNull.Value);

                    var resultData = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                    transaction.Complete();
                    return resultData;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public CompanyEntity GetCompanyData()
        {
            try
            {
                _dBContext.ProcedureName = "GetCompanyData";
                _dBContext.CreateParameters();
                // LastOrDefault keeps only the last row the procedure returns, or null when it
                // returns none.
                return _dBContext.ExecWithStoreProcedure<CompanyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).LastOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public string GenerateJSonErrorLogPath()
        {
            // Each session database gets its own folder under JSonLog, created on first use. A
            // missing dbName leaves the path at the JSonLog root.
            string logPath = "~/JSonLog/" + HttpContext.Current.Session["dbName"]?.ToString();
            string filepath = HttpContext.Current.Server.MapPath(logPath);
            if (!Directory.Exists(filepath))
            {
                Directory.CreateDirectory(filepath);
            }

            filepath = filepath + "/JsonLog.txt";
            return filepath;
        }

        public string GenerateAPIErrorLogPath()
        {
            // Same scheme as the JSON log path, but under APIErrorLog and with Log.txt as the file
            // name.
            string logPath = "~/APIErrorLog/" + HttpContext.Current.Session["dbName"]?.ToString();
            string filepath = HttpContext.Current.Server.MapPath(logPath);
            if (!Directory.Exists(filepath))
            {
                Directory.CreateDirectory(filepath);
            }
            filepath = filepath + "/Log.txt";
            return filepath;
        }

        public void LogDetailError(string errorInformation)
        {
            // Opens the file in append mode, so each call adds one line to the session's Log.txt
            // and creates the file if it is absent.
            using (StreamWriter sw = new StreamWriter(GenerateAPIErrorLogPath(), true))
            {
                sw.WriteLine(errorInformation);
            }
        }

        public static void WriteErrorFile(Exception ex, string TableName = "")
        {
            // Skips null exceptions, empty messages and thread-abort messages. Otherwise it builds
            // a block with the time, table name, message, inner exception, source and stack trace,
            // and passes it to the text overload.
            if (!(ex is null) && !string.IsNullOrEmpty(ex.Message) && !ex.Message.Contains("Thread was being aborted."))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("DateTime = " + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss") + Environment.NewLine);
                sb.Append("Table Name = " + TableName + Environment.NewLine);
                sb.Append("ExceptionMesage = " + ex.Message + Environment.NewLine);
                if (ex.InnerException != null)
                {
                    sb.Append("Inner Exception = " + ex.InnerException?.ToString() + Environment.NewLine);
                }
                sb.Append("Exception Source = " + ex.Source + Environment.NewLine);
                sb.Append("ExceptionStack = " + ex.StackTrace + Environment.NewLine);
                WriteErrorFile(sb.ToString(), true);
            }
        }

        public static void WriteErrorFile(string textTowrite, bool isNewLine, string fileName = "error_")
        {
            // Any failure while creating the folder or writing the file is caught here, so logging
            // never throws to the caller.
            try
            {
                // The file name is the prefix followed by ddMMyyyy, so all writes on one day share
                // one file.
                fileName = fileName + DateTime.Now.ToString("ddMMyyyy") + ".txt";
                if (!Directory.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Error")))
                {
                    Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Error"));
                }
                string _fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Error") + "/" + fileName;
                if (CreateFile(_fileName))
                {
                    // Each entry starts on a new line with its own timestamp, so text from the
                    // exception overload ends up with two timestamps.
                    File.AppendAllText(_fileName, Environment.NewLine + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss") + "-----" + textTowrite);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns true when the file already exists or was just created, and false on any
        /// exception. Close releases the stream that File.Create opens, so the later append can
        /// open the file.
        /// </summary>
        public static bool CreateFile(string fileName)
        {
            try
            {
                if (!File.Exists(fileName))
                {
                    File.Create(fileName).Close();
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
