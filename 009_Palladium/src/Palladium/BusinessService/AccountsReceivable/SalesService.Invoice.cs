/*
 * Posts sales invoices and the work that goes with them. ProcessInvoice runs InvenoryEntries and
 * then PostPaymentsAndFiscalDocuments inside one TransactionScope, and it reports a failure
 * through ExceptionData rather than throwing it. The conversion paths call InvenoryEntries
 * directly with extra flags and open no scope of their own. PostPaymentsAndFiscalDocuments handles
 * card payments first, then the Zambia, Kenya, Mauritius and Uganda steps in that order, and any
 * failed step throws. Split-payment rows are staged in the shared _invoiceDocSplitPmtList and
 * written with every other detail collection in a single InsertInvoiceDetailsRecord call.
 */
using Palladium.BusinessService.HelperService;
using Palladium.BusinessService.PointOfSale;
using Palladium.Common.Enums;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {
        /// <summary>
        /// The company settings read when the service is created.
        /// </summary>
        private MSysVariablesEntity mPalladiumConfigEntity => _mSysVariablesEntity;

        /// <summary>
        /// Posts a new invoice (stock, ledger, header, lines, tax, customer transaction and terms)
        /// in one transaction, then sends card payments and fiscal documents. Errors are
        /// returned in ExceptionData after the discount line is removed, as ProcessInvoiceConvert does.
        /// </summary>
        public SalesHelperEntity ProcessInvoice(SalesHelperEntity salesHelperEntity, bool isLineSalesPerson = false)
        {
            try
            {
                // The GL helper is stored on the instance before the scope opens, so every posting
                // step in this call works with the caller's helper.
                _glHelper = salesHelperEntity.GLHelper;
                // With Required, the scope joins an ambient transaction if one already exists and
                // creates a new one otherwise. Reads are uncommitted, and the timeout is 900
                // seconds, which is 15 minutes.
                using (var scope = new TransactionScope(TransactionScopeOption.Required,
                    new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted, Timeout = TimeSpan.FromSeconds(900) }))
                {
                    // Stock and ledger postings run first. Payments and fiscal documents follow
                    // inside the same scope, so a rejected payment or signing undoes the postings
                    // as well.
                    InvenoryEntries(salesHelperEntity, isLineSalesPerson);
                    PostPaymentsAndFiscalDocuments(salesHelperEntity);
                    // Complete is reached only when both steps return. If an exception skips it,
                    // disposing the scope rolls back the enlisted work.
                    scope.Complete();
                }
                return salesHelperEntity;
            }
            catch (Exception ex)
            {
                // This runs after the scope has been disposed without completing. The exception is
                // not rethrown, so callers must check ExceptionData to learn that the invoice
                // failed.
                RemoveDiscountLine(salesHelperEntity);
                salesHelperEntity.ExceptionData = ex;
                return salesHelperEntity;
            }
        }

        /// <summary>
        /// Card payments and the country fiscal documents of an invoice (new or converted); a
        /// failure throws, so the invoice's transaction rolls back.
        /// </summary>
        private void PostPaymentsAndFiscalDocuments(SalesHelperEntity salesHelperEntity)
        {
            #region EFD Posting

            // A failed card payment throws, so the scope is not completed and all postings
            // roll back.
            if (salesHelperEntity.FEFTPaymentList != null)
            {
                var FEFTPaymentHelperService = new FEFTPaymentHelperService();
                // The helper reports failure by returning false, not by throwing. Its
                // PaymentMethod and ExceptionDetails are read afterwards to build the message.
                if (!FEFTPaymentHelperService.ProcessFEFTTransaction(salesHelperEntity.FEFTPaymentList, DocumentSourceModules.AR))
                {
                    throw new Exception(FEFTPaymentHelperService.PaymentMethod + " Payment Transaction Failed." + Environment.NewLine + "Details: " + FEFTPaymentHelperService.ExceptionDetails);
                }
            }

            #endregion

            #region Zambia Country Tax Saving Posting

            if (salesHelperEntity.ZambiaCountryTransactionHelperEntity != null)
            {
                ZambiaSmartInvoiceHelper zambiaSmartInvoiceHelper = new ZambiaSmartInvoiceHelper();
                salesHelperEntity.ZambiaCountryTransactionHelperEntity.DocNumber = salesHelperEntity.DocumentNumber;
                // The document number is stamped first because the signing request carries
                // it; a failed signing aborts the whole invoice.
                if (zambiaSmartInvoiceHelper.ZambiaSaveSalesRequest(salesHelperEntity.ZambiaCountryTransactionHelperEntity))
                {
                    // The signed EFD data comes from the Zambia entity, and its TransactionType is
                    // set to Normal before it is stored against the document number.
                    salesHelperEntity.EFDInvoiceEntity = salesHelperEntity.ZambiaCountryTransactionHelperEntity != null ? salesHelperEntity.ZambiaCountryTransactionHelperEntity.EFDInvoiceData : new EFDInvoiceEntity();
                    salesHelperEntity.EFDInvoiceEntity.TransactionType = (int)EFDTransactionType.Normal;
                    var service = new Workshop.CreateQuotationService();
                    service.AddEFDInvoiceDetails(salesHelperEntity.EFDInvoiceEntity, salesHelperEntity.DocumentNumber);
                }
                else
                {
                    // A rejected signing produces only the generic signing-failed message.
                    throw new Exception(SystemVariables.ESDSignedFailedMessage);
                }
            }

            #endregion

            #region Kenya Country Transaction

            if (salesHelperEntity.KenyaCountryTransactionHelperEntity != null)
            {
                try
                {
                    var kenyaTaxHelper = new KenyaTaxHelper();
                    // OriginalDocNumber is copied from DocNumber before the request is sent, so
                    // the helper receives both fields holding the same value.
                    salesHelperEntity.KenyaCountryTransactionHelperEntity.OriginalDocNumber = salesHelperEntity.KenyaCountryTransactionHelperEntity.DocNumber;
                    // The request is sent as a sales invoice. A null result counts as a failed
                    // signing.
                    var kenyaresult = kenyaTaxHelper.KenyaCountryTransaction(salesHelperEntity.KenyaCountryTransactionHelperEntity, false, KenyaTaxHelper.eTIMSDocType.SalesInvoice);
                    if (kenyaresult != null)
                    {
                        var posDashboardService = new POSDashboardService();
                        posDashboardService.AddEFDInvoiceDetailsKenya(salesHelperEntity.KenyaCountryTransactionHelperEntity, kenyaresult);
                    }
                    else
                    {
                        throw new Exception(SystemVariables.ESDSignedFailedMessage);
                    }
                }
                catch (Exception)
                {
                    // Any exception from the helper, from the details save or from the null check
                    // above is replaced with the same message. The caller therefore sees
                    // ESDSignedFailedMessage, not the underlying detail.
                    throw new Exception(SystemVariables.ESDSignedFailedMessage);
                }
            }

            #endregion

            #region Mauritius Country Transaction

            if (salesHelperEntity.MauritiusCountryTransactionHelperEntity != null)
            {
                try
                {
                    var mauritiusTaxHelper = new MauritiusTaxHelper();
                    salesHelperEntity.MauritiusCountryTransactionHelperEntity.OriginalDocNumber = salesHelperEntity.MauritiusCountryTransactionHelperEntity.DocNumber;
                    // As with Kenya, OriginalDocNumber is set from DocNumber first. A null result
                    // or any exception ends in ESDSignedFailedMessage.
                    var result = mauritiusTaxHelper.MauritiusCountryTransaction(salesHelperEntity.MauritiusCountryTransactionHelperEntity, false, null, false);

                    if (result != null)
                    {
                        var posDashboardService = new POSDashboardService();
                        posDashboardService.AddEFDInvoiceDetailsForMauritius(salesHelperEntity.MauritiusCountryTransactionHelperEntity, result);
                    }
                    else
                    {
                        throw new Exception(SystemVariables.ESDSignedFailedMessage);
                    }
                }
                catch (Exception)
                {
                    throw new Exception(SystemVariables.ESDSignedFailedMessage);
                }
            }

            #endregion
            // Uganda runs last. When the document is not a Uganda transaction, it returns at once
            // and does nothing.
            ProcessUgandaCountryTransaction(salesHelperEntity);
        }

        /// <summary>
        /// Posts the invoice of a conversion (as PurchasesService's PaymentVATInvoiceCalcMethod
        /// does for purchases). With several delivery advices the contra step calls this once per
        /// advice with the whole list; the invoice is posted on the first call only.
        /// </summary>
        private bool PaymentVATInvoiceCalcMethod(SalesHelperEntity salesHelperEntity)
        {
            // daCount is instance state, not a parameter, so its value when this is called decides
            // whether the posting happens. A true return does not mean an invoice was posted.
            if (salesHelperEntity.IsConvertingDA && salesHelperEntity.IsMultipleDA && daCount > 0)
            {
                return true;
            }
            // No TransactionScope is opened here and no payments or fiscal documents are sent.
            // This method only calls InvenoryEntries with an extra true flag.
            InvenoryEntries(salesHelperEntity, false, true);
            return true;
        }

        /// <summary>
        /// Posts the invoice of a requisition conversion, its cost accrued from the requisition.
        /// </summary>
        private bool PaymentVATInvoiceCalcMethodReq(SalesHelperEntity salesHelperEntity)
        {
            // This always returns true. Failures reach the caller only as exceptions from
            // InvenoryEntries.
            InvenoryEntries(salesHelperEntity, false, true, true);
            return true;
        }

        /// <summary>
        /// The payment term of that name (tblTerms, through the procedure OpeningBalancesService reads).
        /// </summary>
        public TermEntity GetTerm(string selectedTerm)
        {
            // The procedure name and parameter list are held on the shared _dBContext. These steps
            // must run in this order, directly before the execute.
            _dBContext.ProcedureName = "GetCustomerVendorTerm";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Term", selectedTerm);
            // When no term of that name exists, FirstOrDefault returns null.
            return _dBContext.ExecWithStoreProcedure<TermEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// One split-payment line per tender that carries an amount, for InvoiceDetailRecord to write.
        /// </summary>
        private void InsertSplitPayments(SalesHelperEntity salesHelperEntity)
        {
            // The shared list is cleared first so that rows from an earlier invoice on this
            // instance are never written again. When there are no tenders, it stays empty.
            _invoiceDocSplitPmtList.Clear();
            if (salesHelperEntity.SplitPaymentTenderTypeEntities == null)
            {
                return;
            }
            // Tenders with an amount of zero are skipped. Negative amounts are kept.
            foreach (var tender in salesHelperEntity.SplitPaymentTenderTypeEntities.Where(t => t.MethodAmount != 0))
            {
                // Total follows the document's currency, while Exchange and TotalF follow the
                // tender's. For example, a home tender on a foreign document stores MethodAmountF
                // as Total, with Exchange 1 and TotalF 0. A blank account is stored as null.
                _invoiceDocSplitPmtList.Add(new InvoiceDocSplitPmtEntity
                {
                    InvoiceDocID = salesHelperEntity.DocumentNumber,
                    PaymentTypeName = tender.Name,
                    GLNumber = string.IsNullOrWhiteSpace(tender.MethodAccount) ? null : tender.MethodAccount,
                    Total = salesHelperEntity.IsForeign ? tender.MethodAmountF : tender.MethodAmount,
                    Reference = tender.MethodReference,
                    IsForeign = tender.IsForeignTenderType,
                    Exchange = tender.IsForeignTenderType ? tender.ExchangeValue : decimal.One,
                    TotalF = tender.IsForeignTenderType ? tender.MethodAmountF : 0
                });
            }
        }

        /// <summary>
        /// Marks the order a credit request was made from as cleared (or open again).
        /// </summary>
        private void ClearCreditRequest(string documentNumber, bool isCleared)
        {
            var orderDoc = _dBContext.Repository<tblOrderDoc>().Table().FirstOrDefault(x => x.strOrdDocID == documentNumber);
            // When no order has that document number, nothing is changed and no error is raised.
            if (orderDoc != null)
            {
                orderDoc.bitCleared = isCleared;
                _dBContext.Repository<tblOrderDoc>().Update(orderDoc);
                // Save commits this single update at once, or within the ambient transaction if
                // one is open.
                _dBContext.Save();
            }
        }

        /// <summary>
        /// The user who created the credit request.
        /// </summary>
        private string GetCreditRequestCreateUserName(string orderDocId)
        {
            // This returns null when no order matches.
            return _dBContext.Repository<tblOrderDoc>().Table().Where(x => x.strOrdDocID == orderDocId).Select(x => x.strUserName).FirstOrDefault();
        }

        /// <summary>
        /// Sends the document to the Uganda EFRIS agent when the transaction is a Uganda one; a
        /// failed or missing answer aborts the posting, as the workshop invoice does.
        /// </summary>
        private void ProcessUgandaCountryTransaction(SalesHelperEntity salesHelperEntity)
        {
            if (!salesHelperEntity.IsUgandaCountryTransaction)
            {
                return;
            }
            // A null document number becomes empty. An empty number matches neither prefix, so it
            // is sent as an invoice.
            var documentNumber = salesHelperEntity.DocumentNumber ?? string.Empty;
            // The type is chosen by prefix. For example, "CN0012" becomes a credit note, "CR0005"
            // a credit request, and anything else an invoice.
            var transactionType = documentNumber.StartsWith("CR") ? UgandaEFRISTransactionType.CreditRequest
                : documentNumber.StartsWith("CN") ? UgandaEFRISTransactionType.Creditnote : UgandaEFRISTransactionType.Invoice;
            // Only credit requests and credit notes pass the original document number. Invoices
            // pass an empty string.
            var result = new UgandaEFRISTaxHelper(null, null, true).ProcessUgandaEFRISTransactions(transactionType, documentNumber,
                transactionType == UgandaEFRISTransactionType.Invoice ? string.Empty : salesHelperEntity.OrigDocNumber ?? string.Empty);
            if (result == null)
            {
                throw new Exception(SystemVariables.ESDSignedFailedMessage);
            }
            // The agent's ErrorMessage is appended to the generic message, so the user sees why
            // the signing failed.
            if (!result.IsSuccess)
            {
                throw new Exception(SystemVariables.ESDSignedFailedMessage + Environment.NewLine + result.ErrorMessage);
            }
        }

        /// <summary>
        /// Saves the BOM rows of a line through SalesBOMService.
        /// </summary>
        public bool SaveSalesBOM(List<InvBOMEntity> listBOM, byte transactionType, string strDocID = "", bool isAdjust = false)
        {
            // Each call creates a new SalesBOMService and returns its result unchanged.
            return new SalesBOMService().SaveSalesBOM(listBOM, transactionType, strDocID, isAdjust);
        }

        /// <summary>
        /// Saves the BOM rows of an invoice line. The BOM rows carry no serial or lot numbers of
        /// their own, so no BOM serial rows or serial and lot changes come back.
        /// </summary>
        private Tuple<List<InvoiceDocDTBOMSerialEntity>, InvoiceSeialLotExtEntity> SaveSalesBOM(List<InvBOMEntity> listBOM, byte transactionType, string strDocID, bool isAdjust,
            bool isInvoiceConvert, SalesHelperEntity salesHelperEntity, IEnumerable<InvSerialExtEntity> invSerialExtEntities, IEnumerable<InvLotExtEntity> invLotExtEntities)
        {
            SaveSalesBOM(listBOM, transactionType, strDocID, isAdjust);
            // Empty, non-null lists are returned because InvoiceDetailRecord calls AddRange on
            // each of them, and AddRange rejects null.
            return Tuple.Create(new List<InvoiceDocDTBOMSerialEntity>(), new InvoiceSeialLotExtEntity
            {
                SerialNumberTrackingEntity = new List<SerialNumberTrackingEntity>(),
                InvLotExtEntityForUpdate = new List<InvLotExtEntity>(),
                InvLotExtEntityForInsert = new List<InvLotExtEntity>(),
                InvSerialExtEntityForUpdate = new List<InvSerialExtEntity>(),
                InvSerialExtEntityForInsert = new List<InvSerialExtEntity>()
            });
        }

        /// <summary>
        /// Writes every detail collection of an invoice through InsertInvoiceDetails in one call,
        /// the procedure and table types the workshop invoice uses. Only SQL Server takes table
        /// parameters.
        /// </summary>
        private void InsertInvoiceDetailsRecord(List<InvoiceDocDTEntity> invoiceDocDTEntities, List<InvOrderDocDTPrjEntity> invOrderDocDTPrjEntities,
            List<InvoiceOrderDocDTSerialEntity> invoiceDocDTSerialEntities, List<InvoiceDocDTBOMSerialEntity> invoiceDocDTBOMSerialEntities,
            List<InvoiceDocSplitPmtEntity> invoiceDocSplitPmtList, List<InvoiceDocDTVouchersEntity> invoiceDocDTVouchersEntities,
            InvoiceSeialLotExtEntity invoiceSerialLotExtEntity, bool isInvoiceConvert)
        {
            // For any other provider, no detail, serial, lot, voucher or split-payment rows are
            // written at all.
            if (_dBContext.ProviderType != DataProvider.SqlServer)
            {
                return;
            }
            // This builds a table-valued parameter. TypeName must match the user-defined table
            // type on the server.
            SqlParameter Table(string name, string typeName, object value) =>
                new SqlParameter { ParameterName = name, SqlDbType = SqlDbType.Structured, TypeName = typeName, Value = value };
            // Null or empty collections are sent as a null table value. ADO.NET rejects a
            // SqlDataRecord sequence that has no rows.
            bool Any<T>(ICollection<T> list) => list != null && list.Count > 0;

            // The parameter names must match the names in the command text.
            // invoiceSerialLotExtEntity is dereferenced for five of the tables, so it must not be
            // null. IsFromWorkshop is always false on this path.
            _dBContext.ExecuteWithStoreProcedure("InsertInvoiceDetails @InvoiceDocDTData,@InvoiceDocDTPrjData,@InvoiceDocDTSerialData,"
                + "@InvoiceDocDTBOMSerialData,@InvoiceDocSplitPmtData,@InvoiceDocDTVouchersData,@SerialNumberTrackingData,@InvLotExtUpdateData"
                + ",@InvLotExtInsertData,@InvSerialExtUpdateData,@InvSerialExtInsertData,@IsInvoiceConvert,@IsFromWorkshop", new SqlParameter[]
                {
                    Table("@InvoiceDocDTData", "InvoiceDocDTTableType", Any(invoiceDocDTEntities) ? CreateSqlDataRecordsForInvoiceDocDT(invoiceDocDTEntities) : null),
                    Table("@InvoiceDocDTPrjData", "InvOrderDocDTPrjTableType", Any(invOrderDocDTPrjEntities) ? CreateSqlDataRecords(invOrderDocDTPrjEntities) : null),
                    Table("@InvoiceDocDTSerialData", "InvoiceDocDTSerialTableType", Any(invoiceDocDTSerialEntities) ? CreateSqlDataRecordsForInvoiceDocDTSerial(invoiceDocDTSerialEntities) : null),
                    Table("@InvoiceDocDTBOMSerialData", "InvoiceDocDTBOMSerialTableType", Any(invoiceDocDTBOMSerialEntities) ? CreateSqlDataRecordsForInvoiceDocDTBOMSerial(invoiceDocDTBOMSerialEntities) : null),
                    Table("@InvoiceDocSplitPmtData", "InvoiceDocSplitPmtTableType", Any(invoiceDocSplitPmtList) ? CreateSqlDataRecordsForInvoiceDocSplitPmt(invoiceDocSplitPmtList) : null),
                    Table("@InvoiceDocDTVouchersData", "InvoiceDocDTVouchersTableType", Any(invoiceDocDTVouchersEntities) ? CreateSqlDataRecordsForInvoiceDocDTVouchers(invoiceDocDTVouchersEntities) : null),
                    Table("@SerialNumberTrackingData", "SerialNumberTrackingTableType", Any(invoiceSerialLotExtEntity.SerialNumberTrackingEntity) ? CreateSqlDataRecordsForSerialNumberTracking(invoiceSerialLotExtEntity.SerialNumberTrackingEntity) : null),
                    Table("@InvLotExtUpdateData", "InvLotExtTableType", Any(invoiceSerialLotExtEntity.InvLotExtEntityForUpdate) ? CreateSqlDataRecordsForInvLotExtUpdate(invoiceSerialLotExtEntity.InvLotExtEntityForUpdate) : null),
                    Table("@InvLotExtInsertData", "InvLotExtTableType", Any(invoiceSerialLotExtEntity.InvLotExtEntityForInsert) ? CreateSqlDataRecordsForInvLotExtInsert(invoiceSerialLotExtEntity.InvLotExtEntityForInsert) : null),
                    Table("@InvSerialExtUpdateData", "InvSerialExtTableType", Any(invoiceSerialLotExtEntity.InvSerialExtEntityForUpdate) ? CreateSqlDataRecordsForInvSerialExtUpdate(invoiceSerialLotExtEntity.InvSerialExtEntityForUpdate) : null),
                    Table("@InvSerialExtInsertData", "InvSerialExtTableType", Any(invoiceSerialLotExtEntity.InvSerialExtEntityForInsert) ? CreateSqlDataRecordsForInvSerialExtInsert(invoiceSerialLotExtEntity.InvSerialExtEntityForInsert) : null),
                    new SqlParameter("IsInvoiceConvert", SqlDbType.Bit) { Value = isInvoiceConvert },
                    new SqlParameter("IsFromWorkshop", SqlDbType.Bit) { Value = false }
                });
            // Save runs after the procedure so that changes tracked on _dBContext during the call
            // are committed as well.
            _dBContext.Save();
        }
    }
}
