/*
 * Wraps the point-of-sale dashboard's stored procedures so that each public method names one
 * procedure on the shared _dBContext, fills its parameter list from the method's arguments and
 * runs it. Depending on the method, the call comes back as a single value, a typed row or list, a
 * DataTable, a DataSet or a non-query. ProcedureName and Parameters live on that one context, so
 * every method sets the name, then calls CreateParameters, then AddParameters before executing,
 * and two calls overlapping on one instance would overwrite each other's name and parameters.
 * Downloaded tables go back through AddUpdateRows, which opens its own SqlConnection and sends a
 * whole DataTable as one table-valued parameter. Writes report success by returning "Done" or
 * true, so failures reach callers only as exceptions.
 */
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Entities.PointOfSale;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.PointOfSale
{
    /// <summary>
    /// The dashboard's reads and updates that its controller calls and no other file holds, each
    /// through the stored procedure of its own name with its arguments as the procedure's
    /// parameters (the way the neighbouring POS services and this service's pieces reach the
    /// database; several result entities carry the procedure's name), and a terminal's downloaded
    /// rows stored through the AddUpdate procedures of their tables, as TerminalSetupService stores
    /// the default data.
    /// </summary>
    public partial class POSDashboardService
    {
        /// <summary>
        /// Returns the first value the procedure yields for the document number. An empty result
        /// becomes false through FirstOrDefault, so a document the procedure does not find looks
        /// the same as one that is not synced.
        /// </summary>
        public bool CheckPOSDocumentSynced(string DocNumber)
        {
            _dBContext.ProcedureName = "CheckPOSDocumentSynced";
            // Every method here calls CreateParameters after setting ProcedureName and before its
            // first AddParameters; a new method should keep that sequence.
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", DocNumber);
            return _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Runs as a non-query, and the fixed "Done" comes back however many laybys the procedure
        /// removed, including none.
        /// </summary>
        public string DeleteExistingOpenLayby(string documentNumber)
        {
            _dBContext.ProcedureName = "DeleteExistingOpenLayby";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocumentNumber", documentNumber);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return "Done";
        }

        /// <summary>
        /// The DataTable reads pass the procedure name and the Parameters list itself rather than a
        /// built command and an array, and return the table untyped. The ids arrive as one string,
        /// so the whole set travels as a single parameter value.
        /// </summary>
        public DataTable DownloadCustPayData(string custPayIds)
        {
            _dBContext.ProcedureName = "DownloadCustPayData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("CustPayIds", custPayIds);
            return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
        }

        /// <summary>
        /// Keyed by a numeric id rather than a document number; long admits ids beyond int's range.
        /// </summary>
        public DataTable DownloadCustTransDTData(long custTransId)
        {
            _dBContext.ProcedureName = "DownloadCustTransDTData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("CustTransId", custTransId);
            return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
        }

        public DataTable DownloadCustTransData(string DocNumber)
        {
            _dBContext.ProcedureName = "DownloadCustTransData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", DocNumber);
            return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
        }

        /// <summary>
        /// DownloadJournalData and DownloadJournalEntData take the same JournalIds string, so one
        /// id list can feed both, and their tables can be stored through InsertJornalData and
        /// InsertJornalEntData below.
        /// </summary>
        public DataTable DownloadJournalData(string journalIds)
        {
            _dBContext.ProcedureName = "DownloadJournalData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("JournalIds", journalIds);
            return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
        }

        public DataTable DownloadJournalEntData(string journalIds)
        {
            _dBContext.ProcedureName = "DownloadJournalEntData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("JournalIds", journalIds);
            return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
        }

        /// <summary>
        /// Returns the raw table for the document, whereas GetOrderDocDTData further down maps
        /// typed rows and also takes pricing and location arguments.
        /// </summary>
        public DataTable DownloadOrderDocDtData(string docNumber)
        {
            _dBContext.ProcedureName = "DownloadOrderDocDtData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);
            return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
        }

        /// <summary>
        /// The procedure's first bool is the answer; no row gives false, which callers cannot tell
        /// apart from a refusal.
        /// </summary>
        public bool ExtendOfflinePOSPeriodHours(int hours)
        {
            _dBContext.ProcedureName = "ExtendOfflinePOSPeriodHours";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Hours", hours);
            return _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Returns a DataSet rather than one table, so the procedure's result sets come back
        /// together; its three arguments go in as DocNumber, Location and CustomerName.
        /// </summary>
        public DataSet FillDataPOSSalesInvoice(string docNumber, string location, string customerName)
        {
            _dBContext.ProcedureName = "FillDataPOSSalesInvoice";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);
            _dBContext.AddParameters("Location", location);
            _dBContext.AddParameters("CustomerName", customerName);
            return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
        }

        /// <summary>
        /// Reads with no arguments still run CreateParameters before executing; only the first
        /// CoOptEntity row is returned, or null when the procedure returns none.
        /// </summary>
        public CoOptEntity GetAllCompanyOptionsN()
        {
            _dBContext.ProcedureName = "GetAllCompanyOptionsN";
            _dBContext.CreateParameters();
            return _dBContext.ExecWithStoreProcedure<CoOptEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// No row gives 0m through FirstOrDefault, so an order with no receipts and an order the
        /// procedure does not find both read as 0.
        /// </summary>
        public decimal GetCustTransTotalRecAmount(string orderDocID)
        {
            _dBContext.ProcedureName = "GetCustTransTotalRecAmount";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("OrderDocID", orderDocID);
            return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Returns the first row as an entity rather than a bare count; null when no row comes
        /// back.
        /// </summary>
        public GetCustomerCountEntity GetCustomerCount(string CustomerName, string Currency)
        {
            _dBContext.ProcedureName = "GetCustomerCount";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("CustomerName", CustomerName);
            _dBContext.AddParameters("Currency", Currency);
            return _dBContext.ExecWithStoreProcedure<GetCustomerCountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// No row gives 0, which callers receive as a screen id of 0.
        /// </summary>
        public int GetDefaultDashboardMenuScreenId()
        {
            _dBContext.ProcedureName = "GetDefaultDashboardMenuScreenId";
            _dBContext.CreateParameters();
            return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        public DefaultSalesPersonDepartmentEntity GetDefaultSalesPersonAndDepartment()
        {
            _dBContext.ProcedureName = "GetDefaultSalesPersonAndDepartment";
            _dBContext.CreateParameters();
            return _dBContext.ExecWithStoreProcedure<DefaultSalesPersonDepartmentEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// The enum is cast to int, so the procedure receives the member's numeric code rather than
        /// its name; UpdateDocumentsEmailDetails sends it the same way.
        /// </summary>
        public DocumentsEmailDetails GetDocumentsEmailDetails(string docNumber, DocumentTypeEnum documentTypeEnum)
        {
            _dBContext.ProcedureName = "GetDocumentsEmailDetails";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);
            _dBContext.AddParameters("DocumentTypeEnum", (int)documentTypeEnum);
            return _dBContext.ExecWithStoreProcedure<DocumentsEmailDetails>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// This lookup and GetDrawerInfoByDrawerName below both take just the drawer name and
        /// return only the first matching row, or null when none matches.
        /// </summary>
        public GetDrawerDeptReciptByDrawerNameEntity GetDrawerDeptReciptByDrawerName(string DrawerName)
        {
            _dBContext.ProcedureName = "GetDrawerDeptReciptByDrawerName";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DrawerName", DrawerName);
            return _dBContext.ExecWithStoreProcedure<GetDrawerDeptReciptByDrawerNameEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        public GetDrawerInfoByDrawerNameEntity GetDrawerInfoByDrawerName(string DrawerName)
        {
            _dBContext.ProcedureName = "GetDrawerInfoByDrawerName";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DrawerName", DrawerName);
            return _dBContext.ExecWithStoreProcedure<GetDrawerInfoByDrawerNameEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Null when the procedure returns no invoice row for the number.
        /// </summary>
        public InvoiceDocEntity GetInvoiceDoc(string docNumber)
        {
            _dBContext.ProcedureName = "GetInvoiceDoc";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);
            return _dBContext.ExecWithStoreProcedure<InvoiceDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// A null syncDate is sent as DBNull.Value. The (object) cast lets both sides of ?? share a
        /// type, and a null DateTime? boxes to null, so the procedure sees SQL NULL, while a set
        /// date goes through as that date.
        /// </summary>
        public DataTable GetLaybyForSync(DateTime? syncDate)
        {
            _dBContext.ProcedureName = "GetLaybyForSync";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("SyncDate", (object)syncDate ?? DBNull.Value);
            return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
        }

        /// <summary>
        /// ToList materialises the rows before returning; an empty result gives an empty list, not
        /// null.
        /// </summary>
        public IEnumerable<InvLocSecEntity> GetLocationSecurityDataForPOS()
        {
            _dBContext.ProcedureName = "GetLocationSecurityDataForPOS";
            _dBContext.CreateParameters();
            return _dBContext.ExecWithStoreProcedure<InvLocSecEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        /// <summary>
        /// No row gives 0, the same value as a period of zero hours.
        /// </summary>
        public int GetOfflinePOSServerDataDownloadPeriod()
        {
            _dBContext.ProcedureName = "GetOfflinePOSServerDataDownloadPeriod";
            _dBContext.CreateParameters();
            return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        public LoadOptionalFieldNamesEntity GetOptionalFieldNames()
        {
            _dBContext.ProcedureName = "GetOptionalFieldNames";
            _dBContext.CreateParameters();
            return _dBContext.ExecWithStoreProcedure<LoadOptionalFieldNamesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Six arguments go in by name, with the date as a DateTime; the rows are listed in full
        /// before returning, and the list is empty when the document has no lines.
        /// </summary>
        public IEnumerable<OrderDocDTEntity> GetOrderDocDTData(string docNumber, int gpCalcInvLevel, int gpCalcLPP, string defaultLocation, string priceList, DateTime date)
        {
            _dBContext.ProcedureName = "GetOrderDocDTData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);
            _dBContext.AddParameters("GpCalcInvLevel", gpCalcInvLevel);
            _dBContext.AddParameters("GpCalcLPP", gpCalcLPP);
            _dBContext.AddParameters("DefaultLocation", defaultLocation);
            _dBContext.AddParameters("PriceList", priceList);
            _dBContext.AddParameters("Date", date);
            return _dBContext.ExecWithStoreProcedure<OrderDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        /// <summary>
        /// The Guid goes in as is; a string result gives null, not an empty string, when no order
        /// matches.
        /// </summary>
        public string GetOrderDocIdByUid(Guid uId)
        {
            _dBContext.ProcedureName = "GetOrderDocIdByUid";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("UId", uId);
            return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        public GetPoleDisplayEntity GetPOSDisplay(string Machine)
        {
            _dBContext.ProcedureName = "GetPOSDisplay";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Machine", Machine);
            return _dBContext.ExecWithStoreProcedure<GetPoleDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// The status comes back as an int; a session the procedure does not find also gives 0,
        /// which callers cannot tell from a status coded 0.
        /// </summary>
        public int GetPOSDrawerStatusBySessionID(string uidSessionID)
        {
            _dBContext.ProcedureName = "GetPOSDrawerStatusBySessionID";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("UidSessionID", uidSessionID);
            return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Ten values go in by name, covering the part, its barcode, pricing, stock calculation
        /// flags, location, transaction type and unit; only the first row is used, and null means
        /// no item matched.
        /// </summary>
        public InvEntity GetPOSInventoryData(string part, string barCode, string priceList, string docNumber, DateTime date, int calcInvLevel, int calcLPP, string location, string transactionType, string unit)
        {
            _dBContext.ProcedureName = "GetPOSInventoryData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Part", part);
            _dBContext.AddParameters("BarCode", barCode);
            _dBContext.AddParameters("PriceList", priceList);
            _dBContext.AddParameters("DocNumber", docNumber);
            _dBContext.AddParameters("Date", date);
            _dBContext.AddParameters("CalcInvLevel", calcInvLevel);
            _dBContext.AddParameters("CalcLPP", calcLPP);
            _dBContext.AddParameters("Location", location);
            _dBContext.AddParameters("TransactionType", transactionType);
            _dBContext.AddParameters("Unit", unit);
            return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// POS options are one row; null when the procedure returns none.
        /// </summary>
        public POSOptionsEntity GetPOSOptions()
        {
            _dBContext.ProcedureName = "GetPOSOptions";
            _dBContext.CreateParameters();
            return _dBContext.ExecWithStoreProcedure<POSOptionsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        public RePrintLastInvoiceEntity GetPOSRePrintLastInvoiceDetails(string docNumber)
        {
            _dBContext.ProcedureName = "GetPOSRePrintLastInvoiceDetails";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);
            return _dBContext.ExecWithStoreProcedure<RePrintLastInvoiceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Every unsynced document row is listed before returning; none gives an empty list.
        /// </summary>
        public IEnumerable<POSUnsyncDocumentsEntity> GetPOSUnsyncDocuments()
        {
            _dBContext.ProcedureName = "GetPOSUnsyncDocuments";
            _dBContext.CreateParameters();
            return _dBContext.ExecWithStoreProcedure<POSUnsyncDocumentsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        public int GetProductVersion()
        {
            _dBContext.ProcedureName = "GetProductVersion";
            _dBContext.CreateParameters();
            return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// First profile row for the id, or null.
        /// </summary>
        public ProfileEntity GetProfiles(int profileId)
        {
            _dBContext.ProcedureName = "GetProfiles";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("ProfileId", profileId);
            return _dBContext.ExecWithStoreProcedure<ProfileEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        public ReceiptAmountDetailsEntity GetReceiptAmountDetails(string docNumber)
        {
            _dBContext.ProcedureName = "GetReceiptAmountDetails";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);
            return _dBContext.ExecWithStoreProcedure<ReceiptAmountDetailsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Returns a concrete List rather than IEnumerable; it is empty when the part has no price
        /// rows for the transaction type.
        /// </summary>
        public List<SalesPricePOSEntity> GetSalesPriceDataForUOM(string partName, string transactionType)
        {
            _dBContext.ProcedureName = "GetSalesPriceDataForUOM";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("PartName", partName);
            _dBContext.AddParameters("TransactionType", transactionType);
            return _dBContext.ExecWithStoreProcedure<SalesPricePOSEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        public POSDrawersEntity GetUserAssignedDrawer(string UserName, int terminalId)
        {
            _dBContext.ProcedureName = "GetUserAssignedDrawer";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("UserName", UserName);
            _dBContext.AddParameters("TerminalId", terminalId);
            return _dBContext.ExecWithStoreProcedure<POSDrawersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        public GetUserDetailFromuserEntity GetUserDetailFromuser(string Username)
        {
            _dBContext.ProcedureName = "GetUserDetailFromuser";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Username", Username);
            return _dBContext.ExecWithStoreProcedure<GetUserDetailFromuserEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Like the other bool checks below, the procedure's first value decides, and an empty
        /// result reads as false.
        /// </summary>
        public bool IsDrawerSessionIdAvailable(string sessionId)
        {
            _dBContext.ProcedureName = "IsDrawerSessionIdAvailable";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("SessionId", sessionId);
            return _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        public bool IsUserAssignedInDrawer(string userName)
        {
            _dBContext.ProcedureName = "IsUserAssignedInDrawer";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("UserName", userName);
            return _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        public bool IsValidOfflinePOSPeriod(int hours)
        {
            _dBContext.ProcedureName = "IsValidOfflinePOSPeriod";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Hours", hours);
            return _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        public bool IsValidTerminalForCashOutDrawer(string sessionId, int terminalId)
        {
            _dBContext.ProcedureName = "IsValidTerminalForCashOutDrawer";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("SessionId", sessionId);
            _dBContext.AddParameters("TerminalId", terminalId);
            return _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// The id is a string; false covers both "no data" and "no row returned".
        /// </summary>
        public bool PricelistDataAvailableOnterminal(string id)
        {
            _dBContext.ProcedureName = "PricelistDataAvailableOnterminal";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Id", id);
            return _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Sends the subscription flag as a bool and the enum as its int code; "Done" comes back
        /// after the non-query whatever rows it changed.
        /// </summary>
        public string UpdateDocumentsEmailDetails(string docNumber, string emailId, bool newsSubscribed, DocumentTypeEnum documentTypeEnum)
        {
            _dBContext.ProcedureName = "UpdateDocumentsEmailDetails";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);
            _dBContext.AddParameters("EmailId", emailId);
            _dBContext.AddParameters("NewsSubscribed", newsSubscribed);
            _dBContext.AddParameters("DocumentTypeEnum", (int)documentTypeEnum);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return "Done";
        }

        /// <summary>
        /// The status, session and terminal go in together, so the procedure receives all three in
        /// one call; the result is always "Done" unless an exception is thrown.
        /// </summary>
        public string UpdatePOSDrsStatusAndSession(int status, string sessionId, int terminalId)
        {
            _dBContext.ProcedureName = "UpdatePOSDrsStatusAndSession";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Status", status);
            _dBContext.AddParameters("SessionId", sessionId);
            _dBContext.AddParameters("TerminalId", terminalId);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return "Done";
        }

        public string UpdatePrintedFlag(string docId)
        {
            _dBContext.ProcedureName = "UpdatePrintedFlag";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocId", docId);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return "Done";
        }

        /// <summary>
        /// The next number is a long; the method returns "Done" regardless of the procedure's
        /// effect.
        /// </summary>
        public string UpdateNextRCNumberForTerminal(long nextNumber)
        {
            _dBContext.ProcedureName = "UpdateNextRCNumberForTerminal";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("NextNumber", nextNumber);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return "Done";
        }

        /// <summary>
        /// Each Insert method names its table for AddUpdateRows. For example, "tblCustPay" runs the
        /// procedure AddUpdatetblCustPay, and the count returned is the number of rows handed in.
        /// </summary>
        public int InsertCustPayData(DataTable dataTable) { return AddUpdateRows("tblCustPay", dataTable); }

        public int InsertCustTransData(DataTable dataTable) { return AddUpdateRows("tblCustTrans", dataTable); }

        /// <summary>
        /// Journal headers go to tblJournal; the entries go to tblJournalEnt through
        /// InsertJornalEntData below.
        /// </summary>
        public int InsertJornalData(DataTable dataTable) { return AddUpdateRows("tblJournal", dataTable); }

        public string InsertJornalEntData(DataTable dataTable)
        {
            // The row count is discarded, and "Done" is returned even when the table is null or
            // empty and nothing is sent.
            AddUpdateRows("tblJournalEnt", dataTable);
            return "Done";
        }

        /// <summary>
        /// Stores the rows through the table's AddUpdate procedure (@tblData); returns how many.
        /// </summary>
        private int AddUpdateRows(string tableName, DataTable rows)
        {
            // A null or empty table returns 0 before any connection is opened, so an empty
            // download causes no database call.
            if (rows == null || rows.Rows.Count == 0)
            {
                return 0;
            }
            // Uses a fresh SqlConnection built from the context's ConnectionString instead of the
            // _dBContext command path; the using block closes it even when ExecuteNonQuery throws,
            // and the exception still reaches the caller.
            using (SqlConnection conn = new SqlConnection(_dBContext.ConnectionString))
            {
                conn.Open();
                // CommandType.StoredProcedure makes the concatenated text run as a procedure name;
                // "tblJournalEnt" becomes AddUpdatetblJournalEnt.
                SqlCommand command = new SqlCommand("AddUpdate" + tableName, conn) { CommandType = CommandType.StoredProcedure };
                // Structured sends the DataTable as a table-valued parameter, so its columns must
                // fit the table type that @tblData is declared with, or SQL Server rejects the
                // call.
                command.Parameters.AddWithValue("@tblData", rows).SqlDbType = SqlDbType.Structured;
                command.ExecuteNonQuery();
            }
            // Returns the input's row count, not what ExecuteNonQuery reports; passing 5 rows
            // gives 5 even if the procedure changed fewer.
            return rows.Rows.Count;
        }

        /// <summary>
        /// Posts the dashboard's own drawer session rows of the sale (InsertDrawerDetails).
        /// </summary>
        public bool InsertPOSDrs(SalesHelperEntity salesHelperEntity)
        {
            // InsertDrawerDetails does the posting; true follows whenever it returns, so a failure
            // appears only as its exception.
            InsertDrawerDetails(salesHelperEntity);
            return true;
        }

        /// <summary>
        /// Raises the terminal's document counters past the document the sale used.
        /// </summary>
        public string UpdateNextDocNumberForTerminal(SalesHelperEntity salesHelperEntity)
        {
            // The sale's TransactionType is passed on as the document type; a scan-and-go sale,
            // code 12, reaches the procedure as DocType 12.
            return UpdateLastIdsForTerminalOrderQuoteLayby(salesHelperEntity, salesHelperEntity.TransactionType);
        }

        /// <summary>
        /// Sends the sale's document number with the given type as a non-query; the document number
        /// is the only value taken from salesHelperEntity, and "Done" is always returned.
        /// </summary>
        public string UpdateLastIdsForTerminalOrderQuoteLayby(SalesHelperEntity salesHelperEntity, int docType)
        {
            _dBContext.ProcedureName = "UpdateLastIdsForTerminalOrderQuoteLayby";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocumentNumber", salesHelperEntity.DocumentNumber);
            _dBContext.AddParameters("DocType", docType);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return "Done";
        }
    }
}
