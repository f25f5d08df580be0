/*
 * Imports history records from an external source database into local utility tables through
 * stored procedures, and builds and runs the source queries that feed that import.
 * SaveUtilityPervLedgerTransactions and SaveUtilityPervLedgerOpenItem first clear their own
 * history type with RemoveUtilityAllHistoryType. They then pull rows through FetchPastelData and
 * pass the fetched rows to SaveUtilityAllHistoryType, all inside one TransactionScope per method.
 * FetchPastelData maps a numeric query code to SQL text and runs it over OLE DB, ODBC or an ADODB
 * recordset, chosen by the helper entity's connection type; with isTest set it serves as a
 * connection check. The shared _dBContext holds ProcedureName and Parameters between calls, so
 * each stored procedure call sets both just before it executes.
 */
using ExcelLibrary.SpreadSheet;
using Palladium.Common;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.ControlPanel;
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Linq;
using System.Runtime.InteropServices;
using System.Transactions;
using System.Windows;

namespace Palladium.BusinessService.ControlPanel
{
    public partial class DataImporterPastelConvWizardService : BaseService
    {
        // SaveUtilityPervLedgerTransactions,SaveUtilityPervLedgerOpenItem
        public DataImporterPastelConvWizardHelperEntity SaveUtilityPervLedgerTransactions(DataImporterPastelConvWizardHelperEntity HelperEntity)
        {
            // Clears the HistoryTransactions rows, fetches one batch of ledger transactions and
            // saves them, all under one TransactionScope. Complete is reached only on the success
            // path, so an exception or an early return disposes the scope without committing
            // whatever enlisted in it.
            using (var scope = new TransactionScope())
            {
                // Failures from the stored procedures or from converting row values land in the
                // outer catch, which rolls back and rethrows; a failure in the fetch itself is
                // caught separately below.
                try
                {
                    //Delete
                    _dBContext.ProcedureName = "RemoveUtilityAllHistoryType";
                    // The delete follows the context's calling sequence: set ProcedureName, call
                    // CreateParameters, add parameters, execute with GetExecuteSqlCommand and the
                    // parameter array, then Save. UtilityTypes tells RemoveUtilityAllHistoryType
                    // which history type to clear, here HistoryTransactions.
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("UtilityTypes", (int)Common.Enums.UtilityTypes.HistoryTransactions);
                    var DeleteData = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    _dBContext.Save();

                    // lngRowCnt counts the rows sent to the save procedure and ends up in
                    // HelperEntity.lngRowCnt. lngAutoNo starts at the same zero and is passed to
                    // query 121 as the AutoNumber floor.
                    long lngRowCnt = 0;
                    long lngAutoNo = lngRowCnt;
                    // DoEvents processes pending Windows messages, so the UI can repaint the
                    // status text while this import runs on the calling thread.
                    System.Windows.Forms.Application.DoEvents();
                    // With lngRowCnt at zero the text reads "From (1) To (5001)";
                    // ProgressBarStatus and Status get the same wording.
                    HelperEntity.ProgressBarStatus = "Importing Ledger Transactions From (" + (lngRowCnt + 1) + ") To (" + (lngRowCnt + 5001) + ") - ";
                    System.Windows.Forms.Application.DoEvents();
                    HelperEntity.Status = "Importing Ledger Transactions From (" + (lngRowCnt + 1) + ") To (" + (lngRowCnt + 5001) + ") - ";

                    DataSet ds = new DataSet();
                    try
                    {
                        // Query 121 returns up to 5000 LedgerTransactions rows whose AutoNumber is
                        // greater than lngAutoNo, here greater than 0. isTest is false, so a
                        // connection or query error is rethrown by FetchPastelData and caught just
                        // below.
                        ds = FetchPastelData(121, false, HelperEntity, lngAutoNo: lngAutoNo);
                    }
                    catch (Exception ex)
                    {
                        // The warning lists min/max date queries for the user to run against the
                        // source tables before selecting the transfer again. It blocks the calling
                        // thread until it is dismissed.
                        _ = MessageBox.Show("The Pervasive SQL Connection has been Terminated." + Environment.NewLine + Environment.NewLine + "Run the below SQL Statements within Pervasive.SQL Control Center: " + Environment.NewLine + "SELECT MIN(DocumentDate), MAX(DocumentDate) FROM HistoryHeader" +

                            Environment.NewLine + "SELECT MIN(dDate), MAX(dDate) FROM HistoryLines" +

                            Environment.NewLine + "SELECT MIN(dDate), MAX(dDate) FROM LedgerTransactions" +

                            Environment.NewLine + "SELECT MIN(dDate), MAX(dDate) FROM OpenItem" + Environment.NewLine + Environment.NewLine + "Re - select Transfer and Continue."

                            , SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Warning);

                        // IsLedgerMaster false tells the caller this step did not finish.
                        // Returning here skips Complete, so the scope rolls back on disposal and
                        // the earlier delete is not committed if the context enlisted in the
                        // ambient transaction.
                        HelperEntity.IsLedgerMaster = false;
                        return HelperEntity;
                    }

                    // The rows all go to the same procedure, so ProcedureName is set once before
                    // the loop.
                    _dBContext.ProcedureName = "SaveUtilityAllHistoryType";
                    int imax = ds.Tables[0].Rows.Count;
                    for (int i = 0; i < ds.Tables[0].Rows.Count - 1; ++i)
                    {


                        lngAutoNo = Convert.ToInt64(ds.Tables[0].Rows[i]["AutoNumber"]);
                        System.Windows.Forms.Application.DoEvents();
                        // Parameters are read from the row by column name. DocumentType goes
                        // through Convert.ToInt16, which throws on DBNull or on a value outside
                        // the Int16 range; that exception reaches the outer catch and rolls back
                        // the whole import.
                        _dBContext.AddParameters("DocumentType", Convert.ToInt16(ds.Tables[0].Rows[i]["DocumentType"]));
                        _dBContext.AddParameters("DocumentNumber", ds.Tables[0].Rows[i]["DocumentNumber"]);
                        _dBContext.AddParameters("CustomerCode", ds.Tables[0].Rows[i]["CustomerCode"]);

                        DateTime dteDocumentDate;
                        // DBNull.ToString() yields an empty string, so a null DocumentDate takes
                        // this branch and becomes default(DateTime), which is DateTime.MinValue.
                        // Text that TryParse cannot read under the current culture is mapped to
                        // the same value.
                        if (string.IsNullOrEmpty(ds.Tables[0].Rows[i]["DocumentDate"].ToString()))
                        {
                            dteDocumentDate = default(DateTime);
                        }
                        else if (!DateTime.TryParse(ds.Tables[0].Rows[i]["DocumentDate"].ToString(), out dteDocumentDate))
                        {
                            dteDocumentDate = default(DateTime);
                        }
                        _dBContext.AddParameters("DocumentDate", dteDocumentDate);
                        _dBContext.AddParameters("OrderNumber", ds.Tables[0].Rows[i]["OrderNumber"]);
                        _dBContext.AddParameters("SalesmanCode", ds.Tables[0].Rows[i]["SalesmanCode"]);
                        _dBContext.AddParameters("Message01", ds.Tables[0].Rows[i]["Message01"]);
                        _dBContext.AddParameters("Message02", ds.Tables[0].Rows[i]["Message02"]);
                        _dBContext.AddParameters("Message03", ds.Tables[0].Rows[i]["Message03"]);
                        _dBContext.AddParameters("Terms", ds.Tables[0].Rows[i]["Terms"]);
                        _dBContext.AddParameters("CurrencyCode", ds.Tables[0].Rows[i]["CurrencyCode"]);
                        _dBContext.AddParameters("ExchangeRate", ds.Tables[0].Rows[i]["ExchangeRate"]);
                        _dBContext.AddParameters("DiscountPercent", ds.Tables[0].Rows[i]["DiscountPercent"]);
                        _dBContext.AddParameters("Total", ds.Tables[0].Rows[i]["Total"]);
                        _dBContext.AddParameters("FCurrTotal", ds.Tables[0].Rows[i]["FCurrTotal"]);
                        _dBContext.AddParameters("TotalTax", ds.Tables[0].Rows[i]["TotalTax"]);
                        _dBContext.AddParameters("FCurrTotalTax", ds.Tables[0].Rows[i]["FCurrTotalTax"]);
                        // Tags the saved row as HistoryTransactions, the same type cleared before
                        // the loop.
                        _dBContext.AddParameters("UtilityTypes", (int)Common.Enums.UtilityTypes.HistoryTransactions);
                        _dBContext.CreateParameters();
                        // The procedure's DateTime result is discarded. Save runs after each row
                        // rather than once at the end.
                        _ = _dBContext.ExecWithStoreProcedure<DateTime>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault<DateTime>();
                        _dBContext.Save();
                        lngRowCnt += 1;
                    }

                    ds = null;
                    // The caller reads the number of rows sent from HelperEntity.lngRowCnt.
                    HelperEntity.lngRowCnt = lngRowCnt;

                    // Complete marks the scope, so its disposal at the end of the using block
                    // commits the delete and the inserts together.
                    scope.Complete();
                    return HelperEntity;
                }
                catch (Exception ex)
                {
                    // Disposing without Complete rolls back the ambient transaction before the
                    // exception goes back to the caller.
                    scope.Dispose();
                    throw ex;
                }
            }
        }
        /// <summary>
        /// Clears the HistoryOpenItem rows and reads the minimum and maximum OpenItem dates. It
        /// turns the minimum into StartDate through GetTranMonthStart, then fetches one month of
        /// OpenItem rows from StartDate and saves them, all under a single TransactionScope.
        /// IsOpenItems is set false when the source connection fails; otherwise lngRowCnt is filled
        /// in.
        /// </summary>
        public DataImporterPastelConvWizardHelperEntity SaveUtilityPervLedgerOpenItem(DataImporterPastelConvWizardHelperEntity HelperEntity)
        {
            using (var scope = new TransactionScope())
            {
                try
                {
                    //Delete
                    _dBContext.ProcedureName = "RemoveUtilityAllHistoryType";
                    _dBContext.CreateParameters();
                    // This delete targets only the rows tagged HistoryOpenItem.
                    _dBContext.AddParameters("UtilityTypes", (int)Common.Enums.UtilityTypes.HistoryOpenItem);
                    var DeleteData = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    _dBContext.Save();

                    // STEP 1: Fetch MIN(DATE) from data source
                    // FetchSQL 125: OpenItem
                    DataSet ds = new DataSet();
                    try
                    {
                        // Query 125 returns one row with MinDate and MaxDate from OpenItem. When
                        // IsOverrideMinimumDate is set, MinDate is the helper's Date as a quoted
                        // text literal rather than the table minimum.
                        ds = FetchPastelData(125, false, HelperEntity);
                    }
                    catch (Exception ex)
                    {
                        // The failure is only recorded on the helper here. The flag check below
                        // shows the warning and returns.
                        HelperEntity.IsConnectionLost = true;
                    }
                    if (HelperEntity.IsConnectionLost)
                    {
                        _ = MessageBox.Show("The Pervasive SQL Connection has been Terminated." + Environment.NewLine + Environment.NewLine + "Run the below SQL Statements within Pervasive.SQL Control Center: " + Environment.NewLine + "SELECT MIN(DocumentDate), MAX(DocumentDate) FROM HistoryHeader" +

                            Environment.NewLine + "SELECT MIN(dDate), MAX(dDate) FROM HistoryLines" +

                            Environment.NewLine + "SELECT MIN(dDate), MAX(dDate) FROM LedgerTransactions" +

                            Environment.NewLine + "SELECT MIN(dDate), MAX(dDate) FROM OpenItem" + Environment.NewLine + Environment.NewLine + "Re - select Transfer and Continue."

                            , SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Warning);

                        // IsOpenItems false tells the caller this step stopped. Leaving without
                        // Complete lets the scope roll back when it is disposed.
                        HelperEntity.IsOpenItems = false;
                        return HelperEntity;
                    }

                    // Row 0 holds the aggregates. On an empty OpenItem table MIN and MAX come back
                    // as DBNull, and TheDate is passed to GetTranMonthStart as it is. A null
                    // DataSet, which FetchPastelData returns for an unrecognised connection type,
                    // makes this line throw into the outer catch.
                    int imax = ds.Tables[0].Rows.Count;
                    object TheDate = ds.Tables[0].Rows[0]["MinDate"];
                    object TheMaxDate = ds.Tables[0].Rows[0]["MaxDate"];

                    // STEP 2: Convert MIN(DATE) to MM/yyyy
                    _dBContext.ProcedureName = "GetTranMonthStart";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Date", TheDate);
                    // GetTranMonthStart turns the minimum date into the value used as StartDate.
                    // FirstOrDefault means an empty procedure result yields default(DateTime).
                    var GetTranMonthStart = _dBContext.ExecWithStoreProcedure<DateTime>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault<DateTime>();
                    _dBContext.Save();

                    DateTime StartDate = GetTranMonthStart;
                    long lngRowCnt = 0;


                    // STEP 3: Initialize DataSet & fetch actual data per month from data source 
                    HelperEntity.ProgressBarStatus = "Fetching History Header From (" + StartDate.ToString("dd/MM/yyyy") + ") To (" + StartDate.AddMonths(1).AddDays(-1).ToString("dd/MM/yyyy") + ")";
                    // The displayed end is one day before StartDate.AddMonths(1), so a StartDate
                    // on the 1st shows the last day of that month. The query below uses
                    // StartDate.AddMonths(1) itself as an exclusive upper bound.
                    System.Windows.Forms.Application.DoEvents();
                    HelperEntity.Status = "Importing History Header From (" + StartDate.ToString("dd/MM/yyyy") + ") To (" +
                                          StartDate.AddMonths(1).AddDays(-1).ToString("dd/MM/yyyy") + ") - ";

                    //Read SVR
                    ds = new DataSet();
                    try
                    {
                        // Query 122 selects OpenItem rows whose dDate is on or after StartDate and
                        // before StartDate plus one month. Both bounds are sent as "yyyy-MM-dd
                        // 00:00:00", so any time of day in StartDate is dropped.
                        ds = FetchPastelData(122, false, HelperEntity, StartDate, StartDate.AddMonths(1));

                    }
                    catch (Exception ex)
                    {
                        _ = MessageBox.Show("The Pervasive SQL Connection has been Terminated." + Environment.NewLine + Environment.NewLine + "Run the below SQL Statements within Pervasive.SQL Control Center: " + Environment.NewLine + "SELECT MIN(DocumentDate), MAX(DocumentDate) FROM HistoryHeader" +

                            Environment.NewLine + "SELECT MIN(dDate), MAX(dDate) FROM HistoryLines" +

                            Environment.NewLine + "SELECT MIN(dDate), MAX(dDate) FROM LedgerTransactions" +

                            Environment.NewLine + "SELECT MIN(dDate), MAX(dDate) FROM OpenItem" + Environment.NewLine + Environment.NewLine + "Re - select Transfer and Continue."

                            , SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Warning);

                        HelperEntity.IsOpenItems = false;
                        return HelperEntity;
                    }

                    imax = ds.Tables[0].Rows.Count;
                    // Rows go to SaveUtilityAllHistoryType with the same parameter names and the
                    // same per-row Save as the ledger transaction import, tagged HistoryOpenItem.
                    _dBContext.ProcedureName = "SaveUtilityAllHistoryType";
                    for (int i = 0; i < ds.Tables[0].Rows.Count - 1; ++i)
                    {


                        System.Windows.Forms.Application.DoEvents();

                        _dBContext.AddParameters("DocumentType", Convert.ToInt16(ds.Tables[0].Rows[i]["DocumentType"]));
                        _dBContext.AddParameters("DocumentNumber", ds.Tables[0].Rows[i]["DocumentNumber"]);
                        _dBContext.AddParameters("CustomerCode", ds.Tables[0].Rows[i]["CustomerCode"]);

                        DateTime dteDocumentDate;
                        // As in the ledger import, an empty or unparseable DocumentDate becomes
                        // default(DateTime).
                        if (string.IsNullOrEmpty(ds.Tables[0].Rows[i]["DocumentDate"].ToString()))
                        {
                            dteDocumentDate = default(DateTime);
                        }
                        else if (!DateTime.TryParse(ds.Tables[0].Rows[i]["DocumentDate"].ToString(), out dteDocumentDate))
                        {
                            dteDocumentDate = default(DateTime);
                        }
                        _dBContext.AddParameters("DocumentDate", dteDocumentDate);
                        _dBContext.AddParameters("OrderNumber", ds.Tables[0].Rows[i]["OrderNumber"]);
                        _dBContext.AddParameters("SalesmanCode", ds.Tables[0].Rows[i]["SalesmanCode"]);
                        _dBContext.AddParameters("Message01", ds.Tables[0].Rows[i]["Message01"]);
                        _dBContext.AddParameters("Message02", ds.Tables[0].Rows[i]["Message02"]);
                        _dBContext.AddParameters("Message03", ds.Tables[0].Rows[i]["Message03"]);
                        _dBContext.AddParameters("Terms", ds.Tables[0].Rows[i]["Terms"]);
                        _dBContext.AddParameters("CurrencyCode", ds.Tables[0].Rows[i]["CurrencyCode"]);
                        _dBContext.AddParameters("ExchangeRate", ds.Tables[0].Rows[i]["ExchangeRate"]);
                        _dBContext.AddParameters("DiscountPercent", ds.Tables[0].Rows[i]["DiscountPercent"]);
                        _dBContext.AddParameters("Total", ds.Tables[0].Rows[i]["Total"]);
                        _dBContext.AddParameters("FCurrTotal", ds.Tables[0].Rows[i]["FCurrTotal"]);
                        _dBContext.AddParameters("TotalTax", ds.Tables[0].Rows[i]["TotalTax"]);
                        _dBContext.AddParameters("FCurrTotalTax", ds.Tables[0].Rows[i]["FCurrTotalTax"]);
                        // Matches the type passed to RemoveUtilityAllHistoryType at the start of
                        // this method.
                        _dBContext.AddParameters("UtilityTypes", (int)Common.Enums.UtilityTypes.HistoryOpenItem);
                        _dBContext.CreateParameters();
                        _ = _dBContext.ExecWithStoreProcedure<DateTime>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault<DateTime>();
                        _dBContext.Save();
                        lngRowCnt += 1;
                    }

                    ds = null;
                    // The count covers only the rows sent from this one month's fetch.
                    HelperEntity.lngRowCnt = lngRowCnt;
                    System.Windows.Forms.Application.DoEvents();

                    if (!Convert.IsDBNull(TheMaxDate) && StartDate < System.Convert.ToDateTime(TheMaxDate))
                    {
                        StartDate = StartDate.AddMonths(1);
                    }
                    ds = null;

                    // Commits the delete and this month's inserts together when the using block
                    // disposes the scope.
                    scope.Complete();
                    return HelperEntity;
                }
                catch (Exception ex)
                {
                    // Rolls back the ambient transaction, then passes the exception to the caller.
                    scope.Dispose();
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Builds SQL text for the query code fetchSQL and runs it over the connection named by
        /// helperEntity.SelectedConnectionTypes. It returns a DataSet whose first table is named
        /// Import. With isTest set it returns null on both success and failure and reports the
        /// outcome only through TestStatuslable, TestStatusColor and IsWizardSetupCon; without it,
        /// failures are rethrown. The date arguments default to new DateTime() and lngAutoNo
        /// defaults to 0.
        /// </summary>
        public DataSet FetchPastelData(int fetchSQL, bool isTest, DataImporterPastelConvWizardHelperEntity helperEntity, DateTime dteTranStartDate = new DateTime(), DateTime dteTranEndDate = new DateTime(), long lngAutoNo = 0)
        {
            DataSet FetchPastelData = null;
            string strSQL = "";
            // A fetchSQL value with no case leaves strSQL as the empty string, and it is handed to
            // the adapter unchanged.
            switch (fetchSQL)
            {
                #region CONNECTIONS TEST (1 - 2)
                // Codes 1 and 2 read a single value from CustomerMaster or SystemParameters,
                // enough to show that the source answers a query.
                case 1:
                    strSQL = "Select TOP 1 CustomerCode FROM CustomerMaster";
                    break;
                case 2:
                    strSQL = "Select TOP 1 Version FROM SystemParameters";
                    break;
                #endregion
                #region GENERAL LEDGERS (100 - 103)
                case 100:
                    strSQL = "Select FinancialCategory, AccNumber, AccDesc, NumberSubAccs, BalanceThis01, BalanceThis02, BalanceThis03, BalanceThis04, BalanceThis05, BalanceThis06, BalanceThis07, BalanceThis08, BalanceThis09, BalanceThis10, BalanceThis11, BalanceThis12, BalanceLast01, BalanceLast02, BalanceLast03, BalanceLast04, BalanceLast05, BalanceLast06, BalanceLast07, BalanceLast08, BalanceLast09, BalanceLast10, BalanceLast11, BalanceLast12 FROM LedgerMaster";
                    break;
                case 101:
                    strSQL = "Select FinCode, FinDesc FROM FinancialCategories";
                    break;
                case 102:
                    strSQL = "Select ID, TaxControlAcc, TaxProvisionAcc, DefaultExclusive, TaxPercent01, TaxPercent02, TaxPercent03, TaxPercent04, TaxPercent05, TaxPercent06, TaxPercent07, TaxPercent08, TaxPercent09, TaxPercent10 FROM TaxParameters";
                    break;
                case 103:
                    strSQL = "Select TaxDesc01, TaxDesc02, TaxDesc03, TaxDesc04, TaxDesc05, TaxDesc06, TaxDesc07, TaxDesc08, TaxDesc09, TaxDesc10 FROM TaxDescription";
                    break;
                #endregion
                #region CUSTOMERS (104 - 107)
                // Date columns here and in later queries go through Convert(..., SQL_CHAR, 20), so
                // they arrive as text and the import code parses them with DateTime.TryParse.
                case 104:
                    strSQL = "Select Category, CustomerCode, CustomerDesc, BalanceThis01, BalanceThis02, BalanceThis03, BalanceThis04, BalanceThis05, BalanceThis06, BalanceThis07, BalanceThis08, BalanceThis09, BalanceThis10, BalanceThis11, BalanceThis12, BalanceLast01, BalanceLast02, BalanceLast03, BalanceLast04, BalanceLast05, BalanceLast06, BalanceLast07, BalanceLast08, BalanceLast09, BalanceLast10, BalanceLast11, BalanceLast12, PostAddress01, PostAddress02, PostAddress03, PostAddress04, PostAddress05, TaxCode, ExemptRef, PaymentTerms, Convert(LastCrDate, SQL_CHAR, 20) As LastCrDate, Blocked, OpenItem, CurrencyCode, CreditLimit, CurrBalanceThis01, CurrBalanceThis02, CurrBalanceThis03, CurrBalanceThis04, CurrBalanceThis05, CurrBalanceThis06, CurrBalanceThis07, CurrBalanceThis08, CurrBalanceThis09, CurrBalanceThis10, CurrBalanceThis11, CurrBalanceThis12, CurrBalanceLast01, CurrBalanceLast02, CurrBalanceLast03, CurrBalanceLast04, CurrBalanceLast05, CurrBalanceLast06, CurrBalanceLast07, CurrBalanceLast08, CurrBalanceLast09, CurrBalanceLast10, CurrBalanceLast11, CurrBalanceLast12, UserDefined01, UserDefined02, UserDefined03, UserDefined04, UserDefined05, UpdatedOn, Convert(CreateDate, SQL_CHAR, 20) As CreateDate FROM CustomerMaster";
                    break;
                case 105:
                    strSQL = "Select * FROM CustomerCategories";
                    break;
                case 106:
                    strSQL = "Select CustomerCode, CustDelivCode, SalesmanCode, Contact, Telephone, Cell, Fax, DelAddress01, DelAddress02, DelAddress03, DelAddress04, DelAddress05, Email FROM DeliveryAddresses";
                    break;
                case 107:
                    strSQL = "Select Code, Description, Blocked FROM SalesmanMaster";
                    break;
                #endregion
                #region SUPPLIERS (108 - 109)
                case 108:
                    strSQL = "Select Category, SupplCode, SupplDesc, BalanceThis01, BalanceThis02, BalanceThis03, BalanceThis04, BalanceThis05, BalanceThis06, BalanceThis07, BalanceThis08, BalanceThis09, BalanceThis10, BalanceThis11, BalanceThis12, BalanceLast01, BalanceLast02, BalanceLast03, BalanceLast04, BalanceLast05, BalanceLast06, BalanceLast07, BalanceLast08, BalanceLast09, BalanceLast10, BalanceLast11, BalanceLast12, PostAddress01, PostAddress02, PostAddress03, PostAddress04, PostAddress05, TaxCode, ExemptRef, PaymentTerms, Convert(LastCrDate, SQL_CHAR, 20) As LastCrDate, Blocked, OpenItem, CurrencyCode, Contact, Telephone, Cellphone, Fax, UserDefined01, UserDefined02, UserDefined03, UserDefined04, UserDefined05, Email, UpdatedOn, Convert(CreateDate, SQL_CHAR, 20) As CreateDate FROM SupplierMaster";
                    break;
                case 109:
                    strSQL = "Select SCCode, SCDesc FROM SupplierCategories";
                    break;
                #endregion
                #region INVENTORY MASTER (110 - 115)
                case 110:
                    strSQL = "Select Category, ItemCode, Description, Barcode, Blocked, Physical, UnitSize, UserDefText01, UserDefText02, UserDefText03, UserDefNum01, UserDefNum02, UserDefNum03 FROM Inventory";
                    break;
                case 111:
                    strSQL = "Select ICCode, ICDesc FROM InventoryCategory";
                    break;
                case 112:
                    strSQL = "Select InvGroup, Description, SalesAcc, PurchAcc, COSAcc, Variance FROM InventoryGroups";
                    break;
                case 113:
                    strSQL = "Select StoreCode, Description FROM MultiStore";
                    break;
                case 114:
                    strSQL = "Select CurrCode, CurrDesc FROM CurrencyFile";
                    break;
                case 115:
                    strSQL = "Select LastProfitLossAmt, SalesAcc, PurchAcc, Convert(PerStartThis01, SQL_CHAR, 20) As PerStartThis01, Convert(PerStartLast01, SQL_CHAR, 20) As PerStartLast01, Convert(PerEndThis12, SQL_CHAR, 20) As PerEndThis12, Convert(PerEndLast12, SQL_CHAR, 20) As PerEndLast12 FROM LedgerParameters";
                    break;
                // Code 116 reads per-store opening quantity, cost and monthly buy, adjust and sell
                // quantities from MultiStoreTrn.
                case 116:
                    strSQL = "Select StoreCode, ItemCode, Convert(LastInvDate, SQL_CHAR, 20) As LastInvDate, Convert(LastPurchDate, SQL_CHAR, 20) As LastPurchDate, OpeningQty, CostThis12, " +
                             "QtyBuyThis01, QtyBuyThis02, QtyBuyThis03, QtyBuyThis04, QtyBuyThis05, QtyBuyThis06, QtyBuyThis07, QtyBuyThis08, QtyBuyThis09, QtyBuyThis10, QtyBuyThis11, QtyBuyThis12, " +
                             "QtyAdjustThis01, QtyAdjustThis02, QtyAdjustThis03, QtyAdjustThis04, QtyAdjustThis05, QtyAdjustThis06, QtyAdjustThis07, QtyAdjustThis08, QtyAdjustThis09, QtyAdjustThis10, QtyAdjustThis11, QtyAdjustThis12, " +
                             "QtySellThis01, QtySellThis02, QtySellThis03, QtySellThis04, QtySellThis05, QtySellThis06, QtySellThis07, QtySellThis08, QtySellThis09, QtySellThis10, QtySellThis11, QtySellThis12, " +
                             "QtyBuyLast, QtyAdjustLast, QtySellLast FROM MultiStoreTrn";
                    break;
                case 117:
                    strSQL = "Select AccNumber, " +
                             "Balance01, Balance02, Balance03, Balance04, Balance05, Balance06, Balance07, Balance08, Balance09, Balance10, Balance11, Balance12, " +
                             "LastBalance01, LastBalance02, LastBalance03, LastBalance04, LastBalance05, LastBalance06, LastBalance07, LastBalance08, LastBalance09, LastBalance10, LastBalance11, LastBalance12 FROM CashBookCurrency";
                    break;
                case 118:
                    strSQL = "Select JobCode, JCDesc, Blocked FROM CostCodes";
                    break;
                #endregion
                #region HISTORY HEADER (119 - 120)
                // Date bounds are pasted into the SQL as "yyyy-MM-dd 00:00:00" literals. With the
                // default arguments both become "0001-01-01 00:00:00", so the half-open range is
                // empty and no rows return.
                case 119:
                    strSQL = "Select DocumentType, DocumentNumber, CustomerCode, " +
                             "Convert(DocumentDate, SQL_CHAR, 20) As DocumentDate, " +
                             "OrderNumber, SalesmanCode, Message01, Message02, Message03, " +
                             "Terms, CurrencyCode, ExchangeRate, DiscountPercent, Total, FCurrTotal, TotalTax, FCurrTotalTax " +
                             "FROM HistoryHeader WHERE DocumentDate >= '" + dteTranStartDate.ToString("yyyy-MM-dd 00:00:00") + "' AND DocumentDate < '" + dteTranEndDate.ToString("yyyy-MM-dd 00:00:00") + "'";
                    break;
                // Reads only lines with SearchType 4, 6 or 7, within the same half-open date range
                // as code 119.
                case 120:
                    strSQL = "SELECT UserID, DocumentType, DocumentNumber, ItemCode, SearchType, " +
                             "CONVERT(DDate, SQL_CHAR, 20) AS DDate, UnitUsed, TaxType, DiscountPercentage, Description, CostPrice, " +
                             "Qty, UnitPrice, InclusivePrice, FCurrUnitPrice, FCurrInclPrice, TaxAmt, FCurrTaxAmount, DiscountAmount, " +
                             "FCDiscountAmount, CostCode, Physical, LinkNum, MultiStore, LinkDocumentType, QtyLeft " +
                             "FROM HistoryLines " +
                             "WHERE SearchType IN (4,6,7) " +
                             "AND (DDate >= '" + dteTranStartDate.ToString("yyyy-MM-dd 00:00:00") + "' AND DDate < '" + dteTranEndDate.ToString("yyyy-MM-dd 00:00:00") + "')";
                    break;
                #endregion
                #region LEDGER TRANSACTIONS (121)
                // lngAutoNo is appended as a plain number. Passing the highest AutoNumber from one
                // batch therefore selects rows after it, at most 5000 per call.
                case 121:
                    strSQL = "SELECT TOP 5000 GDC, AccNumber, CurrCode, PPeriod, CONVERT(DDate, SQL_CHAR, 20) AS DDate, " +
                             "Refrence, Amount, CurrAmt, Description, TransactionID, AutoNumber " +
                             "FROM LedgerTransactions " +
                             "WHERE AutoNumber > " + lngAutoNo;
                    break;
                #endregion
                #region OPEN ITEMS (122)
                case 122:
                    strSQL = "SELECT DC, CSCode, MatchRef, BatchID, PPeriod, CONVERT(dDate, SQL_CHAR, 20) AS dDate, Ref, Amount, CurrAmt " +
                             "FROM OpenItem " +
                             "WHERE dDate >= '" + dteTranStartDate.ToString("yyyy-MM-dd 00:00:00") + "' AND dDate < '" + dteTranEndDate.ToString("yyyy-MM-dd 00:00:00") + "'";
                    break;
                #endregion
                #region MIN TRANS DATES & DOCUMENTS SQL CONNECTION TEST (123)
                // With IsOverrideMinimumDate set, MinDate is helperEntity.Date as a quoted literal
                // while MaxDate still comes from the table. Codes 124 and 125 follow the same rule
                // for HistoryLines and OpenItem.
                case 123:
                    if (helperEntity.IsOverrideMinimumDate)
                    {
                        strSQL = "SELECT '" + helperEntity.Date.ToString("yyyy-MM-dd 00:00:00") + "' AS MinDate, MAX(DocumentDate) AS MaxDate FROM HistoryHeader";
                    }
                    else
                    {
                        strSQL = "SELECT MIN(DocumentDate) AS MinDate, MAX(DocumentDate) AS MaxDate FROM HistoryHeader";
                    }
                    break;
                #endregion
                #region MIN TRANS DATES & DETAILS SQL CONNECTION TEST (124)
                case 124:
                    if (helperEntity.IsOverrideMinimumDate)
                    {
                        strSQL = "SELECT '" + helperEntity.Date.ToString("yyyy-MM-dd 00:00:00") + "' AS MinDate, MAX(DDate) AS MaxDate FROM HistoryLines";
                    }
                    else
                    {
                        strSQL = "SELECT MIN(DDate) AS MinDate, MAX(DDate) AS MaxDate FROM HistoryLines";
                    }
                    break;
                #endregion
                #region OPEN ITEMS CONNECTION TEST (125)
                case 125:
                    if (helperEntity.IsOverrideMinimumDate)
                    {
                        strSQL = "SELECT '" + helperEntity.Date.ToString("yyyy-MM-dd 00:00:00") + "' AS MinDate, MAX(dDate) AS MaxDate FROM OpenItem";
                    }
                    else
                    {
                        strSQL = "SELECT MIN(dDate) AS MinDate, MAX(dDate) AS MaxDate FROM OpenItem";
                    }
                    break;
                    #endregion
            }
            // SelectedConnectionTypes must match "OLEDB", "ODBC" or "ADODB" exactly, since string
            // switch cases are case-sensitive. Any other value skips the query and returns null.
            switch (helperEntity.SelectedConnectionTypes)
            {
                case "OLEDB":
                    try
                    {
                        // The OLE DB connection string is assembled from SelectedDataSource, User
                        // and Password on the helper.
                        string connStr = "Provider=PervasiveOLEDB;Persist Security Info=False;Data Source=" + helperEntity.SelectedDataSource + ";User ID=" + helperEntity.User + ";Password=" + helperEntity.Password + "";
                        OleDbConnection conn = new OleDbConnection(connStr);
                        conn.Open();

                        OleDbCommand command = new OleDbCommand(strSQL, conn);

                        FetchPastelData = new DataSet();
                        OleDbDataAdapter OleDbDataAdap = new OleDbDataAdapter(strSQL, conn);

                        // Fill adds a table named Import, which becomes Tables[0] of this new
                        // DataSet. The connection was opened beforehand, so Fill leaves it open,
                        // and the Dispose calls that follow close it.
                        OleDbDataAdap.Fill(FetchPastelData, "Import");
                        OleDbDataAdap.Dispose();
                        conn.Dispose();
                        command.Dispose();
                        conn = null;

                        // In test mode the fetched rows are thrown away and only the status fields
                        // change.
                        if (isTest)
                        {
                            helperEntity.TestStatuslable = "Connection Successful!.";
                            helperEntity.TestStatusColor = "Blue";
                            helperEntity.IsWizardSetupCon = true;
                            return null;
                        }
                        else
                        {
                            return FetchPastelData;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A test failure is reported through the status fields rather than thrown.
                        // Outside test mode the exception goes to the caller; the import methods
                        // catch it to show their warning.
                        if (isTest)
                        {
                            helperEntity.TestStatuslable = "Connection Unsuccessful!.";
                            helperEntity.TestStatusColor = "Red";
                            helperEntity.IsWizardSetupCon = false;
                            return null;
                        }
                        else
                        {
                            throw ex;
                        }
                    }
                case "ODBC":
                    try
                    {
                        // ODBC connects through a DSN named by SelectedDataSource, with UID and
                        // PWD taken from the helper.
                        OdbcConnection conn = new OdbcConnection("DSN=" + helperEntity.SelectedDataSource + ";UID=" + helperEntity.User + ";PWD=" + helperEntity.Password);
                        conn.Open();
                        DataSet ds = new DataSet();
                        OdbcDataAdapter OdbcDataAdap = new OdbcDataAdapter(strSQL, conn);
                        OdbcDataAdap.Fill(ds, "Import");

                        OdbcDataAdap.Dispose();
                        conn.Dispose();
                        conn = null;

                        // Test and return handling match the OLE DB branch.
                        if (isTest)
                        {
                            helperEntity.TestStatuslable = "Connection Successful!.";
                            helperEntity.TestStatusColor = "Blue";
                            helperEntity.IsWizardSetupCon = true;
                            return null;
                        }
                        else
                        {
                            return ds;
                        }
                    }
                    catch (Exception ex)
                    {
                        if (isTest)
                        {
                            helperEntity.TestStatuslable = "Connection Unsuccessful!.";
                            helperEntity.TestStatusColor = "Red";
                            helperEntity.IsWizardSetupCon = false;
                            return null;
                        }
                        else
                        {
                            throw ex;
                        }
                    }
                case "ADODB":
                    try
                    {
                        // Creates the ADODB Recordset through COM from its class ID.
                        // CreateInstance throws when that class is not registered on the machine,
                        // which lands in the catch below like any other connection error.
                        ADODB.Recordset cmd = (ADODB.Recordset)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00000535-0000-0010-8000-00AA006D2EA4")));

                        // A server-side cursor is set before Open. The recordset is opened with a
                        // connection string that holds only the provider and SelectedDataSource.
                        cmd.CursorLocation = ADODB.CursorLocationEnum.adUseServer;

                        //'Pervasive SQL
                        cmd.Open(strSQL, "Provider=PervasiveOLEDB;Data Source=" + helperEntity.SelectedDataSource, ADODB.CursorTypeEnum.adOpenDynamic, ADODB.LockTypeEnum.adLockOptimistic, -1);

                        var vAdapter = new OleDbDataAdapter();
                        FetchPastelData = new DataSet();
                        // This OleDbDataAdapter.Fill overload copies the open Recordset's rows
                        // into a new table named Import, so callers see the same shape as on the
                        // other two paths.
                        vAdapter.Fill(FetchPastelData, cmd, "Import");

                        vAdapter.Dispose();
                        cmd = null;

                        if (isTest)
                        {
                            helperEntity.TestStatuslable = "Connection Successful!.";
                            helperEntity.TestStatusColor = "Blue";
                            helperEntity.IsWizardSetupCon = true;
                            return null;
                        }
                        else
                        {
                            return FetchPastelData;
                        }
                    }
                    catch (Exception ex)
                    {
                        if (isTest)
                        {
                            helperEntity.TestStatuslable = "Connection Unsuccessful!.";
                            helperEntity.TestStatusColor = "Red";
                            helperEntity.IsWizardSetupCon = false;
                            return null;
                        }
                        else
                        {
                            throw ex;
                        }
                    }
                // An unrecognised connection type returns null and runs no query.
                default:
                    return null;
            }
        }



        #region REMOVE UTILITY TBL
        /// <summary>
        /// Runs DeleteAllDataUtilityTbl with no parameters and opens no TransactionScope of its
        /// own. It returns the string "Done" on success and rethrows any failure to the caller.
        /// </summary>
        public string DeleteAllDataUtilityTbl()
        {
            try
            {
                _dBContext.ProcedureName = "DeleteAllDataUtilityTbl";
                _dBContext.CreateParameters();
                _ = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }
}
