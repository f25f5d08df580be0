/*
 * Reads, updates and posts purchase invoice documents: stored procedures and repository queries
 * return line, serial, dimension, price and header data, other calls write edited header fields
 * and print or email flags, and PurchasesProcessInvoice posts an invoice. That posting runs inside
 * one long transaction. It first stores the last line's PODocNo in the shared gRVDocNumber field.
 * When adjusting, it reverses the earlier invoice. It then calls InvenoryEntries, which builds the
 * inventory journal and passes the GL journal id to the header, tax, detail, dimension and terms
 * writers, and country tax helpers run last. Context-based procedure calls share state on
 * _dBContext, so ProcedureName, then CreateParameters, then AddParameters must come before the
 * execute call that reads Parameters. Most methods rethrow their errors, but
 * PurchasesProcessInvoice returns them on the helper.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Palladium.Model;
using System.Data.SqlClient;
using NorreLio.Obberen.Common.Tax;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;

namespace Palladium.BusinessService.AccountPayable
{
    public partial class PurchasesService : BaseService
    {
        /// <summary>
        /// Sends the four filters to the "GetPurchaseDataList" procedure through the ADO.NET
        /// helpers and maps each DataTable row to InvoiceDocPDTEntity; vendNumber is sent as the
        /// "VendName" parameter.
        /// </summary>
        public IEnumerable<InvoiceDocPDTEntity> GetPurchaseInvoiceDocDT(string docNumber, bool isSalesFreehandQuotes, DateTime docDate, string vendNumber)
        {
            try
            {
                var sqlParameterCollection = new List<SqlParameter>();
                sqlParameterCollection.Add(new SqlParameter { ParameterName = "IsSalesFreehandQuotes", Value = isSalesFreehandQuotes });
                sqlParameterCollection.Add(new SqlParameter { ParameterName = "DocNumber", Value = docNumber });
                sqlParameterCollection.Add(new SqlParameter { ParameterName = "Date", Value = docDate });
                sqlParameterCollection.Add(new SqlParameter { ParameterName = "VendName", Value = vendNumber });
                // Uses its own SqlParameter list and only the connection string from _dBContext,
                // so the context's shared ProcedureName and Parameters are left as they were.
                var invList = ADONetOperations.ConvertToList<InvoiceDocPDTEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetPurchaseDataList", sqlParameterCollection));
                return invList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the part description of the first order row whose document ID and vendor name
        /// both match, or null when none does.
        /// </summary>
        public string GetPurchaseOrderDocDesc(string docNumber, string vendName)
        {
            try
            {
                return (from orderqdt in _dBContext.Repository<tblOrderDocQDT>().Table()
                        where orderqdt.strOrdDocID == docNumber && orderqdt.strVendName == vendName
                        select orderqdt.strPartDesc).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public IEnumerable<InvoiceOrderDocDTSerialEntity> GetInvoiceDocPDTSerialData(string docNumber, int lineNumber)
        {
            try
            {
                // The procedure name and parameter list live on the shared context;
                // CreateParameters is called before the adds so that only this call's DocNumber
                // and LineNo reach the execute call.
                _dBContext.ProcedureName = "GetInvoiceDocPDTSerialData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("LineNo", lineNumber);
                return _dBContext.ExecWithStoreProcedure<InvoiceOrderDocDTSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public IEnumerable<InvoiceDocDimensionsEntity> GetPurchaseDimensionList(string docNumber)
        {
            try
            {
                // Returns the dimension rows of one document, following the same name, create,
                // add, execute order on the shared context.
                _dBContext.ProcedureName = "GetPurchaseDimensionList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<InvoiceDocDimensionsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Calls the same procedure as GetPurchaseInvoiceDocDT but maps rows to OrderDocDTEntity;
        /// docDate and vendNumber are not passed, and Date and VendName go out as empty strings.
        /// </summary>
        public IEnumerable<OrderDocDTEntity> GetPurchaseOrderDocDT(string docNumber, bool IsSalesFreehandQuotes, DateTime docDate, string vendNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchaseDataList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsSalesFreehandQuotes", IsSalesFreehandQuotes);
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("Date", "");
                _dBContext.AddParameters("VendName", "");
                return _dBContext.ExecWithStoreProcedure<OrderDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the editable header fields of an invoice or order through one procedure and
        /// returns "Done" only after the scope completes; any exception skips ts.Complete, so
        /// disposing the scope rolls the update back.
        /// </summary>
        public string UpdatePurchaseDocData(InvoiceDocEntity invoiceDocData, bool isInvoice)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateDocumentChangePurchases";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("IsInvoice", isInvoice);
                    _dBContext.AddParameters("DocumentId", invoiceDocData.InvDocID);
                    _dBContext.AddParameters("Reference", invoiceDocData.Reference ?? string.Empty);//"Reference"
                    _dBContext.AddParameters("Notes", invoiceDocData.Notes ?? string.Empty);//Notes
                    _dBContext.AddParameters("VendInvNo", invoiceDocData.VendInvNo ?? string.Empty);//. VendInvNo
                    _dBContext.AddParameters("AddInfo", invoiceDocData.AddInfo ?? string.Empty);//. AddInfo
                    // Unlike the other text fields, which turn null into an empty string, an empty
                    // or null status is sent as a database null; for example, StatusTypeCode ""
                    // becomes DBNull.Value while Notes null becomes "".
                    _dBContext.AddParameters("StatusTypeCode", !string.IsNullOrEmpty(invoiceDocData.StatusTypeCode) ? (object)invoiceDocData.StatusTypeCode : System.DBNull.Value);//Status
                    _dBContext.AddParameters("Field1", invoiceDocData.Field1 ?? string.Empty);//Field1
                    _dBContext.AddParameters("Field2", invoiceDocData.Field2 ?? string.Empty);//Field2
                    _dBContext.AddParameters("Field3", invoiceDocData.Field3 ?? string.Empty);//Field3
                    _dBContext.AddParameters("Field4", invoiceDocData.Field4 ?? string.Empty);//Field4
                    _dBContext.AddParameters("Field5", invoiceDocData.Field5 ?? string.Empty);//Field5
                    _dBContext.AddParameters("Field6", invoiceDocData.Field6 ?? string.Empty);//Field6
                    _dBContext.AddParameters("Field7", invoiceDocData.Field7 ?? string.Empty);//Field7
                    _dBContext.AddParameters("Field8", invoiceDocData.Field8 ?? string.Empty);//Field8
                    _dBContext.AddParameters("Field9", invoiceDocData.Field9 ?? string.Empty);//Field9
                    _dBContext.AddParameters("Field10", invoiceDocData.Field10 ?? string.Empty);//Field10
                    _dBContext.AddParameters("Field11", invoiceDocData.Field11 ?? string.Empty);//Field11
                    _dBContext.AddParameters("Field12", invoiceDocData.Field12 ?? string.Empty);//Field12
                    _dBContext.AddParameters("IsBookmark", invoiceDocData.Bookmark);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    // Save and Complete come after the procedure call, so a failure in either
                    // leaves the scope uncompleted and none of this call's changes are committed.
                    _dBContext.Save();
                    ts.Complete();
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetRepairAccNo(string partNumber)
        {
            try
            {
                // Takes the expense account of the first inventory row with intType 5 and this
                // part number; FirstOrDefault gives null when no row matches.
                return _dBContext.Repository<tblInv>().Table().Where(a => a.intType == 5 && a.strPartNumber == partNumber)
  .Select(a => a.intExpAcct).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string UpdatePurchasesPrint(string docNumber, bool isInvoice)
        {
            try
            {
                // Sets the print flag through a procedure outside any TransactionScope, so the
                // change applies at once; "Done" is returned whenever no exception occurs.
                _dBContext.ProcedureName = "UpdatePurchasesPrint";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsInvoice", isInvoice);

                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string UpdatePurchasesEmail(string docNumber, bool isInvoice)
        {
            try
            {
                // Same pattern as UpdatePurchasesPrint but for the email flag of the invoice or
                // order.
                _dBContext.ProcedureName = "UpdatePurchasesEmail";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsInvoice", isInvoice);

                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvPriceEntity> GetPurchasesPriceDataList(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchasesPriceDataList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Part", partNumber);
                // ToList reads all price rows before Save runs, so the result is fully
                // materialized before the context is saved.
                var result = _dBContext.ExecWithStoreProcedure<InvPriceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public InvoiceDocPEntity GetInvoiceDocP(string docNumber)
        {
            try
            {
                var sqlParameterCollection = new List<SqlParameter>();
                sqlParameterCollection.Add(new SqlParameter { ParameterName = "DocNumber", Value = docNumber });
                // Returns the first header row from "GetInvoiceDocPData", or null when the
                // document has none.
                var invDocP = ADONetOperations.ConvertToList<InvoiceDocPEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetInvoiceDocPData", sqlParameterCollection));

                return invDocP.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Posts a purchase invoice and, for an adjustment, first reverses the earlier one. Every
        /// step commits together or not at all, and the helper is returned with CentersRemoved,
        /// IsMaintainCenters or ExceptionData set.
        /// </summary>
        public PurchasesHelperEntity PurchasesProcessInvoice(PurchasesHelperEntity purchasesHelper)
        {
            try
            {
                // Starts as true, so a new invoice, which skips the adjustment branch, reaches
                // InvenoryEntries as current-year.
                bool isCurrentYearAdj = true;
                purchasesHelper.IsMaintainCenters = false;
                // ReadUncommitted isolation and a 900-second timeout apply to every nested call,
                // including the country tax helpers; nothing commits unless ts.Complete is
                // reached.
                using (TransactionScope ts = new TransactionScope(TransactionScopeOption.Required, new System.Transactions.TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted, Timeout = TimeSpan.FromSeconds(900) }))
                {
                    gRVDocNumber = string.Empty;
                    // The loop leaves gRVDocNumber holding the PODocNo of the last purchase line,
                    // or empty when there are no lines; InvenoryEntries reads this shared field
                    // later.
                    foreach (var poEntity in purchasesHelper.PurchasesEntities)
                    {
                        gRVDocNumber = poEntity.PODocNo;
                    }
                    if (string.IsNullOrWhiteSpace(gRVDocNumber))
                    {
                        // Null or whitespace-only values are normalized to "", so the later
                        // StartsWith("GR-") test never sees null.
                        gRVDocNumber = "";
                    }
                    if (purchasesHelper.IsAdjustingInv == true)
                    {
                        // Centers are kept only when the stored total (TotalF for a foreign
                        // invoice) equals the new total and no detail lines changed; for example,
                        // stored TotalF 100, helper Total 100 and IsDTLinesChanged false give
                        // true.
                        if ((purchasesHelper.InvoiceData.IsForeign ? purchasesHelper.InvoiceData.TotalF : purchasesHelper.InvoiceData.Total) == purchasesHelper.Total && (purchasesHelper.IsDTLinesChanged == false))
                        {
                            purchasesHelper.IsMaintainCenters = true;
                        }

                        //if date of unadjusted journal is in current year
                        // current year

                        if (purchasesHelper.InvoiceData.JournalDate >= _mSysVariablesEntity.dteCurrentYearBegan)
                        {
                            isCurrentYearAdj = true;
                        }
                        //for last year
                        else if (purchasesHelper.InvoiceData.JournalDate >= _mSysVariablesEntity.dteLYStarted)
                        {
                            isCurrentYearAdj = false;
                        }
                        //throw error if date is before last year
                        else
                        {
                            // The outer catch returns this exception in ExceptionData; because
                            // ts.Complete is never reached, no reversal or posting is committed.
                            throw new InvalidUserOperationException(ExceptionMessage.HistoricalAdjustError);
                        }

                        // The reversing journal id returned here is later passed to
                        // RemoveInvDoc_InvTracking_CenterEnt with the old journal id, which is 0
                        // when JourID is null.
                        long returnJournalId = ContraInvAndJournalEntry(purchasesHelper, isCurrentYearAdj);

                        //VendorTrans and VendPay tables
                        RemoveTax_VendorTrans_VendPay(purchasesHelper);

                        //contra serial number tracking
                        InsertingContraSerialNumberTracking(purchasesHelper);

                        //QV Calculation
                        GRVRemainingQty(purchasesHelper);

                        //delete Tracking and center entries
                        purchasesHelper.CentersRemoved = RemoveInvDoc_InvTracking_CenterEnt(purchasesHelper.DocumentNumber, returnJournalId, purchasesHelper.InvoiceData.JourID.GetValueOrDefault(), purchasesHelper.IsMaintainCenters, isCurrentYearAdj);

                    }

                    // The reversal steps run before this call, so the new postings follow them
                    // inside the same transaction.
                    InvenoryEntries(purchasesHelper, isCurrentYearAdj);

                    if (purchasesHelper.kenyaTransactionEnt != null)
                    {
                        // Both the original and current document numbers are set to this document
                        // before the purchase invoice is sent through the Kenya helper; its inner
                        // catch rethrows, so a failure there aborts the whole transaction.
                        purchasesHelper.kenyaTransactionEnt.OriginalDocNumber = purchasesHelper.DocumentNumber;
                        purchasesHelper.kenyaTransactionEnt.DocNumber = purchasesHelper.DocumentNumber;
                        KenyaTaxHelper kenyaTaxHelper = new KenyaTaxHelper();
                        try
                        {
                            kenyaTaxHelper.KenyaCountryTransaction(purchasesHelper.kenyaTransactionEnt, false, KenyaTaxHelper.eTIMSDocType.PurchasesInvoice);

                        }

                        catch (Exception ex)
                        {
                            throw ex;
                        }

                    }

                    // The Zambia request runs only when the helper entity exists and its purchase
                    // list has at least one entry.
                    if (purchasesHelper.ZambiaCountryTransactionHelperEntity != null && purchasesHelper.ZambiaCountryTransactionHelperEntity.PurchasesEntities != null && purchasesHelper.ZambiaCountryTransactionHelperEntity.PurchasesEntities.Count > 0)
                    {
                        ZambiaSmartInvoiceHelper zambiaHelper = new ZambiaSmartInvoiceHelper();
                        try
                        {
                            // The document number is copied onto the Zambia entity before saving,
                            // and a rethrown failure leaves the transaction uncommitted.
                            purchasesHelper.ZambiaCountryTransactionHelperEntity.DocNumber = purchasesHelper.DocumentNumber;
                            zambiaHelper.ZambiaSavePurchaseRequest(purchasesHelper.ZambiaCountryTransactionHelperEntity);

                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }

                    ts.Complete();
                }
                return purchasesHelper;
            }
            catch (Exception ex)
            {
                // For a non-null helper, failures come back here instead of being thrown, so
                // callers must check ExceptionData to detect a failed post.
                purchasesHelper.ExceptionData = ex;
                return purchasesHelper;
            }
        }

        /// <summary>
        /// Builds a purchases inventory entry, and when the GRV test allows, adds every part line
        /// and its bins and commits it. It then writes the GL journal, header, tax, serials, detail
        /// lines, revision, lot check, dimensions, terms and optional fields, and moves attached
        /// documents from TempGuid to the real number.
        /// </summary>
        private void InvenoryEntries(PurchasesHelperEntity purchasesHelper, bool isCurrentYearAdj = false, bool isInvoiceConvert = false)
        {
            try
            {
                decimal tmpamount;
                decimal result;
                int lineNo = 0;
                decimal unitCost = 0;
                InvEntry il = new InvEntry(Palladium.Common.Enums.InvEntryTypeEnum.Purchases, purchasesHelper.JournalDate, false, purchasesHelper.eTIMSStockType);
                // When not converting, lines are skipped if GRVAccrualType is 0, gRVDocNumber
                // starts with "GR-" and the document does not start with "DN-". When converting,
                // they are skipped if GRVAccrualType is 0 and IsConvertingGV is true. For example,
                // type 0, "GR-12" and "INV-5" skip the lines, while "DN-5" posts them.
                if (
                    (isInvoiceConvert == false && !(purchasesHelper.GRVAccrualType == 0 && !string.IsNullOrEmpty(gRVDocNumber) && gRVDocNumber.StartsWith("GR-") && !purchasesHelper.DocumentNumber.StartsWith("DN-"))) || (isInvoiceConvert == true && !(purchasesHelper.GRVAccrualType == 0 && purchasesHelper.IsConvertingGV == true))
                    )
                {


                    foreach (var pEnt in purchasesHelper.PurchasesEntities)
                    {
                        // Lines without a part number are skipped and do not advance lineNo, so
                        // lineNo counts only the posted part lines.
                        if (!string.IsNullOrEmpty(pEnt.PartNumber))
                        {
                            if (pEnt.TaxObject == null)
                            {
                                // A missing tax object is filled from the part, tax code, amount,
                                // tax and vendor before the subtotal is read.
                                pEnt.TaxObject = _commonService.PopulateTaxObjectIfNull(pEnt.TaxObject, pEnt.PartNumber, pEnt.TaxCode, pEnt.Amount, pEnt.Tax, purchasesHelper.VendName);
                            }

                            lineNo = lineNo + 1;

                            // The tax line's subtotal is used only when a tax object exists, tax
                            // is set up and the line is not a discount tax; otherwise the raw
                            // Amount is used.
                            tmpamount = pEnt.TaxObject != null && !purchasesHelper.TaxNotSetup && !pEnt.IsDiscountTAX ? ((clTaxLine)pEnt.TaxObject).ReturnSubTotal() : pEnt.Amount;

                            // Foreign amounts are converted and rounded to two decimals with
                            // Math.Round's default to-even rule; for example, 50 × 1.2345 = 61.725
                            // becomes 61.72.
                            result = purchasesHelper.IsForeign ? Math.Round(tmpamount * purchasesHelper.ExchangeValue, 2) : tmpamount;

                            // Unit cost is the converted amount over StockQty, rounded to two
                            // places, so 61.72 over 3 gives 20.57; a StockQty of 0 throws
                            // DivideByZeroException.
                            unitCost = Math.Round(result / pEnt.StockQty, 2);

                            il.Add(pEnt.PartNumber, pEnt.Location, pEnt.StockQty, lineNo, true, result, unitCost, 0.0m, pEnt.IsDiscountTAX);

                            // Only bin rows whose RowId matches this purchase line are added to
                            // the inventory entry under the same lineNo.
                            var invBins = purchasesHelper.ListInvBinExtRowid.Where(x => x.RowId == pEnt.RowId).ToList();
                            if (invBins != null)
                            {
                                foreach (var bine in invBins)
                                {
                                    // For transaction type 3, the bin quantity always comes out as
                                    // minus its size times BuyToStock (IssueQty 4 or -4 with
                                    // BuyToStock 12 both give -48), and the line's BinId is used;
                                    // other types keep the sign and use the bin's own BinId.
                                    if (purchasesHelper.TransactionType == 3)
                                    {
                                        if (bine.IssueQty < 0)
                                        {
                                            il.AddBinEntries(bine.PartNumber, bine.LocName, (bine.IssueQty) * (pEnt.BuyToStock), lineNo, Convert.ToInt64(pEnt.BinId));
                                        }
                                        else
                                        {
                                            il.AddBinEntries(bine.PartNumber, bine.LocName, (bine.IssueQty * pEnt.BuyToStock) * -1, lineNo, Convert.ToInt64(pEnt.BinId));
                                        }
                                    }
                                    else
                                    {
                                        il.AddBinEntries(bine.PartNumber, bine.LocName, (bine.IssueQty * pEnt.BuyToStock), lineNo, Convert.ToInt64(bine.BinId));
                                    }
                                }
                            }
                        }
                    }
                    // The inventory journal is committed only inside this branch; when the lines
                    // were skipped, the empty entry is still passed on to the GL setup below.
                    il.CommitJournal(false, false);

                }
                // This journal id links the header record, tax entries and terms to the same GL
                // journal.
                long journalId = SetupGLJournalEntry(purchasesHelper, il);
                InsertInvoiceHeaderRecord(purchasesHelper, il, journalId, isInvoiceConvert);
                MakeTaxEntry(purchasesHelper, journalId);

                InsertingContraSerial(purchasesHelper, isInvoiceConvert);
                InvoiceDetailLines(purchasesHelper,isInvoiceConvert);
                AddOriginalDocumentToRevisionTable(purchasesHelper, isInvoiceConvert);
                ValidationCheckForLotNumbers(purchasesHelper);
                SaveDimensions(purchasesHelper, isInvoiceConvert);

                // isCurrentYearAdj reaches only the terms step in this method.
                FindTermsForInvoice(purchasesHelper, journalId, isInvoiceConvert, isCurrentYearAdj);
                //done for invoice optional fields on dropdowns edited
                SaveOptionalFieldsAutoComplete(purchasesHelper.OptionalFieldsValue);

                // Attached documents saved under the temporary TempGuid are found and saved again
                // under the real document number.
                DocumentEntity documentFilter = new DocumentEntity();
                documentFilter.DocumentNumber = purchasesHelper.TempGuid;
                foreach (var document in DocumentSearch(documentFilter, purchasesHelper.DocumentNumber).ToList())
                {
                    document.DocumentNumber = purchasesHelper.DocumentNumber;
                    DocumentSave(document);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Inserts each optional-field value in one scope and returns "Done"; a duplicate is
        /// skipped while the other rows continue, and any other error stops the loop so the scope
        /// is not completed.
        /// </summary>
        public string SaveOptionalFieldsAutoComplete(List<AutoCompleteEntity> autoCompleteList)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    foreach (var entity in autoCompleteList)
                    {
                        try
                        {
                            _dBContext.Repository<tblAutoComplete>().Insert(new tblAutoComplete { intField = entity.Field, strValue = entity.Value, intModule = entity.Module });
                            // Saving each row on its own ties a unique-key failure to that single
                            // value, so the catch below can skip just that row.
                            _dBContext.Save();
                        }
                        catch (System.Data.SqlClient.SqlException ex)
                        {
                            // 2627 IS THE SYSTEM GENERATED ERROR NUMBER for unique constraint violation
                            if (ex.Number != 2627) throw ex;

                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }
                    // Reached only when every row was inserted or skipped as a duplicate; any
                    // other error escapes and leaves the scope uncompleted.
                    ts.Complete();
                }

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
