/*
 * Supports converting an order document into an accounts-payable purchase, along with helpers used
 * when such purchases are saved. PurchasesProcessInvoiceConvert runs inside a read-uncommitted
 * transaction scope with a 900-second timeout. When IsConvertingGV is set, it pulls stock lines
 * from a stored procedure and reads on-hand quantities by part and location. It then always hands
 * the purchase to inventory posting. It reports failures on the returned entity instead of
 * throwing them. The other helpers share the service's _dBContext, for term lookup, dimension
 * rows, lot-quantity checks and revision records, and its stored-procedure calls first set a
 * procedure name and parameters, then execute.
 */
using Palladium.BusinessService.HelperService;
using Palladium.Common;
using Palladium.Common.Helpers;
using Palladium.Common.Settings;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Model;
using Palladium.Model.DBContext;
using NorreLio.Obberen.Common.Settings;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlTypes;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.AccountPayable
{
    public partial class PurchasesService : BaseService
    {
        /// <summary>
        /// Projects the first tblTerm row whose strTerm equals selectedTerm into a TermEntity, and
        /// returns null when no term matches.
        /// </summary>
        public TermEntity GetISTerm(string selectedTerm)
        {
            try
            {
                return _dBContext.Repository<tblTerm>().Table()
                             .Where(a => a.strTerm == selectedTerm)
                            .Select(term => new TermEntity
                            {
                                TermType = term.intTermType,
                                ISMonths = term.intISMonths,
                                StatCalculated = term.intStatCalculated,
                                NetDue = term.intNetDue,
                                NetCalcBy = term.intNetCalcBy,
                                SettleDisc = term.decSettleDisc,
                                SettleDays = term.intSettleDays,
                                SettleCalcBy = term.intSettleCalcBy,
                                COD = term.bitCOD,
                                CalCalcBy = term.intCalCalcBy,
                                IsHP = term.bitIsHP,
                            }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the same purchases object it was given, in both outcomes. On success the
        /// transaction has been completed. On failure ExceptionData holds the error, so callers
        /// must check ExceptionData to know whether the conversion worked.
        /// </summary>
        public PurchasesHelperEntity PurchasesProcessInvoiceConvert(PurchasesHelperEntity purchases)
        {
            try
            {
                // The service-level _glHelper field is overwritten with this request's helper, so
                // it reflects the most recent call made on this service instance.
                _glHelper = purchases.GLHelper;
                // Keys are part number and location joined by a pipe, for example "P100|MAIN" for
                // part P100 at location MAIN.
                var dictInv = new Dictionary<string, InvDetailEntity>();
                // Required joins an ambient transaction if one exists, otherwise it starts one.
                // ReadUncommitted lets these reads see other transactions' uncommitted changes.
                // Work still running after 900 seconds is aborted.
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions
                {
                    IsolationLevel = IsolationLevel.ReadUncommitted,
                    Timeout = TimeSpan.FromSeconds(900)
                }))
                {
                    // Stock lines are gathered only when IsConvertingGV is set. Otherwise the flow
                    // goes straight to inventory posting.
                    if (purchases.IsConvertingGV)
                    {
                        var invDetailList = new ObservableCollection<InvDetailEntity>();
                        //// GET PRODUCT ORDER DETAILS
                        var result = GETOrderDocPGDTList(purchases.IsMultipleGRV, purchases.ConvertingDocNumber);
                        // A null procedure result simply leaves the detail list empty.
                        if (result != null)
                        {
                            foreach (var item in result)
                            {
                                // Only rows of Type 1 become detail lines, carrying StockQty,
                                // PriceEaExc and LineTotExc as quantity, unit price and total.
                                if (item.Type == 1)
                                {
                                    var invDetail = new InvDetailEntity();
                                    invDetail.PartNumber = item.PartNumber;
                                    invDetail.Location = item.Location;
                                    invDetail.Qty = item.StockQty;
                                    invDetail.UnitPrice = item.PriceEaExc;
                                    invDetail.Total = item.LineTotExc;
                                    invDetailList.Add(invDetail);
                                }
                            }
                        }

                        foreach (var row in invDetailList)
                        {
                            var tmpInv = new InvDetailEntity();
                            // The on-hand figure comes back as text from GetOnHandData and is
                            // parsed again with Convert.ToDecimal. Both steps use the current
                            // culture.
                            string qty = GetOnHandData(row.PartNumber, row.Location);
                            tmpInv.QTYOnHand = Convert.ToDecimal(qty);
                            if (dictInv.ContainsKey(string.Format("{0}|{1}", tmpInv.PartNumber, tmpInv.Location)))
                            {
                                InvDetailEntity invDetObj;
                                if (dictInv.TryGetValue(string.Format("{0}|{1}", tmpInv.PartNumber, tmpInv.Location), out invDetObj))
                                {
                                    // The merged line keeps the higher unit price and the summed
                                    // quantity, then reprices. For example, 3 at 10 plus 2 at 12
                                    // gives 5 at 12, total 60.
                                    var unitPrice = invDetObj.UnitPrice > tmpInv.UnitPrice ? invDetObj.UnitPrice : tmpInv.UnitPrice;
                                    var qtyOrdered = invDetObj.Qty + tmpInv.Qty;
                                    var totalPrice = qtyOrdered * unitPrice;
                                    tmpInv = new InvDetailEntity
                                    {
                                        PartNumber = tmpInv.PartNumber,
                                        Location = tmpInv.Location,
                                        Qty = qtyOrdered,
                                        UnitPrice = unitPrice,
                                        Total = totalPrice,
                                    };
                                    // The on-hand quantity is taken from the stored entry, not
                                    // from the figure just read.
                                    tmpInv.QTYOnHand = invDetObj.QTYOnHand;
                                    // The old entry is removed before the Add below, because
                                    // Dictionary.Add throws on a duplicate key.
                                    dictInv.Remove(string.Format("{0}|{1}", invDetObj.PartNumber, invDetObj.Location));
                                }
                                dictInv.Add(string.Format("{0}|{1}", tmpInv.PartNumber, tmpInv.Location), tmpInv);
                            }
                        }
                    } // [IsConvertingGV]
                    // Inventory posting runs whether or not a conversion took place, and inside
                    // the same transaction scope.
                    PaymentVATInvoiceCalcMethod(purchases);

                    // Complete marks the scope to commit on disposal. An exception before this
                    // point skips it, so disposing the scope rolls the work back.
                    scope.Complete();
                }
                return purchases;
            }
            catch (Exception ex)
            {
                // On failure, discount lines are stripped from the purchase before the exception
                // is attached, and nothing is rethrown.
                RemoveDiscountLine(purchases);
                purchases.ExceptionData = ex;
                return purchases;
            }
        }

        /// <summary>
        /// Delegates to InvenoryEntries with both boolean flags set to true.
        /// </summary>
        private void PaymentVATInvoiceCalcMethod(PurchasesHelperEntity purchasesHelper)
        {
           
                InvenoryEntries(purchasesHelper, true, true);
            
        }

        /// <summary>
        /// Reads decOnHand from the first tblInvExt row matching both part number and location, and
        /// returns it formatted as a string with the current culture.
        /// </summary>
        public string GetOnHandData(string partNumber, string location)
        {
            try
            {
                return _dBContext.Repository<tblInvExt>().Table()
                    .Where(y => y.strPartNumber == partNumber && y.strLocName == location)
                    .Select(x => x.decOnHand).FirstOrDefault().ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
         }

        /// <summary>
        /// Runs the GETOrderDocPGDTList stored procedure with the multiple-GRV flag and the
        /// document number, and maps the result rows to OrderDocPDTEntity.
        /// </summary>
        public IEnumerable<OrderDocPDTEntity> GETOrderDocPGDTList(bool isMultipleGRV,string convertingDocNumber)
        {
            try
            {
                // These calls build up state on the shared _dBContext: the procedure name, then
                // the parameter list, then the values. The execute call below reads that state
                // through Parameters, so the order matters.
                _dBContext.ProcedureName = "GETOrderDocPGDTList";
                _dBContext.CreateParameters();
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsMultipleGRV", isMultipleGRV);
                _dBContext.AddParameters("OrdPGDocID", convertingDocNumber);
                return _dBContext.ExecWithStoreProcedure<OrderDocPDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds one dimension row per profile item, tied to the purchase line whose DimensionGUID
        /// matches the set's DocGUID. It then writes those rows, saves authorization tracking
        /// unless converting an invoice, and finally strips discount lines.
        /// </summary>
        private void SaveDimensions(PurchasesHelperEntity purchasesHelper, bool isInvoiceConvert)
        {
            try
            {
                var invoiceDocDimensions = new List<InvoiceDocDimensionsEntity>();
                if (purchasesHelper.DimensionsList != null && purchasesHelper.DimensionsList.Count > 0)
                {
                    foreach (var item in purchasesHelper.DimensionsList)
                    {
                        foreach (var dimensionItem in item.ProfileItems)
                        {
                            long lineNo = 0;
                            for (var i = 0; i < purchasesHelper.PurchasesEntities.Count; i++)
                            {
                                if (item.DocGUID == purchasesHelper.PurchasesEntities[i].DimensionGUID)
                                {
                                    lineNo = i + 1;
                                    break;
                                }
                            }
                            if (lineNo > 0)
                            {
                                invoiceDocDimensions.Add(new InvoiceDocDimensionsEntity
                                {
                                    InvDocID = purchasesHelper.DocumentNumber,
                                    DocLineNo = Convert.ToInt32(lineNo),
                                    DimLineNo = dimensionItem.LineNo,
                                    DimColNo = dimensionItem.ColNo,
                                    Value = dimensionItem.Value,
                                    DimColHeading = dimensionItem.ColHeading,
                                    IsVisible = dimensionItem.Visible,
                                    IsAllowEditing = dimensionItem.AllowEditing
                                });
                            }
                        }
                    }
                    // Runs whenever the dimension list is non-empty, even if no item matched and
                    // the row list is empty.
                    InvoiceDocDimensionsDataInsert(invoiceDocDimensions, true, purchasesHelper.DocumentNumber);
                }
                // Authorization tracking is saved only for ordinary saves, never during an invoice
                // conversion.
                if (!isInvoiceConvert)
                {
                    var authorizeTrackingService = new AuthorizeTracking();
                    authorizeTrackingService.Save(purchasesHelper.DocumentNumber, purchasesHelper.AuthorizeTrackingList);
                }
                // Discount-line removal comes after both writes, on every path that finishes
                // without an exception.
                RemoveDiscountLine(purchasesHelper);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Throws InvalidUserOperationException when a lot-type serial adjustment, or a lot entry
        /// on a serial-tracked purchase line, maps to a negative available quantity in the lot
        /// table.
        /// </summary>
        private void ValidationCheckForLotNumbers(PurchasesHelperEntity purchasesHelper)
        {
            try
            {
                // The whole tblInvLotExt table is read into memory once, so the checks below
                // filter a list instead of querying per item.
                List<InvLotExtEntity> invLotExts = _dBContext.Repository<tblInvLotExt>().Table().Select(
                    invLotExt => new InvLotExtEntity
                    {
                        PartNumber = invLotExt.strPartNumber,
                        LotNumber = invLotExt.strLotNumber,
                        LocationName = invLotExt.strLocName,
                        Quantity = invLotExt.decQty
                    }
                    ).ToList();
                foreach (var snAdjust in purchasesHelper.SerialNumberAdjusts)
                {
                    if (snAdjust.SerialLotType == (byte)Common.Enums.SerialLotTypeEnum.Lot)
                    {
                        // A lot with no matching row yields the default quantity, which is not
                        // negative, so unknown lots pass this check.
                        var avlQty = invLotExts.Where(x => x.PartNumber == snAdjust.PartNumber && x.LotNumber == snAdjust.SerialNumber && x.LocationName == snAdjust.Location).Select(y => y.Quantity).FirstOrDefault();
                        if (avlQty < 0)
                            throw new InvalidUserOperationException(string.Format(ExceptionMessage.CantChangeLotItem, snAdjust.SerialNumber));
                    }
                }

                foreach (var item in purchasesHelper.PurchasesEntities)
                {
                    if (item.IsInventorySerial)
                    {
                        if (item.UserData != null)
                        {
                            foreach (var serialData in item.UserData)
                            {
                                // Only lot-type entries are checked here; serial entries are
                                // ignored.
                                if (serialData.SerialLotType == (byte)Common.Enums.SerialLotTypeEnum.Lot)
                                {
                                    var avlQty = invLotExts.Where(x => x.PartNumber == item.PartNumber && x.LotNumber == serialData.SerialNumber && x.LocationName == item.Location && x.BinId == Convert.ToDecimal(serialData.BinId)).Select(y => y.Quantity).FirstOrDefault();
                                    if (avlQty < 0)
                                        throw new InvalidUserOperationException(string.Format(ExceptionMessage.CantChangeLotItem, serialData.SerialNumber));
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
        /// Records a revision of the document through a stored procedure. It chooses a new entry
        /// ID, a reference number and a module code first.
        /// </summary>
        private void AddOriginalDocumentToRevisionTable(PurchasesHelperEntity purchasesHelper, bool isInvoiceConvert)
        {
            try
            {
                // Runs for IsConvertingGV requests, for any non-conversion save, or for purchase
                // invoices. Any other invoice conversion writes nothing.
                if (purchasesHelper.IsConvertingGV || !isInvoiceConvert || purchasesHelper.TransactionType == (int)Common.Enums.APPurchaseType.PurchaseInvoice)
                {
                    long newrevID = 0;
                    // The new entry ID is one more than the table's largest lngEntID, or 1 when
                    // the table is empty; a maximum of 41 gives 42.
                    newrevID = _dBContext.Repository<tblInvoiceDocREV>().Table().Count() == 0 ? 1 : _dBContext.Repository<tblInvoiceDocREV>().Table().Max(a => a.lngEntID) + 1;

                    int? refNo = 0;
                    // refNo is the document's highest revision number plus one, so existing
                    // revisions 0 and 1 give 2.
                    refNo = Convert.ToInt32(_dBContext.Repository<tblInvoiceDocREV>().Table().Where(x => x.strInvDocID == purchasesHelper.DocumentNumber).Max(a => a.intRevisionNumber + 1));
                    // A computed value of 0 is raised to 1 here.
                    if (refNo == 0)
                    {
                        refNo = refNo == null ? refNo : refNo + 1;
                    }
                    int moduleName = (int)PL_EntLevel.AccountsPayable;//4 is for AccountsPayable

                    if (isInvoiceConvert == false)
                    {
                        if (purchasesHelper.TransactionType == (int)Common.Enums.APPurchaseType.PurchaseInvoice)
                        {
                            // A purchase invoice whose DocumentType is "DEBIT NOTE" and whose
                            // number starts with "DN" is filed under PurchaseOrder. Any other
                            // purchase invoice stays under AccountsPayable.
                            moduleName = purchasesHelper.DocumentType == "DEBIT NOTE" && purchasesHelper.DocumentNumber.Substring(0, 2) == "DN" ? (int)PL_EntLevel.PurchaseOrder : (int)PL_EntLevel.AccountsPayable;//4 is for AccountsPayable

                        }
                        else if (purchasesHelper.TransactionType == (int)Common.Enums.APPurchaseType.PurchaseReturns)
                        {
                            moduleName = (int)PL_EntLevel.PurchaseOrder;
                        }
                    }
                    // Only purchase invoices and purchase returns insert a revision. For other
                    // types the values above are computed but not used.
                    if (purchasesHelper.TransactionType == (int)Common.Enums.APPurchaseType.PurchaseInvoice || purchasesHelper.TransactionType == (int)Common.Enums.APPurchaseType.PurchaseReturns)
                    {

                        _dBContext.ProcedureName = "InsertInvoiceDocREVAndREVDTPurchase";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocumentNumber", purchasesHelper.DocumentNumber);
                        _dBContext.AddParameters("RevID", newrevID);
                        _dBContext.AddParameters("ReferenceNumber", refNo);
                        _dBContext.AddParameters("Module", moduleName);
                        // The revision is stored with the ActualDocument status.
                        _dBContext.AddParameters("RevisionNumberStatus", mEntEnums.PL_DocumentRevisionStatus.ActualDocument);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        // Save persists any pending context changes after the procedure has run.
                        _dBContext.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
