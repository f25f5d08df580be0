/*
 * Reads and updates general-ledger journal entries and their related approval, tax, account and
 * transaction data. Most methods run a named stored procedure through the shared _dBContext, and a
 * few run direct repository queries. Each procedure call sets ProcedureName, calls
 * CreateParameters, adds named parameters, then builds the command with GetExecuteSqlCommand and
 * runs it. The procedure name and parameter list therefore live on the context: each call fills
 * them and the next call overwrites them, so the steps of two calls must not interleave on one
 * instance. Writes run inside a TransactionScope and call Save before Complete, and the
 * constructor loads company settings once into _mSysVariablesEntity.
 */
using Palladium.BusinessService.CRM;
using Palladium.BusinessService.HelperService;
using Palladium.BusinessService.Inventory;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.CommonEntity.GAAP;
using Palladium.Entities.GeneralLedger.Processing;
using Palladium.Entities.Inventory;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.GeneralLedger
{
    public partial class JournalEntryService : BaseService
    {
        #region private variables

        /// <summary>
        /// Built by its field initializer, which runs before the constructor body, so it already
        /// exists when the constructor asks it for company settings.
        /// </summary>
        private CommonService _commonService = new CommonService("", false);
        /// <summary>
        /// Starts out null. The constructor passes that null value to GetCompanySetttings and keeps
        /// what comes back, so settings are read once per service instance.
        /// </summary>
        private MSysVariablesEntity _mSysVariablesEntity;
        private CRMActivityService _cRMActivityService = new CRMActivityService();
        #endregion

        #region public variables

        /// <summary>
        /// Format string with four slots: {0} the customer, {1} the bank account, {2} a department
        /// label, {3} the department. With {2} set to strInvoiceDepartment the text reads "override
        /// the Sales Invoice's Department" followed by the department in {3}.
        /// </summary>
        public string WarningMessageForCustomer =
            "For Customer {0}, the Department has been changed on the Bank Account {1}, which will now override the {2} Department {3} for the Journal Entries. Would you like to continue?";

        /// <summary>
        /// Same four slots as the customer message, meant for the vendor side, where {2} reads
        /// naturally with labels such as strPurchaseInvoiceDepartment or strVendorDepartment.
        /// </summary>
        public string WarningMessageForVendor =
            "For Vendor {0}, the Department has been changed on the Bank Account {1}, which will now override the {2} Department {3} for the Journal Entries. Would you like to continue?";

        /// <summary>
        /// Five document codes grouped under receipts, kept apart from the two payment codes below.
        /// Both lists are public and mutable, so a caller that edits one changes it for this
        /// service instance.
        /// </summary>
        public List<string> lstAllowedDocNumnersForReceipts = new List<string> { "IN", "CR", "CN", "SO", "LB" };
        /// <summary>
        /// Two document codes grouped under payments; no code appears in both lists.
        /// </summary>
        public List<string> lstAllowedDocNumnersForPayments = new List<string> { "PI", "DN" };

        /// <summary>
        /// Labels that fit slot {2} of the warning messages. Each one ends in a possessive or
        /// "Default" so it reads correctly just before the word Department in the format text.
        /// </summary>
        public string strPurchaseInvoiceDepartment = "Purchase Invoice's";
        public string strDebitNoteDepartment = "Debit Note's";
        public string strVendorDepartment = "Vendor's Default";
        public string strInvoiceDepartment = "Sales Invoice's";
        public string strCreditRequestDepartment = "Credit Request's";
        public string strCreditNoteDepartment = "Credit Note's";
        public string strSalesOrderDepartment = "Sales Order's";
        public string strLayByDepartment = "Lay-By's";
        public string strCustomerDepartment = "Customer's Default";

        #endregion

        /// <summary>
        /// Constructor. Loads the company settings
        /// </summary>
        public JournalEntryService()
            : base(false)
        {
            // Replaces the field with whatever GetCompanySetttings returns for the null it is
            // given. Later calls on this instance therefore see the settings as they stood at
            // construction.
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        #region Public Methods
        /// <summary>
        /// Get next journal entry number
        /// </summary>
        public long GetMaxJENumber()
        {
            // Any exception from the maximum query is caught below, so this method never throws.
            // Callers cannot tell a failed read from a stored maximum of 0, because both yield 1.
            try
            {
               // The next journal-entry number is the highest lngJENumber in tblLastID plus one.
               // For example, a stored maximum of 41 gives 42. The table itself is not updated
               // here.
               return _dBContext.Repository<tblLastID>().Table().Max(a => a.lngJENumber) + 1;
            }
            catch (Exception)
            {
                // Fallback so that numbering starts at 1 when the maximum cannot be read.
                return 1;
            }
        }

        /// <summary>
        /// Same pattern as GetMaxJENumber, but reads lngGLANumber from the same tblLastID table.
        /// </summary>
        public long GetNextGLANumber()
        {
            try
            {
                // A stored maximum of 9 gives 10. Nothing is reserved, so two callers reading
                // before either writes get the same number.
                return _dBContext.Repository<tblLastID>().Table().Max(a => a.lngGLANumber) + 1;
            }
            catch (Exception)
            {
                // Fallback when the query throws for any reason.
                return 1;
            }
        }

        /// <summary>
        /// Distinct purchase-account values taken from every tax definition. The order is not set,
        /// and an empty table gives an empty list.
        /// </summary>
        public List<string> GetDistinctPurchAcct()
        {
            try
            {
                return _dBContext.Repository<tblTaxDef>().Table().Select(c => c.intPurchAcct).Distinct().ToList();
            }
            catch (Exception ex)
            {
                // The exception is passed back to the caller unchanged in type; nothing is logged
                // or translated here. The same catch-and-rethrow shape is repeated in the methods
                // below.
                throw ex;
            }
        }

        /// <summary>
        /// Sales-account counterpart of GetDistinctPurchAcct, reading intSalesAcct instead of
        /// intPurchAcct.
        /// </summary>
        public List<string> GetDistinctSalesAcct()
        {
            try
            {
                return _dBContext.Repository<tblTaxDef>().Table().Select(c => c.intSalesAcct).Distinct().ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get co-op journal details
        /// </summary>
        public IEnumerable<InvAdjustCoOptsEntity> GetCoOptJournalDetails()
        {
            try
            {
                // CreateParameters is called even though this procedure takes no inputs, keeping
                // the same call sequence as the methods that do add parameters.
                _dBContext.ProcedureName = "GetCoOptJournalDetails";
                _dBContext.CreateParameters();

                // Returns every row the procedure yields, mapped to InvAdjustCoOptsEntity.
                return _dBContext.ExecWithStoreProcedure<InvAdjustCoOptsEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get tender type details
        /// </summary>
        public IEnumerable<TenderTypesEntity> GetTenderTypeDetails()
        {
            try
            {
                // Takes no inputs; the rows are mapped to TenderTypesEntity.
                _dBContext.ProcedureName = "GetTenderTypeDetails";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<TenderTypesEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get tax code for default cash book receipts
        /// </summary>
        public string GetTaxCodeForDefCBReceipts()
        {
            try
            {
                _dBContext.ProcedureName = "GetTaxCodeForDefCBReceipts";
                _dBContext.CreateParameters();

                // Only the first value is kept, and no row at all gives null, so callers must
                // handle a missing tax code.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get topgaapstore setup details
        /// </summary>
        public IEnumerable<GAAPStoreEntity> GetTopGAAPStoreSetupDetails()
        {
            try
            {
                // Takes no inputs; the rows are mapped to GAAPStoreEntity and returned as they
                // come.
                _dBContext.ProcedureName = "GetTopGAAPStoreSetupDetails";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<GAAPStoreEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get minimum and maximum doc id
        /// </summary>
        public string GetMinMaxJEDocID(string docNumber, bool isPrev)
        {
            try
            {
                _dBContext.ProcedureName = "GetMinMaxJEDocID";
                _dBContext.CreateParameters();
                // Sends the current document number together with the isPrev flag. The result is
                // the first string the procedure returns, or null when it returns none.
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("IsPrev", isPrev);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Single-value lookup keyed on the document number. It returns the first user name
        /// returned, or null when the procedure returns no row.
        /// </summary>
        public string GetApproverUserName(string docNumber)
        {

            try
            {
                _dBContext.ProcedureName = "GetApproverUserName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get JournalID From document Number
        /// </summary>
        public long GetJourIDByDocNumber(string documentId)
        {
            try
            {
                // Finds the first tblJournalEntryDoc row whose strJEDocID equals documentId
                // exactly and takes its lngJourID.
                long? jourID = _dBContext.Repository<tblJournalEntryDoc>().Table()
                    .Where(i => i.strJEDocID == documentId).Select(i => i.lngJourID).FirstOrDefault();
                // A missing document, or a null journal ID, gives 0. Callers should treat 0 as
                // "not found" rather than as a real journal ID.
                return jourID == null ? 0 : jourID.Value;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get vendor transaction details
        /// </summary>
        public VendTransEntity GetVendTransDetails(string docNumber, long journalID, bool isVerify)
        {
            try
            {
                // The vendor lookup needs the document number, journal ID and verify flag
                // together. Only the first row is kept, and null is returned if there is none.
                _dBContext.ProcedureName = "GetVendTransDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("JournalID", journalID);
                _dBContext.AddParameters("IsVerify", isVerify);
                return _dBContext.ExecWithStoreProcedure<VendTransEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get customer transaction details
        /// </summary>
        public VendTransEntity GetCustTransDetails(string docNumber, long journalID, bool isVerify)
        {
            try
            {
                // Same inputs and result type (VendTransEntity) as GetVendTransDetails, but runs
                // the customer procedure. Callers of either method receive the same shape.
                _dBContext.ProcedureName = "GetCustTransDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("JournalID", journalID);
                _dBContext.AddParameters("IsVerify", isVerify);
                return _dBContext.ExecWithStoreProcedure<VendTransEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public JournalEntryREPickerEntity GetJournalEntryDocREDetails(string reName)
        {
            try
            {
                // The procedure name carries a ForJE suffix that the method name lacks. It returns
                // the first header row for reName, or null, while GetJournalEntryDocREDT returns
                // the matching detail rows.
                _dBContext.ProcedureName = "GetJournalEntryDocREDetailsForJE";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ReName", reName);

                return _dBContext.ExecWithStoreProcedure<JournalEntryREPickerEntity>(
                    _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public JournalEntryREPickerLoadApprovalDocEntity GetJournalEntryDocREDetailsForJELoadApprovalDoc(string SQDocID)
        {
            try
            {
                // Keyed by SQDocID instead of a name and mapped to the approval-document entity.
                // The first row is returned, or null when there is none.
                _dBContext.ProcedureName = "GetJournalEntryDocREDetailsForJELoadApprovalDoc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocID", SQDocID);

                return _dBContext.ExecWithStoreProcedure<JournalEntryREPickerLoadApprovalDocEntity>(
                    _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<JournalEntryEntity> GetJournalEntryDocREDT(string reName)
        {
            try
            {
                // Detail rows for the same reName used by GetJournalEntryDocREDetails. The whole
                // sequence is returned, with no first-row filtering.
                _dBContext.ProcedureName = "GetJournalEntryDocREDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ReName", reName);

                return _dBContext.ExecWithStoreProcedure<JournalEntryEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public IEnumerable<JournalEntryEntity> GetJournalEntryDocREDTLoadApprovalDoc(string SQDocID)
        {
            try
            {
                // Detail rows for an approval document, matching the header returned by
                // GetJournalEntryDocREDetailsForJELoadApprovalDoc for the same SQDocID.
                _dBContext.ProcedureName = "GetJournalEntryDocREDTLoadApprovalDoc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocID", SQDocID);

                return _dBContext.ExecWithStoreProcedure<JournalEntryEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public OrderDocEntity GetUserDataForJE(string docNumber)
        {
            try
            {
                // Copies only dteSystemDate and strUserName into a new OrderDocEntity, so its
                // other properties stay at their defaults. An unknown document number gives null.
                return _dBContext.Repository<tblJournalEntryDoc>().Table().Where(i => i.strJEDocID == docNumber).Select(orderDoc => new OrderDocEntity
                {
                    SystemDate = orderDoc.dteSystemDate,
                    UserName = orderDoc.strUserName
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Update Journal
        /// </summary>
        public string UpdateJournal(long journalID, string comment, bool isReverse, DateTime reversingDate)
        {
            try
            {
                // The procedure call and Save commit together only if scope.Complete is reached.
                // An exception before that point leaves the scope uncompleted, so its work is
                // rolled back when the scope is disposed.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateJournal";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("JournalID", journalID);
                    _dBContext.AddParameters("Comment", comment);
                    _dBContext.AddParameters("IsReverse", isReverse);
                    // A reversing date is sent only when isReverse is true; otherwise the
                    // parameter is DBNull and the reversingDate argument is ignored. For example,
                    // isReverse false with any date passes NULL.
                    _dBContext.AddParameters("ReversingDate", isReverse ? (object)reversingDate : DBNull.Value);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                }
                // On success the fixed string "Done" is returned. Failures arrive as exceptions,
                // never as a different return value.
                return ("Done");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string UpdatetblJournalEntryDocApprovalPending (string SQDocID)
        {
            try
            {
                // Same transactional pattern as UpdateJournal, keyed by the approval document ID.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdatetblJournalEntryDocApprovalPending";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQDocID", SQDocID);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                }
                return ("Done");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetGLNumberFromAccount(string type)
        {
            try
            {
                // Looks up a GL number for the given type code. It returns the first value, or
                // null when the procedure returns no row.
                _dBContext.ProcedureName = "GetGLNumberFromAccount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Type", type);

                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string DeleteJornalEntryDocREForReName(string reName)
        {
            try
            {
                // Runs the delete for one reName inside a transaction, so the delete is committed
                // only when Save succeeds and Complete runs.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteJornalEntryDocREForReName";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("REName", reName);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                }
                return ("Done");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public JournalEntryEntity GetJournalEntryDocDetailsForDocID(string docNumber)
        {
            try
            {
                // Header of one journal document. It returns the first row, or null when docNumber
                // is unknown.
                _dBContext.ProcedureName = "GetJournalEntryDocDetailsForDocID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);

                return _dBContext.ExecWithStoreProcedure<JournalEntryEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the rows selected for the given group ID as
        /// JournalEntrySaveRecordApprovalEntity. No TransactionScope or Save is used here.
        /// </summary>
        public IEnumerable<JournalEntrySaveRecordApprovalEntity> SaveRecordApprovaltblApprovalsDocLimit(
            string SqlGRoupId)
        {
            try
            {
                _dBContext.ProcedureName = "SaveRecordApprovaltblApprovalsDocLimit";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SqlGRoupId", SqlGRoupId);

                return _dBContext.ExecWithStoreProcedure<JournalEntrySaveRecordApprovalEntity>(
                    _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<JournalEntryEntity> JournalEntryDocDTDetailsForDocID(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "JournalEntryDocDTDetailsForDocID";
                _dBContext.CreateParameters();
                // This parameter is named DocumentNumber, while the header query uses DocNumber.
                // Each name must match what its procedure declares.
                _dBContext.AddParameters("DocumentNumber", docNumber);

                return _dBContext.ExecWithStoreProcedure<JournalEntryEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns intAccType (not intAccClass) from the first tblAccountsLY row whose GL number
        /// equals the argument. The argument, although named glContraAmount, is compared with the
        /// GL number.
        /// </summary>
        public int GetAccClassFromAccountsLY(string glContraAmount)
        {
            try
            {
                // No matching account gives 0, the default for int, which callers cannot tell
                // apart from a stored type of 0.
                return _dBContext.Repository<tblAccountsLY>().Table()
                    .Where(c => c.intGLNumber == glContraAmount)
                    .Select(s => s.intAccType)
                    .FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int GetPendingApprovelCount()
        {
            try
            {
                _dBContext.ProcedureName = "GetPendingApprovelCount";
                _dBContext.CreateParameters();
                // The first integer returned is the pending count, and an empty result gives 0.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int JournalDocsListRefrshForm2Sales(bool IsCreditNote)
        {
            try
            {
                // This query goes through ADONetOperations with a hand-built SqlParameter and the
                // context's connection string. It does not use _dBContext's ProcedureName or
                // parameter list.
                var sqlParameter = new List<SqlParameter>
                {
                    new SqlParameter
                    {
                        ParameterName = "IsCreditNote",
                        Value = IsCreditNote
                    }
                };
                // The returned data table is converted to a list of ints and the first value is
                // taken, so an empty table gives 0.
                return ADONetOperations.ConvertToList<int>(
                    ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString,
                        "JournalDocsListRefrshForm2Sales", sqlParameter)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public POApprovalsDocLimitEntity GetRequsitionUser(string docNumber)
        {
            try
            {
                // The procedure name adds a JE suffix. The results are materialised with ToList
                // before the first entry is taken, and null is returned when there are none.
                _dBContext.ProcedureName = "GetRequsitionUserJE";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);

                return _dBContext.ExecWithStoreProcedure<POApprovalsDocLimitEntity>(
                    _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<POApprovalsDocLimitEntity> GetApprovalsDocLimitDataJE(string docNumber, int groupId,
            int approverType)
        {
            try
            {
                _dBContext.ProcedureName = "GetApprovalsDocLimitDataJE";
                _dBContext.CreateParameters();
                // The document number, group ID and approver type together select the rows.
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("GroupId", groupId);
                _dBContext.AddParameters("ApproverType", approverType);

                var lstDocLevel = _dBContext.ExecWithStoreProcedure<POApprovalsDocLimitEntity>(
                    _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                // Save runs on the context after the procedure call, without a TransactionScope,
                // before the list is returned.
                _dBContext.Save();
                return lstDocLevel;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string UpdateApproverStatus(string SqlDocNumber, int SqlGroupId, int SqlStatus,
            string SqlUserName)
        {
            try
            {
                // Approval status changes for one document and group commit only when Save
                // succeeds and Complete runs. Otherwise the scope rolls back on dispose.
                using (TransactionScope scope = new TransactionScope())
                {
                    // The four Sql-prefixed arguments are passed through unchanged under the same
                    // names.
                    _dBContext.ProcedureName = "JEUpdateApproverStatus";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SqlDocNumber", SqlDocNumber);
                    _dBContext.AddParameters("SqlGroupId", SqlGroupId);
                    _dBContext.AddParameters("SqlStatus", SqlStatus);
                    _dBContext.AddParameters("SqlUserName", SqlUserName);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                }
                return ("Done");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same lookup as GetAccClassFromAccountsLY, but against tblAccount rather than the LY
        /// table. It also returns intAccType, and 0 when no account matches.
        /// </summary>
        public int GetAccClassFromAccounts(string glContraAmount)
        {
            try
            {
                return _dBContext.Repository<tblAccount>().Table()
                    .Where(c => c.intGLNumber == glContraAmount)
                    .Select(s => s.intAccType)
                    .FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int GetAccClassFromAccountsLYForGLContaAccount(string glContraAmount)
        {
            try
            {
                // Unlike the two lookups above, this returns intAccClass from tblAccountsLY. No
                // match gives 0.
                return _dBContext.Repository<tblAccountsLY>().Table()
                    .Where(c => c.intGLNumber == glContraAmount)
                    .Select(s => s.intAccClass)
                    .FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int GetGLNumberCountFromAccountsDept(string intAccount, int intDept)
        {
            try
            {
                // Counts rows where both the GL number and the department match. A result of 0
                // means the pair is absent, and duplicate rows would push the count above 1.
                return _dBContext.Repository<tblAccountsDept>().Table().Where(c => c.intGLNumber == intAccount && c.intDept == intDept)
                    .Select(s => s.intGLNumber).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<JournalEntryApplyEntity> GetJournalEntryDocDTAppliedDetails(string docNumber, int lineNo)
        {
            try
            {
                // The document ID and line number together pick which journal line's applied
                // entries come back.
                _dBContext.ProcedureName = "GetJournalEntryDocDTAppliedDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JEDocID", docNumber);
                _dBContext.AddParameters("LineNo", lineNo);

                return _dBContext.ExecWithStoreProcedure<JournalEntryApplyEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DateTime GetJournalDateByDocNumber(string documentId)
        {
            try
            {
                // An unknown document gives default(DateTime), that is DateTime.MinValue, rather
                // than null or an exception.
                return _dBContext.Repository<tblJournalEntryDoc>().Table()
                    .Where(i => i.strJEDocID == documentId).Select(i => i.dteJournalDate).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<JournalEntryEntity> GetCuVeGeID(string docNumber, int journalEntryType)
        {
            try
            {
                _dBContext.ProcedureName = "GetCuVeGeID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentId", docNumber);
                _dBContext.AddParameters("JournalEntryType", journalEntryType);
                // Copying into a new List enumerates all rows inside this method. The caller gets
                // a complete list it can walk more than once.
                return new List<JournalEntryEntity>(_dBContext.ExecWithStoreProcedure<JournalEntryEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<JournalEntryEntity> GetJournalEntDetails(long journalId, string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetJournalEntDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentId", docNumber);
                _dBContext.AddParameters("JournalId", journalId);
                // Same materialisation as GetCuVeGeID. Here the journal ID and document ID are
                // both sent to select the entries.
                return new List<JournalEntryEntity>(_dBContext.ExecWithStoreProcedure<JournalEntryEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Delete
        /// </summary>
        public void DeleteJornalEntryDoc(string docNumber)
        {
            try
            {
                // Returns nothing. Success is the absence of an exception, and the delete commits
                // only when Complete is reached.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteJornalEntryDoc";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocNumber", docNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void DeleteTaxForJournalID(long journalID, DateTime journalDate)
        {
            try
            {
                // Removes tax data for one journal, identified by its ID and date together. The
                // removal commits only if Save and Complete both run without an exception.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteTaxForJournalID";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("JournalDate", journalDate);
                    _dBContext.AddParameters("JournalID", journalID);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
