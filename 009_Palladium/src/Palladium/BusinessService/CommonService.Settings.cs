/*
 * Provides CommonService's shared lookups and ledger updates, for company settings, accounts,
 * inventory, customers, vendors, departments and trade pricing. Most methods put a stored
 * procedure name and its parameters on the shared _dBContext and then run it. Some run LINQ
 * queries on repository tables, and two read straight through ADONetOperations using the context's
 * connection string. Company settings come either from the in-memory Settings.mSysVariables or
 * from the database. On the database path the session date is recomputed from the year-end and
 * earliest-allowed dates. Most methods rethrow their exceptions, but the two company-settings
 * readers swallow them and return an entity anyway.
 */
using NorreLio.Obberen.Common;
using Settings = NorreLio.Obberen.Common.Settings;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Web;
using Palladium.BusinessService.HelperService;
using System.Data.SqlClient;
using Palladium.Common;
using System.Transactions;
using Palladium.Model.DBContext;
using Palladium.Common.Enums;
using GeneralLedger = Palladium.Entities.GeneralLedger;
namespace Palladium.BusinessService
{
    #region Common Methods

    public partial class CommonService : BaseService
    {

        /// <summary>
        /// Function to get GLNumber From Accounts L.Y Table
        /// </summary>
        public IEnumerable<AccountsLYEntity> GetGLNumberFromAccountsLYTable()
        {
            // The projection is returned without ToList, so the query runs only when the caller
            // enumerates it. It reads every row of tblAccountsLY with no filter and copies the
            // local balances and the foreign balances (F suffix) side by side.
            return _dBContext.Repository<tblAccountsLY>().Table().Select(Acct => new AccountsLYEntity()
            {
                GLNumber = Acct.intGLNumber, OpenBalance = Acct.decOpenBalance,
                Balance = Acct.decBalance, Currency = Acct.strCurrency,
                OpenBalanceF = Acct.decOpenBalanceF, BalanceF = Acct.decBalanceF
            });
        }


        /// <summary>
        /// Method to get details of PsysVariable
        /// </summary>
        /// <returns>Returns MSysVariablesEntity based on Company Settings Screen</returns>
        public MSysVariablesEntity GetCompanySetttingsEntity()
        {
            // The entity is created before the try so the catch can return it. If reading Settings
            // throws partway, the fields already copied stay set and the rest keep their defaults.
            // The caller gets no sign that anything failed.
            MSysVariablesEntity MSysVariables = new MSysVariablesEntity();

            try
            {
                // All nine values come from the in-memory settings, so this method never touches
                // the database.
                MSysVariables.dteLYStarted = Settings.mSysVariables.dteLYStarted;
                MSysVariables.dteLYEnded = Settings.mSysVariables.dteLYEnded;
                MSysVariables.dteCurrentYearBegan = Settings.mSysVariables.dteCurrentYearBegan;
                MSysVariables.dteCurrentYearEnds = Settings.mSysVariables.dteCurrentYearEnds;
                MSysVariables.PL_InstallKey = Settings.mSysVariables.PL_InstallKey;
                MSysVariables.dteMaximumAllowed = Settings.mSysVariables.dteMaximumAllowed;
                MSysVariables.dteEarliestAllowed = Settings.mSysVariables.dteEarliestAllowed;
                MSysVariables.PL_CurrentConnectionString = Settings.mSysVariables.PL_CurrentConnectionString;
                MSysVariables.dteSessionDate = Settings.mSysVariables.dteSessionDate;
                return MSysVariables;

            }
            catch (Exception)
            {
                return MSysVariables;
            }

        }

