/*
 * Handles general ledger accounts for a Windows Forms client: it reads account lists, budgets,
 * departments, history, security users and attached files, and it creates, updates and deletes
 * accounts. Most calls go through the shared _dBContext in a fixed order: set ProcedureName, call
 * CreateParameters, add named parameters, then execute GetExecuteSqlCommand. Several reads instead
 * call ADONetOperations directly with the context's connection string. AccountsProcess and
 * UpdateAccountsProcess each wrap a multi-step save in one TransactionScope.
 * InsertInAccountsTables writes the account row first, then an entry step adds reconciliation,
 * budget, security, department, last-year, history and file rows. A false return from that step
 * rolls the save back and hands the helper back, while an exception rolls back and propagates.
 */
namespace Palladium.BusinessService.GeneralLedger
{
    #region Using Directives
    using NorreLio.Obberen.Common.Settings;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Transactions;
    using Palladium.Entities;
    using Palladium.Entities.GeneralLedger;
    using Palladium.Model.DBContext;
    using Microsoft.SqlServer.Server;
    using Palladium.BusinessService.HelperService;
    using Palladium.Common.Shared;
    using System.Windows.Forms;
    using Palladium.Model;
    #endregion

    /// <summary>
    /// The class has no fields of its own; its only state is the inherited _dBContext. Each call
    /// overwrites that context's ProcedureName and Parameters, so one instance can run only one
    /// call at a time without mixing the procedure name of one call with the parameters of another.
    /// </summary>
    public class AccountsService : BaseService
    {
        #region Constructor
        public AccountsService() : base(false)
        {
        }
        #endregion

        #region method GetAccountTypeList
        /// <summary>
        /// To get Account  Type list
        /// </summary>
        public IEnumerable<string> GetAccountTypeList()
        {
            // Only the procedure name is passed, so no parameter list is built, and each result
            // row is read as a single string.
            return _dBContext.ExecWithStoreProcedure<string>("GetAccountTypeListOfString");
        }
        #endregion

        #region method GetAccountClassList
        /// <summary>
        /// To get Account Class list
        /// </summary>
        public IEnumerable<string> GetAccountClassList()
        {
            // Uses the same single-column pattern as GetAccountTypeList, reading one string per
            // row from a procedure that takes no parameters.
            return _dBContext.ExecWithStoreProcedure<string>("GetAccountClassList");
        }
        #endregion

        #region method GetAccountsData
        /// <summary>
        /// To get getAccounts Data
        /// </summary>
        /// <returns>AccountsEntity Data</returns>
        public IEnumerable<AccountsEntity> GetAccountsData(bool isPreveousYear, bool isInActive)
        {
            // The procedure name and parameter list live on the shared _dBContext. Every call here
            // sets the name, calls CreateParameters and adds its own parameters in that order, and
            // only then reads GetExecuteSqlCommand to build the command text.
            _dBContext.ProcedureName = "GetAccountsDataForYear";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("IsprevousYear", isPreveousYear);
            _dBContext.AddParameters("IsInactive", isInActive);
            // ToList runs the procedure here, so the caller receives a filled list rather than a
            // sequence that would query the database later.
            return _dBContext.ExecWithStoreProcedure<AccountsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }
        #endregion

        #region method GetDepartmentforAccount
        /// <summary>
        /// Using this method departments will be retrieved for account
        /// </summary>
        /// <returns>departments data</returns>
        public IEnumerable<DepartmentsEntity> GetDepartmentforAccount(string accountNumber)
        {
            _dBContext.ProcedureName = "GetDepartmentForAccount";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("AccountNumber", accountNumber);
            // The account number is passed as given, and the matching department rows come back
            // already materialized as a list.
            return _dBContext.ExecWithStoreProcedure<DepartmentsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }
        #endregion

