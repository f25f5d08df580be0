/*
 * Gives the business layer thin wrappers over database procedures and a few table reads. They
 * cover GL segment search, account security rows, password policy, document attachments, report
 * hyperlink counts and journal report data, user sessions, exchange rate limits and company option
 * flags. Most methods follow one sequence on the shared _dBContext: set ProcedureName, call
 * CreateParameters, add parameters, then execute the command built by GetExecuteSqlCommand, so
 * each such call overwrites the procedure name left by the previous one. The password policy and
 * user session lookups bypass that state and run procedures through ADONetOperations, while the
 * option and rate lookups query tables through the repository. Every public method rethrows any
 * exception to its caller, and SaveDocumentData is the one method that calls other members of the
 * class.
 */
using System;
using System.Collections.Generic;
using Palladium.Entities;
using System.Linq;
using Palladium.Model;
using Palladium.Entities.LogIn;
using Palladium.BusinessService.HelperService;
using System.Data.SqlClient;

using System.IO;
using System.Transactions;
using System.Data;
using Palladium.Common.Shared;
using Microsoft.SqlServer.Server;
using System.Data.SqlTypes;
using System.Text.RegularExpressions;
using Palladium.Entities.CommonEntity;



namespace Palladium.BusinessService
{
    /// <summary>
    /// Class CommonService.
    /// Used to define common BusinessLayer methods
    /// </summary>

    public partial class CommonService : BaseService
    {

        #region GLSegmentSetup