        /// <summary>
        /// Method to get details of PsysVariable
        /// </summary>
        /// <param name="_mSysVariablesEntity"></param>
        /// <returns>Returns MSysVariablesEntity based on Company Settings Screen</returns>
        public MSysVariablesEntity GetCompanySetttings(MSysVariablesEntity _mSysVariablesEntity)
        {
            _mSysVariablesEntity = new MSysVariablesEntity();

            // The cached settings are used only when the API flag is off and at least one of the
            // seven date fields in Settings has been set. If all seven are still at their default
            // value, the method falls through to the GetmSysVariables procedure even when no API
            // is available.
            if (!SharedConstants.IsApiAvail && !AreAllMSystemDatesDefault())
            {
                // The cached copy keeps its own session date; the recalculation below runs only on
                // the database path.
                _mSysVariablesEntity.dteLYStarted = Settings.mSysVariables.dteLYStarted;
                _mSysVariablesEntity.dteLYEnded = Settings.mSysVariables.dteLYEnded;
                _mSysVariablesEntity.dteCurrentYearBegan = Settings.mSysVariables.dteCurrentYearBegan;
                _mSysVariablesEntity.dteCurrentYearEnds = Settings.mSysVariables.dteCurrentYearEnds;
                _mSysVariablesEntity.PL_InstallKey = Settings.mSysVariables.PL_InstallKey;
                _mSysVariablesEntity.dteMaximumAllowed = Settings.mSysVariables.dteMaximumAllowed;
                _mSysVariablesEntity.dteEarliestAllowed = Settings.mSysVariables.dteEarliestAllowed;
                _mSysVariablesEntity.PL_CurrentConnectionString = Settings.mSysVariables.PL_CurrentConnectionString;
                _mSysVariablesEntity.dteSessionDate = Settings.mSysVariables.dteSessionDate;
                return _mSysVariablesEntity;
            }
            try
            {
                // Only the first row is used. If the procedure returns no rows, FirstOrDefault
                // gives null, the check below skips the session-date logic, and null is returned
                // to the caller.
                _dBContext.ProcedureName = "GetmSysVariables";
                _mSysVariablesEntity = _dBContext.ExecWithStoreProcedure<MSysVariablesEntity>(_dBContext.GetExecuteSqlCommand()).ToList().FirstOrDefault();
                if (_mSysVariablesEntity != null)
                {
                    // TimeSpan.Days truncates toward zero. A year end that fell earlier today
                    // (less than a day ago) therefore counts as 0, which is treated as not yet
                    // passed.
                    var remainingDays = _mSysVariablesEntity.dteCurrentYearEnds - DateTime.Today;

                    // The year is still open, so the session date is today, unless the earliest
                    // allowed date is still in the future, in which case that date is used.
                    // Example: year ends in 30 days and earliest allowed was 5 days ago, so Days
                    // is -5, which is <= 0, giving today. If earliest allowed is in 3 days, Days
                    // is 3, giving that date.
                    if (remainingDays.Days >= 0)
                    {

                        remainingDays = _mSysVariablesEntity.dteEarliestAllowed - DateTime.Today;
                        if (remainingDays.Days <= 0)
                        {
                            _mSysVariablesEntity.dteSessionDate = DateTime.Today;
                        }
                        else
                        {
                            _mSysVariablesEntity.dteSessionDate = _mSysVariablesEntity.dteEarliestAllowed;
                        }
                    }
                    else
                    {
                        // The year has already ended. The earliest allowed date is used if it is
                        // today or later; otherwise the session date is clamped back to the year
                        // end. Example: year ended 10 days ago and earliest allowed was 40 days
                        // ago, so Days is -40 and the session date becomes the year-end date.
                        remainingDays = _mSysVariablesEntity.dteEarliestAllowed - DateTime.Today;
                        if (remainingDays.Days >= 0)
                        {
                            _mSysVariablesEntity.dteSessionDate = _mSysVariablesEntity.dteEarliestAllowed;
                        }
                        else
                        {
                            _mSysVariablesEntity.dteSessionDate = _mSysVariablesEntity.dteCurrentYearEnds;
                        }
                    }
                }
                return _mSysVariablesEntity;
            }
            catch (Exception)
            {
                // If the procedure call throws, the assignment from its result never happened. The
                // blank entity created at the top, with all dates at their defaults, is returned
                // and the exception is not surfaced.
                return _mSysVariablesEntity;
            }

        }

        private bool AreAllMSystemDatesDefault()
        {
            // Parsing gives midnight of year 1, the same value as DateTime.MinValue and the
            // default of an unset DateTime field. Only the seven date fields are compared; the
            // install key and the connection string play no part in the check.
            DateTime defaultDate = DateTime.Parse("0001-01-01");
            return Settings.mSysVariables.dteLYStarted == defaultDate &&
                Settings.mSysVariables.dteLYEnded == defaultDate &&
                Settings.mSysVariables.dteCurrentYearBegan == defaultDate &&
                Settings.mSysVariables.dteCurrentYearEnds == defaultDate &&
                Settings.mSysVariables.dteMaximumAllowed == defaultDate &&
                Settings.mSysVariables.dteEarliestAllowed == defaultDate &&
                Settings.mSysVariables.dteSessionDate == defaultDate;
        }

