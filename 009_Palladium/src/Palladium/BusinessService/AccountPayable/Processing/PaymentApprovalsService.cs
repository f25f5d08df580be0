/*
 * Wraps the accounts-payable payment-approval stored procedures that run through the inherited
 * _dBContext. Every method on that shared context does the same steps in order: set ProcedureName,
 * call CreateParameters, add named parameters, then execute. Each call therefore replaces the
 * context's procedure state, and calls on one instance run one after another. Reads either
 * materialize rows into entities with ToList, take the first row with FirstOrDefault, or return a
 * DataTable. Writes run the procedure and return a status string, and the three save methods also
 * call Save. The approval-aware document search pairs the lookup with DocumentSave under
 * TransactionScope so both commit together.
 */
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Transactions;
using System.Dynamic;
using System.Collections;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.PointOfSale;

namespace Palladium.BusinessService.AccountPayable.Processing
{
    /// <summary>
    /// Derives from BaseService, which supplies _dBContext; the class declares no fields of its
    /// own, so all state carried between calls lives in that context.
    /// </summary>
    public class PaymentApprovalsService : BaseService
    {
        public PaymentApprovalsService() : base(false)
        {
        }

        /// <summary>
        /// Runs the procedure with no parameters and returns its rows read as bool values; ToList
        /// runs inside the try, so database errors are raised here rather than later when the
        /// caller enumerates.
        /// </summary>
        public IEnumerable<bool> GetWithholdingTaxAPData()
        {
            try
            {
                _dBContext.ProcedureName = "GetWithholdingTaxAPData";
                // Every method here calls CreateParameters after setting ProcedureName and before
                // any AddParameters; GetExecuteSqlCommand takes no arguments, so the command it
                // builds depends on this context state set just before it.
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Returns tax codes as a list of strings; because ToList materializes them, callers can
        /// enumerate the result more than once without rerunning the procedure.
        /// </summary>
        public IEnumerable<string> GetTaxCodeList()
        {
            try
            {
                _dBContext.ProcedureName = "GetTaxCodeList";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Loads the approval header rows for one approval ID sent as SQPayApprovalID;
        /// GetPaymentApprovalDetailsData uses the same parameter name, so a header and its detail
        /// lines are read with the same ID value.
        /// </summary>
        public IEnumerable<PaymentApprovalsEntity> GetPaymentApprovalHeaderData(long PayApprovalID)
        {
            try
            {
                _dBContext.ProcedureName = "GetPaymentApprovalHeaderData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPayApprovalID", PayApprovalID);
                return _dBContext.ExecWithStoreProcedure<PaymentApprovalsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Returns the detail lines of one approval as PaymentApprovalsDTEntity, the same row type
        /// that LoadPaymentsWindowData returns.
        /// </summary>
        public IEnumerable<PaymentApprovalsDTEntity> GetPaymentApprovalDetailsData(long PayApprovalID)
        {
            try
            {
                _dBContext.ProcedureName = "GetPaymentApprovalDetailsData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPayApprovalID", PayApprovalID);
                return _dBContext.ExecWithStoreProcedure<PaymentApprovalsDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads payment lines for a vendor passed by name as SQVendor; the name goes out as given,
        /// with none of the null-to-DBNull mapping that the optional parameters elsewhere in this
        /// class get.
        /// </summary>
        public IEnumerable<PaymentApprovalsDTEntity> LoadPaymentsWindowData(string VendorName)
        {
            try
            {
                _dBContext.ProcedureName = "LoadPaymentsWindowData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQVendor", VendorName);
                return _dBContext.ExecWithStoreProcedure<PaymentApprovalsDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes only the first row; FirstOrDefault yields null when the vendor name matches
        /// nothing, so callers must check the result before using it.
        /// </summary>
        public VendorCurrencyEntity GetVendorDetailData(string vendName)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorDetailData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQVendName", vendName);
                return _dBContext.ExecWithStoreProcedure<VendorCurrencyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads a single long with no input parameters; when the procedure returns no row,
        /// FirstOrDefault gives 0, which cannot be told apart from a real ID of 0.
        /// </summary>
        public long GetVendPayApprovalLineID()
        {
            try
            {
                _dBContext.ProcedureName = "GetVendPayApprovalLineID";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up a rate for a currency on a date; with no matching row FirstOrDefault returns
        /// 0m, so converting an amount of 100 with a missing rate gives 0 rather than an error.
        /// </summary>
        public decimal GetExchangeRate(string Currency, DateTime TransDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetExchangeRate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQCurrency", Currency);
                _dBContext.AddParameters("SQTransDate", TransDate);
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the rate for one tax code sent as SQstrTaxCode, or 0m when none is found, the
        /// same fallback as GetExchangeRate.
        /// </summary>
        public decimal GetRateValue(string TaxCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetRateValue";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrTaxCode", TaxCode);
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns tax names for a vendor as a list of strings, keyed by vendor name through
        /// SQVendName just like GetVendorDetailData.
        /// </summary>
        public IEnumerable<string> GetTaxNameData(string VendName)
        {
            try
            {
                _dBContext.ProcedureName = "GetTaxNameData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQVendName", VendName);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Passes every field of documentEntity to the document search procedure; each null field
        /// is sent as DBNull.Value so the procedure receives SQL NULL for it.
        /// </summary>
        public IEnumerable<DocumentEntity> DocumentSearch(DocumentEntity documentEntity)
        {
            try
            {
                // The search runs inside a TransactionScope that is completed before returning; a
                // scope disposed without Complete rolls back.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "prDocuments_Search";
                    _dBContext.CreateParameters();

                    // The cast to object gives both operands of ?? a common type, since a nullable
                    // value and DBNull.Value have none otherwise.
                    _dBContext.AddParameters("lngDocumentID",                   documentEntity.DocumentID ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strDocumentNumber",               documentEntity.DocumentNumber ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strFileName",                     documentEntity.FileName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strDescription",                  documentEntity.Description ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strExtension",                    documentEntity.Extension ?? (object)DBNull.Value);
                    // The file parameter is given DbType.Binary explicitly so it binds as binary
                    // whether it carries the content or DBNull.
                    _dBContext.AddParameters("varFile",                         documentEntity.File ?? (object)DBNull.Value, DbType.Binary);
                    _dBContext.AddParameters("dteModified",                     documentEntity.Modified ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strType",                         documentEntity.Type ?? (object)DBNull.Value);
                    _dBContext.AddParameters("intSize",                         documentEntity.Size ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strUserName",                      documentEntity.UserName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("bitEnc",                          documentEntity.IsEnc ?? (object)DBNull.Value);
                    _dBContext.AddParameters("intAttachOn",                     documentEntity.AttachOn ?? (object)DBNull.Value);
                    // Here the value is boxed before ?? instead of after; a null boxed value still
                    // falls back to DBNull.Value, so both forms send the same result.
                    _dBContext.AddParameters("bitItemLine",                     (object)documentEntity.ItemLine ?? DBNull.Value);
                    _dBContext.AddParameters("bitPosted",                       (object)documentEntity.IsPosted ?? DBNull.Value);

                    // The results are returned as ExecWithStoreProcedure produces them, without
                    // the ToList the other read methods apply.
                    IEnumerable<DocumentEntity> documentEntitySearchResults = _dBContext.ExecWithStoreProcedure<DocumentEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    transactionScope.Complete();
                    return documentEntitySearchResults;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes one document by ID through ExecuteWithStoreProc and returns the fixed string
        /// "Done"; a failure comes back as a thrown exception, never as a different return value.
        /// </summary>
        public string DocumentDelete(long DocumentID)
        {
            try
            {
                _dBContext.ProcedureName = "prDocuments_Delete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngDocumentID", DocumentID);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Deletes an approval by VendPayApprovalID without calling Save afterward; it returns
        /// "Done" with a capital D while the save methods return "done", so string checks on these
        /// results must match case.
        /// </summary>
        public string DeletePaymentApprovalData(long VendPayApprovalID)
        {
            try
            {
                _dBContext.ProcedureName = "DeletePaymentApprovalData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQlngVendPayApprovalID", VendPayApprovalID);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes one approval header: all nineteen arguments are sent as named parameters, and
        /// Save is called on the context once the procedure has run.
        /// </summary>
        public string SaveApprovedPaymentData(long VendPayApprovalID, DateTime SystemDate, DateTime JournalDate,
                                               string UserName, string VendName, string Currency, bool IsForeign, decimal Amount,
                                               decimal Exchange, decimal AmountF, decimal Prepayment, decimal PrepaymentF,
                                               bool PrepaymentUsed, string WHTaxCode, decimal WHPerc, decimal WHAmt, decimal WHAmtF,
                                               string Comment, int ID)
        {
            try
            {
                _dBContext.ProcedureName = "SaveApprovedPaymentData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQlngVendPayApprovalID", VendPayApprovalID);
                _dBContext.AddParameters("SQdteSystemDate", SystemDate);
                _dBContext.AddParameters("SQdteJournalDate", JournalDate);
                _dBContext.AddParameters("SQstrUserName", UserName);
                _dBContext.AddParameters("SQstrVendName", VendName);
                _dBContext.AddParameters("SQstrCurrency", Currency);
                _dBContext.AddParameters("SQbitIsForeign", IsForeign);
                _dBContext.AddParameters("SQdecAmount", Amount);
                _dBContext.AddParameters("SQdecExchange", Exchange);
                _dBContext.AddParameters("SQdecAmountF", AmountF);
                _dBContext.AddParameters("SQdecPrepayment", Prepayment);
                _dBContext.AddParameters("SQdecPrepaymentF", PrepaymentF);
                _dBContext.AddParameters("SQbitPrepaymentUsed", PrepaymentUsed);
                // Only the withholding tax code is mapped from null to DBNull; the other string
                // arguments, such as Comment, are passed as given.
                _dBContext.AddParameters("SQstrWHTaxCode", WHTaxCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQdecWHPerc", WHPerc);
                _dBContext.AddParameters("SQdecWHAmt", WHAmt);
                _dBContext.AddParameters("SQdecWHAmtF", WHAmtF);
                _dBContext.AddParameters("SQstrComment", Comment);
                // The ID argument goes out under the bare name ID, without the SQ prefix the other
                // parameters here carry.
                _dBContext.AddParameters("ID", ID);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                // Save comes after the procedure call, so if ExecuteWithStoreProc throws, Save is
                // skipped.
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes one approval detail line tied to its header by VendPayApprovalID; parameters are
        /// added in an order that differs from the signature, for example InvDepNumber after
        /// JournalDate.
        /// </summary>
        public string SaveVendPayApprovalDTData(long VendPayApprovalLineID, long VendPayApprovalID, string InvDepNumber,
                                                DateTime JournalDate, string InvPDocID, string PoNumber, bool IsForeign, decimal Amount,
                                                decimal OrgAmount, decimal OweAmount, decimal DiscAvailable, decimal Discount, decimal AmountF,
                                                decimal DiscountF, bool Paid, long ID, long LineID)
        {
            try
            {
                _dBContext.ProcedureName = "SaveVendPayApprovalDTData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQlngVendPayApprovalLineID", VendPayApprovalLineID);
                _dBContext.AddParameters("SQlngVendPayApprovalID", VendPayApprovalID);
                _dBContext.AddParameters("SQdteJournalDate", JournalDate);
                _dBContext.AddParameters("SQstrInvDepNumber", InvDepNumber);
                // Only InvPDocID is mapped from null to DBNull; PoNumber and InvDepNumber are
                // passed as given.
                _dBContext.AddParameters("SQstrInvPDocID", InvPDocID ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrPoNumber", PoNumber);
                _dBContext.AddParameters("SQdecOrgAmount", OrgAmount);
                _dBContext.AddParameters("SQdecOweAmount", OweAmount);
                _dBContext.AddParameters("SQdecDiscAvailable", DiscAvailable);
                _dBContext.AddParameters("SQdecAmount", Amount);
                _dBContext.AddParameters("SQdecDiscount", Discount);
                _dBContext.AddParameters("SQbitIsForeign", IsForeign);
                _dBContext.AddParameters("SQdecAmountF", AmountF);
                _dBContext.AddParameters("SQdecDiscountF", DiscountF);
                _dBContext.AddParameters("SQbitPaid", Paid);
                // Two identifiers go out under separate names, the ID argument as SQlngID and
                // LineID as ID, so swapping them would send each value under the other's name.
                _dBContext.AddParameters("SQlngID", ID);
                _dBContext.AddParameters("ID", LineID);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads a single approval ID with no input parameters; FirstOrDefault returns 0 when the
        /// procedure yields no row.
        /// </summary>
        public long GetVendPayApprovalID()
        {
            try
            {
                _dBContext.ProcedureName = "GetVendPayApprovalID";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills the approvals picker between StartDate and EndDate and passes the display flags
        /// and indexes straight through; these parameter names carry no SQ prefix, and
        /// IsVendorExist is sent under the name IsVendor.
        /// </summary>
        public IEnumerable<PaymentApprovalsEntity> GetPaymentApprovalsPickerData(DateTime StartDate, DateTime EndDate, bool ShowAll, int ShowIndex, int SortIndex, string VendName, bool IsVendorExist)
        {
            try
            {
                _dBContext.ProcedureName = "GetPaymentApprovalsPickerData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQEnd", EndDate);
                _dBContext.AddParameters("ShowAll", ShowAll);
                _dBContext.AddParameters("ShowIndex", ShowIndex);
                _dBContext.AddParameters("SortIndex", SortIndex);
                // A null vendor name becomes DBNull, so a missing vendor reaches the procedure as
                // SQL NULL.
                _dBContext.AddParameters("VendName", VendName ?? (object)DBNull.Value);
                _dBContext.AddParameters("IsVendor", IsVendorExist);
                return _dBContext.ExecWithStoreProcedure<PaymentApprovalsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        /// <summary>
        /// Runs the update for one approval through ExecuteWithStoreProcedure, a different execute
        /// method from the ExecuteWithStoreProc used by the delete and save methods, and does not
        /// call Save.
        /// </summary>
        public string UpdateVendPayApprovalData(long ApprovalID)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateVendPayApprovalData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQApprovalID", ApprovalID);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns a DataTable rather than entities; ExecWithStoreProcedureDataTable receives the
        /// procedure name and the Parameters collection itself instead of GetExecuteSqlCommand and
        /// an array.
        /// </summary>
        public DataTable GetCompanyImageLogo(bool DisplayLogo)
        {
            try
            {
                _dBContext.ProcedureName = "GetCompanyImageLogo";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQbitDisplayLogo", DisplayLogo);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns vendor rows for the given name as a DataTable, through the same DataTable path
        /// as GetCompanyImageLogo.
        /// </summary>
        public DataTable GetVendorsData(string vendName)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorsData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQVendor", vendName);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Searches the same way as the single-argument overload, then stamps documentEntity with a
        /// number built from the approval ID and saves it, all within one transaction.
        /// </summary>
        public IEnumerable<DocumentEntity> DocumentSearch(DocumentEntity documentEntity, long VendPayApprovalID)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "prDocuments_Search";
                    _dBContext.CreateParameters();

                    _dBContext.AddParameters("lngDocumentID",                   documentEntity.DocumentID ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strDocumentNumber",               documentEntity.DocumentNumber ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strFileName",                     documentEntity.FileName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strDescription",                  documentEntity.Description ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strExtension",                    documentEntity.Extension ?? (object)DBNull.Value);
                    _dBContext.AddParameters("varFile",                         documentEntity.File ?? (object)DBNull.Value, DbType.Binary);
                    _dBContext.AddParameters("dteModified",                     documentEntity.Modified ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strType",                         documentEntity.Type ?? (object)DBNull.Value);
                    _dBContext.AddParameters("intSize",                         documentEntity.Size ?? (object)DBNull.Value);
                    _dBContext.AddParameters("strUserName",                      documentEntity.UserName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("bitEnc",                          documentEntity.IsEnc ?? (object)DBNull.Value);
                    _dBContext.AddParameters("intAttachOn",                     documentEntity.AttachOn ?? (object)DBNull.Value);
                    _dBContext.AddParameters("bitItemLine",                     (object)documentEntity.ItemLine ?? DBNull.Value);
                    _dBContext.AddParameters("bitPosted",                       (object)documentEntity.IsPosted ?? DBNull.Value);

                    IEnumerable<DocumentEntity> documentEntitySearchResults = _dBContext.ExecWithStoreProcedure<DocumentEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    // The save runs whenever the search returns a collection, including an empty
                    // one, since only null skips it.
                    if (documentEntitySearchResults !=null)
                    {
                        // Overwrites the caller's DocumentNumber in place: for VendPayApprovalID
                        // 42 it becomes PA-42, and that is the value DocumentSave writes.
                        documentEntity.DocumentNumber = string.Format("PA-{0}", VendPayApprovalID);
                        // DocumentSave opens its own default TransactionScope, which joins the
                        // ambient one here, so its write commits only if this outer scope
                        // completes; it also replaces the shared context's procedure and
                        // parameters after the search has run.
                        DocumentSave(documentEntity);
                    }
                    transactionScope.Complete();
                    return documentEntitySearchResults;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes a document record from documentEntity, including LineNo, which the search
        /// procedure does not receive; the parameter names here drop the type prefixes the search
        /// uses.
        /// </summary>
        public string DocumentSave(DocumentEntity documentEntity)
        {
            try
            {
                // When reached from the approval-aware DocumentSearch this scope joins the
                // caller's transaction; when called alone it commits on its own once Complete
                // runs.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DocumentSave";
                    _dBContext.CreateParameters();

                    _dBContext.AddParameters("DocumentID",				        documentEntity.DocumentID ?? (object)DBNull.Value);
                    _dBContext.AddParameters("DocumentNumber",                  documentEntity.DocumentNumber ?? (object)DBNull.Value);
                    _dBContext.AddParameters("FileName",				        documentEntity.FileName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Description",				        documentEntity.Description ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Extension",				        documentEntity.Extension ?? (object)DBNull.Value);
                    _dBContext.AddParameters("File",					        documentEntity.File ?? (object)DBNull.Value, DbType.Binary);
                    _dBContext.AddParameters("Modified",				        documentEntity.Modified ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Type",					        documentEntity.Type ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Size",					        documentEntity.Size ?? (object)DBNull.Value);
                    _dBContext.AddParameters("UserName",				        documentEntity.UserName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("IsEnc",					        documentEntity.IsEnc ?? (object)DBNull.Value);
                    _dBContext.AddParameters("AttachOn",				        documentEntity.AttachOn ?? (object)DBNull.Value);
                    _dBContext.AddParameters("IsItemLine",		                 (object)documentEntity.ItemLine ?? DBNull.Value);
                    _dBContext.AddParameters("LineNo",				            (object)documentEntity.LineNo ?? DBNull.Value);
                    _dBContext.AddParameters("IsPosted",				        (object)documentEntity.IsPosted ?? DBNull.Value);

                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    // Save is called inside the scope and before Complete, after the procedure has
                    // executed.
                    _dBContext.Save();
                    transactionScope.Complete();
                    return "done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first row for a document ID sent as SQDocID, or null when none matches.
        /// </summary>
        public PaymentApprovalsEntity GetUserEnteredDetailsForVendorPayApproval(long DocId)
        {
            try
            {
                _dBContext.ProcedureName = "GetUserEnteredDetailsForVendorPayApproval";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocID", DocId);
                return _dBContext.ExecWithStoreProcedure<PaymentApprovalsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
