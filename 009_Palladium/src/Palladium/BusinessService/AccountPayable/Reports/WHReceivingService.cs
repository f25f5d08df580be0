/*
 * Posts warehouse goods-received documents against purchase orders and reads back their headers,
 * lines, serial/lot rows, bins and attachments, mostly through stored procedures on the inherited
 * _dBContext. WHReceivingProcessGRV is the main write path. Inside one TransactionScope it first
 * reverses an existing document when adjusting, then builds inventory entries, posts the GL
 * journal, inserts the header and detail lines, and updates dimensions, purchase order remaining
 * quantities, revisions, autocomplete values and attachments. RemoveReceivingDocument posts the
 * same kinds of entries with negated amounts. Every call shares _dBContext's ProcedureName and
 * parameter list, so each call sets the name, restarts the parameters and executes before the next
 * call begins. Table-valued parameters are streamed from SqlDataRecord generators whose column
 * order must match the server table types.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;
using Microsoft.SqlServer.Server;
using Microsoft.VisualBasic;
using Palladium.BusinessService.HelperService;
using Palladium.Common;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Model;
using Palladium.Model.DBContext;
using NorreLio.Obberen.Common.Tax;
using System.Data.SqlClient;
using System.Data.Entity;
using NorreLio.Obberen.Common.Settings;

namespace Palladium.BusinessService.AccountPayable.Reports
{
    /// <summary>
    /// Service for warehouse receiving (GRV) documents. It relies on the _dBContext it inherits
    /// from BaseService. Public methods either read data for the receiving screen and reports, or
    /// run a whole posting and return the entity with ExceptionData set instead of throwing.
    /// </summary>
    public class WHReceivingService : BaseService
    {
        /// <summary>
        /// Company settings loaded once in the constructor. dteCurrentYearBegan and dteLYStarted
        /// decide whether an adjustment falls in the current or the prior year. SetupGLJournalEntry
        /// uses dteCurrentYearBegan to load the linked accounts.
        /// </summary>
        private MSysVariablesEntity _mSysVariablesEntity;
        /// <summary>
        /// Shared helper used for company settings, for building a tax object when a line has none,
        /// and for saving bin rows of detail lines.
        /// </summary>
        CommonService _commonService = new CommonService();
        public WHReceivingService()
        {
            // The field is still null when passed here, and the returned settings replace it. The
            // settings are read once per service instance, so changes made later in the company
            // setup are not seen by an instance that already exists.
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }


        /// <summary>
        /// Gets the next receiving document number.
        /// </summary>
        /// <returns></returns>
        public long GetNextDocNumbersWHReceiving()
        {
            // Takes the highest stored lngGVNumber and adds one, so a stored maximum of 41 yields
            // 42. Nothing is reserved here; FindTermsForInvoice later writes the used number back
            // through UpdateLastGVNumber.
            return _dBContext.Repository<tblLastID>().Table().Select(a => a.lngGVNumber).Max() + 1;
        }

        /// <summary>
        /// Select followed by Count returns the number of rows in tblInvSerialType, not a count of
        /// distinct type names.
        /// </summary>
        public int GetSerialLotTypes()
        {
            return _dBContext.Repository<tblInvSerialType>().Table().Select(a => a.strInvSerialType).Count();
        }

        /// <summary>
        /// Counts tblOrderDocDA rows whose document id equals docNumber; zero means that document
        /// has no such rows.
        /// </summary>
        public int CheckRevisionNumberWH(string docNumber)
        {
            return _dBContext.Repository<tblOrderDocDA>().Table().Where(y => y.strOrdDADocID == docNumber)
                .Select(a => a.strOrdDADocID).Count();
        }

        /// <summary>
        /// Reads the receiving header for a document through GetOrderDocPGForGRV and returns the
        /// first row, or null when the procedure returns none.
        /// </summary>
        public OrderDocPGEntity GetOrderDocPGForGRV(string docNumber)
        {
            try
            {
                // Every stored procedure call in this class follows the same order: set
                // ProcedureName, call CreateParameters to start this call's parameter list, add
                // the parameters, then execute with the command built from that name.
                _dBContext.ProcedureName = "GetOrderDocPGForGRV";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                // Wrapping the result in a List enumerates it at once, so the procedure runs
                // inside this try block and FirstOrDefault gives null when no row comes back.
                return new List<OrderDocPGEntity>(_dBContext.ExecWithStoreProcedure<OrderDocPGEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray())).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the receiving detail lines of a document from GetOrderDocPGDTForGRV, handing
        /// back the result of ExecWithStoreProcedure as it is.
        /// </summary>
        public IEnumerable<OrderDocPGDTEntity> GetOrderDocPGDTForGRV(string docNumber)
        {
            _dBContext.ProcedureName = "GetOrderDocPGDTForGRV";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);
            var result = _dBContext.ExecWithStoreProcedure<OrderDocPGDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return result;

        }

        /// <summary>
        /// Returns the on-hand quantity for one part, location and bin from GetInvExtBinData. When
        /// the procedure returns no row, FirstOrDefault yields the decimal default of 0.
        /// </summary>
        public decimal GetOnHandData(string partNumber, string location, long lngBinId)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvExtBinData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Location", location);
                _dBContext.AddParameters("BinId", lngBinId);

                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }



        }

        /// <summary>
        /// Returns only the first serial/lot row of one document line, or null when the line has
        /// none. Use GetOrderDocPDTSerialForGRV to get every row of the line.
        /// </summary>
        public OrderDocPDTSerialEntity GetOrderDocPGDTSerialDataForGRV(string docNumber, int lineNo)
        {
            _dBContext.ProcedureName = "GetOrderDocPGDTSerialDataForGRV";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);
            _dBContext.AddParameters("LineNo", lineNo);
            var orderDocPdtSerial = _dBContext.ExecWithStoreProcedure<OrderDocPDTSerialEntity>(
             _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

            return orderDocPdtSerial;
        }

        /// <summary>
        /// Returns every serial/lot row of one receiving line, as produced by
        /// GetOrderDocPDTSerialForGRV.
        /// </summary>
        public IEnumerable<OrderDocPDTSerialEntity> GetOrderDocPDTSerialForGRV(string docNumber, int lineNo)
        {
            _dBContext.ProcedureName = "GetOrderDocPDTSerialForGRV";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);
            _dBContext.AddParameters("LineNo", lineNo);
            var result = _dBContext.ExecWithStoreProcedure<OrderDocPDTSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return result;

        }

        /// <summary>
        /// Finds the neighbouring receiving document for the navigation buttons and returns its id,
        /// or null when there is none. With isVendor the search is done by the
        /// NavigateReceivingByVendor procedure. Otherwise it runs directly over tblOrderDocPG,
        /// taking only uncleared documents whose id, converted to a number, is below or above the
        /// current one.
        /// </summary>
        public string NavDocNumber(string docNumber, bool isPrevious, string vendName, bool isVendor)
        {
            var documentId = string.Empty;
            try
            {
                // The vendor flag wins over direction, so isPrevious only matters inside the
                // vendor procedure when isVendor is true.
                if (isVendor)
                {
                    _dBContext.ProcedureName = "NavigateReceivingByVendor";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocumentID", docNumber);
                    _dBContext.AddParameters("VendName", vendName);
                    _dBContext.AddParameters("IsPrevious", isPrevious);
                    documentId = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                }
                else if (isPrevious)
                {
                    // Previous: takes the largest id among uncleared documents that come
                    // numerically before docNumber. When nothing qualifies, the Max over the
                    // string ids gives null.
                    documentId = _dBContext.Repository<tblOrderDocPG>().Table()
                        .Where(x => Convert.ToInt32(x.strOrdPGDocID) < Convert.ToInt32(docNumber) && x.bitCleared == false).Max(y => y.strOrdPGDocID);
                }
                else
                {
                    // Next: takes the smallest id among uncleared documents that come numerically
                    // after docNumber, or null when there are none.
                    documentId =
                       _dBContext.Repository<tblOrderDocPG>().Table()
                           .Where(x => Convert.ToInt32(x.strOrdPGDocID) > Convert.ToInt32(docNumber) && x.bitCleared == false).Min(y => y.strOrdPGDocID);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return documentId;
        }

        /// <summary>
        /// Navigation by document number alone. The global IsBPToolsModes flag and the user name
        /// are passed so the procedure can decide which documents to offer. The first returned id
        /// is used, or null when there is none.
        /// </summary>
        public string NavigateReceivingByNumber(string documentId, bool isPrevious, string UserName)
        {
            try
            {
                _dBContext.ProcedureName = "NavigateReceivingByNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentID", documentId);
                _dBContext.AddParameters("IsPrevious", isPrevious);
                _dBContext.AddParameters("IsBPToolsMode", SystemVariables.IsBPToolsModes);
                _dBContext.AddParameters("UserName", UserName);
                return
                    _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Projects only the system date and user name of the receiving header into an
        /// OrderDocPGDTEntity. All other fields keep their defaults, and null is returned when the
        /// document is not found.
        /// </summary>
        public OrderDocPGDTEntity GetUserData(string docNumber)
        {
            try
            {
                return
                    _dBContext.Repository<tblOrderDocPG>().Table().Where(i => i.strOrdPGDocID == docNumber).
                        Select(contractBill => new OrderDocPGDTEntity
                        {
                            SystemDate = contractBill.dteSystemDate,
                            UserName = contractBill.strUserName
                        }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string OptDocLinesUpdate(List<OptDocLinesGridDataFillEntity> optDocLinesGridDataFillEntities)
        {
            try
            {
                using (var transactionScope = new TransactionScope())
                {
                    // An empty instance passed to CreateSqlTableTypePara next to the list, as that
                    // helper's second argument.
                    OptDocLinesGridDataFillEntity _optDocLinesGridDataFillEntity = new OptDocLinesGridDataFillEntity();
                    _dBContext.CreateParameters();

                    _dBContext.ExecuteWithStoreProcedure("WHReceivingOptDocLinesUpdate  @tblOrderDocPGDT",
                        CommonGeneric<OptDocLinesGridDataFillEntity>.CreateSqlTableTypePara(optDocLinesGridDataFillEntities, _optDocLinesGridDataFillEntity, "@tblOrderDocPGDT"));
                    _dBContext.Save();
                    transactionScope.Complete();
                    return "Done";
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region GRV

        /// <summary>
        /// Entry point that posts a new or adjusted receiving document as a single unit. Any
        /// failure is caught and stored in ExceptionData, and the same entity is returned, so
        /// callers must check ExceptionData rather than expect an exception. Because the scope is
        /// then disposed without Complete, nothing written during the call is kept.
        /// </summary>
        public WHReceivingHelperEntity WHReceivingProcessGRV(WHReceivingHelperEntity wHReceivingHelper)
        {
            try
            {
                //Inventory Balance Journal Entries 
                var isCurrentYearAdj = true;
                // Required joins an ambient transaction if one exists. The nested
                // TransactionScope() calls made by DocumentSearch, DocumentSave and
                // SaveOptionalFieldsAutoComplete join this one, so their Complete calls do not
                // commit on their own.
                using (var sScope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                {
                    // Adjusting means replacing a receiving document that was already posted. The
                    // adjustment date picks the fiscal year: on or after the current year's start
                    // it is a current-year adjustment, between last year's start and this year's
                    // start it is a prior-year adjustment, and earlier dates are refused with
                    // HistoricalAdjustError.
                    if (wHReceivingHelper.IsAdjusting)
                    {
                        if (wHReceivingHelper.AdjJournalDate >= _mSysVariablesEntity.dteCurrentYearBegan)
                        {
                            isCurrentYearAdj = true;
                        }
                        else if (wHReceivingHelper.AdjJournalDate >= _mSysVariablesEntity.dteLYStarted)
                        {
                            isCurrentYearAdj = false;
                        }
                        else
                        {
                            throw new InvalidUserOperationException(ExceptionMessage.HistoricalAdjustError);
                        }
                        //adjustment entry
                        var adjJourId = ContraInvAndJournalEntry(wHReceivingHelper, isCurrentYearAdj);
                        InsertingContraSerialNumberTracking(wHReceivingHelper);
                        RemoveInvDoc_InvTracking(wHReceivingHelper.DocumentNumber, adjJourId, wHReceivingHelper.AdjJournalID.GetValueOrDefault(), isCurrentYearAdj);
                    }

                    // Runs for both new and adjusted documents. For a new document
                    // isCurrentYearAdj stays true.
                    InvenoryEntries(wHReceivingHelper, isCurrentYearAdj);
                    sScope.Complete();
                }
                return wHReceivingHelper;
            }
            catch (Exception ex)
            {
                wHReceivingHelper.ExceptionData = ex;

                return wHReceivingHelper;
            }
        }

        /// <summary>
        /// Posts a receiving document in a fixed order. It builds and commits the inventory
        /// entries, posts the GL journal, inserts the header with that journal id, inserts the
        /// detail lines, checks lot stock, and saves dimensions. It then updates the purchase
        /// order, adds the revision and autocomplete values, moves attachments and saves
        /// authorization tracking. Any exception propagates to WHReceivingProcessGRV, which rolls
        /// the whole scope back.
        /// </summary>
        private void InvenoryEntries(WHReceivingHelperEntity wHReceiving, bool isCurrentYearAdj = false, bool isInvoiceConvert = false)
        {
            try
            {
                decimal linArray;
                decimal linLineTotal;
                int cnt = 0;
                decimal invTot3;
                invTot3 = 0;

                // One inventory entry batch of type POPlusOrInAdjMinus dated with the journal
                // date. Receipts are added with positive quantities and values.
                var invEntries = new InvEntry(InvEntryTypeEnum.ietPOPlusOrInAdjMinus, wHReceiving.JournalDate);
                // Lines without a part number are skipped. cnt numbers only the kept lines from 1,
                // so it can differ from the line position i + 1 that InsertDetailLines stores when
                // blank lines sit in between.
                foreach (var item in wHReceiving.PurchasesEntities.Where(s => !string.IsNullOrEmpty(s.PartNumber)))
                {
                    if (item.TaxObj == null)
                    {
                        // When the grid line carries no tax object, one is built from the part,
                        // tax code, amount, tax and vendor, and stored back on the line. Later
                        // steps such as InsertDetailLines then see the same object.
                        item.TaxObj = _commonService.PopulateTaxObjectIfNull(item.TaxObj, item.PartNumber, item.TaxCode,
                            item.Amount, item.Tax, wHReceiving.VendName);
                    }
                    cnt++;
                    // The line total is the tax object's subtotal when a tax object exists and tax
                    // is set up; otherwise the line's Amount is used.
                    linLineTotal = item.TaxObj != null && !wHReceiving.TaxNotSetup
                        ? ((clTaxLine)item.TaxObj).ReturnSubTotal()
                        : item.Amount;
                    // Foreign lines are converted to home currency and rounded to cents. For
                    // example, 100.00 at an exchange value of 1.2345 gives 123.45.
                    linArray = wHReceiving.IsForeign ? Math.Round((linLineTotal * wHReceiving.ExchangeValue), 2) : linLineTotal;
                    // Unit cost in stock units, rounded to cents. For example, 123.45 over 4 stock
                    // units gives 30.86. A RecdStockQty of zero raises DivideByZeroException,
                    // which aborts the whole posting.
                    invTot3 = Math.Round((linArray / item.RecdStockQty), 2);

                    // Adds the received stock as a positive quantity and value under line number
                    // cnt. All trailing options are left at their zero/false defaults.
                    invEntries.Add(item.PartNumber, item.Location, item.RecdStockQty, cnt, true, linArray, invTot3, 0,
                        item.IsDiscTAX, 0, 0, false, 0, false, false, false, false, false, null, false);

                    // Bin rows are linked to grid lines by RowId. The Where(...).ToList() result
                    // is a list even when empty, so a line without bins adds nothing.
                    var lstInvTrackBin = wHReceiving.ListInvBinExtRowid.Where(x => x.RowId == item.RowId)?.ToList();
                    if (lstInvTrackBin != null)
                    {
                        foreach (var invTrackBin in lstInvTrackBin)
                        {
                            // Bin quantities are entered in buying units and scaled to stock units
                            // with BuyToStock; for example, 2 cartons at 12 per carton post 24.
                            // Every bin row of the line is posted against the line's own BinId.
                            invEntries.AddBinEntries(invTrackBin.PartNumber, invTrackBin.LocName,
                                invTrackBin.IssueQty * item.BuyToStock, cnt, Convert.ToInt64(item.BinId), false, null);
                        }
                    }
                }

                // The batch is committed here, before SetupGLJournalEntry reads invEntries.Entries
                // to build the GL lines, the same order used by the removal and reversal paths.
                invEntries.CommitJournal(false, false, true, false);

                // Returns the new GL journal number. SetupGLJournalEntry returns 0 when the linked
                // accounts cannot be loaded.
                var jourIDGL = SetupGLJournalEntry(wHReceiving, invEntries);

                // The header must exist before its detail lines are inserted. It stores the
                // inventory tracking id and the journal id produced above.
                InsertOrderHeaderRecord(wHReceiving, invEntries, jourIDGL);

                //CreateOrderDocPGDT
                InsertDetailLines(wHReceiving, invEntries);

                // Runs after the detail procedure has changed lot stock in the same transaction.
                // It reads lot quantities as they stand after this receipt, and a negative one
                // throws and rolls everything back.
                ValidationCheckForLotNumbers(wHReceiving);

                SaveDimensions(wHReceiving);

                // Despite its name, this updates the source purchase order's remaining quantities
                // and status and records the last used GRV number.
                FindTermsForInvoice(wHReceiving, jourIDGL, isCurrentYearAdj);

                AddOriginalDocumentToRevisionTable(wHReceiving);

                // OptionalFieldsValue is iterated directly by SaveOptionalFieldsAutoComplete, so
                // it must not be null.
                SaveOptionalFieldsAutoComplete(wHReceiving.OptionalFieldsValue);

                // Attachments added before the document had a number are stored under TempGuid.
                // They are found by that key and saved again under the real document number.
                var documentEntity = new DocumentEntity();
                documentEntity.DocumentNumber = wHReceiving.TempGuid;
                // ToList runs the search completely before DocumentSave is called. Both methods
                // reuse the shared _dBContext parameter list, so the search must finish before the
                // first save.
                foreach (DocumentEntity document in DocumentSearch(documentEntity, wHReceiving.DocumentNumber).ToList())
                {

                    document.DocumentNumber = wHReceiving.DocumentNumber;
                    DocumentSave(document);
                }
                // TempGuid now points at the real number, so later attachment lookups on this
                // entity find the moved documents.
                wHReceiving.TempGuid = wHReceiving.DocumentNumber;

                // Authorization entries are saved against the final document number only after all
                // other posting steps have succeeded.
                AuthorizeTracking authorizeTracking = new AuthorizeTracking();
                authorizeTracking.Save(wHReceiving.DocumentNumber, wHReceiving.AuthorizeTrackingList);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the Document data stored for the selected Module & Document ID.
        /// </summary>
        /// <param name="DocumentID"> The selected Document ID.</param>
        /// <returns>Return nothing.</returns>
        public void DocumentDelete(long DocumentID)
        {
            try
            {
                // Deletes the stored attachments of one document id through DocumentsDelete.
                // Nothing is returned and no transaction scope is opened here.
                _dBContext.ProcedureName = "DocumentsDelete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentID", DocumentID);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes a posted receiving document in one transaction. Contra serial/lot tracking is
        /// written first, then negated inventory and GL entries are posted. As with
        /// WHReceivingProcessGRV, failures are returned in ExceptionData and the scope rolls back.
        /// </summary>
        public VendorSetPGRemoveDocumentEntity RemoveReceivingDocument(VendorSetPGRemoveDocumentEntity vendorSetPGRemoveDocumentEntity)
        {
            try
            {
                using (var transactionScope = new TransactionScope())
                {
                    vendorSetPGRemoveDocumentEntity = InsertingContraSerialLotNumberTracking(
                        vendorSetPGRemoveDocumentEntity);
                    // Both steps update and return the same entity, which is passed along so the
                    // negated totals set by InvEntriesOperations come back to the caller.
                    vendorSetPGRemoveDocumentEntity = InvEntriesOperations(vendorSetPGRemoveDocumentEntity);
                    transactionScope.Complete();
                }

                return vendorSetPGRemoveDocumentEntity;
            }
            catch (Exception ex)
            {
                vendorSetPGRemoveDocumentEntity.ExceptionData = ex;
                return vendorSetPGRemoveDocumentEntity;
            }
        }

        /// <summary>
        /// Posts the reversal of a receiving document. Each grid line is added to a new inventory
        /// batch with negative quantity, value and unit cost, and the negated bin quantities are
        /// added too. A GL journal mirroring the inventory entries is then balanced against the GRV
        /// linked account and committed, and the inventory tracking is linked to that journal.
        /// </summary>
        private VendorSetPGRemoveDocumentEntity InvEntriesOperations(VendorSetPGRemoveDocumentEntity vendorSetPGRemoveDocumentEntity)
        {
            try
            {

                var invEntries = new InvEntry(InvEntryTypeEnum.ietPOPlusOrInAdjMinus, vendorSetPGRemoveDocumentEntity.DocDate);
                // With no grid lines the batch stays empty, but the GL entry and inventory commit
                // below still run.
                if (vendorSetPGRemoveDocumentEntity.GridData != null && vendorSetPGRemoveDocumentEntity.GridData.Count > 0)
                {

                    for (var i = 0; i < vendorSetPGRemoveDocumentEntity.GridData.Count; i++)
                    {
                        decimal subTotal = 0;
                        // Uses the same line total rule as a receipt: the tax object's subtotal
                        // when one exists and tax is set up, otherwise the plain Amount.
                        var lineArray = vendorSetPGRemoveDocumentEntity.GridData[i].TaxObj != null && !vendorSetPGRemoveDocumentEntity.TaxCodes.TaxNotSetup
                                ? ((clTaxLine)vendorSetPGRemoveDocumentEntity.GridData[i].TaxObj).ReturnSubTotal()
                                : vendorSetPGRemoveDocumentEntity.GridData[i].Amount;
                        // Foreign lines are converted to home currency at the document's exchange
                        // rate and rounded to cents.
                        subTotal = vendorSetPGRemoveDocumentEntity.IsForeign ? Math.Round((lineArray * vendorSetPGRemoveDocumentEntity.ExchangeRate), 2) : lineArray;
                        decimal perUnit = 0;
                        // Unit cost is taken from the positive subtotal and negated below. A
                        // RecdStockQty of zero raises DivideByZeroException.
                        perUnit = Math.Round((subTotal / vendorSetPGRemoveDocumentEntity.GridData[i].RecdStockQty), 2);
                        // Every figure is negated so the removal cancels the receipt. For example,
                        // a subtotal of 120.00 over 8 units posts -8 units, -120.00 and -15.00 per
                        // unit.
                        invEntries.Add(vendorSetPGRemoveDocumentEntity.GridData[i].PartNumber,
                            vendorSetPGRemoveDocumentEntity.GridData[i].Location,
                            vendorSetPGRemoveDocumentEntity.GridData[i].RecdStockQty * (-1), i, true,
                            subTotal * (-1), perUnit * (-1), 0, false, 0, 0, false, 0, false, false, false, false,
                            false, null, false);

                        // Bin rows of this grid line, matched by RowId. Their quantities are
                        // scaled to stock units with BuyToStock, negated, and posted to each bin
                        // row's own BinId.
                        var lstInvTrackBin = vendorSetPGRemoveDocumentEntity.ListInvBinExtRowId.Where(x => x.RowId == vendorSetPGRemoveDocumentEntity.GridData[i].RowId)?.ToList();
                        if (lstInvTrackBin != null)
                        {
                            foreach (var invTrackBin in lstInvTrackBin)
                            {
                                invEntries.AddBinEntries(invTrackBin.PartNumber, invTrackBin.LocName,
                                    invTrackBin.IssueQty * vendorSetPGRemoveDocumentEntity.GridData[i].BuyToStock * (-1),
                                    i + 1, invTrackBin.BinId, false, null);
                            }
                        }
                    }
                }

                invEntries.CommitJournal(false, false, true, false);
                // Totals are negated on the entity itself, so the caller gets negative totals
                // back. The GRV balancing below reads the negated SubTotal.
                vendorSetPGRemoveDocumentEntity.SubTotal = vendorSetPGRemoveDocumentEntity.SubTotal * (-1);
                vendorSetPGRemoveDocumentEntity.VATTotal = vendorSetPGRemoveDocumentEntity.VATTotal * (-1);
                vendorSetPGRemoveDocumentEntity.GrandTotal = vendorSetPGRemoveDocumentEntity.GrandTotal * (-1);
                // Reads the vendor description for the journal comment, looking the vendor up by
                // VendNumber. If the vendor is missing, FirstOrDefault returns null and reading
                // strVendDesc throws.
                var vendDesc = _dBContext.Repository<tblVendor>().Table().FirstOrDefault(c => c.strVendName == vendorSetPGRemoveDocumentEntity.VendNumber).strVendDesc;
                var glEntry = new GLEntry(vendorSetPGRemoveDocumentEntity.DocDate, vendorSetPGRemoveDocumentEntity.VendCurrencyCode, vendorSetPGRemoveDocumentEntity.ExchangeRate, false, vendorSetPGRemoveDocumentEntity.UserName);
                glEntry.CallingModule = GLEntry.JournalModule.aecjm_VendorsAndPurchases;
                glEntry.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Purchases;
                glEntry.BankReconType = GLEntry.BankReconTransModuleTypes.Vendor;
                glEntry.CustVendGenInvID = vendorSetPGRemoveDocumentEntity.VendNumber;
                glEntry.EntryType = GLEntry.JournalEntryType.aecjet_PurchaseInvoices;
                glEntry.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                // Journal comment is the vendor code, its description and the text "Remove Doc";
                // Source carries the document number.
                glEntry.Comment = vendorSetPGRemoveDocumentEntity.VendNumber + " - " + vendDesc + ", Remove Doc";
                glEntry.Source = vendorSetPGRemoveDocumentEntity.DocNumber;


                // Each inventory entry produces up to four GL lines: revenue, expense, variance
                // and, when stock is integrated with the ledger, asset. The third argument of
                // AddEntry is the credit flag given by the inventory entry.
                for (var i = 0; i < invEntries.EntriesCount; i++)
                {

                    glEntry.AddEntry(invEntries.Entries(i).RevenueAccount, invEntries.Entries(i).AmountRevenue,
                        invEntries.Entries(i).AmountRevenueIsCredit, vendorSetPGRemoveDocumentEntity.DocNumber,
                        vendorSetPGRemoveDocumentEntity.DocumentDepartment, 0, "", false, "", 0, false, false, false);
                    glEntry.AddEntry(invEntries.Entries(i).ExpenseAccount, invEntries.Entries(i).AmountExp,
                        invEntries.Entries(i).AmountExpIsCredit, vendorSetPGRemoveDocumentEntity.DocNumber,
                        vendorSetPGRemoveDocumentEntity.DocumentDepartment, 0, "", false, "", 0, false, false, false);
                    glEntry.AddEntry(invEntries.Entries(i).VarianceAccount, invEntries.Entries(i).AmountVariance,
                        invEntries.Entries(i).AmountVarianceIsCredit, vendorSetPGRemoveDocumentEntity.DocNumber,
                        vendorSetPGRemoveDocumentEntity.DocumentDepartment, 0, "", false, "", 0, false, false, false);
                    if (!SystemVariables.PL_NonIntegratedStock)
                    {
                        glEntry.AddEntry(invEntries.Entries(i).AssetAccount, invEntries.Entries(i).AmountAsset,
                            invEntries.Entries(i).AmountAssetIsCredit, vendorSetPGRemoveDocumentEntity.DocNumber,
                            vendorSetPGRemoveDocumentEntity.DocumentDepartment, 0, "", false, "", 0, false, false,
                            false);
                    }
                }

                // Balances the journal on the GRV linked account. A positive SubTotal is credited
                // (true) and a negative one is debited at its absolute value; a zero SubTotal adds
                // no line. After the negation above, a normal receipt of 250.00 arrives here as
                // -250.00 and is debited 250.00.
                if (!vendorSetPGRemoveDocumentEntity.IsForeign)
                {
                    if (vendorSetPGRemoveDocumentEntity.SubTotal > 0)
                    {
                        glEntry.AddEntry(glEntry.LinkedAccounts.GRV, vendorSetPGRemoveDocumentEntity.SubTotal, true,
                            vendorSetPGRemoveDocumentEntity.DocNumber, vendorSetPGRemoveDocumentEntity.DocumentDepartment, 0, "", false, "", 0, false, false, false);
                    }
                    else if (vendorSetPGRemoveDocumentEntity.SubTotal < 0)
                    {
                        glEntry.AddEntry(glEntry.LinkedAccounts.GRV, vendorSetPGRemoveDocumentEntity.SubTotal * (-1),
                            false, vendorSetPGRemoveDocumentEntity.DocNumber, vendorSetPGRemoveDocumentEntity.DocumentDepartment, 0, "", false, "", 0, false, false, false);
                    }
                }
                else
                {
                    // Foreign documents post the home amount, rounded to cents, and pass the
                    // foreign SubTotal as the sixth argument. For example, -100 at 1.5 gives a
                    // debit of 150.00 with foreign 100.
                    decimal ofTotal = vendorSetPGRemoveDocumentEntity.SubTotal *
                                      vendorSetPGRemoveDocumentEntity.ExchangeRate;
                    ofTotal = Math.Round(ofTotal, 2);
                    if (vendorSetPGRemoveDocumentEntity.SubTotal > 0)
                    {
                        glEntry.AddEntry(glEntry.LinkedAccounts.GRV, ofTotal, true,
                            vendorSetPGRemoveDocumentEntity.DocNumber, vendorSetPGRemoveDocumentEntity.DocumentDepartment,
                            vendorSetPGRemoveDocumentEntity.SubTotal, "", false, "", 0, false, false, false);
                    }
                    else if (vendorSetPGRemoveDocumentEntity.SubTotal < 0)
                    {
                        glEntry.AddEntry(glEntry.LinkedAccounts.GRV, ofTotal * (-1), false,
                            vendorSetPGRemoveDocumentEntity.DocNumber, vendorSetPGRemoveDocumentEntity.DocumentDepartment,
                            vendorSetPGRemoveDocumentEntity.SubTotal * (-1), "", false, "", 0, false, false, false);
                    }
                }
                // The helper carries the delivery advice account. The currency exchange account is
                // set only when the linked accounts provide one.
                var glEntryHelper = new GLEntryHelperEntity
                {
                    LinkedAcctTrans_DeliveryAdvice = glEntry.LinkedAccounts.DeliveryAdvice
                };
                if (glEntry.LinkedAccounts.CurrencyExchange != null) glEntryHelper.LinkedAcctTrans_CurrencyExchange = glEntry.LinkedAccounts.CurrencyExchange;

                glEntry.uCommit(glEntryHelper);

                var jourIDGL = glEntry.RETURNTransJournalNumber;
                // Links the inventory tracking to the journal just created, with "Remove Doc" as
                // the text and an empty user name when none was given.
                invEntries.uCommitInvTrans(jourIDGL, InvTrackingModuleTypesEnum.Purchases, vendorSetPGRemoveDocumentEntity.DocNumber, "Remove Doc", vendorSetPGRemoveDocumentEntity.UserName ?? string.Empty);
                return vendorSetPGRemoveDocumentEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first string produced by GetCountPartNo for the part, or null when it
        /// returns no row.
        /// </summary>
        public string GetCountPartNo(string partNumber)
        {
            _dBContext.ProcedureName = "GetCountPartNo";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("PartNumber", partNumber);
            return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }


        /// <summary>
        /// Builds the receiving report dataset. Unlike the other calls, it passes the procedure
        /// name and the parameter collection directly to ExecWithStoreProcedureDataset, so the
        /// parameter names must match the procedure exactly.
        /// </summary>
        public DataSet FillReceivingReportData(string docNumber, bool isVendStockCodes, string vendName, bool isDisplayLogo, string location, bool isPrintCheck)
        {
            try
            {
                _dBContext.ProcedureName = "FillReceivingReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("isPrintCheck", isPrintCheck);
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("isVendStockCodes", isVendStockCodes);
                _dBContext.AddParameters("Vendor", vendName);
                _dBContext.AddParameters("LocationCriteria", location);
                _dBContext.AddParameters("isDisplayLogo", isDisplayLogo);
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Marks a receiving document as printed or emailed and saves. No TransactionScope is
        /// opened, so this joins an ambient transaction only if the caller has one.
        /// </summary>
        public string UpdateReceivingPrint(string docNumber, bool isEmailed)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateReceivingPrint";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("isEmailed", isEmailed);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the purchase order header to load into a new receiving document.
        /// </summary>
        public IEnumerable<OrderDocPEntity> GetOrderDocPForLoadDocReceiving(string pONumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocPForLoadDocReceiving";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", pONumber);
                return _dBContext.ExecWithStoreProcedure<OrderDocPEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the purchase order lines to load into a new receiving document.
        /// </summary>
        public IEnumerable<OrderDocPDTEntity> GetOrderDocPDTForLoadDocReceiving(string pONumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocPDTForLoadDocReceiving";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", pONumber);
                return _dBContext.ExecWithStoreProcedure<OrderDocPDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region ADD-ONS
        /// <summary>
        /// Writes contra serial/lot tracking for a removed receiving document through
        /// RemoveDocumentReceiving. The serial rows go as a SerialNumberTrackingTableType
        /// parameter, which is null when the entity has no serial data. The serial type is fixed to
        /// GRV, the control type to Lot, and the current time is sent.
        /// </summary>
        private VendorSetPGRemoveDocumentEntity InsertingContraSerialLotNumberTracking(VendorSetPGRemoveDocumentEntity vendorSetPGRemoveDocumentEntity)
        {
            try
            {
                var sqlParameter = new SqlParameter
                {
                    ParameterName = "@SerialNumberTrackingData"
                };
                sqlParameter.SqlDbType = SqlDbType.Structured;
                // A null or empty serial list leaves the structured value null, so the procedure
                // still runs with the header values.
                sqlParameter.Value = vendorSetPGRemoveDocumentEntity.SerialUserDataEntity != null && vendorSetPGRemoveDocumentEntity.SerialUserDataEntity.Count() > 0
                    ? CreateSqlDataRecordsForSerialNumbersList(vendorSetPGRemoveDocumentEntity.SerialUserDataEntity)
                    : null;
                sqlParameter.TypeName = "SerialNumberTrackingTableType";

                _dBContext.CreateParameters();
                _dBContext.ExecuteWithStoreProcedure("RemoveDocumentReceiving @userName, @DocumentNumber,@SerialType,@SerialLotControlType,@CurrentTime, @SerialNumberTrackingData",
                    new SqlParameter("userName", SqlDbType.NVarChar, 40)
                    {
                        Value = vendorSetPGRemoveDocumentEntity.UserName ??
                                string.Empty
                    },
                    new SqlParameter("DocumentNumber", SqlDbType.NVarChar, 100)
                    {
                        Value = vendorSetPGRemoveDocumentEntity.DocNumber == null ? string.Empty : vendorSetPGRemoveDocumentEntity.DocNumber
                    },
                    new SqlParameter("@SerialType", SqlDbType.TinyInt) { Value = (int)SerialNumberTypesEnum.GRV },
                    new SqlParameter("@SerialLotControlType", SqlDbType.TinyInt) { Value = (int)SerialLotTypeEnum.Lot },
                    new SqlParameter("@CurrentTime", SqlDbType.DateTime) { Value = DateTime.Now },
                    sqlParameter

                    );
                _dBContext.Save();
                return vendorSetPGRemoveDocumentEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Streams serial rows in the SerialNumberTrackingTableType layout, with 17 columns whose
        /// ordinal order must match the server type. One SqlDataRecord is refilled and yielded for
        /// each item, the usual way of streaming a table-valued parameter, so every row must set
        /// each column it needs.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSerialNumbersList(List<VendorPGSerialNumberEntity> serialNumberList)
        {
            var smd = new[]
            {
                new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                new SqlMetaData("UserName", SqlDbType.NVarChar, 20),
                new SqlMetaData("SerialLotType", SqlDbType.TinyInt),
                new SqlMetaData("SerialLotQty", SqlDbType.Money),
                new SqlMetaData("DocID", SqlDbType.NVarChar, 50),
                new SqlMetaData("LineNo", SqlDbType.Int),
                new SqlMetaData("Qty", SqlDbType.Money),
                new SqlMetaData("Location", SqlDbType.NVarChar, 10),
                new SqlMetaData("Status", SqlDbType.TinyInt),
                new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                new SqlMetaData("IsDimensionExist", SqlDbType.Bit),
                new SqlMetaData("DimensionDate", SqlDbType.SmallDateTime),
                new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime),
                new SqlMetaData("Dimension", SqlDbType.NVarChar, -1),
                new SqlMetaData("BinID", SqlDbType.BigInt)
            };

            var fileRow = new SqlDataRecord(smd);
            foreach (var record in serialNumberList)
            {
                fileRow.SetSqlString(0, record.PartNumber);
                fileRow.SetSqlString(1, record.SerialNumber);
                fileRow.SetSqlString(2, record.UserName);
                fileRow.SetSqlByte(3, (byte)record.SerialLotType);
                fileRow.SetSqlString(5, record.DocID);
                fileRow.SetSqlInt32(6, record.LineNo);
                fileRow.SetSqlMoney(7, record.Qty);
                fileRow.SetSqlString(8, record.Location);
                // A missing expiry date is written as SQL NULL rather than a default date.
                fileRow.SetSqlDateTime(11, record.ExpiryDate == null
                    ? SqlDateTime.Null
                    : Convert.ToDateTime(record.ExpiryDate));
                // Every row is written with status StatusIn, today's date as UpdatedDate, and a
                // null DimensionDate.
                fileRow.SetSqlByte(9, (byte)SerialNumberStatusEnum.StatusIn);
                fileRow.SetSqlMoney(4, record.SerialLotQty);
                fileRow.SetSqlBoolean(10, record.IsExpiryDate);
                fileRow.SetSqlDateTime(13, SqlDateTime.Null);
                fileRow.SetSqlDateTime(14, DateTime.Today);
                // The IsDimensionExist bit is copied from the entity's IsDimensionExists flag.
                if (record.IsDimensionExists)
                    fileRow.SetSqlBoolean(12, true);
                else
                    fileRow.SetSqlBoolean(12, false);
                fileRow.SetSqlInt64(15, record.BinID == null
                    ? SqlInt64.Null
                    : Convert.ToInt64(record.BinID));

                yield return fileRow;
            }
        }

        /// <summary>
        /// Returns every serial/lot row of one receiving line through OrderDocPGDTSerialDataList.
        /// </summary>
        public IEnumerable<OrderDocPDTSerialEntity> OrderDocPGDTSerialDataList(string docNumber, int lineNo)
        {
            try
            {
                _dBContext.ProcedureName = "OrderDocPGDTSerialDataList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("LineNo", lineNo);
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<OrderDocPDTSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get the already existing value of the transaction from the stock-on-hand using receiving document number and line number.
        /// </summary>
        /// <param name="docNumber"></param>
        /// <param name="LineNo"></param>
        /// <returns></returns>
        public OrderDocPGDTEntity GetOrderDocPGDT(string docNumber, int LineNo)
        {
            try
            {
                // Only StockQty and StockQtyRemain are projected. All other fields keep their
                // defaults, and null is returned when the document and line pair is not found.
                return
                  _dBContext.Repository<tblOrderDocPGDT>().Table().Where(i => i.strOrdPGDocID == docNumber && i.intLineNo == LineNo).
                      Select(contractBill => new OrderDocPGDTEntity
                      {
                          StockQty = contractBill.decStockQty,
                          StockQtyRemain = contractBill.decStockQtyRemain
                      }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// To Check for duplicate part number and location.
        /// </summary>
        /// <returns></returns>
        public OrderDocPGDTEntity CheckDupPartNoLocation(string docNumber)
        {
            try
            {
                // Returns the first row produced by CheckDupPartNoLocation, or null when it finds
                // no duplicate.
                _dBContext.ProcedureName = "CheckDupPartNoLocation";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<OrderDocPGDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// To Get Receiving details data.
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        public IEnumerable<OrderDocPGDTEntity> GetOrderDocPGData(string docNumber)
        {
            try
            {
                // Returns the receiving lines produced by GetOrderDocPGData for the document.
                _dBContext.ProcedureName = "GetOrderDocPGData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<OrderDocPGDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Searches the attached documents matching the given document data.
        /// </summary>
        /// <param name="documentEntity"></param>
        /// <param name="DocNum"></param>
        /// <returns></returns>
        public IEnumerable<DocumentEntity> DocumentSearch(DocumentEntity documentEntity, string DocNum)
        {
            try
            {
                // Every search field is sent, with null properties passed as DBNull. The file
                // content goes as binary. The scope joins an ambient transaction, such as the one
                // opened by WHReceivingProcessGRV.
                using (var transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DocumentSearch";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocumentID", (object)documentEntity.DocumentID ?? DBNull.Value);
                    _dBContext.AddParameters("DocumentNumber", (object)documentEntity.DocumentNumber ?? DBNull.Value);
                    _dBContext.AddParameters("FileName", (object)documentEntity.FileName ?? DBNull.Value);
                    _dBContext.AddParameters("Description", (object)documentEntity.Description ?? DBNull.Value);
                    _dBContext.AddParameters("Extension", (object)documentEntity.Extension ?? DBNull.Value);
                    _dBContext.AddParameters("File", (object)documentEntity.File ?? DBNull.Value, DbType.Binary);
                    _dBContext.AddParameters("Modified", (object)documentEntity.Modified ?? DBNull.Value);
                    _dBContext.AddParameters("Type", (object)documentEntity.Type ?? DBNull.Value);
                    _dBContext.AddParameters("Size", (object)documentEntity.Size ?? DBNull.Value);
                    _dBContext.AddParameters("UserName", (object)documentEntity.UserName ?? DBNull.Value);
                    _dBContext.AddParameters("IsEnc", (object)documentEntity.IsEnc ?? DBNull.Value);
                    _dBContext.AddParameters("AttachOn", (object)documentEntity.AttachOn ?? DBNull.Value);
                    _dBContext.AddParameters("LineNo", (object)documentEntity.LineNo ?? DBNull.Value);
                    _dBContext.AddParameters("IsItemLine", (object)documentEntity.ItemLine ?? DBNull.Value);
                    _dBContext.AddParameters("IsPosted", (object)documentEntity.IsPosted ?? DBNull.Value);
                    var documents = _dBContext.ExecWithStoreProcedure<DocumentEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    // Complete runs after ExecWithStoreProcedure returns. InvenoryEntries calls
                    // ToList on the result at once, so the query has been consumed before the
                    // shared _dBContext parameters are reused.
                    transactionScope.Complete();
                    return documents;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves the attached document data.
        /// </summary>
        /// <param name="documentEntity"></param>
        /// <returns></returns>
        public string DocumentSave(DocumentEntity documentEntity)
        {
            try
            {
                // Saves one attachment row through DocumentSave, with null properties sent as
                // DBNull. It returns the lowercase "done", unlike the "Done" returned elsewhere,
                // so callers that compare the text must match the case.
                using (var transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DocumentSave";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocumentID", (object)documentEntity.DocumentID ?? DBNull.Value);
                    _dBContext.AddParameters("DocumentNumber", (object)documentEntity.DocumentNumber ?? DBNull.Value);
                    _dBContext.AddParameters("FileName", (object)documentEntity.FileName ?? DBNull.Value);
                    _dBContext.AddParameters("Description", (object)documentEntity.Description ?? DBNull.Value);
                    _dBContext.AddParameters("Extension", (object)documentEntity.Extension ?? DBNull.Value);
                    _dBContext.AddParameters("File", (object)documentEntity.File ?? DBNull.Value, DbType.Binary);
                    _dBContext.AddParameters("Modified", (object)documentEntity.Modified ?? DBNull.Value);
                    _dBContext.AddParameters("Type", (object)documentEntity.Type ?? DBNull.Value);
                    _dBContext.AddParameters("Size", (object)documentEntity.Size ?? DBNull.Value);
                    _dBContext.AddParameters("UserName", (object)documentEntity.UserName ?? DBNull.Value);
                    _dBContext.AddParameters("IsEnc", (object)documentEntity.IsEnc ?? DBNull.Value);
                    _dBContext.AddParameters("AttachOn", (object)documentEntity.AttachOn ?? DBNull.Value);
                    _dBContext.AddParameters("IsItemLine", (object)documentEntity.ItemLine ?? DBNull.Value);
                    _dBContext.AddParameters("LineNo", (object)documentEntity.LineNo ?? DBNull.Value);
                    _dBContext.AddParameters("IsPosted", (object)documentEntity.IsPosted ?? DBNull.Value);
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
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
        /// To Save Original document to Revisions table
        /// </summary>
        /// <param name="wHReceiving"></param>
        private void AddOriginalDocumentToRevisionTable(WHReceivingHelperEntity wHReceiving)
        {
            try
            {
                long revId = 0;
                if (_dBContext.Repository<tblInvoiceDocREV>().Table().Count() == 0)
                    revId = 1;
                else
                    revId = _dBContext.Repository<tblInvoiceDocREV>().Table().Max(a => a.lngEntID) + 1;

                var RevisionNumber = Convert.ToInt32(_dBContext.Repository<tblInvoiceDocREV>().Table().Where(x => x.strInvDocID == wHReceiving.DocumentNumber).Max(a => a.intRevisionNumber));
                RevisionNumber = RevisionNumber + 1;
                int RevisionCreationModule = Convert.ToInt32(NorreLio.Obberen.Common.Settings.mEntEnums.PL_RevisionDocumentModuleType.GreenGRV);

                _dBContext.ProcedureName = "InsertInvoiceDocREVAndREVDTREceiving";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentNumber", wHReceiving.DocumentNumber);
                _dBContext.AddParameters("RevID", revId);
                _dBContext.AddParameters("ReferenceNumber", RevisionNumber);
                _dBContext.AddParameters("Module", RevisionCreationModule);
                _dBContext.AddParameters("RevisionNumberStatus", NorreLio.Obberen.Common.Settings.mEntEnums.PL_DocumentRevisionStatus.dtnCurrent);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();


            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// To Save Optional autocomplete values to Autocomplete table for future references.
        /// </summary>
        /// <param name="autoCompleteList"></param>
        /// <returns></returns>
        public string SaveOptionalFieldsAutoComplete(List<AutoCompleteEntity> autoCompleteList)
        {
            try
            {
                using (var transactionScope = new TransactionScope())
                {
                    foreach (AutoCompleteEntity autoCompleteItem in autoCompleteList)
                    {
                        try
                        {
                            _dBContext.Repository<tblAutoComplete>().Insert(new tblAutoComplete()
                            {
                                intField = autoCompleteItem.Field,
                                strValue = autoCompleteItem.Value,
                                intModule = autoCompleteItem.Module
                            });
                            _dBContext.Save();
                        }
                        catch (SqlException ex)
                        {
                            if (ex.Number != 2627)
                                throw ex;
                        }
                        catch (Exception ex)
                        {
                            throw ex;

                        }
                    }
                    transactionScope.Complete();
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// To Add Vendor transactions to master invoice table.
        /// </summary>
        /// <param name="wHReceiving"></param>
        /// <param name="jourIDGL"></param>
        private void FindTermsForInvoice(WHReceivingHelperEntity wHReceiving, long jourIDGL, bool isCurrentYearAdj = false)
        {
            try
            {

                bool POClosed = false;
                long POQtyDiff = 0;
                if (wHReceiving.IsAdjusting)
                {

                    // For adjustments, CheckPOOpenData supplies whether the PO is cleared and its
                    // quantity difference. When no row comes back, both keep their defaults, false
                    // and 0.
                    _dBContext.ProcedureName = "CheckPOOpenData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocNumber", wHReceiving.DocumentNumber);
                    var pOData = _dBContext.ExecWithStoreProcedure<OrderDocPGDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    if (pOData != null)
                    {
                        POClosed = pOData.IsCleared;
                        POQtyDiff = pOData.POQtyDiff;
                    }

                    // This modal warning is shown whenever the PO is not flagged cleared, and it
                    // blocks until the user closes it while the transaction stays open.
                    if (!POClosed)
                        MessageBox.Show("The Purchase Order Remaining Quantities won't be Recalculated due to the Purchase Order being Closed.",
                            SystemVariables.ApplicationProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }

                // New receipts always update the PO. Adjustments do so only when POClosed is true
                // and POQtyDiff is greater than 0.
                if (!wHReceiving.IsAdjusting || (POClosed && POQtyDiff > 0))
                {
                    if (POClosed && POQtyDiff > 0)
                    {
                        _dBContext.ProcedureName = "UpdatePOStockRemain";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocNumber", wHReceiving.DocumentNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                    }

                    var convertLineList = new clPOConvert();
                    // Collects the PO lines that still have non-zero remaining stock and buy
                    // quantities. Fully received lines are left out, so receiving lines pointing
                    // at them fail the check below.
                    foreach (tblOrderDocPDT poConvert in _dBContext.Repository<tblOrderDocPDT>().Table().Where(
                        y => y.strOrdPDocID == wHReceiving.ConvertingDocNumber && y.decStockQtyRemain != 0 &&
                             y.decBuyQtyRemain != 0))
                    {
                        var poConvertItem = new clPOLines();
                        poConvertItem.PartNumber = poConvert.strPartNumber;
                        poConvertItem.LineNo = poConvert.intLineNo;
                        poConvertItem.QtyOriginalBuy = poConvert.decBuyQty;
                        poConvertItem.QtyOriginalBuyRemain = poConvert.decBuyQtyRemain;
                        poConvertItem.QtyOriginal = poConvert.decStockQty;
                        poConvertItem.QtyRemaining = poConvert.decStockQtyRemain;
                        poConvertItem.Location = poConvert.strLocation;
                        convertLineList.Add(poConvertItem);
                    }

                    foreach (WHReceivingEntity item in wHReceiving.PurchasesEntities)
                    {
                        if (item.PartNumber != null && item.PartNumber.Length > 0)
                        {
                            // Each receiving line with a part number must match an open PO line by
                            // line number. Otherwise AlreadyConvertedLineMessage is thrown and the
                            // whole posting rolls back.
                            var lineNo = Convert.ToInt32(item.LineNumber);
                            if (!convertLineList.LineExists(lineNo))
                            {
                                throw new InvalidUserOperationException(ExceptionMessage.AlreadyConvertedLineMessage);
                            }

                            // Records the received buy and stock quantities on the matched PO
                            // line, and clPOLines uses them to work out the new remaining values.
                            convertLineList.POLinesByLineNo(lineNo).QtyONINVOICEBUY = item.ReceivedQty;
                            convertLineList.POLinesByLineNo(lineNo).QtyONINVOICESTOCK = item.RecdStockQty;
                        }
                    }

                    foreach (clPOLines convertLine in convertLineList)
                    {
                        _dBContext.ProcedureName = "UpdateOrderDocPDTData";
                        _dBContext.CreateParameters();
                        // Writes the remaining buy and stock quantities computed by clPOLines for
                        // each open line, including lines this receipt did not touch.
                        _dBContext.AddParameters("BuyRem", convertLine.ReturnQtyRemainingBuyNew());
                        _dBContext.AddParameters("StockRem", convertLine.ReturnQtyRemainingStock());
                        _dBContext.AddParameters("PONumber", wHReceiving.ConvertingDocNumber);
                        _dBContext.AddParameters("POline", convertLine.LineNo);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                        // When partial deliveries are set to Cancel and any buy quantity is still
                        // outstanding, the backorder is marked for cancellation. The flag can also
                        // arrive already set on the entity.
                        if (convertLine.ReturnQtyRemainingBuy() > 0 && wHReceiving.PartDeliveriesRequired == (int)ARPartialBackordersEnum.Cancel)
                            if (!wHReceiving.isCancellBackOrder)
                                wHReceiving.isCancellBackOrder = true;
                    }

                    // A fully received PO gets its header updated through
                    // UpdatePurchasesOrderDocument with the current time and user. Otherwise, a
                    // cancelled backorder only sets the PO's cleared flag.
                    if (convertLineList.POCompleted())
                    {
                        _dBContext.ProcedureName = "UpdatePurchasesOrderDocument";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("SystemDate", DateTime.Now);
                        _dBContext.AddParameters("UserName", wHReceiving.UserName);
                        _dBContext.AddParameters("DocNumber", wHReceiving.ConvertingDocNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    else if (wHReceiving.isCancellBackOrder)
                    {
                        _dBContext.ProcedureName = "UpdateOrderDocPClearedFlag";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocNumber", wHReceiving.ConvertingDocNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                    var invOnOrder = new InvOnOrder();
                    // Resynchronises the on-order quantities for the converted PO after its
                    // remaining quantities have changed.
                    invOnOrder.SyncOnOrder(false, wHReceiving.ConvertingDocNumber);

                    _dBContext.ProcedureName = "UpdateVendorsOnOpenPO";
                    _dBContext.CreateParameters();
                    // The same vendor name is passed for both procedure parameters.
                    _dBContext.AddParameters("strCust1", wHReceiving.VendName);
                    _dBContext.AddParameters("strCust2", wHReceiving.VendName);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    // Stores NextGRNumber as the last used GRV number. Any failure here is
                    // swallowed, so the posting continues without it.
                    try
                    {
                        _dBContext.ProcedureName = "UpdateLastGVNumber";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("GVNumber", wHReceiving.NextGRNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// To Save dimensions data if exists. 
        /// </summary>
        /// <param name="wHReceiving"></param>
        private void SaveDimensions(WHReceivingHelperEntity wHReceiving)
        {
            try
            {
                List<InvoiceDocDimensionsEntity> invoiceDocDimensionList = new List<InvoiceDocDimensionsEntity>();
                if (wHReceiving.DimensionsList != null && wHReceiving.DimensionsList.Count > 0)
                {
                    foreach (var dims in wHReceiving.DimensionsList)
                    {

                        foreach (var dim in dims.ProfileItems)
                        {

                            long qty = 0;
                            for (int i = 0; i < wHReceiving.PurchasesEntities.Count; i++)
                            {
                                if (dims.DocGUID == wHReceiving.PurchasesEntities[i].DimensionGUID)
                                {
                                    qty = i + 1;
                                    break;
                                }
                            }

                            if (qty > 0)
                            {
                                invoiceDocDimensionList.Add(new InvoiceDocDimensionsEntity()
                                {
                                    InvDocID = wHReceiving.DocumentNumber,
                                    DocLineNo = Convert.ToInt32(qty),
                                    DimLineNo = dim.LineNo,
                                    DimColNo = dim.ColNo,
                                    Value = dim.Value,
                                    DimColHeading = dim.ColHeading,
                                    IsVisible = dim.Visible,
                                    IsAllowEditing = dim.AllowEditing
                                });
                            }
                        }
                    }
                    // Passes true for IsDeleteRecordFirst along with the document number, and
                    // calls the procedure even when no row matched a line.
                    InvoiceDocDimensionsDataInsert(invoiceDocDimensionList, true, wHReceiving.DocumentNumber);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// To Insert dimensions data to My Database.
        /// </summary>
        /// <param name="invoiceDocDimensionsEntityList"></param>
        /// <param name="isDeleteRecordFirst"></param>
        /// <param name="documentNumber"></param>
        private void InvoiceDocDimensionsDataInsert(List<InvoiceDocDimensionsEntity> invoiceDocDimensionsEntityList, bool isDeleteRecordFirst, string documentNumber)
        {
            try
            {
                // An empty list is sent as a null structured value, so the procedure receives no
                // rows but still gets the delete flag and the document number.
                _dBContext.ExecuteWithStoreProcedure("InsertInvoiceDocPDimensions @InvoiceDocDimensionsData, @IsDeleteRecordFirst ,@DocumentNumber", new SqlParameter
                {
                    ParameterName = "@InvoiceDocDimensionsData",
                    SqlDbType = SqlDbType.Structured,
                    Value = invoiceDocDimensionsEntityList.Count() > 0 ? CreateSqlDataRecordsForDimensions(invoiceDocDimensionsEntityList) : null,
                    TypeName = "InvoiceDocDimensionsTableType"
                },
                new SqlParameter("IsDeleteRecordFirst", SqlDbType.Bit) { Value = isDeleteRecordFirst },
                new SqlParameter("DocumentNumber", SqlDbType.NVarChar) { Value = documentNumber }
                );

                _dBContext.Save();
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Streams dimension rows in the InvoiceDocDimensionsTableType layout, eight columns in the
        /// order below. One record is reused and refilled for each item.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForDimensions(IEnumerable<InvoiceDocDimensionsEntity> invoiceDocDimensionsEntityList)
        {
            var smd = new[]
            {
                new SqlMetaData("InvDocID", SqlDbType.NVarChar,100),
                new SqlMetaData("DocLineNo", SqlDbType.Int),
                new SqlMetaData("DimLineNo", SqlDbType.Int),
                new SqlMetaData("DimColNo", SqlDbType.Int),
                new SqlMetaData("Value", SqlDbType.Money),
                new SqlMetaData("DimColHeading", SqlDbType.NVarChar,200),
                 new SqlMetaData("IsVisible", SqlDbType.Bit),
                new SqlMetaData("IsAllowEditing", SqlDbType.Bit)
            };

            var fileRow = new SqlDataRecord(smd);
            foreach (InvoiceDocDimensionsEntity invoiceDocDimensionsEntity in invoiceDocDimensionsEntityList)
            {
                fileRow.SetSqlString(0, invoiceDocDimensionsEntity.InvDocID);
                fileRow.SetSqlInt32(1, invoiceDocDimensionsEntity.DocLineNo);
                fileRow.SetSqlInt32(2, invoiceDocDimensionsEntity.DimLineNo);
                fileRow.SetSqlInt32(3, invoiceDocDimensionsEntity.DimColNo);
                fileRow.SetSqlMoney(4, invoiceDocDimensionsEntity.Value);
                fileRow.SetSqlString(5, invoiceDocDimensionsEntity.DimColHeading);
                fileRow.SetSqlBoolean(6, invoiceDocDimensionsEntity.IsVisible);
                fileRow.SetSqlBoolean(7, invoiceDocDimensionsEntity.IsAllowEditing);
                yield return fileRow;
            }
        }
        /// <summary>
        /// To validate LotNumber exists or not
        /// </summary>
        /// <param name="wHReceiving"></param>
        private void ValidationCheckForLotNumbers(WHReceivingHelperEntity wHReceiving)
        {
            try
            {
                var invLotExts =
                    _dBContext.Repository<tblInvLotExt>().Table().Select(invLotExt => new InvLotExtEntity
                    {
                        PartNumber = invLotExt.strPartNumber,
                        LotNumber = invLotExt.strLotNumber,
                        LocationName = invLotExt.strLocName,
                        Quantity = invLotExt.decQty,
                        BinId = invLotExt.lngBinID
                    }).ToList();

                foreach (SerialNumberAdjustEntity snAdjust in wHReceiving.SerialNumberAdjusts)
                {
                    if (snAdjust.SerialLotType == 1)
                    {
                        var quantity =
                        invLotExts.Where(
                            x =>
                                x.PartNumber == snAdjust.PartNumber && x.LotNumber == snAdjust.SerialNumber &&
                                x.LocationName == snAdjust.Location && x.BinId == (long)snAdjust.BinID).Select(y => y.Quantity)
                                .FirstOrDefault();

                        // A negative quantity means more of this lot has left the bin than this
                        // receipt brought in. CantChangeLotItem is thrown, naming the lot.
                        if (quantity < 0)
                        {
                            throw new InvalidUserOperationException(string.Format(ExceptionMessage.CantChangeLotItem,
                                snAdjust.SerialNumber));
                        }
                    }
                }
                foreach (WHReceivingEntity item in wHReceiving.PurchasesEntities)
                {
                    if (item.InventorySerial && (item.UserData != null))
                    {
                        foreach (SerialNumberEntity serialData in item.UserData)
                        {
                            if (serialData.SerialLotType == 1)
                            {
                                var quantity =
                                invLotExts.Where(
                                    x =>
                                        x.PartNumber == item.PartNumber && x.LotNumber == serialData.SerialNumber &&
                                        x.LocationName == item.Location && x.BinId == Convert.ToInt64(item.BinId)).Select(y => y.Quantity)
                                        .FirstOrDefault();

                                if (quantity < 0)
                                {
                                    throw new InvalidUserOperationException(string.Format(ExceptionMessage.CantChangeLotItem,
                                        serialData.SerialNumber));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// To Insert the Insert Detail lines in both details, serial and lot entity.
        /// </summary>
        /// <param name="wHReceiving"></param>
        /// <param name="invEntries"></param>
        private void InsertDetailLines(WHReceivingHelperEntity wHReceiving, InvEntry invEntries)
        {
            int count;
            try
            {
                var projectFlag = false;

                // Snapshot of every serial row, used both for the serial checks and for choosing
                // insert or update below.
                var sersisExists = new ObservableCollection<InvSerialExtEntity>(_dBContext.Repository<tblInvSerialExt>()
                    .Table().Select(x => new InvSerialExtEntity
                    {
                        PartNumber = x.strPartNumber,
                        SerialNumber = x.strSerialNumber,
                        Status = x.intStatus,
                        LocationName = x.strLocName,
                        DocID = x.strDocID,
                        Quantity = x.decQty,
                        BinId = x.lngBinID
                    }).ToList());

                var linesExists = new ObservableCollection<InvLotExtEntity>(_dBContext.Repository<tblInvLotExt>().Table()
                    .Select(x => new InvLotExtEntity
                    {
                        PartNumber = x.strPartNumber,
                        LotNumber = x.strLotNumber,
                        LocationName = x.strLocName,
                        BinId = x.lngBinID
                    }).ToList());

                List<OrderDocPGDTEntity> orderDocPGDTEntity = new List<OrderDocPGDTEntity>();
                List<orderDocPGDTPRJEntity> orderDocPGDTPrjEntity = new List<orderDocPGDTPRJEntity>();
                List<OrderDocPGDTSerialEntity> orderDocPGDTSerialEntity = new List<OrderDocPGDTSerialEntity>();
                InvoiceSeialLotExtEntity invoiceSerialLotExtEntity = new InvoiceSeialLotExtEntity();
                invoiceSerialLotExtEntity.SerialNumberTrackingEntity = new List<SerialNumberTrackingEntity>();
                invoiceSerialLotExtEntity.InvLotExtEntityForUpdate = new List<InvLotExtEntity>();
                invoiceSerialLotExtEntity.InvLotExtEntityForInsert = new List<InvLotExtEntity>();
                invoiceSerialLotExtEntity.InvSerialExtEntityForUpdate = new List<InvSerialExtEntity>();
                invoiceSerialLotExtEntity.InvSerialExtEntityForInsert = new List<InvSerialExtEntity>();

                for (var i = 0; i < wHReceiving.PurchasesEntities.Count; i++)
                {
                    if (!string.IsNullOrEmpty(wHReceiving.PurchasesEntities[i].PartNumber))
                    {
                        decimal priceEaExc = 0, subTotal = 0, tax = 0, priceEaExcF = 0, subTotalF = 0, taxF = 0;
                        var taxCode = string.Empty;
                        // With a tax object, prices come from its subtotal and tax. The divisor is
                        // the buying quantity for Inventory and Inventory_Serial items and the
                        // stock quantity for others. For example, a subtotal of 90.00 over 4 units
                        // gives 22.50 each.
                        if (wHReceiving.PurchasesEntities[i].TaxObj != null && !wHReceiving.TaxNotSetup)
                        {
                            var taxLine = (clTaxLine)wHReceiving.PurchasesEntities[i].TaxObj;
                            var qty = (wHReceiving.PurchasesEntities[i].ItemType == (int)ItemTypeEnum.Inventory || wHReceiving.PurchasesEntities[i].ItemType == (int)ItemTypeEnum.Inventory_Serial) ? wHReceiving.PurchasesEntities[i].ReceivedQty : wHReceiving.PurchasesEntities[i].RecdStockQty;
                            var perUnit = Math.Round(taxLine.ReturnSubTotal() / qty, 2);
                            if (!wHReceiving.IsForeign)
                            {
                                priceEaExc = perUnit;
                                subTotal = taxLine.ReturnSubTotal();
                                tax = taxLine.ReturnTotalTax();

                                priceEaExcF = 0;
                                subTotalF = 0;
                                taxF = 0;

                            }
                            else
                            {
                                priceEaExc = perUnit;
                                subTotal = taxLine.ReturnSubTotal() * wHReceiving.ExchangeValue;
                                tax = taxLine.ReturnTotalTax() * wHReceiving.ExchangeValue;

                                priceEaExcF = Math.Round(perUnit * wHReceiving.ExchangeValue, 2);
                                subTotalF = Math.Round(taxLine.ReturnSubTotal() * wHReceiving.ExchangeValue, 2);
                                taxF = Math.Round(taxLine.ReturnTotalTax() * wHReceiving.ExchangeValue, 2);
                            }
                            taxCode = wHReceiving.PurchasesEntities[i].TaxCode;
                        }
                        else
                        {
                            // Without a tax object, the line's own Price, Amount and Tax are used
                            // and no tax code is stored. Foreign lines also get F values equal to
                            // those figures times the exchange value, rounded to cents.
                            if (!wHReceiving.IsForeign)
                            {
                                priceEaExc = wHReceiving.PurchasesEntities[i].Price;
                                subTotal = wHReceiving.PurchasesEntities[i].Amount;
                                tax = wHReceiving.PurchasesEntities[i].Tax;

                                priceEaExcF = 0;
                                subTotalF = 0;
                                taxF = 0;
                            }
                            else
                            {
                                priceEaExc = wHReceiving.PurchasesEntities[i].Price;
                                subTotal = wHReceiving.PurchasesEntities[i].Amount;
                                tax = wHReceiving.PurchasesEntities[i].Tax;

                                priceEaExcF = Math.Round(wHReceiving.PurchasesEntities[i].Price * wHReceiving.ExchangeValue, 2);
                                subTotalF = Math.Round(wHReceiving.PurchasesEntities[i].Amount * wHReceiving.ExchangeValue, 2);
                                taxF = Math.Round(wHReceiving.PurchasesEntities[i].Tax * wHReceiving.ExchangeValue, 2);
                            }
                            taxCode = string.Empty;
                        }

                        decimal linediscamt = 0, eaincTax = 0, totincTax = 0;
                        var curr = string.Empty;
                        decimal linediscamtF = 0, eaincTaxF = 0, totincTaxF = 0;
                        // Inclusive-tax and discount figures: home lines store the raw values in
                        // the home currency. Foreign lines store the values times the exchange
                        // value, rounded, in the home columns and the raw values in the F columns.
                        // For example, an Amount of 200 at 0.8 gives TotalIncTax 160.00 and
                        // TotalIncTaxF 200.
                        if (!wHReceiving.IsForeign)
                        {
                            linediscamt = wHReceiving.PurchasesEntities[i].Discount;
                            eaincTax = wHReceiving.PurchasesEntities[i].Price;
                            totincTax = wHReceiving.PurchasesEntities[i].Amount;
                            curr = wHReceiving.PL_HomeCurrencyCode;
                            linediscamtF = 0;
                            eaincTaxF = 0;
                            totincTaxF = 0;
                        }
                        else
                        {
                            linediscamt = Math.Round(wHReceiving.PurchasesEntities[i].Discount * wHReceiving.ExchangeValue, 2);
                            eaincTax = Math.Round(wHReceiving.PurchasesEntities[i].Price * wHReceiving.ExchangeValue, 2);
                            totincTax = Math.Round(wHReceiving.PurchasesEntities[i].Amount * wHReceiving.ExchangeValue, 2);
                            curr = wHReceiving.VendorCurrencyCode;
                            linediscamtF = wHReceiving.PurchasesEntities[i].Discount;
                            eaincTaxF = wHReceiving.PurchasesEntities[i].Price;
                            totincTaxF = wHReceiving.PurchasesEntities[i].Amount;
                        }

                        var transID = new Guid();

                        //if Line Has No Dimensions,check for transactionfieldid.
                        transID = wHReceiving.PurchasesEntities[i].DimensionProfile != null ? Guid.Empty : wHReceiving.PurchasesEntities[i].TransactionFieldGUID;

                        // The remaining and GRV-remaining quantities start equal to the received
                        // buy and stock quantities, so nothing of this receipt counts as used yet.
                        orderDocPGDTEntity.Add(new OrderDocPGDTEntity
                        {
                            OrdPGDocID = wHReceiving.DocumentNumber,
                            LineNumber = i + 1,
                            PartNumber = wHReceiving.PurchasesEntities[i].PartNumber,
                            Location = wHReceiving.PurchasesEntities[i].Location,
                            PartDescription = wHReceiving.PurchasesEntities[i].Description,
                            BuyQty = wHReceiving.PurchasesEntities[i].ReceivedQty,
                            BuyQtyRemain = wHReceiving.PurchasesEntities[i].ReceivedQty,
                            BuyUnit = wHReceiving.PurchasesEntities[i].Unit,
                            StockQty = wHReceiving.PurchasesEntities[i].RecdStockQty,
                            StockQtyRemain = wHReceiving.PurchasesEntities[i].RecdStockQty,
                            StockUnit = wHReceiving.PurchasesEntities[i].Unit1,
                            Type = (byte)wHReceiving.PurchasesEntities[i].ItemType,
                            PriceEaExc = priceEaExc,
                            LineTotalExc = subTotal,
                            LineTaxAmount = tax,
                            TaxCode = taxCode,
                            EaIncTax = eaincTax,
                            TotalIncTax = totincTax,
                            TaxObj =
                                wHReceiving.PurchasesEntities[i].TaxObj != null && !wHReceiving.TaxNotSetup
                                    ? modTxFunctions.TaxObjectSerialize((clTaxLine)wHReceiving.PurchasesEntities[i].TaxObj)
                                    : null,
                            Currency = curr,
                            IsForeign = wHReceiving.IsForeign,
                            PriceEaExcF = priceEaExcF,
                            LineTotalExcF = subTotalF,
                            LineTaxAmountF = taxF,
                            EaIncTaxF = eaincTaxF,
                            TotalIncTaxF = totincTaxF,
                            InvField1 = wHReceiving.PurchasesEntities[i].InvField1,
                            InvField2 = wHReceiving.PurchasesEntities[i].InvField2,
                            InvField3 = wHReceiving.PurchasesEntities[i].InvField3,
                            InvField4 = wHReceiving.PurchasesEntities[i].InvField4,
                            InvField5 = wHReceiving.PurchasesEntities[i].InvField5,
                            InvField6 = wHReceiving.PurchasesEntities[i].InvField6,
                            LineField1 = wHReceiving.PurchasesEntities[i].LineField1,
                            LineField2 = wHReceiving.PurchasesEntities[i].LineField2,
                            LineField3 = wHReceiving.PurchasesEntities[i].LineField3,
                            LineField4 = wHReceiving.PurchasesEntities[i].LineField4,
                            LineField5 = wHReceiving.PurchasesEntities[i].LineField5,
                            LineField6 = wHReceiving.PurchasesEntities[i].LineField6,
                            LineField7 = wHReceiving.PurchasesEntities[i].LineField7,
                            LineField8 = wHReceiving.PurchasesEntities[i].LineField8,
                            LineField9 = wHReceiving.PurchasesEntities[i].LineField9,
                            LineField10 = wHReceiving.PurchasesEntities[i].LineField10,
                            LineField11 = wHReceiving.PurchasesEntities[i].LineField11,
                            LineField12 = wHReceiving.PurchasesEntities[i].LineField12,
                            LineDiscountPercentage = wHReceiving.PurchasesEntities[i].DiscPer,
                            LineDiscAmt = linediscamt,
                            LineDiscAmtF = linediscamtF,
                            IsDiscountTax = wHReceiving.PurchasesEntities[i].IsDiscTAX,
                            OrderSODocID =
                                 string.IsNullOrEmpty(wHReceiving.PurchasesEntities[i].CopiedDoc1) ? string.Empty : wHReceiving.PurchasesEntities[i].CopiedDoc1,
                            PartExtendedDesc =
                                wHReceiving.PurchasesEntities[i].ExtendedDesc.Length == 0
                                    ? ""
                                    : wHReceiving.PurchasesEntities[i].ExtendedDesc,
                            ItemWeight = wHReceiving.PurchasesEntities[i].ItemWeight,
                            VolumetricWeight = wHReceiving.PurchasesEntities[i].VolumetricWeight,
                            TransactionFieldID = transID,
                            BuyGRVQtyRemain = wHReceiving.PurchasesEntities[i].ReceivedQty,
                            StockGRVQtyRemain = wHReceiving.PurchasesEntities[i].RecdStockQty,
                            SODocItemLineNo = wHReceiving.PurchasesEntities[i].SODocItemLineNo.GetValueOrDefault()
                        });
                        // A project row is written only when the line names a project.
                        if (!string.IsNullOrEmpty(wHReceiving.PurchasesEntities[i].ProjectName))
                        {
                            orderDocPGDTPrjEntity.Add(new orderDocPGDTPRJEntity
                            {
                                OrdPGDocID = wHReceiving.DocumentNumber,
                                LineNo = i + 1,
                                ProjNumber = wHReceiving.PurchasesEntities[i].ProjectName,
                                Stage = wHReceiving.PurchasesEntities[i].Stage
                            });
                        }
                        else
                        {
                            // Starting from false, the first line without a project sets
                            // isProjNotAllocAll to true on the entity.
                            if (!wHReceiving.isProjNotAllocAll)
                            {
                                projectFlag = true;
                            }
                            wHReceiving.isProjNotAllocAll = projectFlag;
                        }

                        int rowId = wHReceiving.PurchasesEntities[i].RowId;
                        List<InvExtBinEntity> _list = new List<InvExtBinEntity>();
                        // Bin rows for the line, matched by RowId. Rows with zero IssueQty are
                        // left out, and the rest are saved at once with this line number through
                        // SaveOrderDocPGDTBin, ahead of the main detail procedure.
                        _list = wHReceiving.ListInvBinExtRowid.Where(x => x.RowId == rowId)?.ToList();
                        if (_list != null && _list.Count > 0)
                        {
                            List<InvDocDTBinEntity> invDocDtBin = new List<InvDocDTBinEntity>();
                            foreach (var invExtBin in _list)
                            {
                                if (invExtBin.IssueQty != 0)
                                {
                                    InvDocDTBinEntity invDocDTBin = new InvDocDTBinEntity();
                                    invDocDTBin.DocId = wHReceiving.DocumentNumber;
                                    invDocDTBin.LineNo = i + 1;
                                    invDocDTBin.BinId = invExtBin.BinId;
                                    invDocDTBin.Qty = invExtBin.IssueQty;
                                    invDocDtBin.Add(invDocDTBin);
                                }
                            }

                            _commonService.SaveOrderDocPGDTBin(invDocDtBin);
                        }

                        // Serial or lot data is processed only for serial-tracked lines that carry
                        // user data.
                        if ((wHReceiving.PurchasesEntities[i].InventorySerial) &&
                            (wHReceiving.PurchasesEntities[i].UserData != null))
                        {
                            var serialUserData = new List<SerialNumberEntity>();
                            serialUserData = wHReceiving.PurchasesEntities[i].UserData;

                            for (var j = 0; j < serialUserData.Count; j++)
                            {
                                // Every entry gets a serial row. The expiry date is stored only
                                // when IsExpiryDateExists is set.
                                orderDocPGDTSerialEntity.Add(new OrderDocPGDTSerialEntity
                                {
                                    OrdPGDocID = wHReceiving.DocumentNumber,
                                    LineNo = i + 1,
                                    Qty = serialUserData[j].Quantity,
                                    Unit = serialUserData[j].Unit,
                                    SerialNumber = serialUserData[j].SerialNumber,
                                    IsExpiryDate = serialUserData[j].IsExpiryDateExists,
                                    ExpiryDate =
                                        serialUserData[j].IsExpiryDateExists
                                            ? serialUserData[j].ExpiryDate
                                            : (DateTime?)null,
                                    SerialLotType = serialUserData[j].SerialLotType,
                                    BinID = Convert.ToInt64(serialUserData[j].BinId)
                                });

                                // Only entries with no LastDoc produce tracking rows and
                                // serial/lot stock rows. Entries already tied to an earlier
                                // document are skipped.
                                if (string.IsNullOrEmpty(serialUserData[j].LastDoc) ||
                                    serialUserData[j].LastDoc.Length == 0)
                                {
                                    count = 0;

                                    count = 1; // INVSERIALSTATUS.sserHardCommitted Is POPlus or INAdjMin
                                    // For serial entries (SerialLotType 0), an existing serial of
                                    // the same part is refused with CantAdjustSerialItem when its
                                    // status equals count (1) or its location differs from this
                                    // line's location.
                                    if (serialUserData[j].SerialLotType == 0 && sersisExists != null &&
                                        sersisExists.Count > 0)
                                    {
                                        var sersis = sersisExists.Where(x =>
                                                x.PartNumber == wHReceiving.PurchasesEntities[i].PartNumber &&
                                                x.SerialNumber == serialUserData[j].SerialNumber)
                                            .FirstOrDefault();
                                        if (sersis != null)
                                        {
                                            if (count == sersis.Status || string.Compare(wHReceiving.PurchasesEntities[i].Location, sersis.LocationName) != 0)
                                            {
                                                throw new InvalidUserOperationException(
                                                    string.Format(ExceptionMessage.CantAdjustSerialItem,
                                                    serialUserData[j].SerialNumber));
                                            }
                                        }
                                    }

                                    decimal qtyz = 0;
                                    byte stus = 0;
                                    stus = 1; //~tblInvSerialExt.INVSERIALSTATUS.sserHardCommitted       'IsAdjSerialsExist = True

                                    qtyz = serialUserData[j].Quantity;
                                    // One tracking row per new entry, typed GRV, with today's date
                                    // and the line's location.
                                    invoiceSerialLotExtEntity.SerialNumberTrackingEntity.Add(
                                        new SerialNumberTrackingEntity
                                        {
                                            PartNumber = wHReceiving.PurchasesEntities[i].PartNumber,
                                            SerialNumber = serialUserData[j].SerialNumber,
                                            UserName = wHReceiving.UserName,
                                            UpdatedDate = DateTime.Today,
                                            Type = (byte)SerialNumberTypesEnum.GRV,
                                            DocID = wHReceiving.DocumentNumber,
                                            LineNo = i + 1,
                                            Qty = serialUserData[j].Quantity,
                                            Location = wHReceiving.PurchasesEntities[i].Location,
                                            Status = stus,
                                            Isexpired = serialUserData[j].IsExpiryDateExists,
                                            ExpiryDate = serialUserData[j].IsExpiryDateExists
                                                ? serialUserData[j].ExpiryDate
                                                : (DateTime?)null,
                                            BinId = Convert.ToInt64(serialUserData[j].BinId)
                                        });
                                    // Lots are keyed by part, lot number, location and bin. An
                                    // existing key adds an update row with the received quantity;
                                    // a new key adds an insert row with the expiry details.
                                    if (serialUserData[j].SerialLotType == 1)
                                    {
                                        if (linesExists.Where(x =>
                                                x.PartNumber == wHReceiving.PurchasesEntities[i].PartNumber &&
                                                x.LotNumber == serialUserData[j].SerialNumber &&
                                                x.LocationName == wHReceiving.PurchasesEntities[i].Location && x.BinId == Convert.ToInt64(serialUserData[j].BinId)).Count() > 0)
                                        {
                                            invoiceSerialLotExtEntity.InvLotExtEntityForUpdate.Add(new InvLotExtEntity
                                            {
                                                Quantity = qtyz,
                                                UpdatedDate = DateTime.Now,
                                                PartNumber = wHReceiving.PurchasesEntities[i].PartNumber,
                                                LotNumber = serialUserData[j].SerialNumber,
                                                LocationName = wHReceiving.PurchasesEntities[i].Location,
                                                BinId = Convert.ToInt64(serialUserData[j].BinId)
                                            });
                                        }
                                        else
                                        {
                                            invoiceSerialLotExtEntity.InvLotExtEntityForInsert.Add(new InvLotExtEntity
                                            {
                                                PartNumber = wHReceiving.PurchasesEntities[i].PartNumber,
                                                LotNumber = serialUserData[j].SerialNumber,
                                                LocationName = wHReceiving.PurchasesEntities[i].Location,
                                                Quantity = qtyz,
                                                IsExpiryDate = serialUserData[j].IsExpiryDateExists,
                                                ExpiryDate =
                                                    serialUserData[j].IsExpiryDateExists
                                                        ? serialUserData[j].ExpiryDate
                                                        : (DateTime?)null,
                                                UpdatedDate = DateTime.Now,
                                                BinId = Convert.ToInt64(serialUserData[j].BinId)
                                            });
                                        }
                                    }
                                    else if (
                                        sersisExists.Where(x =>
                                            x.PartNumber == wHReceiving.PurchasesEntities[i].PartNumber &&
                                            x.SerialNumber == serialUserData[j].SerialNumber).Count() > 0)
                                    {
                                        invoiceSerialLotExtEntity.InvSerialExtEntityForUpdate.Add(new InvSerialExtEntity
                                        {
                                            Quantity = qtyz,
                                            UpdatedDate = DateTime.Now,
                                            PartNumber = wHReceiving.PurchasesEntities[i].PartNumber,
                                            DocID = wHReceiving.DocumentNumber,
                                            Status = stus,
                                            SerialNumber = serialUserData[j].SerialNumber,
                                            LocationName = wHReceiving.PurchasesEntities[i].Location,
                                            IsDimensionExist = serialUserData[j].IsDimensionExists,
                                            Dimension = serialUserData[j].IsDimensionExists
                                                ? serialUserData[j].Dimension
                                                : string.Empty
                                        });
                                    }
                                    else
                                    {
                                        invoiceSerialLotExtEntity.InvSerialExtEntityForInsert.Add(new InvSerialExtEntity
                                        {
                                            Quantity = qtyz,
                                            UpdatedDate = DateTime.Now,
                                            PartNumber = wHReceiving.PurchasesEntities[i].PartNumber,
                                            DocID = wHReceiving.DocumentNumber,
                                            Status = stus,
                                            SerialNumber = serialUserData[j].SerialNumber,
                                            LocationName = wHReceiving.PurchasesEntities[i].Location,
                                            IsDimensionExist = serialUserData[j].IsDimensionExists,
                                            Dimension = serialUserData[j].IsDimensionExists
                                                ? serialUserData[j].Dimension
                                                : string.Empty,
                                            BinId = Convert.ToInt64(serialUserData[j].BinId)
                                        });
                                    }
                                }
                            }
                        }
                    }
                }
                // One procedure call writes every collected row, so either all detail data lands
                // or the call fails as a whole.
                InsertDetailsLines(orderDocPGDTEntity, orderDocPGDTPrjEntity, orderDocPGDTSerialEntity,
                    invoiceSerialLotExtEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the eight collections as table-valued parameters to ReceivingInsertOrderDetails
        /// and saves. Empty or null collections are sent as null structured values. Only the SQL
        /// Server provider is handled; with any other provider nothing is written and no error is
        /// raised.
        /// </summary>
        private void InsertDetailsLines(List<OrderDocPGDTEntity> orderDocPGDTEntity, List<orderDocPGDTPRJEntity> orderDocPGDTPrjEntity, List<OrderDocPGDTSerialEntity> orderDocPGDTSerialEntity, InvoiceSeialLotExtEntity invoiceSerialLotExtEntity)
        {
            if (_dBContext.ProviderType == DataProvider.SqlServer)
            {
                try
                {
                    var orderDocPGDTDataParam = new SqlParameter
                    {
                        ParameterName = "@OrderDocPGDTData",
                        SqlDbType = SqlDbType.Structured,
                        Value = orderDocPGDTEntity != null && orderDocPGDTEntity.Count > 0
                            ? CreateSqlDataRecordsForOrderDocPGDT(orderDocPGDTEntity)
                            : null,
                        TypeName = "OrderDocPGDTTableType"
                    };

                    var orderDocPGDTPrjDataParam = new SqlParameter
                    {
                        ParameterName = "@OrderDocPGDTPrjData",
                        SqlDbType = SqlDbType.Structured,
                        Value = orderDocPGDTPrjEntity != null && orderDocPGDTPrjEntity.Count > 0
                            ? CreateSqlDataRecords(orderDocPGDTPrjEntity)
                            : null,
                        TypeName = "OrderDocPGDTPrjTableType"
                    };

                    var orderDocPGDTSerialDataParam = new SqlParameter
                    {
                        ParameterName = "@OrderDocPGDTSerialData",
                        SqlDbType = SqlDbType.Structured,
                        Value = orderDocPGDTSerialEntity != null && orderDocPGDTSerialEntity.Count > 0
                            ? CreateSqlDataRecordsForOrderDocPGDTSerial(orderDocPGDTSerialEntity)
                            : null,
                        TypeName = "OrderDocPGDTSerialTableType"
                    };

                    var serialNumberTrackingDataParam = new SqlParameter
                    {
                        ParameterName = "@SerialNumberTrackingData",
                        SqlDbType = SqlDbType.Structured,
                        Value = invoiceSerialLotExtEntity.SerialNumberTrackingEntity != null && invoiceSerialLotExtEntity.SerialNumberTrackingEntity.Count > 0
                            ? CreateSqlDataRecordsForSerialNumberTracking(invoiceSerialLotExtEntity.SerialNumberTrackingEntity)
                            : null,
                        TypeName = "SerialNumberTrackingTableType"
                    };

                    var invLotExtUpdateDataParam = new SqlParameter
                    {
                        ParameterName = "@InvLotExtUpdateData",
                        SqlDbType = SqlDbType.Structured,
                        Value = invoiceSerialLotExtEntity.InvLotExtEntityForUpdate != null && invoiceSerialLotExtEntity.InvLotExtEntityForUpdate.Count > 0
                            ? CreateSqlDataRecordsForInvLotExtUpdate(invoiceSerialLotExtEntity.InvLotExtEntityForUpdate)
                            : null,
                        TypeName = "InvLotExtTableType"
                    };

                    var invLotExtInsertDataParam = new SqlParameter
                    {
                        ParameterName = "@InvLotExtInsertData",
                        SqlDbType = SqlDbType.Structured,
                        Value = invoiceSerialLotExtEntity.InvLotExtEntityForInsert != null && invoiceSerialLotExtEntity.InvLotExtEntityForInsert.Count > 0
                            ? CreateSqlDataRecordsForInvLotExtInsert(invoiceSerialLotExtEntity.InvLotExtEntityForInsert)
                            : null,
                        TypeName = "InvLotExtTableType"
                    };

                    var invSerialExtDataUpdateParam = new SqlParameter
                    {
                        ParameterName = "@InvSerialExtUpdateData",
                        SqlDbType = SqlDbType.Structured,
                        Value = invoiceSerialLotExtEntity.InvSerialExtEntityForUpdate != null && invoiceSerialLotExtEntity.InvSerialExtEntityForUpdate.Count > 0
                            ? CreateSqlDataRecordsForInvSerialExtUpdate(invoiceSerialLotExtEntity.InvSerialExtEntityForUpdate)
                            : null,
                        TypeName = "InvSerialExtTableType"
                    };

                    var invSerialExtDataInsertParam = new SqlParameter
                    {
                        ParameterName = "@InvSerialExtInsertData",
                        SqlDbType = SqlDbType.Structured,
                        Value = invoiceSerialLotExtEntity.InvSerialExtEntityForInsert != null && invoiceSerialLotExtEntity.InvSerialExtEntityForInsert.Count > 0
                            ? CreateSqlDataRecordsForInvSerialExtInsert(invoiceSerialLotExtEntity.InvSerialExtEntityForInsert)
                            : null,
                        TypeName = "InvSerialExtTableType"
                    };

                    _dBContext.ExecuteWithStoreProcedure(
                        "ReceivingInsertOrderDetails @OrderDocPGDTData,@OrderDocPGDTPrjData,@OrderDocPGDTSerialData,@SerialNumberTrackingData,@InvLotExtUpdateData,@InvLotExtInsertData,@InvSerialExtUpdateData,@InvSerialExtInsertData",
                        orderDocPGDTDataParam, orderDocPGDTPrjDataParam, orderDocPGDTSerialDataParam, serialNumberTrackingDataParam, invLotExtUpdateDataParam, invLotExtInsertDataParam, invSerialExtDataUpdateParam, invSerialExtDataInsertParam
                        );
                    _dBContext.Save();

                }
                catch (Exception ex)
                {

                    throw ex;
                }
            }
        }
        /// <summary>
        /// Streams new serial stock rows in the InvSerialExtTableType layout, ten columns. The
        /// update generator below writes the same layout, so the two can only differ through the
        /// procedure's use of the two parameters.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvSerialExtInsert(IEnumerable<InvSerialExtEntity> invSerialExtEntityForInsert)
        {
            var smd = new[]
            {
                new SqlMetaData("PartNumber", SqlDbType.NVarChar,50),
                new SqlMetaData("SerialNumber", SqlDbType.NVarChar,100),
                new SqlMetaData("LocName", SqlDbType.NVarChar,10),
                new SqlMetaData("Qty", SqlDbType.Money),
                new SqlMetaData("Status", SqlDbType.Int),
                new SqlMetaData("DocID", SqlDbType.NVarChar,50),
                new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime),
                new SqlMetaData("IsDimensionExist", SqlDbType.Bit),
                new SqlMetaData("Dimension", SqlDbType.NVarChar, -1),
                 new SqlMetaData("BinID", SqlDbType.BigInt)
            };

            var fileRow = new SqlDataRecord(smd);
            foreach (InvSerialExtEntity record in invSerialExtEntityForInsert)
            {
                fileRow.SetSqlString(0, record.PartNumber);
                fileRow.SetSqlString(1, record.SerialNumber);
                fileRow.SetSqlString(2, record.LocationName);
                fileRow.SetSqlMoney(3, record.Quantity);
                fileRow.SetSqlInt32(4, record.Status);
                fileRow.SetSqlString(5, record.DocID);
                fileRow.SetSqlDateTime(6, record.UpdatedDate);
                fileRow.SetSqlBoolean(7, record.IsDimensionExist);
                fileRow.SetSqlString(8, record.Dimension);
                // Convert.ToInt64 turns a null BinId into 0.
                fileRow.SetSqlInt64(9, Convert.ToInt64(record.BinId));
                yield return fileRow;
            }
        }
        /// <summary>
        /// Streams serial stock updates in the same ten-column InvSerialExtTableType layout as the
        /// insert generator.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvSerialExtUpdate(IEnumerable<InvSerialExtEntity> invSerialExtEntityForUpdate)
        {
            var smd = new[]
            {
                new SqlMetaData("PartNumber", SqlDbType.NVarChar,50),
                new SqlMetaData("SerialNumber", SqlDbType.NVarChar,100),
                new SqlMetaData("LocName", SqlDbType.NVarChar,10),
                new SqlMetaData("Qty", SqlDbType.Money),
                new SqlMetaData("Status", SqlDbType.Int),
                new SqlMetaData("DocID", SqlDbType.NVarChar,50),
                new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime),
                new SqlMetaData("IsDimensionExist", SqlDbType.Bit),
                new SqlMetaData("Dimension", SqlDbType.NVarChar, -1),
                 new SqlMetaData("BinID", SqlDbType.BigInt)
            };

            var fileRow = new SqlDataRecord(smd);
            foreach (InvSerialExtEntity record in invSerialExtEntityForUpdate)
            {
                fileRow.SetSqlString(0, record.PartNumber);
                fileRow.SetSqlString(1, record.SerialNumber);
                fileRow.SetSqlString(2, record.LocationName);
                fileRow.SetSqlMoney(3, record.Quantity);
                fileRow.SetSqlInt32(4, record.Status);
                fileRow.SetSqlString(5, record.DocID);
                fileRow.SetSqlDateTime(6, record.UpdatedDate);
                fileRow.SetSqlBoolean(7, record.IsDimensionExist);
                fileRow.SetSqlString(8, record.Dimension);
                fileRow.SetSqlInt64(9, Convert.ToInt64(record.BinId));
                yield return fileRow;
            }
        }
        /// <summary>
        /// Streams new lot stock rows in the InvLotExtTableType layout, eight columns. A null
        /// expiry date is sent as SQL NULL.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvLotExtInsert(IEnumerable<InvLotExtEntity> invLotExtEntityForInsert)
        {
            var smd = new[]
            {
                new SqlMetaData("PartNumber", SqlDbType.NVarChar,50),
                new SqlMetaData("LotNumber", SqlDbType.NVarChar,100),
                new SqlMetaData("LocName", SqlDbType.NVarChar,10),
                new SqlMetaData("Qty", SqlDbType.Money),
                new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                new SqlMetaData("UpdatedDate", SqlDbType.DateTime),
                new SqlMetaData("BinID", SqlDbType.BigInt)
            };

            var fileRow = new SqlDataRecord(smd);
            foreach (InvLotExtEntity record in invLotExtEntityForInsert)
            {
                fileRow.SetSqlString(0, record.PartNumber);
                fileRow.SetSqlString(1, record.LotNumber);
                fileRow.SetSqlString(2, record.LocationName);
                fileRow.SetSqlMoney(3, record.Quantity);
                fileRow.SetSqlBoolean(4, record.IsExpiryDate);
                fileRow.SetSqlDateTime(5, record.ExpiryDate == null ? SqlDateTime.Null : Convert.ToDateTime(record.ExpiryDate));
                fileRow.SetSqlDateTime(6, record.UpdatedDate);
                fileRow.SetSqlInt64(7, Convert.ToInt64(record.BinId));
                yield return fileRow;
            }
        }
        /// <summary>
        /// Streams lot stock updates in the same InvLotExtTableType layout as the insert generator.
        /// The update rows built in InsertDetailLines carry no expiry, so those columns come from
        /// the entity's defaults.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvLotExtUpdate(IEnumerable<InvLotExtEntity> invLotExtEntityForUpdate)
        {
            var smd = new[]
            {
                new SqlMetaData("PartNumber", SqlDbType.NVarChar,50),
                new SqlMetaData("LotNumber", SqlDbType.NVarChar,100),
                new SqlMetaData("LocName", SqlDbType.NVarChar,10),
                new SqlMetaData("Qty", SqlDbType.Money),
                new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                new SqlMetaData("UpdatedDate", SqlDbType.DateTime),
                new SqlMetaData("BinID", SqlDbType.BigInt)
            };

            var fileRow = new SqlDataRecord(smd);
            foreach (InvLotExtEntity record in invLotExtEntityForUpdate)
            {
                fileRow.SetSqlString(0, record.PartNumber);
                fileRow.SetSqlString(1, record.LotNumber);
                fileRow.SetSqlString(2, record.LocationName);
                fileRow.SetSqlMoney(3, record.Quantity);
                fileRow.SetSqlBoolean(4, record.IsExpiryDate);
                fileRow.SetSqlDateTime(5, record.ExpiryDate == null ? SqlDateTime.Null : Convert.ToDateTime(record.ExpiryDate));
                fileRow.SetSqlDateTime(6, record.UpdatedDate);
                fileRow.SetSqlInt64(7, Convert.ToInt64(record.BinId));
                yield return fileRow;
            }
        }
        /// <summary>
        /// Streams tracking rows in the 16-column SerialNumberTrackingTableType layout. The
        /// SerialLotType column receives the tracking Type (GRV here), SerialLotQty and
        /// DimensionDate are SQL NULL, and IsDimensionExist is always false.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSerialNumberTracking(IEnumerable<SerialNumberTrackingEntity> serialNumberTrackingEntity)
        {
            var smd = new[]
            {
                new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                new SqlMetaData("UserName", SqlDbType.NVarChar, 20),
                new SqlMetaData("SerialLotType", SqlDbType.TinyInt),
                new SqlMetaData("SerialLotQty", SqlDbType.Money),
                new SqlMetaData("DocID", SqlDbType.NVarChar, 50),
                new SqlMetaData("LineNo", SqlDbType.Int),
                new SqlMetaData("Qty", SqlDbType.Money),
                new SqlMetaData("Location", SqlDbType.NVarChar, 10),
                new SqlMetaData("Status", SqlDbType.TinyInt),
                new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                new SqlMetaData("IsDimensionExist", SqlDbType.Bit),
                new SqlMetaData("DimensionDate", SqlDbType.SmallDateTime),
                new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime),
                new SqlMetaData("BinID", SqlDbType.BigInt)
            };

            var fileRow = new SqlDataRecord(smd);
            foreach (SerialNumberTrackingEntity record in serialNumberTrackingEntity)
            {
                fileRow.SetSqlString(0, record.PartNumber);
                fileRow.SetSqlString(1, record.SerialNumber);
                fileRow.SetSqlString(2, record.UserName);
                fileRow.SetSqlByte(3, record.Type);
                fileRow.SetSqlMoney(4, SqlMoney.Null);
                fileRow.SetSqlString(5, record.DocID);
                fileRow.SetSqlInt32(6, record.LineNo);
                fileRow.SetSqlMoney(7, record.Qty);
                fileRow.SetSqlString(8, record.Location);
                fileRow.SetSqlByte(9, record.Status);
                fileRow.SetSqlBoolean(10, record.Isexpired);
                fileRow.SetSqlDateTime(11, record.ExpiryDate == null ? SqlDateTime.Null : Convert.ToDateTime(record.ExpiryDate));
                fileRow.SetSqlBoolean(12, false);
                fileRow.SetSqlDateTime(13, SqlDateTime.Null);
                fileRow.SetSqlDateTime(14, record.UpdatedDate);
                fileRow.SetSqlInt64(15, Convert.ToInt64(record.BinId));
                yield return fileRow;
            }
        }

        /// <summary>
        /// Streams receiving serial rows in the OrderDocPGDTSerialTableType layout, 11 columns. The
        /// ID and PutAwayQty values come from the entity as they were built in InsertDetailLines.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForOrderDocPGDTSerial(
            IEnumerable<OrderDocPGDTSerialEntity> orderDocPGDTSerialEntityList)
        {
            var smd = new[]
            {
                new SqlMetaData("OrdPGDocID", SqlDbType.NVarChar, 50),
                new SqlMetaData("LineNo", SqlDbType.Int),
                new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                new SqlMetaData("Qty", SqlDbType.Money),
                new SqlMetaData("Unit", SqlDbType.NVarChar, 15),
                new SqlMetaData("ID", SqlDbType.BigInt),
                new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                new SqlMetaData("SerialLotType", SqlDbType.Int),
                new SqlMetaData("BinID", SqlDbType.BigInt),
                new SqlMetaData("PutAwayQty", SqlDbType.Money)
            };

            var fileRow = new SqlDataRecord(smd);
            foreach (OrderDocPGDTSerialEntity orderDocPGDTSerialEntity in orderDocPGDTSerialEntityList)
            {
                if (orderDocPGDTSerialEntity.Qty != 0)
                {
                    fileRow.SetSqlString(0, orderDocPGDTSerialEntity.OrdPGDocID);
                    fileRow.SetSqlInt32(1, orderDocPGDTSerialEntity.LineNo);
                    fileRow.SetSqlString(2, orderDocPGDTSerialEntity.SerialNumber);
                    fileRow.SetSqlMoney(3, orderDocPGDTSerialEntity.Qty);
                    fileRow.SetSqlString(4, orderDocPGDTSerialEntity.Unit);
                    fileRow.SetSqlInt64(5, Convert.ToInt64(orderDocPGDTSerialEntity.ID));
                    fileRow.SetSqlBoolean(6, orderDocPGDTSerialEntity.IsExpiryDate);
                    fileRow.SetSqlDateTime(7, orderDocPGDTSerialEntity.ExpiryDate == null ? SqlDateTime.Null : Convert.ToDateTime(orderDocPGDTSerialEntity.ExpiryDate));
                    fileRow.SetSqlInt32(8, orderDocPGDTSerialEntity.SerialLotType);
                    fileRow.SetSqlInt64(9, Convert.ToInt64(orderDocPGDTSerialEntity.BinID));
                    fileRow.SetSqlMoney(10, orderDocPGDTSerialEntity.PutAwayQty);
                }
                yield return fileRow;
            }
        }
        /// <summary>
        /// Streams project allocation rows. A null Stage is sent as an empty string.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecords(IEnumerable<orderDocPGDTPRJEntity> orderDocPGDTPrjList)
        {
            var smd = new[]
            {
                new SqlMetaData("OrdPGDocID", SqlDbType.NVarChar,50),
                new SqlMetaData("LineNo", SqlDbType.Int),
                new SqlMetaData("ProjNumber", SqlDbType.NVarChar,50),
                new SqlMetaData("ID", SqlDbType.BigInt),
                new SqlMetaData("Stage", SqlDbType.NVarChar,50)
            };

            var fileRow = new SqlDataRecord(smd);
            foreach (orderDocPGDTPRJEntity orderDocPGDTPrjEntity in orderDocPGDTPrjList)
            {
                fileRow.SetSqlString(0, orderDocPGDTPrjEntity.OrdPGDocID);
                fileRow.SetSqlInt32(1, orderDocPGDTPrjEntity.LineNo);
                fileRow.SetSqlString(2, orderDocPGDTPrjEntity.ProjNumber);
                fileRow.SetSqlInt64(3, orderDocPGDTPrjEntity.ID);
                fileRow.SetSqlString(4, orderDocPGDTPrjEntity.Stage ?? string.Empty);
                yield return fileRow;
            }
        }

        /// <summary>
        /// Streams receiving detail lines in the OrderDocPGDTTableType layout, 57 columns. The
        /// ordinals used in the setters must stay in step with this metadata and with the server
        /// type, so a column added or moved needs changes in all three places.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForOrderDocPGDT(
           IEnumerable<OrderDocPGDTEntity> orderDocPGDTEntityList)
        {
            var smd = new[]
            {
                new SqlMetaData("OrdPGDocID",SqlDbType.NVarChar,50 ),
                new SqlMetaData("LineNo",SqlDbType.Int),
                new SqlMetaData("PartNumber",SqlDbType.NVarChar ,50),
                new SqlMetaData("Location",SqlDbType.NVarChar , 10),
                new SqlMetaData("PartDesc",SqlDbType.NVarChar , 500),
                new SqlMetaData("BuyQty",SqlDbType.Money),
                new SqlMetaData("BuyQtyRemain",SqlDbType.Money),
                new SqlMetaData("BuyUnit",SqlDbType.NVarChar ,15),
                new SqlMetaData("StockQty",SqlDbType.Money),
                new SqlMetaData("StockQtyRemain",SqlDbType.Money),
                new SqlMetaData("StockUnit",SqlDbType.NVarChar , 15),
                new SqlMetaData("Type",SqlDbType.TinyInt),
                new SqlMetaData("PriceEaExc",SqlDbType.Money),
                new SqlMetaData("LineTotExc",SqlDbType.Money),
                new SqlMetaData("LineTaxAmt",SqlDbType.Money),
                new SqlMetaData("TaxCode",SqlDbType.NVarChar, 2),
                new SqlMetaData("EaIncTax",SqlDbType.Money),
                new SqlMetaData("TotIncTax",SqlDbType.Money),
                new SqlMetaData("TaxObj",SqlDbType.Image),
                new SqlMetaData("Currency",SqlDbType.NVarChar , 3),
                new SqlMetaData("IsForeign",SqlDbType.Bit),
                new SqlMetaData("PriceEaExcF",SqlDbType.Money),
                new SqlMetaData("LineTotExcF",SqlDbType.Money),
                new SqlMetaData("LineTaxAmtF",SqlDbType.Money),
                new SqlMetaData("EaIncTaxF",SqlDbType.Money),
                new SqlMetaData("TotIncTaxF",SqlDbType.Money),
                new SqlMetaData("InvField1",SqlDbType.NVarChar ,100),
                new SqlMetaData("InvField2",SqlDbType.NVarChar ,100),
                new SqlMetaData("InvField3",SqlDbType.NVarChar ,100),
                new SqlMetaData("InvField4",SqlDbType.NVarChar ,100),
                new SqlMetaData("InvField5",SqlDbType.NVarChar ,100),
                new SqlMetaData("InvField6",SqlDbType.NVarChar ,100),
                new SqlMetaData("LineField1",SqlDbType.NVarChar ,50),
                new SqlMetaData("LineField2",SqlDbType.NVarChar ,50),
                new SqlMetaData("LineField3",SqlDbType.NVarChar ,50),
                new SqlMetaData("LineField4",SqlDbType.NVarChar ,50),
                new SqlMetaData("LineField5",SqlDbType.NVarChar ,50),
                new SqlMetaData("LineField6",SqlDbType.NVarChar ,50),
                new SqlMetaData("LineField7",SqlDbType.NVarChar ,50),
                new SqlMetaData("LineField8",SqlDbType.NVarChar ,50),
                new SqlMetaData("LineField9",SqlDbType.NVarChar ,50),
                new SqlMetaData("LineField10",SqlDbType.NVarChar ,50),
                new SqlMetaData("LineField11",SqlDbType.NVarChar ,50),
                new SqlMetaData("LineField12",SqlDbType.NVarChar ,50),
                new SqlMetaData("LineDiscPerc",SqlDbType.Money),
                new SqlMetaData("LineDiscAmt",SqlDbType.Money),
                new SqlMetaData("LineDiscAmtF",SqlDbType.Money),
                new SqlMetaData("DiscountTax",SqlDbType.Bit),
                new SqlMetaData("OrdSODocID",SqlDbType.NVarChar ,50),
                new SqlMetaData("ItemWeight",SqlDbType.Money),
                new SqlMetaData("VolumetricWeight",SqlDbType.Money),
                new SqlMetaData("TransactionFieldID",SqlDbType.UniqueIdentifier),
                new SqlMetaData("PartExtendedDesc",SqlDbType.NVarChar,-1),
                new SqlMetaData("BuyGRVQtyRemain",SqlDbType.Decimal,18,4),
                new SqlMetaData("StockGRVQtyRemain",SqlDbType.Decimal,18,4),
                new SqlMetaData("PutAwayQty",SqlDbType.Decimal,18,4),
                new SqlMetaData("SODocItemLineNo",SqlDbType.Int)
            };

            var fileRow = new SqlDataRecord(smd);
            foreach (OrderDocPGDTEntity orderDocPGDTEntity in orderDocPGDTEntityList)
            {
                fileRow.SetSqlString(0, orderDocPGDTEntity.OrdPGDocID);
                fileRow.SetSqlInt32(1, orderDocPGDTEntity.LineNumber);
                fileRow.SetSqlString(2, orderDocPGDTEntity.PartNumber);
                fileRow.SetSqlString(3, orderDocPGDTEntity.Location);
                fileRow.SetSqlString(4, orderDocPGDTEntity.PartDescription);
                fileRow.SetSqlMoney(5, orderDocPGDTEntity.BuyQty);
                fileRow.SetSqlMoney(6, orderDocPGDTEntity.BuyQtyRemain);
                fileRow.SetSqlString(7, orderDocPGDTEntity.BuyUnit);
                fileRow.SetSqlMoney(8, orderDocPGDTEntity.StockQty);
                fileRow.SetSqlMoney(9, orderDocPGDTEntity.StockQtyRemain);
                fileRow.SetSqlString(10, orderDocPGDTEntity.StockUnit);
                fileRow.SetSqlByte(11, orderDocPGDTEntity.Type);
                fileRow.SetSqlMoney(12, orderDocPGDTEntity.PriceEaExc);
                fileRow.SetSqlMoney(13, orderDocPGDTEntity.LineTotalExc);
                fileRow.SetSqlMoney(14, orderDocPGDTEntity.LineTaxAmount);
                fileRow.SetSqlString(15, orderDocPGDTEntity.TaxCode);
                fileRow.SetSqlMoney(16, orderDocPGDTEntity.EaIncTax);
                fileRow.SetSqlMoney(17, orderDocPGDTEntity.TotalIncTax);
                fileRow.SetSqlBinary(18, orderDocPGDTEntity.TaxObj);
                fileRow.SetSqlString(19, orderDocPGDTEntity.Currency);
                fileRow.SetSqlBoolean(20, orderDocPGDTEntity.IsForeign);
                fileRow.SetSqlMoney(21, orderDocPGDTEntity.PriceEaExcF);
                fileRow.SetSqlMoney(22, orderDocPGDTEntity.LineTotalExcF);
                fileRow.SetSqlMoney(23, orderDocPGDTEntity.LineTaxAmountF);
                fileRow.SetSqlMoney(24, orderDocPGDTEntity.EaIncTaxF);
                fileRow.SetSqlMoney(25, orderDocPGDTEntity.TotalIncTaxF);
                fileRow.SetSqlString(26, orderDocPGDTEntity.InvField1);
                fileRow.SetSqlString(27, orderDocPGDTEntity.InvField2);
                fileRow.SetSqlString(28, orderDocPGDTEntity.InvField3);
                fileRow.SetSqlString(29, orderDocPGDTEntity.InvField4);
                fileRow.SetSqlString(30, orderDocPGDTEntity.InvField5);
                fileRow.SetSqlString(31, orderDocPGDTEntity.InvField6);
                fileRow.SetSqlString(32, orderDocPGDTEntity.LineField1);
                fileRow.SetSqlString(33, orderDocPGDTEntity.LineField2);
                fileRow.SetSqlString(34, orderDocPGDTEntity.LineField3);
                fileRow.SetSqlString(35, orderDocPGDTEntity.LineField4);
                fileRow.SetSqlString(36, orderDocPGDTEntity.LineField5);
                fileRow.SetSqlString(37, orderDocPGDTEntity.LineField6);
                fileRow.SetSqlString(38, orderDocPGDTEntity.LineField7);
                fileRow.SetSqlString(39, orderDocPGDTEntity.LineField8);
                fileRow.SetSqlString(40, orderDocPGDTEntity.LineField9);
                fileRow.SetSqlString(41, orderDocPGDTEntity.LineField10);
                fileRow.SetSqlString(42, orderDocPGDTEntity.LineField11);
                fileRow.SetSqlString(43, orderDocPGDTEntity.LineField12);
                fileRow.SetSqlMoney(44, orderDocPGDTEntity.LineDiscountPercentage);
                fileRow.SetSqlMoney(45, orderDocPGDTEntity.LineDiscAmt);
                fileRow.SetSqlMoney(46, orderDocPGDTEntity.LineDiscAmtF);
                fileRow.SetSqlBoolean(47, orderDocPGDTEntity.IsDiscountTax);
                // An empty sales order reference is sent as SQL NULL, even though
                // InsertDetailLines fills it with an empty string.
                fileRow.SetSqlString(48, string.IsNullOrEmpty(orderDocPGDTEntity.OrderSODocID) ? SqlString.Null : orderDocPGDTEntity.OrderSODocID);
                fileRow.SetSqlMoney(49, orderDocPGDTEntity.ItemWeight);
                fileRow.SetSqlMoney(50, orderDocPGDTEntity.VolumetricWeight);
                fileRow.SetSqlGuid(51, orderDocPGDTEntity.TransactionFieldID);
                fileRow.SetSqlString(52, orderDocPGDTEntity.PartExtendedDesc);
                fileRow.SetSqlDecimal(53, orderDocPGDTEntity.BuyGRVQtyRemain);
                fileRow.SetSqlDecimal(54, orderDocPGDTEntity.StockGRVQtyRemain);
                // Convert.ToDecimal maps a null value to 0, so lines without a put-away quantity
                // send 0.
                fileRow.SetSqlDecimal(55, Convert.ToDecimal(orderDocPGDTEntity.PutAwayQty));
                fileRow.SetSqlInt32(56, Convert.ToInt32(orderDocPGDTEntity.SODocItemLineNo));
                yield return fileRow;
            }
        }

        /// <summary>
        /// To insert the GRV header to the entity
        /// </summary>
        /// <param name="wHReceiving"></param>
        /// <param name="invEntries"></param>
        /// <param name="jourIDGL"></param>
        private void InsertOrderHeaderRecord(WHReceivingHelperEntity wHReceiving, InvEntry invEntries, long jourIDGL)
        {
            try
            {
                // Inserts the receiving header. Home documents send their totals as they are and
                // zeros in the foreign columns, with exchange 1. Foreign documents send the
                // foreign totals in the F columns and home totals converted at ExchangeValue. A
                // duplicate document number is handled in the catch below.
                _dBContext.ProcedureName = "InsertOrderHeader";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("OrdPGDocID", wHReceiving.DocumentNumber);
                _dBContext.AddParameters("InvTrackID", (object)invEntries.InvTrackingID ?? DBNull.Value);
                _dBContext.AddParameters("JourID", (object)jourIDGL ?? DBNull.Value);
                _dBContext.AddParameters("SystemDate", DateTime.Now);
                _dBContext.AddParameters("JournalDate", wHReceiving.JournalDate);
                _dBContext.AddParameters("Required", wHReceiving.Required);
                _dBContext.AddParameters("UserName", wHReceiving.UserName);
                _dBContext.AddParameters("VendName", wHReceiving.VendName);
                _dBContext.AddParameters("ShipTo", wHReceiving.ShipTo);
                _dBContext.AddParameters("DelNoteNo", wHReceiving.DelNoteNo);
                _dBContext.AddParameters("DiscountPercentage", wHReceiving.DiscountPercentage);
                _dBContext.AddParameters("Reference", wHReceiving.Reference ?? string.Empty);
                if (!wHReceiving.IsForeign)
                {
                    _dBContext.AddParameters("SubTotal", wHReceiving.SubTotal);
                    _dBContext.AddParameters("VAT", wHReceiving.VAT);
                    _dBContext.AddParameters("Total", wHReceiving.Total);
                    _dBContext.AddParameters("DiscountAmount", wHReceiving.DiscountAmount);
                }
                else
                {
                    // Home SubTotal, VAT and discount are rounded to cents, but Total is the
                    // unrounded sum. For example, 100 and 15 at 1.23456 give SubTotal 123.46, VAT
                    // 18.52 and Total 141.9744.
                    var subTotal = wHReceiving.SubTotal * wHReceiving.ExchangeValue;
                    var discountAmount = wHReceiving.DiscountAmount * wHReceiving.ExchangeValue;
                    var vat = wHReceiving.VAT * wHReceiving.ExchangeValue;
                    var total = subTotal + vat;
                    _dBContext.AddParameters("SubTotal", Math.Round(subTotal, 2));
                    _dBContext.AddParameters("VAT", Math.Round(vat, 2));
                    _dBContext.AddParameters("Total", total);
                    _dBContext.AddParameters("DiscountAmount", Math.Round(discountAmount, 2));
                }
                // Headers posted here are always marked as coming from a PO, unprinted, unemailed
                // and uncleared.
                _dBContext.AddParameters("IsFromPO", true);
                _dBContext.AddParameters("OrdPDocID", (object)wHReceiving.PONumber ?? DBNull.Value);
                _dBContext.AddParameters("Notes", wHReceiving.Notes);
                _dBContext.AddParameters("IsPrinted", false);
                _dBContext.AddParameters("IsEmailed", false);
                _dBContext.AddParameters("IsCleared", false);
                _dBContext.AddParameters("AddInfo", wHReceiving.AdditionalInfo);
                if (!wHReceiving.IsForeign)
                {
                    _dBContext.AddParameters("Currency", wHReceiving.PL_HomeCurrencyCode);
                    _dBContext.AddParameters("SubTotalF", 0);
                    _dBContext.AddParameters("DiscountAmountF", 0);
                    _dBContext.AddParameters("VATF", 0);
                    _dBContext.AddParameters("TotalF", 0);
                    _dBContext.AddParameters("Exchange", 1);
                }
                else
                {
                    _dBContext.AddParameters("Currency", wHReceiving.VendorCurrencyCode);
                    _dBContext.AddParameters("SubTotalF", wHReceiving.SubTotal);
                    _dBContext.AddParameters("DiscountAmountF", wHReceiving.DiscountAmount);
                    _dBContext.AddParameters("VATF", wHReceiving.VAT);
                    _dBContext.AddParameters("TotalF", wHReceiving.Total);
                    _dBContext.AddParameters("Exchange", wHReceiving.ExchangeValue);
                }
                _dBContext.AddParameters("IsForeign", wHReceiving.IsForeign);
                _dBContext.AddParameters("Term", wHReceiving.Term);
                // The department is stored as NULL when it is 0 or when departments are switched
                // off.
                if (wHReceiving.department == 0 || !wHReceiving.PL_DepartmentsEnabled)
                    _dBContext.AddParameters("Dept", DBNull.Value);
                else
                    _dBContext.AddParameters("Dept", wHReceiving.department);
                _dBContext.AddParameters("Field1", wHReceiving.Field1);
                _dBContext.AddParameters("Field2", wHReceiving.Field2);
                _dBContext.AddParameters("Field3", wHReceiving.Field3);
                _dBContext.AddParameters("Field4", wHReceiving.Field4);
                _dBContext.AddParameters("Field5", wHReceiving.Field5);
                _dBContext.AddParameters("Field6", wHReceiving.Field6);
                _dBContext.AddParameters("Field7", wHReceiving.Field7);
                _dBContext.AddParameters("Field8", wHReceiving.Field8);
                _dBContext.AddParameters("Field9", wHReceiving.Field9);
                _dBContext.AddParameters("Field10", wHReceiving.Field10);
                _dBContext.AddParameters("Field11", wHReceiving.Field11);
                _dBContext.AddParameters("Field12", wHReceiving.Field12);
                _dBContext.AddParameters("SubFormatted", wHReceiving.SubFormatted);
                _dBContext.AddParameters("DiscountFormatted", wHReceiving.DiscountFormatted);
                _dBContext.AddParameters("VATFormatted", wHReceiving.VATFormatted);
                _dBContext.AddParameters("TotalFormatted", wHReceiving.TotalFormatted);
                _dBContext.AddParameters("BoughtFrom", wHReceiving.BoughtFrom);
                // Only an exact empty string becomes DBNull. Any other value, including null, is
                // passed as it is.
                if (wHReceiving.OrdFQDocID != string.Empty)
                {
                    _dBContext.AddParameters("OrdFQDocID", wHReceiving.OrdFQDocID);
                }
                else
                {
                    _dBContext.AddParameters("OrdFQDocID", DBNull.Value);
                }

                _dBContext.AddParameters("IsFQConvert", wHReceiving.IsFQConvert);
                _dBContext.AddParameters("IsSOCopy", wHReceiving.IsPOCopy);
                _dBContext.AddParameters("IsSOCopyMulti", wHReceiving.IsPOCopyMulti);
                // A status code whose string form is null or empty is stored as NULL.
                _dBContext.AddParameters("StatusTypeCode",
                    !string.IsNullOrEmpty(Convert.ToString(wHReceiving.StatusTypeCode))
                        ? (object)wHReceiving.StatusTypeCode
                        : DBNull.Value);
                _dBContext.AddParameters("IsBookmark", wHReceiving.IsBookmark);
                _dBContext.AddParameters("NetWeight", wHReceiving.TotalWeight);
                _dBContext.AddParameters("NetVolWeight", wHReceiving.TotalVolWeight);
                // Without a selected revision the header starts at revision 1.
                _dBContext.AddParameters("RevisionNumber", wHReceiving.SelectedRevisionNumber != null ? Convert.ToInt32(wHReceiving.SelectedRevisionNumber) : 1);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (SqlException ex)
            {
                // On a duplicate key the next free number is computed at once, which also advances
                // NextGRNumber, and IsRollBack is set. The exception is rethrown, so
                // WHReceivingProcessGRV rolls back and returns the entity holding the new number
                // and the error, ready for the caller to post again.
                if (ex.Number == 2627)//for primary key violation
                {
                    wHReceiving.DocumentNumber = GetNextDocNumber(wHReceiving, 1);
                    wHReceiving.IsRollBack = true;
                    throw ex;
                }

                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Formats a GRV number and changes the entity, since NextGRNumber is first increased by
        /// AddIncrement. The number is zero-padded to nine digits and prefixed with GRVNumber when
        /// that is not blank. For example, 42 gives "GR-000000042", or "GR-WH-000000042" with
        /// GRVNumber "WH". Numbers with nine or more digits get no padding.
        /// </summary>
        public string GetNextDocNumber(WHReceivingHelperEntity wHReceiving, long AddIncrement = 0)
        {
            string strNewString = string.Empty;

            wHReceiving.NextGRNumber += AddIncrement;

            int cntZero = 9 - wHReceiving.NextGRNumber.ToString().Length;
            for (int i = 1; i <= cntZero; i++)
                strNewString += "0";

            if (wHReceiving.GRVNumber.Trim().Length > 0)
                strNewString = wHReceiving.GRVNumber + "-" + strNewString;

            return "GR-" + strNewString + wHReceiving.NextGRNumber;
        }

        /// <summary>
        /// To setup the GL journal entry
        /// </summary>
        /// <param name="wHReceiving"></param>
        /// <param name="invEntry"></param>
        /// <returns></returns>
        private long SetupGLJournalEntry(WHReceivingHelperEntity wHReceiving, InvEntry invEntry)
        {
            try
            {
                // Reads the vendor description for the journal comment. A vendor name with no
                // match makes FirstOrDefault return null and the strVendDesc read throw.
                var vendDesc =
                          _dBContext.Repository<tblVendor>()
                              .Table().FirstOrDefault(c => c.strVendName == wHReceiving.VendName).strVendDesc;
                var glEntry = new GLEntry(wHReceiving.JournalDate, wHReceiving.VendorCurrencyCode, wHReceiving.ExchangeValue, false, wHReceiving.UserName);
                glEntry.CallingModule = GLEntry.JournalModule.aecjm_VendorsAndPurchases;
                glEntry.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Purchases;
                glEntry.BankReconType = GLEntry.BankReconTransModuleTypes.Vendor;
                glEntry.CustVendGenInvID = wHReceiving.VendName;
                glEntry.EntryType = GLEntry.JournalEntryType.aecjet_PurchaseInvoices;
                glEntry.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                glEntry.Comment = wHReceiving.VendName + " - " + vendDesc;
                glEntry.Source = wHReceiving.DocumentNumber;
                string vendorIdentifier = string.Empty;
                GLEntryService glEntryService = new GLEntryService();
                vendorIdentifier = glEntryService.GetAPAccount(wHReceiving.VendName);
                vendorIdentifier =
                    !string.IsNullOrWhiteSpace(vendorIdentifier) ? vendorIdentifier : glEntry.LinkedAccounts.AP;
                // Mirrors each committed inventory entry as revenue, expense and variance lines,
                // plus an asset line unless the document's PL_NonIntegratedStock flag is set. The
                // amounts and credit flags come from the inventory entry.
                for (int i = 0; i <= invEntry.EntriesCount - 1; i++)
                {
                    var invEntryItem = invEntry.Entries(i);
                    glEntry.AddEntry(invEntryItem.RevenueAccount, invEntryItem.AmountRevenue,
                        invEntryItem.AmountRevenueIsCredit, wHReceiving.DocumentNumber, wHReceiving.department, 0, "", false, "", 0, false, false, false);
                    glEntry.AddEntry(invEntryItem.ExpenseAccount, invEntryItem.AmountExp, invEntryItem.AmountExpIsCredit,
                        wHReceiving.DocumentNumber, wHReceiving.department, 0, "", false, "", 0, false, false, false);
                    glEntry.AddEntry(invEntryItem.VarianceAccount, invEntryItem.AmountVariance,
                        invEntryItem.AmountVarianceIsCredit, wHReceiving.DocumentNumber, wHReceiving.department, 0, "", false, "", 0, false, false, false);
                    if (!wHReceiving.PL_NonIntegratedStock)
                    {
                        glEntry.AddEntry(invEntryItem.AssetAccount, invEntryItem.AmountAsset,
                            invEntryItem.AmountAssetIsCredit, wHReceiving.DocumentNumber, wHReceiving.department, 0, "", false, "", 0, false, false, false);
                    }

                }

                // Balances the journal on the GRV linked account: a positive SubTotal is credited,
                // a negative one is debited at its absolute value, and zero adds nothing.
                if (!wHReceiving.IsForeign)
                {
                    if (wHReceiving.SubTotal > 0)
                    {
                        glEntry.AddEntry(glEntry.LinkedAccounts.GRV, wHReceiving.SubTotal, true,
                            wHReceiving.DocumentNumber, wHReceiving.department, 0, "", false, "", 0, false, false, false);
                    }
                    else if (wHReceiving.SubTotal < 0)
                    {
                        glEntry.AddEntry(glEntry.LinkedAccounts.GRV, wHReceiving.SubTotal * (-1), false,
                            wHReceiving.DocumentNumber, wHReceiving.department, 0, "", false, "", 0, false, false, false);
                    }
                }
                else
                {
                    // For foreign documents, the home amount is SubTotal times ExchangeValue
                    // rounded to cents, with the foreign SubTotal passed as the sixth argument.
                    // For example, 80 at 1.25 credits 100.00 with foreign 80.
                    decimal ofTotal = Math.Round((wHReceiving.SubTotal * wHReceiving.ExchangeValue), 2);
                    if (wHReceiving.SubTotal > 0)
                    {
                        glEntry.AddEntry(glEntry.LinkedAccounts.GRV, ofTotal, true,
                            wHReceiving.DocumentNumber, wHReceiving.department, wHReceiving.SubTotal, "", false, "", 0, false, false, false);
                    }
                    else if (wHReceiving.SubTotal < 0)
                    {
                        glEntry.AddEntry(glEntry.LinkedAccounts.GRV, ofTotal * (-1), false,
                            wHReceiving.DocumentNumber, wHReceiving.department, wHReceiving.SubTotal * (-1), "", false, "", 0, false, false, false);
                    }
                }
                long jourIDGL = 0;

                // Linked accounts are loaded for the current fiscal year. When GetAllAccounts
                // fails, no journal or inventory tracking is committed and 0 is returned.
                var linkedAccountForSetUpGLService = new LinkedAccountForSetUpGLService(_mSysVariablesEntity.dteCurrentYearBegan, string.Empty);

                if (linkedAccountForSetUpGLService.GetAllAccounts())
                {
                    // Current-year earnings accounts come from the caller's GLHelper, while the
                    // transaction accounts come from the loaded linked accounts.
                    var glEntryHelper = new GLEntryHelperEntity
                    {
                        LinkedAcctTrans_CurrentEarnings = linkedAccountForSetUpGLService.CurrentEarnings,
                        LinkedAcctTrans_DeliveryAdvice = linkedAccountForSetUpGLService.DeliveryAdvice,
                        LinkedAcctCY_CurrentEarnings = wHReceiving.GLHelper.LinkedAcctCY_CurrentEarnings,
                        LinkedAcctCY_RetainedEarnings = wHReceiving.GLHelper.LinkedAcctCY_RetainedEarnings
                    };
                    if (linkedAccountForSetUpGLService.CurrencyExchange != null) glEntryHelper.LinkedAcctTrans_CurrencyExchange = linkedAccountForSetUpGLService.CurrencyExchange;

                    glEntry.uCommit(glEntryHelper, true);
                    jourIDGL = glEntry.RETURNTransJournalNumber;
                    // The inventory tracking is committed only after the journal exists, so it can
                    // carry the journal number.
                    invEntry.uCommitInvTrans(jourIDGL, InvTrackingModuleTypesEnum.Purchases, wHReceiving.DocumentNumber, wHReceiving.VendName, wHReceiving.UserName);
                }
                return jourIDGL;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        ///     To update the allocation of the given journal entry.
        /// </summary>
        private void UpdateJournalEntAllocation(long adjJourId)
        {
            try
            {
                // Asks UPDATEJournalEnt to update the allocation of one journal and saves. It runs
                // outside any scope of its own.
                _dBContext.ProcedureName = "UPDATEJournalEnt";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngJourID", adjJourId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// To Remove associated invoice documents and it's line level transactions after the invoice edit. 
        /// </summary>
        /// <param name="docNumber"></param>
        public void RemoveInvDoc_InvTracking(string docNumber, long adjJourId, long jourIdAdj, bool isCurrentYearAdj)
        {
            try
            {
                // Deletes the stored detail lines of the document so InvenoryEntries can insert
                // them again, then updates the inventory tracking whose source is this document.
                _dBContext.ProcedureName = "DeleteOrderDocPGDTData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                _dBContext.ProcedureName = "UpdatePurchaseInventoryTracking";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Source", docNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                // Updates allocations for both the reversal journal just posted and the original
                // journal being corrected.
                UpdateJournalEntAllocation(adjJourId);
                UpdateJournalEntAllocation(jourIdAdj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion GRV

        /// <summary>
        /// To check for final remaining quantity.
        /// </summary>
        /// <param name="DocNumber"></param>
        /// <returns></returns>
        public IEnumerable<OrderDocPGDTEntity> GetWHReceivingDTForESubmit(string docNumber)
        {
            // Returns the receiving lines produced by GetWHReceivingDTForESubmit. Save is called
            // after the read.
            _dBContext.ProcedureName = "GetWHReceivingDTForESubmit";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);
            var result = _dBContext.ExecWithStoreProcedure<OrderDocPGDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return result;
        }
        /// <summary>
        /// To get the count of receiving lines to import.
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        public int GetOrderDocPGDTImportCount(string docNumber)
        {
            try
            {
                // Counts the document's lines whose bitDiscountTax is false.
                return _dBContext.Repository<tblOrderDocPGDT>().Table()
                 .Count(x => x.strOrdPGDocID == docNumber && x.bitDiscountTax == false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Streams contra tracking rows for an adjustment in the SerialNumberTrackingTableType
        /// layout. Only adjustment entries with no LastDoc are included, and they carry the
        /// document number and user from the header. Lots get SerialLotQty equal to the negated
        /// quantity, so 5 becomes -5, while serials get 0. The same record is reused for each row.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSerialNumberTracking(WHReceivingHelperEntity wHReceiving)
        {
            var smd = new[]
            {
                new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                new SqlMetaData("UserName", SqlDbType.NVarChar, 20),
                new SqlMetaData("SerialLotType", SqlDbType.TinyInt),
                new SqlMetaData("SerialLotQty", SqlDbType.Money),
                new SqlMetaData("DocID", SqlDbType.NVarChar, 50),
                new SqlMetaData("LineNo", SqlDbType.Int),
                new SqlMetaData("Qty", SqlDbType.Money),
                new SqlMetaData("Location", SqlDbType.NVarChar, 10),
                new SqlMetaData("Status", SqlDbType.TinyInt),
                new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                new SqlMetaData("IsDimensionExist", SqlDbType.Bit),
                new SqlMetaData("DimensionDate", SqlDbType.SmallDateTime),
                new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime),
                new SqlMetaData("BinID", SqlDbType.BigInt)
            };

            var fileRow = new SqlDataRecord(smd);
            foreach (SerialNumberAdjustEntity snAdjust in wHReceiving.SerialNumberAdjusts.Where(s => string.IsNullOrEmpty(s.LastDoc)))
            {
                fileRow.SetSqlString(0, snAdjust.PartNumber);
                fileRow.SetSqlString(1, snAdjust.SerialNumber);
                fileRow.SetSqlString(2, wHReceiving.UserName);
                fileRow.SetSqlByte(3, (byte)snAdjust.SerialLotType);
                fileRow.SetSqlString(5, wHReceiving.DocumentNumber);
                fileRow.SetSqlInt32(6, snAdjust.LineNumber);
                fileRow.SetSqlMoney(7, snAdjust.Quantity);
                fileRow.SetSqlString(8, snAdjust.Location);

                fileRow.SetSqlDateTime(11, snAdjust.ExpiryDate == null ? SqlDateTime.Null : Convert.ToDateTime(snAdjust.ExpiryDate));
                // Status is always StatusIn, UpdatedDate is today and DimensionDate is NULL.
                fileRow.SetSqlByte(9, (byte)SerialNumberStatusEnum.StatusIn);
                decimal qty;
                if (snAdjust.SerialLotType == (int)SerialLotTypeEnum.Lot)
                {
                    qty = snAdjust.Quantity * -1;
                }
                else
                {
                    qty = 0;
                }

                fileRow.SetSqlMoney(4, qty);
                fileRow.SetSqlBoolean(10, snAdjust.IsExpiryDateExists);
                fileRow.SetSqlDateTime(13, SqlDateTime.Null);
                fileRow.SetSqlDateTime(14, DateTime.Today);
                if (snAdjust.IsDimensionExists)
                    fileRow.SetSqlBoolean(12, true);
                else
                    fileRow.SetSqlBoolean(12, false);

                fileRow.SetSqlInt64(15, snAdjust.BinID == null
                    ? SqlInt64.Null
                    : Convert.ToInt64(snAdjust.BinID));
                yield return fileRow;
            }
        }

        /// <summary>
        /// Writes the contra tracking rows of an adjustment through SerialNumberTrackingBulkInsert,
        /// with the Purchases serial type, Lot control type, the current time and the document
        /// number. The structured value is null when no adjustment entry lacks a LastDoc. Only the
        /// SQL Server provider is handled.
        /// </summary>
        private void InsertingContraSerialNumberTracking(WHReceivingHelperEntity wHReceiving)
        {
            try
            {
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    var param = new SqlParameter
                    {
                        ParameterName = "@SerialNumberTrackingData",
                        SqlDbType = SqlDbType.Structured,
                        Value = wHReceiving.SerialNumberAdjusts != null && wHReceiving.SerialNumberAdjusts.Count > 0
                        && wHReceiving.SerialNumberAdjusts.Where(s => string.IsNullOrEmpty(s.LastDoc)).Count() > 0
                    ? CreateSqlDataRecordsForSerialNumberTracking(wHReceiving)
                    : null,
                        TypeName = "SerialNumberTrackingTableType"
                    };
                    _dBContext.CreateParameters();
                    _dBContext.ExecuteWithStoreProcedure("SerialNumberTrackingBulkInsert @SerialNumberTrackingData, @SerialType, @SerialLotControlType, @CurrentTime, @DocumentNumber",
                        param, new SqlParameter("@SerialType", SqlDbType.TinyInt) { Value = SerialNumberTypesEnum.Purchases },
                        new SqlParameter("@SerialLotControlType", SqlDbType.TinyInt) { Value = SerialLotTypeEnum.Lot },
                        new SqlParameter("@CurrentTime", SqlDbType.DateTime) { Value = DateTime.Now },
                        new SqlParameter("@DocumentNumber", SqlDbType.VarChar, 50) { Value = wHReceiving.DocumentNumber }
                        );
                    _dBContext.Save();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Reads bin tracking rows of the document from the Purchases procedure. ToList runs the
        /// query inside the try.
        /// </summary>
        public IEnumerable<InvTrackingDTEntity> GetInvTrackingBinData(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvTrackingBinDataPurchases";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<InvTrackingDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads the GRV bin tracking rows that ContraInvAndJournalEntry negates when reversing a
        /// receipt.
        /// </summary>
        public IEnumerable<InvTrackingDTEntity> GetInvTrackingBinDataGRV(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvTrackingBinDataGRV";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<InvTrackingDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Copies the stored lines into a new list so the caller can negate their quantities and
        /// values in place.
        /// </summary>
        public IEnumerable<InvAdjItemEntity> GetOrderDocPGDTData(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocPGDTData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentId", docNumber);
                return new List<InvAdjItemEntity>(_dBContext.ExecWithStoreProcedure<InvAdjItemEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns journal lines from SalesExpenseInserted for the current or prior year.
        /// ContraInvAndJournalEntry checks them before reversing non-inventory expense lines.
        /// </summary>
        public List<JournalEntEntity> GetAllExpenseInserted(bool isCurrentYearAdj)
        {
            try
            {
                _dBContext.ProcedureName = "SalesExpenseInserted";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCurrentYear", isCurrentYearAdj);
                return _dBContext.ExecWithStoreProcedure<JournalEntEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// To reverse Journal & Invtrackingentry.
        /// </summary>
        /// <param name="wHReceiving"></param>
        /// <param name="isCurrentYearAdj"></param>
        /// <returns></returns>
        private long ContraInvAndJournalEntry(WHReceivingHelperEntity wHReceiving, bool isCurrentYearAdj)
        {
            try
            {
                var invEntries = new InvEntry(InvEntryTypeEnum.ietPOPlusOrInAdjMinus, wHReceiving.AdjJournalDate);
                InvEntryLineEntity invEntryItem;
                var invetorylineList = GetOrderDocPGDTData(wHReceiving.DocumentNumber).ToList();
                if (invetorylineList != null)
                {
                    foreach (var item in invetorylineList)
                    {
                        // Quantities and values are negated on the copied items. For example, 6
                        // units worth 300 become -6 and -300, with a unit price of 0 passed.
                        item.Qty = item.Qty * (-1);
                        item.LineValue = item.LineValue * (-1);
                        invEntries.Add(item.PartNumber, item.Location, item.Qty, item.LineNo, true, item.LineValue, 0, 0, false, 0, 0, false, 0, false, false, false, false, false, null, false);
                    }
                }
                var invBinEntries = new List<InvExtBinEntity>();
                var invBinEntries1 = new List<InvTrackingDTEntity>(GetInvTrackingBinDataGRV(wHReceiving.DocumentNumber));
                if (invBinEntries1 != null && invBinEntries1.Count > 0)
                {
                    foreach (var invBin in invBinEntries1)
                    {
                        var invExtBinEntry = new InvExtBinEntity();
                        invExtBinEntry.PartNumber = invBin.PartNumber;
                        invExtBinEntry.LocName = invBin.LocName;
                        // Bin quantities are negated, and the stored line number becomes RowId so
                        // each bin row stays tied to its line.
                        invExtBinEntry.IssueQty = invBin.Qty * -1;
                        invExtBinEntry.RowId = invBin.LineNo;
                        invExtBinEntry.BinId = invBin.BinId;
                        invBinEntries.Add(invExtBinEntry);
                    }
                }

                if (invBinEntries != null && invBinEntries.Count > 0)
                {
                    foreach (var invBin in invBinEntries)
                    {
                        invEntries.AddBinEntries(invBin.PartNumber, invBin.LocName,
                            invBin.IssueQty,
                            invBin.RowId, invBin.BinId, false, null);
                    }
                }

                invEntries.CommitJournal(false, false, true, false);


                var glEntry = new GLEntry(wHReceiving.AdjJournalDate,
                    wHReceiving.VendorCurrencyCode, wHReceiving.ExchangeValue, false, wHReceiving.UserName);
                glEntry.CallingModule = GLEntry.JournalModule.aecjm_VendorsAndPurchases;
                glEntry.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Purchases;
                glEntry.BankReconType = GLEntry.BankReconTransModuleTypes.Vendor;
                glEntry.CustVendGenInvID = wHReceiving.VendName;
                glEntry.EntryType = GLEntry.JournalEntryType.aecjet_PurchaseInvoices;
                glEntry.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                glEntry.Comment = "Correcting J" + wHReceiving.AdjJournalID.ToString();
                glEntry.Source = wHReceiving.DocumentNumber;
                // Loads the reversal of the journal being corrected into the entry before the
                // inventory lines are added.
                glEntry.LoadReversalEntryIntoObject(wHReceiving.AdjJournalID.GetValueOrDefault(), true, false);
                var exPenseList = GetAllExpenseInserted(isCurrentYearAdj);
                for (var i = 0; i <= invEntries.EntriesCount - 1; i++)
                {
                    invEntryItem = invEntries.Entries(i);

                    // Non-inventory lines are mirrored only when the expense list has no row for
                    // the corrected journal and this line's expense account, so an expense already
                    // present is not reversed a second time. Other item types are always mirrored.
                    if (invEntryItem.Type == (int)NorreLio.Obberen.Common.Settings.mEnums.PL_InvItemType.NonInventoryProduct)
                    {
                        if (exPenseList.Where(j => j.JourID == wHReceiving.AdjJournalID && j.GLNumber == invEntryItem.ExpenseAccount).Count() == 0)
                        {
                            glEntry.AddEntry(invEntryItem.RevenueAccount, invEntryItem.AmountRevenue,
                                  invEntryItem.AmountRevenueIsCredit, "Correcting J" + wHReceiving.AdjJournalID.ToString(), glEntry.ReversingEntryDepartment,
                                  0, "", false, "", 0, false, false, false);
                            glEntry.AddEntry(invEntryItem.ExpenseAccount, invEntryItem.AmountExp, invEntryItem.AmountExpIsCredit,
                                "Correcting J" + wHReceiving.AdjJournalID.ToString(), glEntry.ReversingEntryDepartment, 0, "", false, "", 0, false, false, false);
                            glEntry.AddEntry(invEntryItem.VarianceAccount, invEntryItem.AmountVariance, invEntryItem.AmountVarianceIsCredit,
                                "Correcting J" + wHReceiving.AdjJournalID.ToString(), glEntry.ReversingEntryDepartment,
                                0, "", false, "", 0, false, false, false);
                            if (!wHReceiving.PL_NonIntegratedStock)
                            {
                                glEntry.AddEntry(invEntryItem.AssetAccount, invEntryItem.AmountAsset,
                                    invEntryItem.AmountAssetIsCredit, "Correcting J" + wHReceiving.AdjJournalID.ToString(),
                                    glEntry.ReversingEntryDepartment, 0, "", false, "", 0, false, false, false);
                            }
                        }



                    }
                    else
                    {
                        glEntry.AddEntry(invEntryItem.RevenueAccount, invEntryItem.AmountRevenue, invEntryItem.AmountRevenueIsCredit,
                            "Correcting J" + wHReceiving.AdjJournalID.ToString(), glEntry.ReversingEntryDepartment, 0, "", false, "", 0, false, false, false);
                        glEntry.AddEntry(invEntryItem.ExpenseAccount, invEntryItem.AmountExp,
                            invEntryItem.AmountExpIsCredit, "Correcting J" + wHReceiving.AdjJournalID.ToString(), glEntry.ReversingEntryDepartment, 0, "", false, "", 0, false, false, false);
                        glEntry.AddEntry(invEntryItem.VarianceAccount, invEntryItem.AmountVariance, invEntryItem.AmountVarianceIsCredit,
                            "Correcting J" + wHReceiving.AdjJournalID.ToString(), glEntry.ReversingEntryDepartment, 0, "", false, "", 0, false, false, false);
                        if (!wHReceiving.PL_NonIntegratedStock)
                        {
                            glEntry.AddEntry(invEntryItem.AssetAccount, invEntryItem.AmountAsset, invEntryItem.AmountAssetIsCredit,
                                "Correcting J" + wHReceiving.AdjJournalID.ToString(),
                                glEntry.ReversingEntryDepartment, 0, "", false, "", 0, false, false, false);
                        }
                    }
                }
                try
                {
                    // An unbalanced journal is reported as LinkedItemCouldntResolved. Any other
                    // error is rethrown as it is.
                    glEntry.uCommit(wHReceiving.GLHelper);
                }
                catch (AccountsUnbalancedException)
                {
                    throw new InvalidUserOperationException(ExceptionMessage.LinkedItemCouldntResolved);
                }
                catch (Exception ex)
                {
                    throw ex;
                }


                var jourIDGL = glEntry.RETURNTransJournalNumber;
                // The reversed inventory tracking is linked to the new correcting journal.
                invEntries.uCommitInvTrans(jourIDGL, InvTrackingModuleTypesEnum.Purchases, wHReceiving.DocumentNumber,
                    wHReceiving.VendName, wHReceiving.UserName);

                return jourIDGL;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public long GetJournalId(string docNumber)
        {
            try
            {
                // Returns the header's journal id, or 0 when the document is not found.
                return Convert.ToInt64(
                    _dBContext.Repository<tblOrderDocPG>().Table().Where(i => i.strOrdPGDocID == docNumber).
                        Select(x => x.lngJourID).FirstOrDefault());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public CustomerEntity GetInvWorkFlow(string doc)
        {
            try
            {
                // Returns the first row of GetInvWorkFlow for the document, mapped to a
                // CustomerEntity, or null.
                _dBContext.ProcedureName = "GetInvWorkFlow";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("OrdDocID", doc);
                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// To Check for final remaining quantity.
        /// </summary>
        /// <param name="DocNumber"></param>
        /// <returns></returns>
        public IEnumerable<OrderDocPEntity> GetWHReceivingDataForESubmit(string docNumber)
        {
            // Returns the header data produced by GetWHReceivingDataForESubmit. Save is called
            // after the read.
            _dBContext.ProcedureName = "GetWHReceivingDataForESubmit";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);
            System.Collections.Generic.IEnumerable<OrderDocPEntity> result = _dBContext.ExecWithStoreProcedure<OrderDocPEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return result;

        }
        public IEnumerable<OrderDocPDTSerialEntity> GetOrderDocPGDTSerialData(string docNumber)
        {
            // Returns every serial/lot row of the document from GetOrderDocPGDTSerialData. Save is
            // called after the read.
            _dBContext.ProcedureName = "GetOrderDocPGDTSerialData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);
            System.Collections.Generic.IEnumerable<OrderDocPDTSerialEntity> result = _dBContext.ExecWithStoreProcedure<OrderDocPDTSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return result;

        }

        public string InsertToInvoiceREVAndInvoiceREVDTForReceiving(string docNumber)
        {
            try
            {

                // Copies the document into the revision tables through one procedure call in its
                // own scope, which joins an ambient transaction when there is one.
                using (var tr = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertToInvoiceREVAndInvoiceREVDTForReceiving";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocNumber", docNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tr.Complete();
                    return "Done";
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<String> GetInvExempts(string partNumber)
        {
            try
            {
                // Returns the tax names a part is exempt from. The query is returned unexecuted
                // and runs only when enumerated, after this try block has exited, so errors from
                // it reach the caller directly.
                return
                    _dBContext.Repository<tblInvEx>().Table()
                        .Where(i => i.strPartNumber == partNumber)
                        .Select(i => i.strTaxName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