        /// <summary>
        /// Method to get details of Chart of Accounts
        /// </summary>
        /// <param name="SQGRVDate"></param>
        /// <returns>Returns AccountEntity based on Chart of Accounts Screen</returns>
        public IEnumerable<AccountEntity> GAdjHist(DateTime SQGRVDate)
        {
            try
            {
                // Like the other procedure calls in this class, the name and the parameters are
                // placed on the shared _dBContext right before the execute call. Setup for another
                // procedure must not be interleaved between these steps. ToList runs the query
                // here, inside the try.
                _dBContext.ProcedureName = "GAdjHist";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQGRVDate", SQGRVDate);

                return _dBContext.ExecWithStoreProcedure<AccountEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Update Account Opening Balance Local & Forign
        /// </summary>
        /// <param name="decOpenBal"></param>
        /// <param name="decOpenBalF"></param>
        /// <param name="account"></param>
        /// <returns>Success Message</returns>
        public string UpdateOpeningBalance(decimal decOpenBal, decimal decOpenBalF, string account, decimal amount, decimal foreignAmount, bool isReverse)
        {
            // Sends the local and foreign opening balances, the amounts and the reversal flag,
            // then calls Save after the procedure. There is no try: exceptions reach the caller,
            // and "Done" is returned only when both steps complete.
            _dBContext.ProcedureName = "UpdateOpeningBalance";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Open", decOpenBal);
            _dBContext.AddParameters("OpenF", decOpenBalF);
            _dBContext.AddParameters("AcctNumber", account);
            _dBContext.AddParameters("Balance", amount);
            _dBContext.AddParameters("BalanceF", foreignAmount);
            _dBContext.AddParameters("IsReverse", isReverse);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return "Done";
        }


        /// <summary>
        /// Update Account Opening Balance Local & Forign under account branch
        /// </summary>
        /// <param name="decOpenBal"></param>
        /// <param name="decOpenBalF"></param>
        /// <param name="account"></param>
        /// <returns>Success Message</returns>
        public string UpdateOpeningBalanceAccount(decimal decOpenBal, decimal decOpenBalF, string account, decimal amount, decimal foreignAmount, bool isReverse)
        {
            // Takes the same six parameters as UpdateOpeningBalance; only the procedure name
            // differs. A change to the parameter list has to be made in both methods to keep them
            // matching.
            _dBContext.ProcedureName = "UpdateOpeningBalanceAccount";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Open", decOpenBal);
            _dBContext.AddParameters("OpenF", decOpenBalF);
            _dBContext.AddParameters("AcctNumber", account);
            _dBContext.AddParameters("Balance", amount);
            _dBContext.AddParameters("BalanceF", foreignAmount);
            _dBContext.AddParameters("IsReverse", isReverse);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return "Done";
        }

        /// <summary>
        /// Method to get details of Version
        /// </summary>
        /// <returns>Returns VersionEntity based on Version Screen</returns>
        public IEnumerable<VersionEntity> GetVersionData()
        {
            try
            {
                // The query is deferred, so the try covers only building it. Errors raised while
                // the caller enumerates the results happen outside this catch.
                return _dBContext.Repository<tblVersion>().Table().Select(version => new VersionEntity()
                {
                    Version = version.intVersion, OrigVersion = version.intOrigVersion, Year = version.intYear,
                    SoftVersion = version.strSoftVersion, DBVersion = version.intDBVersion, DBGuid = version.uidDBGuid,
                    RSTVersion = version.intRSTVersion, IsServerRunning = version.bitServerRunning
                });
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// To fetch PartNumber from Bar code 
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns>Fetches Records from Database</returns>
        public IEnumerable<string> GetBarcodes(string barcode)
        {
            try
            {
                // Matches the code against either barcode column and returns the part number of
                // every matching item. Several items sharing a code give several entries, and no
                // match gives an empty list. ToList runs the query inside the try.
                return _dBContext.Repository<tblInv>().Table().Where(x => x.strBarCode == barcode || x.strBarCode2 == barcode)
                    .Select(x => x.strPartNumber).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string SetDBSingleUser(string databaseName)
        {
            try
            {
                // The scope suppresses any ambient transaction, so the mode change runs and
                // persists on its own.
                using (new TransactionScope(TransactionScopeOption.Suppress))
                {
                    _dBContext.ProcedureName = "SetDBSingleUser";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DatabaseName", databaseName);
                    // Returns the first string row the procedure yields, or null when it yields
                    // none.
                    string Results = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    return Results;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Mirrors SetDBSingleUser. The scope here also suppresses any ambient transaction.
        /// </summary>
        public string SetDBMultiUser(string databaseName)
        {
            try
            {
                using (new TransactionScope(TransactionScopeOption.Suppress))
                {
                    _dBContext.ProcedureName = "SetDBMultiUser";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DatabaseName", databaseName);
                    // As in SetDBSingleUser, the result is the first string row or null.
                    string Results = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    return Results;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Combodata based on inventory category.
        /// </summary>
        /// <returns>List of InvCat</returns>
        public IEnumerable<InvCatEntity> GetInvCategory()
        {
            try
            {
                // The stored integer is cast straight to the enum. A value with no matching member
                // passes through as an unnamed enum value rather than failing. Sorting by Category
                // happens after the projection, and the whole query stays deferred until it is
                // enumerated.
                return _dBContext.Repository<tblInvCat>().Table().Select(category => new InvCatEntity()
                {
                    Category = category.strCategory,
                    Description = category.strDesc,
                    InActive = category.bitInactive,
                    MinMarginPerc = category.decMinMarginPerc,
                    IsUseMinMarginPerc = category.bitUseMinMarginPerc,
                    InvAlertOnMinMarginPerc = (Settings.mEnums.PL_InvAlertOnMinMarginPerc)category.intAlertOnMinMarginPerc
                }).OrderBy(j => j.Category);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///  Get SMS Control Data.
        /// </summary>
        /// <returns>SMSControlEntity</returns>
        public SMSControlEntity GetSMSControlData()
        {
            try
            {
                // Takes the first row of the control table only, or null when the table is empty.
                return _dBContext.Repository<tblSMSControl>().Table().Select(smsControl => new SMSControlEntity()
                {
                    SMSUser = smsControl.strSMSUser,
                    SMSPwd = smsControl.strSMSPwd,
                    DisableSMS = smsControl.bitDisableSMS,
                    ReceiveID = smsControl.lngReceiveID,
                    Provider = smsControl.strProvider,
                    Sender = smsControl.strSender
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// To obtaian List of chart of accounts 
        /// </summary>
        /// <returns>Fetches Records from Database</returns>
        public IEnumerable<Entities.GeneralLedger.AccountClassEntity> LoadListData()
        {
            try
            {
                // Passes the procedure name directly, without setting ProcedureName or adding
                // parameters on the context.
                return _dBContext.ExecWithStoreProcedure<Entities.GeneralLedger.AccountClassEntity>("LoadListData");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// get document count based on document number and type.
        /// </summary>
        /// <param name="documentNumber">string</param>
        /// <param name="type">string</param>
        /// <returns>count in int</returns>
        public int GetDocumentCount(string documentNumber, string type = "")
        {
            // The default type "" matches only documents whose type is an empty string, not
            // documents of every type. Example: GetDocumentCount("D1") counts rows numbered D1
            // whose strType equals "".
            return _dBContext.Repository<tblDocument>().Table().Count(d => d.strDocumentNumber == documentNumber && d.strType == type);
        }

        /// <summary>
        /// get document based on document number and type.
        /// </summary>
        /// <param name="documentNumber">string</param>
        /// <param name="type">string</param>
        /// <returns>Document</returns>
        public tblDocument GetDocument(string documentNumber, string type = "")
        {
            // Uses the same filter as GetDocumentCount and returns the first match, or null when
            // none matches.
            return _dBContext.Repository<tblDocument>().Table().FirstOrDefault(d => d.strDocumentNumber == documentNumber && d.strType == type);
        }

        /// <summary>
        /// Purpose: Update Current year Account Tbl
        /// </summary>
        /// <returns></returns>
        public string UpdateCurrentYearAccountTbl(decimal amtChange, decimal amtChange1, decimal amtChange2, decimal amtChange3,
           decimal amtChangef, decimal amtChange1f, decimal amtChange2f, decimal amtChange3f, string gLNumber, bool isReverse)
        {
			
            // Passes eight amounts for one GL number: a base change and three further changes,
            // each in a local form and a foreign form (f suffix), plus the reversal flag. No Save
            // call follows the procedure here. "Done" is returned whenever no exception is thrown.
            _dBContext.ProcedureName = "UpdateCurrentYearAccountTbl";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("AmtChange", amtChange);
            _dBContext.AddParameters("AmtChange1", amtChange1);
            _dBContext.AddParameters("AmtChange2", amtChange2);
            _dBContext.AddParameters("AmtChange3", amtChange3);
            _dBContext.AddParameters("AmtChangef", amtChangef);
            _dBContext.AddParameters("AmtChange1f", amtChange1f);
            _dBContext.AddParameters("AmtChange2f", amtChange2f);
            _dBContext.AddParameters("AmtChange3f", amtChange3f);
            _dBContext.AddParameters("GLNumber", gLNumber);
            _dBContext.AddParameters("IsReverse", isReverse);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return "Done";
        }

        /// <summary>
        ///  Get all departments.
        /// </summary>
        /// <returns>Lisy of string contains department no and description.</returns>
        public List<string> GetAllDepartments()
        {
            try
            {
                // Each entry joins the department number and description with a space, for example
                // 10 and "Sales" give "10 Sales". The entries come back in the order the query
                // returns them, with no sorting.
                return _dBContext.Repository<tblDepartment>().Table().Select(department => department.intDept + " " + department.strDesc).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get all Inventory Categories.
        /// </summary>
        /// <returns>List of strings</returns>
        public List<string> GetAllCategories()
        {
            try
            {
                // Returns the category codes only, with no sorting.
                return _dBContext.Repository<tblInvCat>().Table().Select(c => c.strCategory).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get all Customer Categories.
        /// </summary>
        /// <returns>List of strings</returns>
        public List<string> GetAllCustomerCategories()
        {
            try
            {
                // Returns the customer category codes only, with no sorting.
                return _dBContext.Repository<tblCustomerCat>().Table().Select(c => c.strCustCategory).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Contract Prices entity based on valuebased in string
        /// </summary>
        /// <param name="contractPrice">valuebased string</param>
        /// <param name="transactionDate">date</param>
        /// <returns>IEnumerable ContractPriceEntity.</returns>
        public IEnumerable<ContractPriceEntity> GetContractPrice(string contractPrice, DateTime transactionDate)
        {
            try
            {
                // Both ValueBasedEnum members are sent as separate parameters alongside the
                // value-based string and the transaction date.
                _dBContext.ProcedureName = "GetContractPrice";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ValueBased", contractPrice);
                _dBContext.AddParameters("TransactionDate", transactionDate);
                _dBContext.AddParameters("TypePricing", ValueBasedEnum.Pricing);
                _dBContext.AddParameters("TypeInclusion", ValueBasedEnum.Inclusions);
                return _dBContext.ExecWithStoreProcedure<ContractPriceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// To Get Trade Discounts For Mobile
        /// </summary>
        /// <param name="matrixType"></param>
        /// <param name="transactionDate"></param>
        /// <param name="type"></param>
        /// <param name="partNumber"></param>
        /// <returns>Returns TradeDiscountsEntity</returns>
        public IEnumerable<TradeDiscountsEntity> GetTradeDiscountsMobile(string matrixType, DateTime transactionDate, int type, string partNumber)
        {
            try
            {
                // The caller's integer type goes into the Exclusions parameter. GetTradeDiscounts
                // fills that same parameter with MatrixTypesEnum.InvoicePrice instead.
                _dBContext.ProcedureName = "GetTradeDiscountsMobile";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("MatrixType", matrixType);
                _dBContext.AddParameters("TransactionDate", transactionDate);
                _dBContext.AddParameters("Exclusions", type);
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<TradeDiscountsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Trade Discounts for Desktop
        /// </summary>
        /// <param name="matrixType"></param>
        /// <param name="transactionDate"></param>
        /// <returns>Returns  Trade Discounts Entity</returns>
        public IEnumerable<TradeDiscountsEntity> GetTradeDiscounts(string matrixType, DateTime transactionDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetTradeDiscounts";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("MatrixType", matrixType);
                _dBContext.AddParameters("TransactionDate", transactionDate);
                // The desktop variant fixes Exclusions to the invoice-price matrix type and takes
                // no part number.
                _dBContext.AddParameters("Exclusions", MatrixTypesEnum.InvoicePrice);
                return _dBContext.ExecWithStoreProcedure<TradeDiscountsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Trade Discount Matrix Data
        /// </summary>
        /// <param name="custName">customer name in the form of string</param>
        /// <param name="expiryDate">Expiry Date</param>
        /// <returns>IEnumerable TradeDiscountMatrixEntity</returns>
        public IEnumerable<TradeDiscountMatrixEntity> GetTradeDiscountMatrixData(string custName, DateTime expiryDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetTradeDiscountMatrixData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustName", custName);
                _dBContext.AddParameters("ExpiryDate", expiryDate);
                // Unlike the trade-discount methods above, the result is returned without ToList.
                return _dBContext.ExecWithStoreProcedure<TradeDiscountMatrixEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get TradeDiscount Matrix Data By MatrixType
        /// </summary>
        /// <param name="matrixType">matrix type in string</param>
        /// <param name="expiryDate"></param>
        /// <returns>IEnumerable TradeDiscountMatrixEntity</returns>
        public IEnumerable<TradeDiscountMatrixEntity> GetTradeDiscountMatrixDataByMatrixType(string matrixType, DateTime expiryDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetTradeDiscountMatrixDataByMatrixType";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("MatrixType", matrixType);
                _dBContext.AddParameters("ExpiryDate", expiryDate);
                return _dBContext.ExecWithStoreProcedure<TradeDiscountMatrixEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// To get customer description based on customer name.
        /// </summary>
        /// <param name="customerName">Customer Name</param>
        /// <returns>string</returns>
        public string GetCustomerDescription(string customerName)
        {
            try
            {
                var sqlParameter = new List<SqlParameter>();
                sqlParameter.Add(new SqlParameter { ParameterName = "CustomerName", Value = customerName });
                // This read goes through ADONetOperations on the context's connection string, so
                // it neither reads nor changes the procedure state held on _dBContext.
                var data = ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetCustomerDataBasedOnCustomername", sqlParameter);
                // Expects at least one row. With none, FirstOrDefault gives null, reading
                // CustomerDesc throws, and the catch rethrows that exception.
                return ADONetOperations.ConvertToList<CustomerEntity>(data).FirstOrDefault().CustomerDesc;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// To get vendor description based on vendor name.
        /// </summary>
        /// <param name="vendorName">Vendor Name</param>
        /// <returns>string</returns>
        public string GetVendorDescription(string vendorName)
        {
            try
            {
                var sqlParameter = new List<SqlParameter>
                {
                    new SqlParameter {ParameterName = "VendName", Value = vendorName}
                };
                var data = ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetVendorDescription", sqlParameter);
                // Reads the first column of the first row as text; Convert.ToString turns a DBNull
                // value into an empty string. If the procedure returns no rows, indexing Rows[0]
                // throws.
                return Convert.ToString(data.Rows[0][0]);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// To get invlocation list based on sq user name.
        /// </summary>
        /// <param name="userName">User Name</param>
        /// <returns>List Of String</returns>
        public IEnumerable<string> GetInvLocationList(string userName)
        {
            try
            {
                // Runs the same procedure as GetInventoryLocationData, but here each result row is
                // read as a single string.
                _dBContext.ProcedureName = "GetLocationForSalesDocBrowser";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", userName);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// To get invlocation data based on user name
        /// </summary>
        /// <param name="userName">User Name</param>
        /// <returns>Ienumerable InventoryLocationCustomEntity.</returns>
        public IEnumerable<InventoryLocationCustomEntity> GetInventoryLocationData(string userName)
        {
            try
            {
                _dBContext.ProcedureName = "GetLocationForSalesDocBrowser";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", userName);
                // Runs the same procedure as GetInvLocationList and maps each row to a full
                // location entity. ToList runs it inside the try.
                return _dBContext.ExecWithStoreProcedure<InventoryLocationCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// To get delivery methods based on records from the database.
        /// </summary>
        /// <returns>list of string.</returns>
        public IEnumerable<string> GetDeliveryMethodsList()
        {
            try
            {

                // Returns delivery method codes only, in the order the query returns them.
                return _dBContext.Repository<tblDeliveryMethod>().Table().Select(d => d.strDelMethodCode).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// To get vendor data .
        /// </summary>
        /// <param name="getVendorPickerFormDataSetEntity">getVendorPickerFormDataSetEntity</param>
        /// <returns>IEnumerable VendorCustomEntity.</returns>
        public IEnumerable<VendorCustomEntity> GetVendorPickerData(GetVendorPickerFormDataSetEntity getVendorPickerFormDataSetEntity)
        {
            try
            {
                // The scope wraps both the procedure call and the Save. Complete is reached only
                // after both succeed, so an exception before it lets the scope's disposal roll the
                // transaction back.
                using (var transactionScope = new TransactionScope())
                {
                    string lstGridAccount = string.Empty;
                    _dBContext.ProcedureName = "GetVendors";
                    _dBContext.CreateParameters();
                    // Boxing a nullable with no value gives null, so the ?? sends DBNull.Value to
                    // the procedure in that case instead of a missing parameter.
                    _dBContext.AddParameters("IsActive", (object)getVendorPickerFormDataSetEntity.IsActive ?? DBNull.Value);
                    _dBContext.AddParameters("IsInvoice", (object)getVendorPickerFormDataSetEntity.IsInvoice ?? DBNull.Value);
                    _dBContext.AddParameters("HomeCurrencyCode", (object)getVendorPickerFormDataSetEntity.HomeCurrencyCode ?? DBNull.Value);
                    _dBContext.AddParameters("SQCurrency", (object)getVendorPickerFormDataSetEntity.SQCurrency ?? DBNull.Value);
                    _dBContext.AddParameters("Option", (object)getVendorPickerFormDataSetEntity.Option ?? DBNull.Value);
                    _dBContext.AddParameters("SQUserName", (object)getVendorPickerFormDataSetEntity.SQUserName ?? DBNull.Value);
                    // The account list and the revaluation flag are added only when the flag is
                    // true; otherwise the procedure receives neither parameter.
                    if (getVendorPickerFormDataSetEntity.IsForeignCurrencyRevaluation)
                    {
                        if (getVendorPickerFormDataSetEntity.lstGridAccount != null && getVendorPickerFormDataSetEntity.lstGridAccount.Count > 0)
                        {
                            // Joins the accounts with commas and no trailing comma, because the
                            // last item is appended alone. Example: "1000", "2000", "3000" give
                            // "1000,2000,3000". A null or empty list leaves the empty string.
                            for (int i = 0; i <= getVendorPickerFormDataSetEntity.lstGridAccount.Count - 1; i++)
                            {
                                if (i == getVendorPickerFormDataSetEntity.lstGridAccount.Count - 1)
                                    lstGridAccount += getVendorPickerFormDataSetEntity.lstGridAccount[i];
                                else
                                    lstGridAccount = lstGridAccount + getVendorPickerFormDataSetEntity.lstGridAccount[i] + ",";
                            }
                        }

                        _dBContext.AddParameters("lstGridAccount", (object)lstGridAccount ?? DBNull.Value);
                        _dBContext.AddParameters("IsForeignCurrencyRevaluation", (object)getVendorPickerFormDataSetEntity.IsForeignCurrencyRevaluation ?? DBNull.Value);
                    }
                    if (getVendorPickerFormDataSetEntity.RevaluationDate != null)
                    {
                        // The date is written with ToString and parsed back under the current
                        // culture. It is then sent as text with the time fixed at 23:58:59 of that
                        // same day.
                        _dBContext.AddParameters("dteRevaluationDate", Convert.ToDateTime(getVendorPickerFormDataSetEntity.RevaluationDate.ToString()).ToString("yyyy-MM-dd 23:58:59"));
                    }
                    // ToList runs the procedure inside the scope, so all rows are read before Save
                    // and Complete are called.
                    List<VendorCustomEntity> vendors = _dBContext.ExecWithStoreProcedure<VendorCustomEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    transactionScope.Complete();
                    return vendors;
                }
            }
            catch (Exception ss)
            {
                throw ss;
            }
        }

        /// <summary>
        /// Get Departments 
        /// </summary>
        /// <returns>List of DepartmentEntity</returns>
        public IEnumerable<DepartmentEntity> GetDepartments()
        {
            try
            {
                // Rows are read without change tracking and ordered by department number.
                // DeptDescription and DisplayName both hold "number description" text, for example
                // 10 and "Sales" give "10 Sales".
                return _dBContext.Repository<tblDepartment>().Table().AsNoTracking()
                .OrderBy(x => x.intDept).Select(x => new DepartmentEntity
                {
                    Dept = x.intDept,
                    Description = x.strDesc,
                    Inactive = x.bitInactive,
                    DeptDescription = x.intDept + " " + x.strDesc,
                    DisplayName = x.intDept + " " + x.strDesc
                }).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
    #endregion
}