        #region method GetUserDetails
        public IEnumerable<string> GetUserDetails()
        {
            try
            {
                _dBContext.ProcedureName = "GetUserDetails";
                _dBContext.CreateParameters();
                // No parameters are added after CreateParameters, so the command is built for
                // GetUserDetails alone; each returned row is read as one string.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region method GetMaxOfGLNumberTo
        public int GetMaxOfGLNumberTo()
        {
            try
            {
                // The list stays empty because the procedure takes no parameters, but
                // ADONetOperations still expects a list to be passed.
                List<SqlParameter> parameterList = new List<SqlParameter>();
                // Reads the first column of the first row. The procedure must return at least one
                // row with a non-null value: Rows[0] throws IndexOutOfRangeException on an empty
                // table, and Convert.ToInt32 throws InvalidCastException on DBNull.
                return Convert.ToInt32(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetMaxGLNumberFromAccountsLegend", parameterList).Rows[0][0]);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region method GetMinOfGLNumberFrom
        public int GetMinOfGLNumberFrom()
        {
            try
            {
                List<SqlParameter> parameterList = new List<SqlParameter>();
                // Works like GetMaxOfGLNumberTo but calls the minimum procedure, and it needs the
                // same single non-null first cell to convert.
                return Convert.ToInt32(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetMinGLNumberFromAccountsLegend", parameterList).Rows[0][0]);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region AccountsProcess
        /// <summary>
        /// Accounts Process method to call AccountsProcess
        /// </summary>
        /// <returns>AccountsHelperEntity</returns>
        public AccountsHelperEntity AccountsProcess(AccountsHelperEntity accountsHelper)
        {
            // The writes inside this block share one ambient transaction and commit together only
            // when Complete is reached, so the account row and its dependent rows stand or fall as
            // one unit.
            using (TransactionScope _transactionScope = new TransactionScope())
            {
                try
                {
                    //Inserting Account Tables Data
                    InsertInAccountsTables(accountsHelper);
                    //Entries for EnableReconciliation, Account Budget and AccountSecurity
                    if (!MakeEntriesForReconBudgetSecurity(accountsHelper))
                    {
                        // Disposing the scope without Complete rolls the transaction back, undoing
                        // the account row InsertInAccountsTables just wrote. The helper is still
                        // returned so the caller can read AccountsErrors, which names any
                        // department that blocked the save.
                        _transactionScope.Dispose();
                        return accountsHelper;
                    }
                    //Insert Files Data
                    InsertFiles(accountsHelper);
                    // Complete is reached only after the account row, its dependent entries and
                    // its files were all written without an exception or a false return.
                    _transactionScope.Complete();
                }
                catch (Exception exception)
                {
                    // Any exception rolls back everything written so far before it is rethrown.
                    // This includes the ArgumentException for an account type that may not be
                    // reconciled or budgeted.
                    _transactionScope.Dispose();
                    throw exception;
                }
            }
            // The success path and the false-return path both return the same helper object, so
            // the return value alone does not show which one happened.
            return accountsHelper;
        }
        #endregion

        #region UpdateAccountsProcess
        public AccountsHelperEntity UpdateAccountsProcess(AccountsHelperEntity accountsHelper)
        {
            // Has the same transaction shape as AccountsProcess but uses the update entry step.
            // That step deletes and rewrites the files itself, so no separate InsertFiles call
            // follows it here.
            using (TransactionScope _transactionScope = new TransactionScope())
            {
                try
                {
                    //Inserting Account Tables Data
                    InsertInAccountsTables(accountsHelper);
                    //Entries for EnableReconciliation, Account Budget and AccountSecurity
                    if (!UpdateMakeEntriesForReconBudgetSecurity(accountsHelper))
                    {
                        // A false return rolls back every write made in this scope, including the
                        // account row. Declining the reconciliation prompt inside the entry step
                        // also produces this return.
                        _transactionScope.Dispose();
                        return accountsHelper;
                    }
                    _transactionScope.Complete();
                }
                catch (Exception exception)
                {
                    // As in AccountsProcess, an exception from any step undoes the whole update
                    // before it is rethrown to the caller.
                    _transactionScope.Dispose();
                    throw exception;
                }
            }
            return accountsHelper;
        }
        #endregion

        #region InsertFiles
        /// <summary>
        /// Inserting Files
        /// </summary>
        private void InsertFiles(AccountsHelperEntity accountsHelper)
        {
            try
            {
                // The Structured table-valued parameter below is a SQL Server feature. For any
                // other provider this method writes no files.
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    // The records are produced lazily. They are built and streamed to the server
                    // only when the command executes and enumerates the parameter value.
                    var accountsFUpdate = CreateSqlDataRecordsForAccountsUpdate(accountsHelper.FileList);
                    // TypeName must name a server table type whose eight columns match, in order,
                    // the SqlMetaData declared in CreateSqlDataRecordsForAccountsUpdate.
                    var parameter = new SqlParameter
                    {
                        ParameterName = "@accountsFUpdateTableType",
                        SqlDbType = SqlDbType.Structured,
                        Value = (accountsHelper.FileList.ToList().Count > 0)
                        ? accountsFUpdate
                        : null,
                        TypeName = "AccountFUpdatesTableType"
                    };
                    // The command text names the procedure and the parameter together, so the name
                    // in the text must match ParameterName above.
                    _dBContext.ExecuteWithStoreProcedure("AccountsFUpdateWithTableType @accountsFUpdateTableType", parameter);

                    _dBContext.Save();
                }

            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region GetAcctBudgetsData
        /// <summary>
        /// Using this method budgets data will be retrieved
        /// </summary>
        /// <returns>budget data</returns>
        public AcctBudgetEntity GetAcctBudgetsData(string intGLNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetAcctBudgetsData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("GLNumber", intGLNumber);
                // FirstOrDefault returns null when the account has no budget row, so callers must
                // handle a null budget.
                return _dBContext.ExecWithStoreProcedure<AcctBudgetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

            }

            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region method GetGLAccountDeptData
        public IEnumerable<DepartmentsEntity> GetGLAccountDeptData(string intGLNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetGLAccountDeptData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("GLNumber", intGLNumber);
                // Returns every department row linked to the GL number, already materialized as a
                // list.
                return _dBContext.ExecWithStoreProcedure<DepartmentsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region method GetGLAccountsHistData
        public IEnumerable<AccountsHistEntity> GetGLAccountsHistData(string intGLNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetGLAccountsHistData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("GLNumber", intGLNumber);
                // Returns all history rows for the GL number as a list, so the query has run
                // before the method returns.
                return _dBContext.ExecWithStoreProcedure<AccountsHistEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region method GetAccountsSecData
        public IEnumerable<string> GetAccountsSecData(string intGLNumber)
        {
            try
            {
                List<SqlParameter> parameterList = new List<SqlParameter>();
                // The procedure's parameter is named AccountNo, and it receives the GL number
                // argument.
                parameterList.Add(new SqlParameter { ParameterName = "AccountNo", Value = intGLNumber });

                // Reads through ADONetOperations on its own command built from the context's
                // connection string, not through _dBContext's shared procedure state.
                var databaseconnection = ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetAccountsSec", parameterList);

                // Only UserName is kept from each security row. The Select is deferred, so the
                // projection runs when the caller enumerates, over a table that is already loaded.
                return ADONetOperations.ConvertToList<AccountsSecEntity>(databaseconnection).Select(x => x.UserName);
            }
            catch (Exception)
            {
                // The bare throw rethrows the caught exception with its original stack trace.
                throw;
            }
        }
        #endregion

        #region AccountEditUpdate
        public IEnumerable<AccountsHistEntity> AccountEditUpdate(bool SQInactive, string SQOldNumber)
        {
            try
            {
                _dBContext.ProcedureName = "AccountEditUpdate";
                _dBContext.CreateParameters();
                // The two values go out as SQInactive and SQOldNumber, and whatever rows the
                // procedure selects come back typed as history entities.
                _dBContext.AddParameters("SQInactive", SQInactive);
                _dBContext.AddParameters("SQOldNumber", SQOldNumber);
                return _dBContext.ExecWithStoreProcedure<AccountsHistEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {

                throw exception;
            }

        }
        #endregion

        #region AccountHistEditUpdate
        public IEnumerable<AccountsHistEntity> AccountHistEditUpdate(bool SQInactive, string SQOldNumber)
        {
            try
            {
                _dBContext.ProcedureName = "AccountHistEditUpdate";
                _dBContext.CreateParameters();
                // Passes the same SQInactive and SQOldNumber pair as AccountEditUpdate, but calls
                // the history-table procedure instead.
                _dBContext.AddParameters("SQInactive", SQInactive);
                _dBContext.AddParameters("SQOldNumber", SQOldNumber);
                return _dBContext.ExecWithStoreProcedure<AccountsHistEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {

                throw exception;
            }

        }
        #endregion

        #region method AccountsUsersNoAccess
        public IEnumerable<string> GetGLNoAccessUsers(string gLNumber)
        {
            try
            {
                // The scope surrounds a single read. ToList makes the query run while the scope is
                // still open.
                using (var transScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetInvNoAccessUser";
                    _dBContext.CreateParameters();
                    // The GL number is the only input; the procedure returns the user names as
                    // single strings.
                    _dBContext.AddParameters("GLNumber", gLNumber);
                    return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                }

            }
            catch (Exception exception)
            {
                throw exception;
            }

        }
        #endregion

        #region method GetGLAccountsFileData
        public IEnumerable<FileEntity> GetGLAccountsFileData(string intGLNumber)
        {
            try
            {
                List<SqlParameter> parameterList = new List<SqlParameter>();
                parameterList.Add(new SqlParameter { ParameterName = "GLNumber", Value = intGLNumber });
                // ConvertToList maps each DataTable row to a FileEntity, and ToList hands the
                // caller a materialized list.
                return ADONetOperations.ConvertToList<FileEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetGLAccountsFileData", parameterList)).ToList();

            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region UpdateGLAccountsData
        public string UpdateGLAccountsData(string NewNumber, string AccType, int Group, string desc, string Field1, string Field2, string Field3, string Field4, string Field5, string Field6, string oldGLNumber)
        {
            // The existing account is identified by OldNumber, sent at the end, while NewNumber,
            // type, group, description and optional fields carry the values the procedure applies.
            _dBContext.ProcedureName = "UpdateGLAccountsData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("NewNumber", NewNumber);
            _dBContext.AddParameters("AccType", AccType);
            _dBContext.AddParameters("Group", Group);
            _dBContext.AddParameters("Desc", desc);
            // A null optional field is sent as an empty string, so Field1 to Field6 never reach
            // the procedure as null.
            _dBContext.AddParameters("Field1", Field1 ?? "");
            _dBContext.AddParameters("Field2", Field2 ?? "");
            _dBContext.AddParameters("Field3", Field3 ?? "");
            _dBContext.AddParameters("Field4", Field4 ?? "");
            _dBContext.AddParameters("Field5", Field5 ?? "");
            _dBContext.AddParameters("Field6", Field6 ?? "");
            _dBContext.AddParameters("OldNumber", oldGLNumber);
            // The update runs without a TransactionScope of its own. Save follows at once, so it
            // is not grouped with any other write made by this method.
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            // The string result is a constant. Failures surface only as exceptions from the
            // procedure call or Save.
            return "Done";
        }
        #endregion
        #region UpdateGLAccountsLYData
        public string UpdateGLAccountsLYData(string desc, string intGLNumber)
        {
            // Uses the same execute-then-Save pattern as UpdateGLAccountsData, passing only the
            // description and GL number for the last-year table.
            _dBContext.ProcedureName = "UpdateGLAccountsLYData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Desc", desc);
            _dBContext.AddParameters("GLNumber", intGLNumber);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return "Done";
        }
        #endregion

        #region UpdateGLAccountsHist
        public string UpdateGLAccountsHist(string desc, string intGLNumber)
        {
            // Uses the same pattern again for the history table, sending Desc and GLNumber and
            // returning the constant result.
            _dBContext.ProcedureName = "UpdateGLAccountsHist";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Desc", desc);
            _dBContext.AddParameters("GLNumber", intGLNumber);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return "Done";
        }
        #endregion

        #region GetGLAccountsSetCount
        public int GetGLAccountsSetCount(string intGLNumber)
        {
            _dBContext.ProcedureName = "GetGLAccountsSetCount";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("GLNumber", intGLNumber);
            // FirstOrDefault turns an empty result into 0, so an account with no rows reads as a
            // count of zero.
            return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }
        #endregion

        #region GetGLExpAcctCount
        public int GetGLExpAcctCount(string intGLNumber)
        {
            _dBContext.ProcedureName = "GetGLExpAcctCount";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("GLNumber", intGLNumber);
            // Like GetGLAccountsSetCount, a missing row reads as 0 rather than as an error.
            return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }
        #endregion

        #region DeleteAccountsData
        /// <summary>
        /// event to delete Acount Data
        /// </summary>
        /// <param name="intGLNumber"></param>
        /// <returns>Done</returns>
        public string DeleteAccountsData(string intGLNumber)
        {

            // Runs without a TransactionScope of its own. A caller that needs the delete grouped
            // with other writes must supply an ambient scope.
            _dBContext.ProcedureName = "DeleteAccounts";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("GLNumber", intGLNumber);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();

            return "Done";
        }
        #endregion

        #region GetAccountsDescription
        /// <summary>
        ///  Get Description of a GLNumber
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public string GetAccountsDescription(string number)
        {
            List<SqlParameter> parameterList = new List<SqlParameter>();
            parameterList.Add(new SqlParameter { ParameterName = "GLNumber", Value = number });

            // At least one row must match. With none, FirstOrDefault returns null and reading
            // Description throws NullReferenceException.
            return ADONetOperations.ConvertToList<AccountEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetAccountDetailsForGLNumber", parameterList)).FirstOrDefault().Description;
        }
        #endregion

        #region UpdateGLSegmentFormatSetupIsUsed
        public string UpdateGLSegmentFormatSetupIsUsed(string intGLNumber)
        {
            _dBContext.ProcedureName = "UpdateGLSegmentFormatSetupIsUsed";
            _dBContext.CreateParameters();
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return "Done";
        }
        #endregion

        #region method SaveSegmentData
        public GLSegmentSetupHelperEntity SaveSegmentData(GLSegmentSetupHelperEntity helperEntity)
        {
            try
            {
                return helperEntity;
            }
            catch (Exception exception)
            {
                throw exception;
            }

        }
        #endregion

        #region GetBankRecAcctsData
        /// <summary>
        /// Using this method bank reconciliation accounts data will be retrieved
        /// </summary>
        /// <returns>bank reconciliation accounts data</returns>
        public BankRecAcctsEntity GetBankRecAcctsData(string intGLNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetBankRecAcctsData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("GLNumber", intGLNumber);
                // FirstOrDefault yields null for an account that has no reconciliation row.
                return _dBContext.ExecWithStoreProcedure<BankRecAcctsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }

            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region Private Methods

        #region CreateSqlDataRecordsForAccountsUpdate
        /// <summary>
        /// CreateSqlDataRecordsForAccountsUpdate (helper method to insert Account Files)
        /// </summary>
        /// <param name="fileEntities">Files to send</param>
        /// <returns>Records for the table type parameter</returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForAccountsUpdate(IEnumerable<FileEntity> fileEntities)
        {
            //Define columns Metadata
            var accountsFUpdate = new SqlDataRecord(
                    new SqlMetaData("GLNumber", SqlDbType.NVarChar, 50),
                    new SqlMetaData("FileName", SqlDbType.NVarChar, 400),
                    new SqlMetaData("Modified", SqlDbType.DateTime),
                    new SqlMetaData("Type", SqlDbType.NVarChar, 500),
                    new SqlMetaData("Size", SqlDbType.BigInt),
                    new SqlMetaData("UserName", SqlDbType.NVarChar, 20),
                    new SqlMetaData("Enc", SqlDbType.Bit),
                    new SqlMetaData("File", SqlDbType.Image)
                );
            // The input is copied to a list once, so the source is enumerated only a single time
            // while the records are produced.
            List<FileEntity> listFileEntity = fileEntities.ToList();
            //Send rows to the function
            foreach (var fileEntity in listFileEntity)
            {
                // Set values for each column
                accountsFUpdate.SetSqlString(0, fileEntity.GLNumber);
                // Ordinals 0 to 7 follow the SqlMetaData order declared above, and that order must
                // also match the columns of AccountFUpdatesTableType.
                accountsFUpdate.SetSqlString(1, fileEntity.FileName);
                accountsFUpdate.SetDateTime(2, fileEntity.Modified);
                accountsFUpdate.SetSqlString(3, fileEntity.Type);
                // FileSize fills the BigInt Size column at ordinal 4, and the Bit column at
                // ordinal 6 takes Enc.
                accountsFUpdate.SetInt64(4, fileEntity.FileSize);
                accountsFUpdate.SetSqlString(5, fileEntity.UserName);
                accountsFUpdate.SetSqlBoolean(6, fileEntity.Enc);
                accountsFUpdate.SetSqlBinary(7, fileEntity.File);
                // The same SqlDataRecord instance is yielded for every file, with its values
                // overwritten each time, which is the usual streaming form for table-valued
                // parameters. Each record must be consumed before the next is requested. Buffering
                // them, for example with ToList, would leave every entry holding the last file's
                // values.
                yield return accountsFUpdate;
            }
        }
        #endregion

        #region GetAccountsDataList
        /// <summary>
        /// To Get Accounts Data List
        /// </summary>
        /// <param name="isACType"></param>
        /// <param name="accType"></param>
        /// <param name="isAccClass"></param>
        /// <param name="accClass"></param>
        /// <param name="isPrevousYear"></param>
        /// <returns></returns>
        public IEnumerable<AccountsEntity> GetAccountsDataList(bool isACType, int accType, bool isAccClass, int accClass, bool isPrevousYear)
        {
            // Each boolean flag is sent next to the int it pairs with. The procedure receives all
            // five values whether or not a flag is set.
            _dBContext.ProcedureName = "GetAccountsDataList";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("IsAccType", isACType);
            _dBContext.AddParameters("AccType", accType);
            _dBContext.AddParameters("IsAccClass", isAccClass);
            _dBContext.AddParameters("AccClass", accClass);
            _dBContext.AddParameters("IsPrevious", isPrevousYear);
            return _dBContext.ExecWithStoreProcedure<AccountsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }
        #endregion

        #region LoadOptionalFieldNameData
        public IEnumerable<OptFieldsEntity> LoadOptionalFieldNameData()
        {
            try
            {
                _dBContext.ProcedureName = "LoadOptionalFieldNameData";
                _dBContext.CreateParameters();
                // Takes no parameters and returns the optional field rows as a materialized list.
                return _dBContext.ExecWithStoreProcedure<OptFieldsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region MakeEntriesForReconBudgetSecurity
        /// <summary>
        /// Adds the dependent rows for a saved account in a fixed order: reconciliation, budget,
        /// security, departments, then last-year and history rows. It returns false only from the
        /// departments step. It throws ArgumentException when reconciliation or budgeting is
        /// requested for an account type that does not allow it.
        /// </summary>
        private bool MakeEntriesForReconBudgetSecurity(AccountsHelperEntity accountsHelper)
        {
            #region Reconciliation
            if (accountsHelper.IsRecon)
            {
                int accountType = accountsHelper.AccountType;
                // Only account types 1 and 2 may be reconciled; the message calls them Asset and
                // Liability. For example, AccountType 4 with IsRecon set throws here before any
                // reconciliation row is written, and the caller rolls back the account row.
                if (accountType != 1 && accountType != 2)
                {
                    throw new ArgumentException("Only Asset and Liability Accounts can be set for reconciliation.");
                }
                _dBContext.ProcedureName = "InsertBankRecAcctsData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Acct", accountsHelper.GLNumber);
                // Acct1 and Acct2 are turned into account numbers through GetAccountNumber before
                // they are stored as IntRev and IntExp.
                _dBContext.AddParameters("IntRev", mSysFunctions.GetAccountNumber(accountsHelper.Acct1));
                _dBContext.AddParameters("IntExp", mSysFunctions.GetAccountNumber(accountsHelper.Acct2));
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            #endregion

            #region Budget
            // A budget row is written only when IsBudget is set and IsNew is false. Only types 4
            // and 5, which the message calls Revenue and Expense, are accepted; any other type
            // throws.
            if (accountsHelper.IsBudget && !accountsHelper.IsNew)
            {
                int accountType = accountsHelper.AccountType;
                if (accountType != 4 && accountType != 5)
                {
                    throw new ArgumentException("Only Revenue and Expense Accounts can be set for budgeting.");
                }
                _dBContext.ProcedureName = "InsertAcctBudgetsData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Acct", accountsHelper.GLNumber);
                // The twelve period amounts map one to one, from Budget1 through Budget12 to Per1
                // through Per12.
                _dBContext.AddParameters("Per1", accountsHelper.Budget1);
                _dBContext.AddParameters("Per2", accountsHelper.Budget2);
                _dBContext.AddParameters("Per3", accountsHelper.Budget3);
                _dBContext.AddParameters("Per4", accountsHelper.Budget4);
                _dBContext.AddParameters("Per5", accountsHelper.Budget5);
                _dBContext.AddParameters("Per6", accountsHelper.Budget6);
                _dBContext.AddParameters("Per7", accountsHelper.Budget7);
                _dBContext.AddParameters("Per8", accountsHelper.Budget8);
                _dBContext.AddParameters("Per9", accountsHelper.Budget9);
                _dBContext.AddParameters("Per10", accountsHelper.Budget10);
                _dBContext.AddParameters("Per11", accountsHelper.Budget11);
                _dBContext.AddParameters("Per12", accountsHelper.Budget12);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            #endregion

            #region Account Security
            // Security rows are written only for group codes 1 and 2, only when security is
            // enabled, and only when at least one user is listed. Each user gets one
            // InsertInAccountsSec call and one Save, so a list of three users produces three rows.
            if (accountsHelper.groupCode == 1 || accountsHelper.groupCode == 2)
            {
                if (accountsHelper.IsEnabledSecurityChecked && accountsHelper.AllowedUserList.Count > 0)
                {
                    foreach (var user in accountsHelper.AllowedUserList)
                    {
                        _dBContext.ProcedureName = "InsertInAccountsSec";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("GLNumber", accountsHelper.GLNumber);
                        _dBContext.AddParameters("UserName", user.ToString());
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }
            }
            #endregion

            #region Account Departments
            // Departments are processed only when the system-wide department setting is on.
            // Otherwise the helper's department list is ignored.
            if (SystemVariables.PL_DepartmentsEnabled)
            {
                foreach (var deptEntity in accountsHelper.departmentEntities)
                {
                    // A selected department is inserted or updated as an account-department row.
                    // Its AcctDept key is the display number built from the GL number and the
                    // department.
                    if (deptEntity.IsSelected == true)
                    {
                        _dBContext.ProcedureName = "InsertUpdateAccountsDept";
                        _dBContext.CreateParameters();
                        mSysFunctions.GetAccountNumberForDisplay(accountsHelper.GLNumber.ToString(), deptEntity.Dept);
                        _dBContext.AddParameters("AcctDept", mSysFunctions.GetAccountNumberForDisplay(accountsHelper.GLNumber.ToString(), deptEntity.Dept));
                        _dBContext.AddParameters("GLNumber", accountsHelper.GLNumber);
                        _dBContext.AddParameters("DeptNumber", deptEntity.Dept);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    else
                    {
                        // An unselected department is checked before it is removed.
                        // GetAccountsDept returns the existing account-department rows for this GL
                        // number and department.
                        _dBContext.ProcedureName = "GetAccountsDept";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("SQGLNumber", accountsHelper.GLNumber.ToString() ?? (object)DBNull.Value);
                        // Dept is boxed so that a null department is sent as DBNull.Value rather
                        // than left out of the call.
                        _dBContext.AddParameters("SQDept", (object)deptEntity.Dept ?? DBNull.Value);
                        var accountsDept = _dBContext.ExecWithStoreProcedure<AccountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        if (accountsDept == null)
                            return false;
                        foreach (var item in accountsDept)
                        {
                            // A row blocks removal when its Balance is nonzero or when Used or
                            // UsedLY is false. Each blocking case appends the department and a
                            // newline to AccountsErrors and returns at once. For example, with
                            // departments 10 and 20 both unselected and a balance of 5 on 10,
                            // AccountsErrors ends with 10 and a newline, and 20 is never examined.
                            if (item.Balance != 0)
                            {
                                accountsHelper.AccountsErrors += deptEntity.Dept + Environment.NewLine;
                                return false;
                            }
                            if (item.Used == false)
                            {
                                accountsHelper.AccountsErrors += deptEntity.Dept + Environment.NewLine;
                                return false;
                            }
                            if (item.UsedLY == false)
                            {
                                accountsHelper.AccountsErrors += deptEntity.Dept + Environment.NewLine;
                                return false;
                            }
                        }
                        try
                        {
                            // Once no row blocks it, the account-department row is deleted by GL
                            // number and department.
                            _dBContext.ProcedureName = "DeleteAccountsDept";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("SQGLNumber", accountsHelper.GLNumber.ToString() ?? (object)DBNull.Value);
                            _dBContext.AddParameters("SQDept", (object)deptEntity.Dept ?? DBNull.Value);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                        catch (Exception)
                        {
                            // A failed delete is turned into the same department error and a false
                            // return instead of an exception, so the caller rolls back in the same
                            // way.
                            accountsHelper.AccountsErrors += deptEntity.Dept + Environment.NewLine;
                            return false;
                        }
                    }
                }
            }

            #endregion

            #region LinkCEarnings
            // CommonService lists the accounts, and the count below includes only those with
            // LinkCEarnings set.
            CommonService commonService = new CommonService("", false);
            var glNumberFromAccounts = commonService.GetGLNumberFromAccountsTable().Where(y => y.LinkCEarnings == true).Select(x => x.GLNumber).Count();
            // When no account has LinkCEarnings set, the new account gets a last-year row through
            // InsertInAccountsLY. Otherwise no last-year row is added here.
            if (glNumberFromAccounts == 0)
            {
                _dBContext.ProcedureName = "InsertInAccountsLY";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("GLNumber", accountsHelper.GLNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }

            // Every year id present in history is read first. The loop then adds one history row
            // per year for this account, so three year ids give three InsertInAccountsHist calls.
            _dBContext.ProcedureName = "prAcctHist_SelectAllYearId";
            _dBContext.CreateParameters();


            List<Guid> aHistoryYearRecordSets = _dBContext.ExecWithStoreProcedure<Guid>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            foreach (var aHistoryYearRecordSet in aHistoryYearRecordSets)
            {
                _dBContext.ProcedureName = "InsertInAccountsHist";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("YearID", aHistoryYearRecordSet);
                _dBContext.AddParameters("GLNumber", accountsHelper.GLNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            #endregion
            // True means every step ran. AccountsProcess then writes the files and completes the
            // transaction.
            return true;
        }
        #endregion

        #region UpdateMakeEntriesForReconBudgetSecurity
        /// <summary>
        /// Brings an existing account's dependent data in line with the helper, in this order:
        /// departments, reconciliation, budget, security, last-year and history, files, segment
        /// setup. Unlike the insert path, it replaces data: security and file rows are deleted and
        /// rewritten, and reconciliation and budget rows are updated, inserted or deleted depending
        /// on each flag and its Edit counterpart.
        /// </summary>
        private bool UpdateMakeEntriesForReconBudgetSecurity(AccountsHelperEntity accountsHelper)
        {
            #region Account Departments
            if (SystemVariables.PL_DepartmentsEnabled)
            {
                foreach (var deptEntity in accountsHelper.departmentEntities)
                {
                    if (deptEntity.IsSelected == true)
                    {
                        // Selected departments are handled exactly as on the insert path, with an
                        // insert-or-update row keyed by the display number.
                        _dBContext.ProcedureName = "InsertUpdateAccountsDept";
                        _dBContext.CreateParameters();
                        mSysFunctions.GetAccountNumberForDisplay(accountsHelper.GLNumber.ToString(), deptEntity.Dept);
                        _dBContext.AddParameters("AcctDept", mSysFunctions.GetAccountNumberForDisplay(accountsHelper.GLNumber.ToString(), deptEntity.Dept));
                        _dBContext.AddParameters("GLNumber", accountsHelper.GLNumber);
                        _dBContext.AddParameters("DeptNumber", deptEntity.Dept);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    else
                    {
                        List<SqlParameter> parameterList = new List<SqlParameter>();
                        parameterList.Add(new SqlParameter { ParameterName = "GLNumber", Value = accountsHelper.GLNumber });
                        parameterList.Add(new SqlParameter { ParameterName = "Dept", Value = deptEntity.Dept });
                        // The removal check reads GetAccountsDeptCheckData through
                        // ADONetOperations with GLNumber and Dept parameters, instead of the
                        // insert path's GetAccountsDept call. It applies the same three blocking
                        // tests.
                        var accountsDept = ADONetOperations.ConvertToList<AccountsDeptEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetAccountsDeptCheckData", parameterList)).ToList();
                        if (accountsDept == null)
                            return false;
                        foreach (var item in accountsDept)
                        {
                            if (item.Balance != 0)
                            {
                                accountsHelper.AccountsErrors += deptEntity.Dept + Environment.NewLine;
                                return false;
                            }
                            if (item.Used == false)
                            {
                                accountsHelper.AccountsErrors += deptEntity.Dept + Environment.NewLine;
                                return false;
                            }
                            if (item.UsedLY == false)
                            {
                                accountsHelper.AccountsErrors += deptEntity.Dept + Environment.NewLine;
                                return false;
                            }
                        }
                        try
                        {
                            // Removal and its error handling match the insert path: a delete that
                            // throws becomes a department entry in AccountsErrors and a false
                            // return.
                            _dBContext.ProcedureName = "DeleteAccountsDept";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("SQGLNumber", accountsHelper.GLNumber.ToString() ?? (object)DBNull.Value);
                            _dBContext.AddParameters("SQDept", (object)deptEntity.Dept ?? DBNull.Value);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                        catch (Exception)
                        {
                            accountsHelper.AccountsErrors += deptEntity.Dept + Environment.NewLine;
                            return false;
                        }
                    }
                }
            }

            #endregion

            #region Reconciliation
            if (accountsHelper.IsRecon)
            {
                int accountType = accountsHelper.AccountType;
                // The account-type rule for reconciliation is the same as on the insert path, and
                // it is checked before any reconciliation row changes.
                if (accountType != 1 && accountType != 2)
                {
                    throw new ArgumentException("Only Asset and Liability Accounts can be set for reconciliation.");

                }
                // With IsRecon set, IsReconEdit chooses between updating the existing
                // reconciliation row and inserting a new one.
                if (accountsHelper.IsReconEdit)
                {
                    _dBContext.ProcedureName = "UpdateBankRecAcctsData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Acct", accountsHelper.GLNumber);
                    _dBContext.AddParameters("IntRev", mSysFunctions.GetAccountNumber(accountsHelper.Acct1));
                    _dBContext.AddParameters("IntExp", mSysFunctions.GetAccountNumber(accountsHelper.Acct2));
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }
                else
                {
                    _dBContext.ProcedureName = "InsertBankRecAcctsData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Acct", accountsHelper.GLNumber);
                    _dBContext.AddParameters("IntRev", mSysFunctions.GetAccountNumber(accountsHelper.Acct1));
                    _dBContext.AddParameters("IntExp", mSysFunctions.GetAccountNumber(accountsHelper.Acct2));
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }
            }
            else if (accountsHelper.IsReconEdit)
            {
                // A modal Yes/No box is shown while the transaction is still open. Any answer
                // other than Yes returns false, which rolls back the whole update, including the
                // account row already rewritten.
                if (MessageBox.Show("Turning off Reconciliation will remove all your recon data." + Environment.NewLine + Environment.NewLine +
                                                        SystemVariables.PL_MessageDisplay, Application.ProductName,
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    return false;
                }
                // The delete uses the repository, matching intGLNumber against the GL number as
                // text, rather than calling a procedure.
                _dBContext.Repository<tblBankRecAcct>().Delete(i => i.intGLNumber == accountsHelper.GLNumber.ToString());
                _dBContext.Save();
            }
            #endregion

            #region Budget
            // Budget follows the same pattern. When IsBudget is set, IsBudgetEdit chooses update
            // or insert. When IsBudget is cleared, IsBudgetEdit triggers deletion of the budget
            // row. With both flags false nothing happens.
            if (accountsHelper.IsBudget)
            {
                if (accountsHelper.IsBudgetEdit)
                {
                    _dBContext.ProcedureName = "UpdateAcctBudgetsData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Acct", accountsHelper.GLNumber);
                    _dBContext.AddParameters("Per1", accountsHelper.Budget1);
                    _dBContext.AddParameters("Per2", accountsHelper.Budget2);
                    _dBContext.AddParameters("Per3", accountsHelper.Budget3);
                    _dBContext.AddParameters("Per4", accountsHelper.Budget4);
                    _dBContext.AddParameters("Per5", accountsHelper.Budget5);
                    _dBContext.AddParameters("Per6", accountsHelper.Budget6);
                    _dBContext.AddParameters("Per7", accountsHelper.Budget7);
                    _dBContext.AddParameters("Per8", accountsHelper.Budget8);
                    _dBContext.AddParameters("Per9", accountsHelper.Budget9);
                    _dBContext.AddParameters("Per10", accountsHelper.Budget10);
                    _dBContext.AddParameters("Per11", accountsHelper.Budget11);
                    _dBContext.AddParameters("Per12", accountsHelper.Budget12);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }
                else
                {
                    _dBContext.ProcedureName = "InsertAcctBudgetsData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Acct", accountsHelper.GLNumber);
                    _dBContext.AddParameters("Per1", accountsHelper.Budget1);
                    _dBContext.AddParameters("Per2", accountsHelper.Budget2);
                    _dBContext.AddParameters("Per3", accountsHelper.Budget3);
                    _dBContext.AddParameters("Per4", accountsHelper.Budget4);
                    _dBContext.AddParameters("Per5", accountsHelper.Budget5);
                    _dBContext.AddParameters("Per6", accountsHelper.Budget6);
                    _dBContext.AddParameters("Per7", accountsHelper.Budget7);
                    _dBContext.AddParameters("Per8", accountsHelper.Budget8);
                    _dBContext.AddParameters("Per9", accountsHelper.Budget9);
                    _dBContext.AddParameters("Per10", accountsHelper.Budget10);
                    _dBContext.AddParameters("Per11", accountsHelper.Budget11);
                    _dBContext.AddParameters("Per12", accountsHelper.Budget12);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }

            }
            else
            {
                if (accountsHelper.IsBudgetEdit)
                {
                    _dBContext.ProcedureName = "DeleteAccountBudgetDataByGLNumber";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("GLNumber", accountsHelper.GLNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }
            }
            #endregion

            #region Account Security

            // Existing security rows are always removed first, so the allowed user list replaces
            // the old set. If the group code is not 1 or 2, security is unchecked, the list is
            // empty or IsNew is set, the account ends with no security rows at all.
            _dBContext.ProcedureName = "DeleteAccountSecDataByGLNumber";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("GLNumber", accountsHelper.GLNumber);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();

            if (accountsHelper.groupCode == 1 || accountsHelper.groupCode == 2)
            {
                if (!accountsHelper.IsNew)
                {
                    if (accountsHelper.IsEnabledSecurityChecked && accountsHelper.AllowedUserList.Count > 0)
                    {
                        foreach (var user in accountsHelper.AllowedUserList)
                        {

                            _dBContext.ProcedureName = "InsertInAccountsSec";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("GLNumber", accountsHelper.GLNumber);
                            _dBContext.AddParameters("UserName", user.ToString());
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }
                }
            }
            #endregion

            #region LinkCEarnings
            // The last-year and history rows are updated for the account here, instead of being
            // inserted as on the new-account path.
            _dBContext.ProcedureName = "UpdateAccountsLY";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("GLNumber", accountsHelper.GLNumber);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();

            _dBContext.ProcedureName = "UpdateAccountsHist";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("GLNumber", accountsHelper.GLNumber);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            #endregion


            // All stored files for the account are deleted and then rewritten from FileList.
            // FileList must therefore hold every file the account should keep, not only new ones.
            // InsertFiles writes only under the SqlServer provider.
            _dBContext.ProcedureName = "DeleteAccountFData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("GLNumber", accountsHelper.GLNumber);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();

            InsertFiles(accountsHelper);

            #region Update SegmentSetup
            // The segment setup default codes and descriptions are regenerated only when ClassEdit
            // differs from ClassTypeEdit.
            if (accountsHelper.ClassEdit != accountsHelper.ClassTypeEdit)
            {
                _dBContext.Repository<tblGLSegmentSetup>();
                _dBContext.Save();
                _dBContext.ProcedureName = "GLSegmentSetupDefaultCodeAndDescAdd";
                _dBContext.CreateParameters();
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            #endregion
            // Reaching here means nothing blocked the update, and UpdateAccountsProcess may
            // complete the transaction.
            return true;
        }
        #endregion

        #region InsertInAccountsTables
        /// <summary>
        /// Both save processes call this first, so the account row exists before any dependent row
        /// refers to it. One InsertInAccounts procedure serves new and existing accounts and
        /// receives IsNew and OldNumber alongside the account values.
        /// </summary>
        private void InsertInAccountsTables(AccountsHelperEntity accountsHelper)
        {
            _dBContext.ProcedureName = "InsertInAccounts";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("GLNumber", accountsHelper.GLNumber);
            _dBContext.AddParameters("Desc", accountsHelper.Description);
            _dBContext.AddParameters("AccountType", accountsHelper.AccountType);
            _dBContext.AddParameters("GroupCode", accountsHelper.groupCode);
            _dBContext.AddParameters("Class", accountsHelper.ClassType);
            _dBContext.AddParameters("IsInactive", accountsHelper.IsInactive);
            _dBContext.AddParameters("IsBank", accountsHelper.IsBank);
            _dBContext.AddParameters("IsRecon", accountsHelper.IsRecon);
            _dBContext.AddParameters("IsBudget", accountsHelper.IsBudget);
            // Null optional fields are sent as empty strings, matching UpdateGLAccountsData.
            _dBContext.AddParameters("Field1", accountsHelper.Field1 ?? "");
            _dBContext.AddParameters("Field2", accountsHelper.Field2 ?? "");
            _dBContext.AddParameters("Field3", accountsHelper.Field3 ?? "");
            _dBContext.AddParameters("Field4", accountsHelper.Field4 ?? "");
            _dBContext.AddParameters("Field5", accountsHelper.Field5 ?? "");
            _dBContext.AddParameters("Field6", accountsHelper.Field6 ?? "");
            _dBContext.AddParameters("IsAllowCenters", accountsHelper.IsAllowCenters);
            _dBContext.AddParameters("CheqNumber", accountsHelper.CheqNumber);
            _dBContext.AddParameters("Currency", accountsHelper.Currency);
            _dBContext.AddParameters("IsNew", accountsHelper.IsNew);
            // ADO.NET treats a null parameter value as not supplied, so a missing OldGLNumber is
            // passed as DBNull.Value to send SQL NULL.
            _dBContext.AddParameters("OldNumber", accountsHelper.OldGLNumber ?? (object)DBNull.Value);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();

            // For an account that is not new, UpdateGLSegmentFormatSetupIsUsed then runs with no
            // parameters inside the same transaction.
            if (!accountsHelper.IsNew)
            {
                _dBContext.ProcedureName = "UpdateGLSegmentFormatSetupIsUsed";
                _dBContext.CreateParameters();
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
        }
        #endregion

        #region method GetMaxSegmentLength
        public int GetMaxSegmentLength()
        {
            try
            {
                _dBContext.ProcedureName = "GetMaxSegmentLength";
                _dBContext.CreateParameters();
                // FirstOrDefault gives 0 when the procedure returns no row, and Convert.ToInt32
                // leaves that value unchanged.
                return Convert.ToInt32(_dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault());

            }
            catch (Exception exception)
            {

                throw exception;
            }
        }
        #endregion

        #region method GetGLAcctNumber
        /// <summary>
        /// Method to get GL account number list
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetGLAcctNumber()
        {
            try
            {
                // Passes null instead of a parameter list and keeps only GLNumber from each row.
                // The Select is deferred until the caller enumerates.
                var databaseConnection = ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetGLNumberFromAccountsTable", null);
                return ADONetOperations.ConvertToList<AccountEntity>(databaseConnection).Select(x => x.GLNumber);
            }
            catch (Exception exception)
            {
              throw exception;
            }
        }
        #endregion

        #region method GetAccountDetailsForGLNumber
        public AccountEntity GetAccountDetailsForGLNumber(string glNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetAccountDetailsForGLNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("GLNumber", glNumber);
                // Returns null when no account matches glNumber.
                return _dBContext.ExecWithStoreProcedure<AccountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception exception)
            {

                throw exception;
            }
        }
        #endregion

        #region method DeleteGlSegmentSetupData
        public string DeleteGlSegmentSetupData()
        {
            try
            {
                _dBContext.Repository<tblGLSegmentSetup>().Table();
                return "Done";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region method UpdateGlSegmentSetupData
        public string UpdateGlSegmentSetupData()
        {
            try
            {

                // Runs the default code and description procedure without parameters and saves at
                // once.
                _dBContext.ProcedureName = "prGLSegmentSetupDefaultCodeAndDesc_Add";
                _dBContext.CreateParameters();
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return "Done";

            }
            catch (Exception exception)
            {

                throw exception;
            }
        }

        #endregion

        #region method DeleteGLDescriptionList
        public string DeleteGLDescriptionList(string glNumber)
        {
            try
            {
                // The scope is completed right after the delete and Save. If this method runs
                // inside an enclosing scope, the delete still commits or rolls back with that
                // outer transaction.
                using (TransactionScope transScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteGLDescriptionList";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("GLNumber", glNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transScope.Complete();
                    return "Done";
                }
            }
            catch (Exception exception)
            {

                throw exception;
            }
        }
        #endregion

        #region method InsertGLDescriptionList
        public string InsertGLDescriptionList(string glNumber, string description, string labelValue, int descriptionOrder)
        {
            try
            {
                using (TransactionScope transScope = new TransactionScope())
                {
                    // Each description is written with its label and order position in its own
                    // completed scope. Only SqlException is caught and rethrown; any other
                    // exception leaves the method as it is.
                    _dBContext.ProcedureName = "InsertGLDescriptionList";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("GLNumber", glNumber);
                    _dBContext.AddParameters("Description", description);
                    _dBContext.AddParameters("LabelValue", labelValue);
                    _dBContext.AddParameters("DescriptionOrder", descriptionOrder);
                    // The call uses ExecuteWithStoreProc, and no Save follows before the scope is
                    // completed.
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    transScope.Complete();
                    return "Done";
                }
            }
            catch (SqlException exception)
            {

                throw exception;
            }
        }
        #endregion

        #region method InsertGLDescriptionAutoComplete
        public string InsertGLDescriptionAutoComplete(string description, string labelValue)
        {

            try
            {
                using (TransactionScope transScope = new TransactionScope())
                {
                    // Stores a description and label pair without a GL number, in the same
                    // single-call, completed-scope form as InsertGLDescriptionList.
                    _dBContext.ProcedureName = "InsertGLDescriptionAutoComplete";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Description", description);
                    _dBContext.AddParameters("LabelValue", labelValue);
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    transScope.Complete();
                    return "Done";
                }
            }
            catch (SqlException exception)
            {

                throw exception;
            }
        }
        #endregion

        #endregion
    }
}
