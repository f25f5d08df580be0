/*
 * Moves data from an external source into utility tables through stored procedures run on the
 * shared _dBContext, and reports progress on a helper entity. Every call follows the same order on
 * that context: set ProcedureName, call CreateParameters to start a new parameter list, add
 * parameters, then execute, so two calls must not interleave on one instance. The count and lookup
 * methods return single results, and FetchEvolutionDataSet maps a numeric code to an import
 * procedure and returns its DataSet. The two Save methods clear one utility type's rows, find the
 * earliest source month, fetch that month through FetchPastelData and insert its rows one by one
 * inside a transaction scope.
 */
using Palladium.Common;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.ControlPanel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Timers;
using System.Transactions;
using System.Windows;

namespace Palladium.BusinessService.ControlPanel
{
    public partial class DataImporterPastelConvWizardService : BaseService
    {
        #region Variables
        /// <summary>
        /// Holds the connection string given to the second constructor; it stays empty when the
        /// parameterless constructor is used.
        /// </summary>
        private string _connectionString = string.Empty;
        #endregion

        /// <summary>
        /// Stores no connection string and creates no context, so _dBContext is whatever the base
        /// constructor left.
        /// </summary>
        public DataImporterPastelConvWizardService() : base(false)
        {
        }

        public DataImporterPastelConvWizardService(string connectionString) : base(false)
        {
            _connectionString = connectionString;

            // A null or empty string creates no context, so _dBContext keeps whatever the base
            // class assigned and every later call depends on that.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new Model.DBContext.DbContext(_connectionString);
            }
        }
        /// <summary>
        /// Runs GetHistLineCntDataImportCompleted with j passed as intTotalTbl and returns the
        /// first integer in the result; FirstOrDefault makes an empty result come back as 0 rather
        /// than throwing.
        /// </summary>
        public int GetHistLineCntDataImportCompleted(int j)
        {
            try
            {
                _dBContext.ProcedureName = "GetHistLineCntDataImportCompleted";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("intTotalTbl", j);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the rows of GetDataFromUtilitySetupConnection as a list; ToList reads the
        /// results now, before another call gives the shared context a new procedure name.
        /// </summary>
        public IEnumerable<UtilitySetupConnectionEntity> GetDataFromUtilitySetupConnection()
        {
            try
            {
                _dBContext.ProcedureName = "GetDataFromUtilitySetupConnection";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<UtilitySetupConnectionEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The three count methods call the same procedure with the same Date and differ only in
        /// which flag they set true: IsOpenItem here, IsHistoryLine and IsHistoryHeader in the next
        /// two. Each returns the first integer, or 0 when no row comes back.
        /// </summary>
        public int GetCountUtilityPervOpenItem(DateTime date)
        {
            try
            {
                _dBContext.ProcedureName = "GetCountUtilityPervOpenItemAndHistoryLineAndHistoryHeader";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Date", date);
                _dBContext.AddParameters("IsOpenItem", true);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same call as GetCountUtilityPervOpenItem, but it sends the IsHistoryLine flag instead of
        /// IsOpenItem.
        /// </summary>
        public int GetCountUtilityPervHistoryLine(DateTime date)
        {
            try
            {
                _dBContext.ProcedureName = "GetCountUtilityPervOpenItemAndHistoryLineAndHistoryHeader";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Date", date);
                _dBContext.AddParameters("IsHistoryLine", true);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same call again, this time with the IsHistoryHeader flag.
        /// </summary>
        public int GetCountUtilityPervHistoryHeader(DateTime date)
        {
            try
            {
                _dBContext.ProcedureName = "GetCountUtilityPervOpenItemAndHistoryLineAndHistoryHeader";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Date", date);
                _dBContext.AddParameters("IsHistoryHeader", true);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs one import procedure chosen by intFetchSQL and returns its whole DataSet. The scope
        /// uses TransactionManager.MaximumTimeout so a long procedure is not cut off by the default
        /// transaction timeout, and the work is committed only after a successful fetch reaches
        /// scope.Complete.
        /// </summary>
        public DataSet FetchEvolutionDataSet(int intFetchSQL)
        {
            using (var scope = new TransactionScope(TransactionScopeOption.Required, TransactionManager.MaximumTimeout))
            {
                try
                {
                    // Codes 100 to 122 each name one procedure; for example, 116 selects
                    // prDataImporter_MultiStoreTransactions. Codes 116, 120 and 122 also set
                    // CommandTimeout to 1800, and 121 sets it to 3600, the largest here. The other
                    // named cases leave the timeout untouched, and any other value only sets
                    // CommandTimeout to 900.
                    switch (intFetchSQL)
                    {
                        case 100: _dBContext.ProcedureName = "prDataImporter_LedgerMaster";
                            break;
                        case 101: _dBContext.ProcedureName = "prDataImporter_FinancialCategories";
                            break;
                        case 102: _dBContext.ProcedureName = "prDataImporter_TaxParameters";
                            break;
                        case 103: _dBContext.ProcedureName = "prDataImporter_TaxDescription";
                            break;
                        case 104: _dBContext.ProcedureName = "prDataImporter_CustomerMaster";
                            break;
                        case 105: _dBContext.ProcedureName = "prDataImporter_CustomerCategories";
                            break;
                        case 106: _dBContext.ProcedureName = "prDataImporter_DeliveryAddresses";
                            break;
                        case 107: _dBContext.ProcedureName = "prDataImporter_SalesmanMaster";
                            break;
                        case 108: _dBContext.ProcedureName = "prDataImporter_SupplierMaster";
                            break;
                        case 109: _dBContext.ProcedureName = "prDataImporter_SupplierCategories";
                            break;
                        case 110: _dBContext.ProcedureName = "prDataImporter_Inventory";
                            break;
                        case 111: _dBContext.ProcedureName = "prDataImporter_InventoryCategories";
                            break;
                        case 112: _dBContext.ProcedureName = "prDataImporter_InventoryGroups";
                            break;
                        case 113: _dBContext.ProcedureName = "prDataImporter_MultiStores";
                            break;
                        case 114: _dBContext.ProcedureName = "prDataImporter_CurrencyFiles";
                            break;
                        case 115: _dBContext.ProcedureName = "prDataImporter_LedgerParameters";
                            break;
                        case 116:
                            _dBContext.ProcedureName = "prDataImporter_MultiStoreTransactions";
                            _dBContext.CommandTimeout = 1800;
                            break;
                        case 117: _dBContext.ProcedureName = "prDataImporter_CashBookCurrency";
                            break;
                        case 118: _dBContext.ProcedureName = "prDataImporter_Projects";
                            break;
                        case 119: _dBContext.ProcedureName = "prDataImporter_HistoryHeader";
                            break;
                        case 120:
                            _dBContext.ProcedureName = "prDataImporter_HistoryLines";
                            _dBContext.CommandTimeout = 1800;
                            break;
                        case 121:
                            _dBContext.ProcedureName = "prDataImporter_LedgerTransactions";
                            _dBContext.CommandTimeout = 3600;
                            break;
                        case 122:
                            _dBContext.ProcedureName = "prDataImporter_OpenItem";
                            _dBContext.CommandTimeout = 1800;
                            break;
                        default: _dBContext.CommandTimeout = 900;
                            break;
                    }

                    // No parameters are added, so the procedure runs with an empty list. Unlike
                    // the other methods, the dataset call takes the procedure name and the
                    // parameter collection directly instead of the command from
                    // GetExecuteSqlCommand.
                    _dBContext.CreateParameters();
                    DataSet snap = _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);

                    // Complete marks the work for commit; the commit happens when the using block
                    // disposes the scope on return.
                    scope.Complete();
                    return snap;
                }
                catch (Exception ex)
                {
                    // Disposing without Complete leaves the transaction uncommitted before the
                    // exception goes back to the caller.
                    scope.Dispose();
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Imports one month of history header rows under UtilityTypes 0 and returns the same
        /// HelperEntity with its status text and counts filled in. All the work runs in one
        /// TransactionScope with the default timeout, not the maximum one. Any early return skips
        /// scope.Complete, so the removal below is not committed either.
        /// </summary>
        public DataImporterPastelConvWizardHelperEntity SaveUtilityPervHistoryHeader(DataImporterPastelConvWizardHelperEntity HelperEntity)
        {
            using (var scope = new TransactionScope())
            {
                try
                {
                    // Runs RemoveUtilityAllHistoryType for UtilityTypes 0 before any insert, so
                    // the removal and every later row save fall inside the same scope.
                    _dBContext.ProcedureName = "RemoveUtilityAllHistoryType";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("UtilityTypes", 0);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    DataSet dspastel = new DataSet();

                    // A failure while reading the source range is not rethrown. It sets
                    // IsConnectionLost, and the check below turns it into a message and an early
                    // return.
                    try
                    {
                        dspastel = FetchPastelData(123, false, HelperEntity, default(DateTime), default(DateTime), 0);
                    }
                    catch (Exception)
                    {
                        HelperEntity.IsConnectionLost = true;
                    }

                    // The flag lives on HelperEntity and is only ever set here, never cleared, so
                    // a value of true passed in by the caller also leads to this branch.
                    if (HelperEntity.IsConnectionLost)
                    {
                        // The message lists range queries for the user to run on the source and
                        // asks them to choose Transfer and Continue again. Clearing
                        // IsHistoryHeader records on the returned entity that this step stopped.
                        MessageBox.Show("The Pervasive SQL Connection has been Terminated." + Environment.NewLine + Environment.NewLine + "Run the below SQL Statements within Pervasive.SQL Control Center: " +
                            Environment.NewLine + "SELECT MIN(DocumentDate), MAX(DocumentDate) FROM HistoryHeader" +
                            Environment.NewLine + "SELECT MIN(dDate), MAX(dDate) FROM HistoryLines" +
                            Environment.NewLine + "SELECT MIN(dDate), MAX(dDate) FROM LedgerTransactions" +
                            Environment.NewLine + "SELECT MIN(dDate), MAX(dDate) FROM OpenItem" +
                            Environment.NewLine + "Re - select Transfer and Continue.", SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Exclamation);

                        HelperEntity.IsHistoryHeader = false;
                        return HelperEntity;
                    }

                    // An empty range result means there is nothing to import. The entity returns
                    // unchanged, and because Complete is skipped, the removal above is not
                    // committed.
                    if (dspastel.Tables[0].Rows.Count == 0)
                    {
                        return HelperEntity;
                    }

                    // MinDate from the first row of the range result is the earliest source date.
                    // GetTranMonthStart turns it into the start of the one-month window, and an
                    // empty result would give the default DateTime.
                    object oStartDate;
                    oStartDate = dspastel.Tables[0].Rows[0]["MinDate"];

                    _dBContext.ProcedureName = "GetTranMonthStart";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Date", oStartDate);
                    DateTime FirstDateMonth = _dBContext.ExecWithStoreProcedure<DateTime>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                    _dBContext.Save();

                    long lngRowCnt = 0;
                    string sDocType = string.Empty;

                    // The label's end date is the window start plus one month minus one day, so a
                    // window starting on the first of a 30-day month reads from day 1 to day 30.
                    // DoEvents processes pending window messages so the new text can appear while
                    // this method holds the UI thread.
                    HelperEntity.ProgressBarStatus = "Fetching History Header From (" + FirstDateMonth.ToString("dd/MM/yyyy") + ") To (" + FirstDateMonth.AddMonths(1).AddDays(-1).ToString("dd/MM/yyyy") + ")";
                    System.Windows.Forms.Application.DoEvents();

                    HelperEntity.Status = "Importing History Header From (" + FirstDateMonth.ToString("dd/MM/yyyy") + ") To (" + FirstDateMonth.AddMonths(1).AddDays(-1).ToString("dd/MM/yyyy") + ") - ";

                    DataSet spastel = new DataSet();

                    // The fetch window runs from the month start to the same day one month later,
                    // so only this one month is fetched in this call.
                    try
                    {
                        spastel = FetchPastelData(119, false, HelperEntity, FirstDateMonth, FirstDateMonth.AddMonths(1), 0);
                    }
                    catch (Exception)
                    {
                        HelperEntity.IsConnectionLost = true;
                    }

                    // A failed month fetch is handled the same way as a failed range fetch: the
                    // message is shown, IsHistoryHeader is cleared, and the method returns without
                    // Complete.
                    if (HelperEntity.IsConnectionLost)
                    {
                        MessageBox.Show("The Pervasive SQL Connection has been Terminated." + Environment.NewLine + Environment.NewLine + "Run the below SQL Statements within Pervasive.SQL Control Center: " +
                            Environment.NewLine + "SELECT MIN(DocumentDate), MAX(DocumentDate) FROM HistoryHeader" +
                            Environment.NewLine + "SELECT MIN(dDate), MAX(dDate) FROM HistoryLines" +
                            Environment.NewLine + "SELECT MIN(dDate), MAX(dDate) FROM LedgerTransactions" +
                            Environment.NewLine + "SELECT MIN(dDate), MAX(dDate) FROM OpenItem" +
                            Environment.NewLine + "Re - select Transfer and Continue.", SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Exclamation);

                        HelperEntity.IsHistoryHeader = false;
                        return HelperEntity;
                    }

                    int intRowCnt = spastel.Tables[0].Rows.Count;

                    // ProcedureName is set once, outside the loop. Each row then calls
                    // CreateParameters, so the previous row's parameters are not sent again.
                    _dBContext.ProcedureName = "SaveUtilityAllHistoryType";

                    // Each source row becomes one SaveUtilityAllHistoryType call with UtilityTypes
                    // 0, and Save runs after every row. All the inserts still stay inside the
                    // scope, so they are committed together or not at all.
                    for (int i = 0; i < spastel.Tables[0].Rows.Count; i++)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        _dBContext.CreateParameters();
                        // Convert.ToInt16 throws for a DBNull or a value outside the short range.
                        // That ends the whole import through the outer catch, with nothing
                        // committed.
                        _dBContext.AddParameters("DocumentType", Convert.ToInt16(spastel.Tables[0].Rows[i]["DocumentType"]));
                        _dBContext.AddParameters("DocumentNumber", spastel.Tables[0].Rows[i]["DocumentNumber"]);
                        _dBContext.AddParameters("CustomerCode", spastel.Tables[0].Rows[i]["CustomerCode"]);

                        DateTime documentDateResult;
                        // A null or DBNull date converts to an empty string, and an unparseable
                        // one fails TryParse. Both fall back to new DateTime(), the minimum date,
                        // rather than stopping the import. Parsing follows the current culture.
                        if (string.IsNullOrEmpty(spastel.Tables[0].Rows[i]["DocumentDate"].ToString()))
                            documentDateResult = new DateTime();
                        else if (!DateTime.TryParse(spastel.Tables[0].Rows[i]["DocumentDate"].ToString(), out documentDateResult))
                            documentDateResult = new DateTime();

                        _dBContext.AddParameters("DocumentDate", documentDateResult);
                        // The remaining columns are passed as the raw column objects, with no
                        // conversion here.
                        _dBContext.AddParameters("OrderNumber", spastel.Tables[0].Rows[i]["OrderNumber"]);
                        _dBContext.AddParameters("SalesmanCode", spastel.Tables[0].Rows[i]["SalesmanCode"]);
                        _dBContext.AddParameters("Message01", spastel.Tables[0].Rows[i]["Message01"]);
                        _dBContext.AddParameters("Message02", spastel.Tables[0].Rows[i]["Message02"]);
                        _dBContext.AddParameters("Message03", spastel.Tables[0].Rows[i]["Message03"]);
                        _dBContext.AddParameters("Terms", spastel.Tables[0].Rows[i]["Terms"]);
                        _dBContext.AddParameters("CurrencyCode", spastel.Tables[0].Rows[i]["CurrencyCode"]);
                        _dBContext.AddParameters("ExchangeRate", spastel.Tables[0].Rows[i]["ExchangeRate"]);
                        _dBContext.AddParameters("DiscountPercent", spastel.Tables[0].Rows[i]["DiscountPercent"]);

                        _dBContext.AddParameters("Total", spastel.Tables[0].Rows[i]["Total"]);
                        _dBContext.AddParameters("FCurrTotal", spastel.Tables[0].Rows[i]["FCurrTotal"]);
                        _dBContext.AddParameters("TotalTax", spastel.Tables[0].Rows[i]["TotalTax"]);
                        _dBContext.AddParameters("FCurrTotalTax", spastel.Tables[0].Rows[i]["FCurrTotalTax"]);
                        _dBContext.AddParameters("UtilityTypes", 0);

                        _dBContext.ExecWithStoreProcedure<DateTime>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                        _dBContext.Save();

                        // lngRowCnt counts the rows sent, so after a full loop it equals the
                        // month's row count; for example, 250 fetched rows give 250.
                        lngRowCnt++;
                    }

                    spastel = null;
                    // Copies the count to HelperEntity so the caller can read how many rows this
                    // call saved.
                    HelperEntity.lngRowCnt = lngRowCnt;
                    System.Windows.Forms.Application.DoEvents();

                    if (FirstDateMonth < Convert.ToDateTime(dspastel.Tables[0].Rows[0]["MaxDate"]))
                        FirstDateMonth = FirstDateMonth.AddMonths(1);

                    dspastel = null;

                    // This is the only path that commits: the removal and every row insert are
                    // committed together when the using block ends.
                    scope.Complete();
                    return HelperEntity;
                }
                catch (Exception ex)
                {
                    // Any failure outside the two guarded fetches, such as a bad DocumentType,
                    // lands here and leaves everything uncommitted.
                    scope.Dispose();
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Follows the same flow as SaveUtilityPervHistoryHeader, but for UtilityTypes 1. It clears
        /// that type, reads the range with code 124 and the month with code 120, and clears
        /// IsHistoryLines on a lost connection. It also stores the month's row count in
        /// intHistLineCnt before inserting.
        /// </summary>
        public DataImporterPastelConvWizardHelperEntity SaveUtilityPervHistoryLines(DataImporterPastelConvWizardHelperEntity HelperEntity)
        {
            using (var scope = new TransactionScope())
            {
                try
                {
                    // Passes UtilityTypes 1, the same value the inserts below use, so this removal
                    // and those inserts address the same type.
                    _dBContext.ProcedureName = "RemoveUtilityAllHistoryType";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("UtilityTypes", 1);
                    _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    _dBContext.Save();

                    DataSet dspastel = new DataSet();

                    try
                    {
                        // As in the header import, a failed range read only sets IsConnectionLost,
                        // and the check below reports it.
                        dspastel = FetchPastelData(124, false, HelperEntity, default(DateTime), default(DateTime), 0);
                    }
                    catch (Exception)
                    {
                        HelperEntity.IsConnectionLost = true;
                    }

                    if (HelperEntity.IsConnectionLost)
                    {
                        MessageBox.Show("The Pervasive SQL Connection has been Terminated." + Environment.NewLine + Environment.NewLine + "Run the below SQL Statements within Pervasive.SQL Control Center: " +
                            Environment.NewLine + "SELECT MIN(DocumentDate), MAX(DocumentDate) FROM HistoryHeader" +
                            Environment.NewLine + "SELECT MIN(dDate), MAX(dDate) FROM HistoryLines" +
                            Environment.NewLine + "SELECT MIN(dDate), MAX(dDate) FROM LedgerTransactions" +
                            Environment.NewLine + "SELECT MIN(dDate), MAX(dDate) FROM OpenItem" +
                            Environment.NewLine + System.Environment.NewLine + "Re - select Transfer and Continue.", SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Exclamation);

                        HelperEntity.IsHistoryLines = false;
                        return HelperEntity;
                    }

                    // With no source rows, the method returns with IsHistoryLines untouched and
                    // without Complete, so the removal is not committed.
                    if (dspastel.Tables[0].Rows.Count == 0)
                    {
                        return HelperEntity;
                    }

                    object oStartDate;
                    oStartDate = dspastel.Tables[0].Rows[0]["MinDate"];

                    // Finds the window start from MinDate in the same way as the header import.
                    _dBContext.ProcedureName = "GetTranMonthStart";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Date", oStartDate);
                    DateTime FirstDateMonth = _dBContext.ExecWithStoreProcedure<DateTime>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    _dBContext.Save();

                    long lngRowCnt = 0;
                    string sDocType = string.Empty;

                    System.Windows.Forms.Application.DoEvents();
                    HelperEntity.ProgressBarStatus = "Fetching History Header From (" + FirstDateMonth.ToString("dd/MM/yyyy") + ") To (" + FirstDateMonth.AddMonths(1).AddDays(-1).ToString("dd/MM/yyyy") + ")";
                    System.Windows.Forms.Application.DoEvents();
                    HelperEntity.Status = "Importing History Header From (" + FirstDateMonth.ToString("dd/MM/yyyy") + ") To (" + FirstDateMonth.AddMonths(1).AddDays(-1).ToString("dd/MM/yyyy") + ") - ";

                    DataSet spastel = new DataSet();

                    try
                    {
                        // Fetches the window from FirstDateMonth to one month later through code
                        // 120; the loop below then inserts each row.
                        spastel = FetchPastelData(120, false, HelperEntity, FirstDateMonth, FirstDateMonth.AddMonths(1), 0);
                    }
                    catch (Exception)
                    {
                        HelperEntity.IsConnectionLost = true;
                    }
                    if (HelperEntity.IsConnectionLost)
                    {
                        MessageBox.Show("The Pervasive SQL Connection has been Terminated." + Environment.NewLine + Environment.NewLine + "Run the below SQL Statements within Pervasive.SQL Control Center: " +
                            Environment.NewLine + "SELECT MIN(DocumentDate), MAX(DocumentDate) FROM HistoryHeader" +
                            Environment.NewLine + "SELECT MIN(dDate), MAX(dDate) FROM HistoryLines" +
                            Environment.NewLine + "SELECT MIN(dDate), MAX(dDate) FROM LedgerTransactions" +
                            Environment.NewLine + "SELECT MIN(dDate), MAX(dDate) FROM OpenItem" +
                            Environment.NewLine + System.Environment.NewLine + "Re - select Transfer and Continue.", SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Exclamation);

                        HelperEntity.IsHistoryLines = false;
                        return HelperEntity;
                    }

                    // This is stored before the loop, so HelperEntity holds the month's total row
                    // count even if an insert fails partway. lngRowCnt, set after the loop, is the
                    // count actually sent.
                    HelperEntity.intHistLineCnt = spastel.Tables[0].Rows.Count;

                    _dBContext.ProcedureName = "SaveUtilityAllHistoryType";

                    // Uses the same per-row mapping as the header import, with UtilityTypes 1.
                    for (int i = 0; i < spastel.Tables[0].Rows.Count; i++)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocumentType", Convert.ToInt16(spastel.Tables[0].Rows[i]["DocumentType"]));
                        _dBContext.AddParameters("DocumentNumber", spastel.Tables[0].Rows[i]["DocumentNumber"]);
                        _dBContext.AddParameters("CustomerCode", spastel.Tables[0].Rows[i]["CustomerCode"]);

                        DateTime documentDateResult;
                        // Empty or unparseable dates become new DateTime() here as well.
                        if (string.IsNullOrEmpty(spastel.Tables[0].Rows[i]["DocumentDate"].ToString()))
                            documentDateResult = new DateTime();
                        else if (!DateTime.TryParse(spastel.Tables[0].Rows[i]["DocumentDate"].ToString(), out documentDateResult))
                            documentDateResult = new DateTime();

                        _dBContext.AddParameters("DocumentDate", documentDateResult);
                        _dBContext.AddParameters("OrderNumber", spastel.Tables[0].Rows[i]["OrderNumber"]);
                        _dBContext.AddParameters("SalesmanCode", spastel.Tables[0].Rows[i]["SalesmanCode"]);
                        _dBContext.AddParameters("Message01", spastel.Tables[0].Rows[i]["Message01"]);
                        _dBContext.AddParameters("Message02", spastel.Tables[0].Rows[i]["Message02"]);
                        _dBContext.AddParameters("Message03", spastel.Tables[0].Rows[i]["Message03"]);
                        _dBContext.AddParameters("Terms", spastel.Tables[0].Rows[i]["Terms"]);
                        _dBContext.AddParameters("CurrencyCode", spastel.Tables[0].Rows[i]["CurrencyCode"]);
                        _dBContext.AddParameters("ExchangeRate", spastel.Tables[0].Rows[i]["ExchangeRate"]);
                        _dBContext.AddParameters("DiscountPercent", spastel.Tables[0].Rows[i]["DiscountPercent"]);

                        _dBContext.AddParameters("Total", spastel.Tables[0].Rows[i]["Total"]);
                        _dBContext.AddParameters("FCurrTotal", spastel.Tables[0].Rows[i]["FCurrTotal"]);
                        _dBContext.AddParameters("TotalTax", spastel.Tables[0].Rows[i]["TotalTax"]);
                        _dBContext.AddParameters("FCurrTotalTax", spastel.Tables[0].Rows[i]["FCurrTotalTax"]);
                        _dBContext.AddParameters("UtilityTypes", 1);

                        _dBContext.ExecWithStoreProcedure<DateTime>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                        _dBContext.Save();
                        lngRowCnt++;
                    }
                    spastel = null;
                    // Once the loop finishes without error, lngRowCnt equals intHistLineCnt.
                    HelperEntity.lngRowCnt = lngRowCnt;
                    System.Windows.Forms.Application.DoEvents();

                    if (FirstDateMonth < Convert.ToDateTime(dspastel.Tables[0].Rows[0]["MaxDate"]))
                        FirstDateMonth = FirstDateMonth.AddMonths(1);

                    dspastel = null;
                    // Commits the removal and all the inserts together.
                    scope.Complete();
                    return HelperEntity;
                }
                catch (Exception ex)
                {
                    // The transaction is left uncommitted before the exception is rethrown.
                    scope.Dispose();
                    throw ex;
                }
            }
        }
    }
}