        /// <summary>
        /// Search method to search GLSegment
        /// </summary>
        /// <param name="glSegmentSetup">The GL segment entity.</param>
        /// <returns>List of all GLSegment based on search criteria</returns>
        public List<GLSegmentSetupEntity> GLSegmentSetup_Search(GLSegmentSetupEntity glSegmentSetup)
        {
            try
            {
                List<GLSegmentSetupEntity> glSegmentList = new List<GLSegmentSetupEntity>();

                // The query runs only if at least one criterion is set, so a SegmentId of -1 with
                // every nullable filter null returns an empty list without touching the database.
                // SegmentSetupId is not part of this check, so a value there alone still yields an
                // empty list.
                if ((glSegmentSetup.SegmentId != -1) || (glSegmentSetup.Code != null) || (glSegmentSetup.Description != null) ||
                        (glSegmentSetup.IsPrimary != null) || (glSegmentSetup.AccType != null) || (glSegmentSetup.AccClass != null) ||
                        (glSegmentSetup.GroupCode != null))
                {
                    _dBContext.ProcedureName = "GLSegmentSetup_Search";
                    _dBContext.CreateParameters();

                    // A SegmentId of 0 passes the guard above because 0 is not -1, but it is not
                    // sent here, so the procedure runs with no segment filter. Only positive ids
                    // become intSegmentId, and unset criteria are left out rather than sent as
                    // null.
                    if (glSegmentSetup.SegmentId > 0)
                        _dBContext.AddParameters("intSegmentId", glSegmentSetup.SegmentId);

                    if (glSegmentSetup.SegmentSetupId > 0)
                        _dBContext.AddParameters("intSegmentSetupId", glSegmentSetup.SegmentSetupId);

                    if (glSegmentSetup.Code != null)
                        _dBContext.AddParameters("strCode", glSegmentSetup.Code);

                    if (glSegmentSetup.Description != null)
                        _dBContext.AddParameters("strDescription", glSegmentSetup.Description);

                    if (glSegmentSetup.IsPrimary != null)
                        _dBContext.AddParameters("bitIsPrimary", glSegmentSetup.IsPrimary);

                    if (glSegmentSetup.AccType != null)
                        _dBContext.AddParameters("intAccType", glSegmentSetup.AccType);

                    if (glSegmentSetup.AccClass != null)
                        _dBContext.AddParameters("intAccClass", glSegmentSetup.AccClass);

                    if (glSegmentSetup.GroupCode != null)
                        _dBContext.AddParameters("intGroupCode", glSegmentSetup.GroupCode);

                    // The procedure result is materialized and replaces the empty list created
                    // above.
                    glSegmentList = _dBContext.ExecWithStoreProcedure<GLSegmentSetupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                }

                return glSegmentList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion GLSegmentSetup

        #region API

        /// <summary>
        /// Gets the default Department value from Dept master marked in company options
        /// </summary>
        /// <returns>int.</returns>
        public int GetAPDefDeptFromCompanyOptions()
        {
            try
            {
               // Reads bitAPDefDept from the company options table with no filter or ordering, so
               // whichever row the query yields first is used; with no rows, FirstOrDefault gives
               // 0.
               return _dBContext.Repository<tblCoOpt>().Table().Select(t => t.bitAPDefDept).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion API

        #region Accounts

        /// <summary>
        /// Removes account security entries for the given GL number through prAccountsSec_Delete,
        /// passing the string as received. Unlike AccountsSec_Save, no Save call follows the
        /// execution.
        /// </summary>
        public void AccountsSec_Delete(string GLNumber)
        {
            try
            {
                _dBContext.ProcedureName = "prAccountsSec_Delete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("intGLNumber", GLNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Stores a GL number and user name pairing through prAccountsSec_Save, then calls Save,
        /// and returns the lowercase literal "done". The other methods here return "Done", so
        /// callers comparing the result must match case.
        /// </summary>
        public string AccountsSec_Save(AccountsSecEntity accountsSecEntity)
        {
            try
            {
                _dBContext.ProcedureName = "prAccountsSec_Save";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("intGLNumber", accountsSecEntity.GLNumber);
                _dBContext.AddParameters("strUserName", accountsSecEntity.UserName);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "done";

            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Application Settings
        /// <summary>
        /// Get Password Policy
        /// </summary>
        /// <returns>Password Policy</returns>
        public PasswordPolicyEntity GetPasswordPolicy()
        {
            try
            {
                // Takes its connection from manageConnectionString instead of _dBContext and calls
                // GetPasswordPolicies with no parameters. Only the first converted row is
                // returned, or the default when the procedure yields none.
                var ds = manageConnectionString.GetConnection("");
                PasswordPolicyEntity passwordPolicy = ADONetOperations.ConvertToList<PasswordPolicyEntity>(ADONetOperations.GetDataInDataTable(ds, "GetPasswordPolicies", null)).FirstOrDefault();
                return passwordPolicy;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #region PalladiumPage
        /// <summary>
        /// Gets the documents.
        /// </summary>
        /// <param name="documentEntity">The document entity.</param>
        /// <returns>Document.</returns>
        public IEnumerable<DocumentEntity> DocumentsSearch(DocumentEntity documentEntity)
        {
            try
            {
                // Filters only by DocumentNumber; every other field of documentEntity is ignored.
                _dBContext.ProcedureName = "DocumentsSearch";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentNumber", documentEntity.DocumentNumber);
                var result = _dBContext.ExecWithStoreProcedure<DocumentEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves the document information.
        /// </summary>
        /// <param name="documents">The document.</param>
        /// <returns>Response string of saved Files</returns>
        public string SaveDocumentData(List<DocumentEntity> documents, string tempGuid)
        {
            try
            {
                // DocumentSearchAndDelete runs with tempGuid before any rows are written, so its
                // work on that key precedes the save on both provider paths.
                DocumentSearchAndDelete(tempGuid,String.Empty);
                // SQL Server gets the whole list in a single call through a table-valued
                // parameter, while any other provider falls back to one procedure call per
                // document.
                if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                {
                    SqlParameter documentDocTData = new SqlParameter();
                    documentDocTData.ParameterName = "@DocumentDocDTData";
                    documentDocTData.SqlDbType = System.Data.SqlDbType.Structured;
                    // An empty list is sent as null because SqlClient rejects a table-valued
                    // parameter whose SqlDataRecord sequence has no rows. TypeName must name the
                    // server table type whose columns match the metadata built in
                    // CreateSqlDataRecordsForDocument.
                    documentDocTData.Value = documents.Count() > 0 ? CreateSqlDataRecordsForDocument(documents, tempGuid) : null;
                    documentDocTData.TypeName = "DocumentDTTableType";
                    _dBContext.ExecuteWithStoreProcedure("SaveDocumentData @DocumentDocDTData", documentDocTData);
                    _dBContext.Save();
                }
                else
                {
                    // Each document gets its own call followed by Save. Unlike the table-valued
                    // path, this branch sends DocumentID and the item's own DocumentNumber rather
                    // than tempGuid, and a failure partway leaves the earlier documents already
                    // executed.
                    foreach (DocumentEntity item in documents)
                    {

                        _dBContext.ProcedureName = "SaveDocumentData";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocumentID", item.DocumentID);
                        _dBContext.AddParameters("DocumentNumber", item.DocumentNumber);
                        _dBContext.AddParameters("FileName", item.FileName);
                        _dBContext.AddParameters("Description", item.Description);
                        _dBContext.AddParameters("Extension", item.Extension);
                        _dBContext.AddParameters("File", item.File);
                        _dBContext.AddParameters("Modified", item.Modified);
                        _dBContext.AddParameters("Type", item.Type);
                        _dBContext.AddParameters("Size", item.Size);
                        _dBContext.AddParameters("UserName", item.UserName);
                        _dBContext.AddParameters("Enc", item.IsEnc);
                        _dBContext.AddParameters("AttachOn", item.AttachOn);
                        _dBContext.AddParameters("ItemLine", item.ItemLine);
                        _dBContext.AddParameters("LineNo", item.LineNo);
                        _dBContext.AddParameters("IsPosted", item.IsPosted);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }

                // Reached after either path finishes; an empty list on the non SQL Server path
                // makes no save call at all.
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Streams the documents as rows of the DocumentDTTableType table type. The fourteen
        /// SqlMetaData columns are positional, so the ordinal used in each setter below must match
        /// both this list and the server type's column order.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForDocument(List<DocumentEntity> documentList, string tempGuid)  // returns our new custom table type
        {

            // One record is created and refilled for every document. This works because SqlClient
            // reads each yielded record's values before asking for the next, and because this is
            // an iterator, nothing here runs until the parameter is enumerated during execution.
            SqlDataRecord fileRow = new SqlDataRecord(
                 new SqlMetaData("DocumentNumber", SqlDbType.NVarChar, 50),
                 new SqlMetaData("FileName", SqlDbType.NVarChar, 200),
                 new SqlMetaData("Description", SqlDbType.NVarChar, 200),
                 new SqlMetaData("Extension", SqlDbType.VarChar, 10),
                 new SqlMetaData("File", SqlDbType.VarBinary, SqlMetaData.Max),
                 new SqlMetaData("Modified", SqlDbType.DateTime),
                 new SqlMetaData("Type", SqlDbType.NVarChar, 100),
                 new SqlMetaData("Size", SqlDbType.BigInt),
                 new SqlMetaData("UserName", SqlDbType.NVarChar, 20),
                 new SqlMetaData("Enc", SqlDbType.Bit),
                 new SqlMetaData("AttachOn", SqlDbType.Int),
                 new SqlMetaData("ItemLine", SqlDbType.Bit),
                 new SqlMetaData("LineNo", SqlDbType.Int),
                 new SqlMetaData("IsPosted", SqlDbType.Bit));

            

            foreach (DocumentEntity item in documentList)
            {
                // Column 0 always receives tempGuid, so every row in a batch carries the same
                // DocumentNumber regardless of item.DocumentNumber.
                fileRow.SetSqlString(0, tempGuid);
                fileRow.SetSqlString(1, item.FileName);
                fileRow.SetSqlString(2, item.Description);
                fileRow.SetSqlString(3, item.Extension);
                fileRow.SetSqlBytes(4, new SqlBytes(item.File));
                // Modified, Size, IsEnc and AttachOn become typed SQL nulls when empty. For
                // example, an item with Size null and AttachOn 3 is written as NULL in column 7
                // and 3 in column 10.
                fileRow.SetSqlDateTime(5, item.Modified != null ? (SqlDateTime)(DateTime)item.Modified : SqlDateTime.Null);
                fileRow.SetSqlString(6, item.Type);
                fileRow.SetSqlInt64(7, item.Size != null ? (SqlInt64)(long)item.Size : SqlInt64.Null);
                fileRow.SetSqlString(8, item.UserName);
                fileRow.SetSqlBoolean(9, item.IsEnc != null ? (SqlBoolean)(bool)item.IsEnc : SqlBoolean.Null);
                fileRow.SetSqlInt32(10, item.AttachOn != null ? (SqlInt32)(int)item.AttachOn : SqlInt32.Null);
                // ItemLine, LineNo and IsPosted are passed straight to the setters with no null
                // handling, converting implicitly to their Sql types.
                fileRow.SetSqlBoolean(11, item.ItemLine);
                fileRow.SetSqlInt32(12, item.LineNo);
                fileRow.SetSqlBoolean(13, item.IsPosted);
                yield return fileRow;
            }
        }

        #endregion

        #region ActiveReports

        /// <summary>
        /// CashBookHyperLinkCount
        /// </summary>
        public long RptCashBookHyperLinkCount(string SQstrDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "RptCashBookHyperLinkCount";
                _dBContext.CreateParameters();
                // A null document number is sent as DBNull so the parameter is always present. The
                // first value of the result is returned, or 0 when the procedure yields no rows,
                // and the document number methods below follow the same pattern with their own
                // procedures.
                _dBContext.AddParameters("SQstrDocNumber", SQstrDocNumber ?? (object)DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

            }
            catch (Exception)
            {
                throw;
            }
        }

        public long RptCashBookVendPayHyperLinkCount(string SQstrDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "RptCashBookVendPayHyperLinkCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrDocNumber", SQstrDocNumber ?? (object)DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

            }
            catch (Exception)
            {
                throw;
            }
        }

        public long RptCustTranHyperLinkCount(string SQstrDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "RptCustTranHyperLinkCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrDocNumber", SQstrDocNumber ?? (object)DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same pattern as the other count methods, but the result is read and returned as int.
        /// </summary>
        public int RptJournalHyperLinkCount(string SQstrDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "RptJournalHyperLinkCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrDocNumber", SQstrDocNumber ?? (object)DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

            }
            catch (Exception)
            {
                throw;
            }
        }

        public long RptJournalHyperLinkVendPayId(string SQstrDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "RptJournalHyperLinkVendPayId";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrDocNumber", SQstrDocNumber ?? (object)DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

            }
            catch (Exception)
            {
                throw;
            }
        }

        public long RptJournalHyperLinkCustPayId(string SQstrDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "RptJournalHyperLinkCustPayId";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrDocNumber", SQstrDocNumber ?? (object)DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

            }
            catch (Exception)
            {
                throw;
            }
        }

        public long RptJournalVendPayHyperLinkCount(string SQstrDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "RptJournalVendPayHyperLinkCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrDocNumber", SQstrDocNumber ?? (object)DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

            }
            catch (Exception)
            {
                throw;
            }
        }

        public long RptJournalCustPayHyperLinkCount(string SQstrDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "RptJournalCustPayHyperLinkCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrDocNumber", SQstrDocNumber ?? (object)DBNull.Value);
                // Convert.ToInt64 leaves the already long value unchanged, so the result matches
                // the sibling methods.
                return Convert.ToInt64(_dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault());

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Takes a numeric journal id instead of a document number; as a value type it is always
        /// sent as given, with no DBNull substitution.
        /// </summary>
        public long RptJournalEntHyperLinkCount(Int64 SQlngJourID)
        {
            try
            {
                _dBContext.ProcedureName = "RptJournalEntHyperLinkCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQlngJourID", SQlngJourID);
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

            }
            catch (Exception)
            {
                throw;
            }
        }

        public long RptJournalEntCustPayHyperLinkCount(Int64 SQlngJourID)
        {
            try
            {
                _dBContext.ProcedureName = "RptJournalEntCustPayHyperLinkCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQlngJourID", SQlngJourID);
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

            }
            catch (Exception)
            {
                throw;
            }
        }

        public long RptJournalEntJournalHyperLinkCount(string SQstrDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "RptJournalEntJournalHyperLinkCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrDocNumber", SQstrDocNumber ?? (object)DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

            }
            catch (Exception)
            {
                throw;
            }
        }

        public DataTable GetRptJournalData(String year, DateTime JournalDate, DateTime JournalDate2, bool isEntryDate, Guid guidYear, int journalID)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptJournalData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Year", year);
                // Either date equal to DateTime.MinValue is sent as NULL. For example,
                // default(DateTime) for JournalDate gives NULL, while any other date is passed
                // through unchanged.
                _dBContext.AddParameters("JournalDate", (JournalDate == DateTime.MinValue) ? DBNull.Value : (object)JournalDate);
                _dBContext.AddParameters("JournalDate2", (JournalDate2 == DateTime.MinValue) ? DBNull.Value : (object)JournalDate2);
                _dBContext.AddParameters("IsEntryDate", isEntryDate);
                _dBContext.AddParameters("GuidYear", guidYear);
                _dBContext.AddParameters("JournalID", journalID);

                // Passes the procedure name and parameter list to ExecWithStoreProcedureDataTable
                // rather than a command from GetExecuteSqlCommand, and returns the rows untyped as
                // a DataTable.
                return (_dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters));
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion Active Reports

        #region User Session
        /// <summary>
        /// Retrieves the user session list.
        /// </summary>
        public IEnumerable<UserEntity> GetUserSessionList()
        {
            try
            {
                // Builds its own SqlParameter list and runs through ADONetOperations on
                // _dBContext.ConnectionString, leaving the shared ProcedureName untouched.
                // SystemVariables.InstallKey is always sent as InstallKey.
                List<SqlParameter> parameterlist = new List<SqlParameter>();
                parameterlist.Add(new SqlParameter() { ParameterName = "InstallKey", Value = SystemVariables.InstallKey });
                return ADONetOperations.ConvertToList<UserEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetUserSessionList", parameterlist)).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Gets Latest User(On the basis of Sessions) 
        /// </summary>
        /// <param name="Username">Username</param>
        /// <returns>Gets Earliest Session Date in datetime of a username</returns>
        public UserEntity GetUserSessionListByUserName(string Username)
        {
            try
            {
                List<SqlParameter> parameterlist = new List<SqlParameter>();
                parameterlist.Add(new SqlParameter() { ParameterName = "UserName", Value = Username });
                parameterlist.Add(new SqlParameter() { ParameterName = "InstallKey", Value = SystemVariables.InstallKey });
                // Returns only the first converted row, or the default when nothing matches the
                // user name and install key.
                return ADONetOperations.ConvertToList<UserEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetUserSessionListByUserName", parameterlist)).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the user session.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        public string DeleteUserSession(Guid sessionId)
        {
            try
            {
                // The procedure call and Save run inside one TransactionScope, and Complete is
                // reached only if both succeed. The return leaves the using block after Complete,
                // so disposal commits; an exception before Complete leaves the scope uncompleted
                // and the work is rolled back on disposal.
                using (var transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteUserSession";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SessionID", sessionId);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes all user session.
        /// </summary>
        public string DeleteAllUserSession()
        {
            try
            {
                using (var transaction = new TransactionScope())
                {
                    // No parameters are added after CreateParameters, and the same transaction
                    // rule as DeleteUserSession applies.
                    _dBContext.ProcedureName = "DeleteAllUserSession";
                    _dBContext.CreateParameters();
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region FSM
        /// <summary>
        /// Matches text that starts with FSM, then up to four letters, exactly three digits and a
        /// colon, ignoring case. For example, "fsmab123:" and "FSM001:" match, while "FSM12:" does
        /// not; the pattern is compiled once and shared as a static field.
        /// </summary>
        private static readonly Regex FsmCodePrefix = new Regex(@"^FSM[A-Z]{0,4}\d{3}:", RegexOptions.Compiled | RegexOptions.IgnoreCase);
        #endregion

        #region Exchange MinMax Rate Service Methods
        public ExchangeMinMaxRateEntity GetExchangeMinMaxRate(string customerCurrencycode, DateTime documentDate)
        {
            try
            {
                // A null, empty or whitespace currency code returns null without querying.
                if (string.IsNullOrWhiteSpace(customerCurrencycode))
                    return null;
                // Picks the most recent rate row for the currency dated on or before documentDate.
                // With rows dated day 1 and day 10 and a document on day 5, the day 1 row is used.
                // The comparison includes time of day, and null is returned when no row qualifies.
                return _dBContext.Repository<tblCurrencyExc>().Table().Where(r => r.strCurrency == customerCurrencycode && r.dteDate <= documentDate).OrderByDescending(r => r.dteDate).Select(r => new ExchangeMinMaxRateEntity { MinRate = r.decMinRate, MaxRate = r.decMaxRate,Rate = r.decRate }).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public bool GetAllowNegativeInventorySetting()
        {
            try
            {
                // Reads bitNegInv from the first company options row without ordering; with no
                // rows the setting is false.
                return _dBContext.Repository<tblCoOpt>().Table().Select(a => a.bitNegInv).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion Exchange MinMax Rate Service Methods

    }
}
