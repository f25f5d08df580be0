/*
 * Assigns received purchase quantities to warehouse bins and records AP payments.
 * CheckQtyAvailableInBin reads one receiving row, picks a bin from the caller's bin list by a
 * fixed preference order, and writes the chosen bin back onto the row. It then hands off to
 * UpdateBinQtyAssignList, which adjusts the bin's Avail and keeps a per-row assignment in the
 * helper entity's ListInvBinExtRowid. Both lists are changed in place, so later calls for other
 * rows see the new availability. Payments maps incoming payments, records some, deletes customers
 * created for failed ones, and returns per-document results with success and total counts.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.SoapAPI.AP;
using Palladium.Entities.SoapAPI.AR;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.SoapAPI
{
    public partial class APSoapAPIService : BaseService
    {
        /// <summary>
        /// Picks or confirms the bin for the receiving row at index row and updates quantities. row
        /// must be a valid index into PurchasesEntities, or ElementAt throws and the exception is
        /// rethrown. The branch taken depends on companyOptions.AllowBin, on whether the row
        /// already has a BinCode, and on whether its Location changed since the last call, read
        /// from OldLocation, which this method sets at the end.
        /// </summary>
        public void CheckQtyAvailableInBin(int row, ObservableCollection<WHReceivingEntity> PurchasesEntities, WHReceivingHelperEntity wHReceivingHelperEntity, List<Entities.InvExtBinEntity> _listInvBinExt)
        {
            try
            {
                // This is the helper's own list object, so the adds and edits made further down
                // persist on the helper.
                List<Entities.InvExtBinEntity> _listInvBinExtRowId = wHReceivingHelperEntity.ListInvBinExtRowid;
                var whloc = PurchasesEntities.ElementAt(row).Location;
                var pn = PurchasesEntities.ElementAt(row).PartNumber;
                var qty = PurchasesEntities.ElementAt(row).ReceivedQty;
                var binCode = PurchasesEntities.ElementAt(row).BinCode;
                var oldQty = PurchasesEntities.ElementAt(row).OldQty;
                // Falls back to the helper's document number when the row's PO document number is
                // null or empty.
                var docId = string.IsNullOrEmpty(Convert.ToString(PurchasesEntities.ElementAt(row).PODocNum)) ? wHReceivingHelperEntity.DocumentNumber : PurchasesEntities.ElementAt(row).PODocNum;
                var rowId = PurchasesEntities.ElementAt(row).RowId;
                int index = -1;

                var binDesc = PurchasesEntities.ElementAt(row).Bin;
                // A null or empty BinId becomes "0"; a value holding a comma is treated below as
                // not a single bin.
                var binId = string.IsNullOrEmpty(Convert.ToString(PurchasesEntities.ElementAt(row).BinId)) ? "0" : Convert.ToString(PurchasesEntities.ElementAt(row).BinId);
                if (companyOptions.AllowBin)
                {

                    // The row has no bin yet, so the search uses only location and part and
                    // ignores bin code.
                    if (string.IsNullOrEmpty(binCode))
                    {
                        // Preference order is receiving bin, then stocking bin, then default bin,
                        // then any bin for the location and part, each only if it has room.
                        // MaximumQty of 0 means no cap; otherwise Avail plus qty must not exceed
                        // it. For example, with MaximumQty 100 and Avail 90, qty 8 is accepted
                        // (98) but qty 12 is rejected (102). FindIndex returns the first match in
                        // list order.
                        index = _listInvBinExt.FindIndex(x => x.LocName.Equals(whloc) && x.PartNumber.Equals(pn) && x.ReceivingBin && (x.MaximumQty == 0 || (x.MaximumQty >= (x.Avail + qty))));
                        if (index < 0)
                            index = _listInvBinExt.FindIndex(x => x.LocName.Equals(whloc) && x.PartNumber.Equals(pn) && x.StockingBin && (x.MaximumQty == 0 || (x.MaximumQty >= (x.Avail + qty))));
                        if (index < 0)
                            index = _listInvBinExt.FindIndex(x => x.LocName.Equals(whloc) && x.PartNumber.Equals(pn) && x.IsDefault && (x.MaximumQty == 0 || (x.MaximumQty >= (x.Avail + qty))));
                        if (index < 0)
                            index = _listInvBinExt.FindIndex(x => x.LocName.Equals(whloc) && x.PartNumber.Equals(pn) && (x.MaximumQty == 0 || (x.MaximumQty >= (x.Avail + qty))));
                        // If no bin qualifies, the row's bin fields stay unchanged, but OldQty and
                        // OldLocation are still updated at the end.
                        if (index > -1)
                        {
                            PurchasesEntities.ElementAt(row).Bin = _listInvBinExt[index].BinCode;
                            PurchasesEntities.ElementAt(row).BinCode = _listInvBinExt[index].BinCode;
                            PurchasesEntities.ElementAt(row).BinId = _listInvBinExt[index].BinId.ToString();
                            // Passes the chosen bin's code and id so the helper can adjust that
                            // bin's Avail for this row.
                            UpdateBinQtyAssignList(row, pn, _listInvBinExt[index].BinCode, qty, _listInvBinExt[index].BinId, PurchasesEntities.ElementAt(row), _listInvBinExt, _listInvBinExtRowId);
                        }
                    }
                    else
                    {
                        // The location changed since the last call, so the existing bin code is
                        // set aside and a bin is chosen again with the same preference order.
                        if (whloc != PurchasesEntities.ElementAt(row).OldLocation)
                        {
                            index = _listInvBinExt.FindIndex(x => x.LocName.Equals(whloc) && x.PartNumber.Equals(pn) && x.ReceivingBin && (x.MaximumQty == 0 || (x.MaximumQty >= (x.Avail + qty))));
                            if (index < 0)
                                index = _listInvBinExt.FindIndex(x => x.LocName.Equals(whloc) && x.PartNumber.Equals(pn) && x.StockingBin && (x.MaximumQty == 0 || (x.MaximumQty >= (x.Avail + qty))));
                            if (index < 0)
                                index = _listInvBinExt.FindIndex(x => x.LocName.Equals(whloc) && x.PartNumber.Equals(pn) && x.IsDefault && (x.MaximumQty == 0 || (x.MaximumQty >= (x.Avail + qty))));
                            if (index < 0)
                                index = _listInvBinExt.FindIndex(x => x.LocName.Equals(whloc) && x.PartNumber.Equals(pn) && (x.MaximumQty == 0 || (x.MaximumQty >= (x.Avail + qty))));
                            if (index > -1)
                            {
                                PurchasesEntities.ElementAt(row).Bin = _listInvBinExt[index].BinCode;
                                PurchasesEntities.ElementAt(row).BinCode = _listInvBinExt[index].BinCode;
                                PurchasesEntities.ElementAt(row).BinId = _listInvBinExt[index].BinId.ToString();
                                UpdateBinQtyAssignList(row, pn, _listInvBinExt[index].BinCode, qty, _listInvBinExt[index].BinId, PurchasesEntities.ElementAt(row), _listInvBinExt, _listInvBinExtRowId);
                                // For serial-tracked items whose quantity changed, the serial
                                // assignment is reset to "Unassigned" so it must be entered again.
                                if (PurchasesEntities.ElementAt(row).InventorySerial && PurchasesEntities.ElementAt(row).OldQty != qty)
                                {
                                    PurchasesEntities.ElementAt(row).SerialOrLot = "Unassigned";
                                }
                            }
                        }
                        else
                        {
                            // Only a single bin id is handled here; a comma-separated BinId gets
                            // no change besides the final OldQty and OldLocation update.
                            if (!binId.Contains(','))
                            {
                                if (!string.IsNullOrEmpty(Convert.ToString(PurchasesEntities.ElementAt(row).BinId)))
                                {
                                    var getBinId = Convert.ToInt64(PurchasesEntities.ElementAt(row).BinId);
                                }
                                // Proceeds only when exactly one assignment exists for this row,
                                // location, part (case-insensitive) and current bin code; zero or
                                // duplicate entries skip the re-check.
                                if (_listInvBinExtRowId.Where(x => x.RowId == rowId && x.LocName.Equals(whloc) && x.PartNumber.ToLower().Equals(pn.ToLower()) && x.BinCode.Equals(binCode)).ToList().Count == 1)
                                {
                                    // Same preference order as above but restricted to the row's
                                    // current bin code, so the bin is kept only if it still has
                                    // room for qty.
                                    index = _listInvBinExt.FindIndex(x => x.LocName.Equals(whloc) && x.PartNumber.Equals(pn) && x.ReceivingBin && x.BinCode.Equals(binCode) && (x.MaximumQty == 0 || (x.MaximumQty >= (x.Avail + qty))));
                                    if (index < 0)
                                        index = _listInvBinExt.FindIndex(x => x.LocName.Equals(whloc) && x.PartNumber.Equals(pn) && x.StockingBin && x.BinCode.Equals(binCode) && (x.MaximumQty == 0 || (x.MaximumQty >= (x.Avail + qty))));
                                    if (index < 0)
                                        index = _listInvBinExt.FindIndex(x => x.LocName.Equals(whloc) && x.PartNumber.Equals(pn) && x.IsDefault && x.BinCode.Equals(binCode) && (x.MaximumQty == 0 || (x.MaximumQty >= (x.Avail + qty))));
                                    if (index < 0)
                                        index = _listInvBinExt.FindIndex(x => x.LocName.Equals(whloc) && x.PartNumber.Equals(pn) && x.BinCode.Equals(binCode) && (x.MaximumQty == 0 || (x.MaximumQty >= (x.Avail + qty))));
                                    if (index > -1)
                                    {
                                        PurchasesEntities.ElementAt(row).Bin = _listInvBinExt[index].BinCode;
                                        PurchasesEntities.ElementAt(row).BinCode = _listInvBinExt[index].BinCode;
                                        PurchasesEntities.ElementAt(row).BinId = _listInvBinExt[index].BinId.ToString();
                                        UpdateBinQtyAssignList(row, pn, _listInvBinExt[index].BinCode, qty, _listInvBinExt[index].BinId, PurchasesEntities.ElementAt(row), _listInvBinExt, _listInvBinExtRowId);
                                    }
                                }
                            }
                            else if (PurchasesEntities.ElementAt(row).ReceivedQty != PurchasesEntities.ElementAt(row).OldQty)
                            {
                            }
                        }
                    }
                }
                else
                {
                    // Bins are disabled here: first drops every assignment recorded for this row
                    // and document, so the count check below runs on the reduced list.
                    _listInvBinExtRowId.RemoveAll(x => x.RowId == rowId && x.DocId == docId);
                    // BinId is parsed as Int64; a non-numeric value throws FormatException, which
                    // is rethrown.
                    var bid = string.IsNullOrEmpty(Convert.ToString(PurchasesEntities.ElementAt(row).BinId)) ? 0 : Convert.ToInt64(PurchasesEntities.ElementAt(row).BinId);
                    if (_listInvBinExtRowId.Where(x => x.RowId == rowId && x.LocName.Equals(whloc) && x.PartNumber.ToLower().Equals(pn.ToLower()) && x.BinCode.Equals(binCode)).ToList().Count == 1)
                    {

                        // Matches the bin by code only, with no capacity check on this path.
                        index = _listInvBinExt.FindIndex(x => x.LocName.Equals(whloc) && x.PartNumber.Equals(pn) && x.BinCode.Equals(binCode));
                        if (index > -1)
                        {
                            UpdateBinQtyAssignList(row, pn, binCode, qty, bid, PurchasesEntities.ElementAt(row), _listInvBinExt, _listInvBinExtRowId);
                        }
                    }
                    else
                    {

                        // Otherwise takes the first bin entry tagged with this row's RowId for the
                        // location and part, and copies its code and id onto the row.
                        index = _listInvBinExt.FindIndex(x => x.LocName.Equals(whloc) && x.PartNumber.Equals(pn) && x.RowId == rowId);
                        if (index > -1)
                        {
                            PurchasesEntities.ElementAt(row).Bin = _listInvBinExt[index].BinCode;
                            PurchasesEntities.ElementAt(row).BinCode = _listInvBinExt[index].BinCode;
                            PurchasesEntities.ElementAt(row).BinId = _listInvBinExt[index].BinId.ToString();
                            UpdateBinQtyAssignList(row, pn, _listInvBinExt[index].BinCode, qty, _listInvBinExt[index].BinId, PurchasesEntities.ElementAt(row), _listInvBinExt, _listInvBinExtRowId);
                            if (PurchasesEntities.ElementAt(row).InventorySerial && PurchasesEntities.ElementAt(row).OldQty != qty)
                            {
                                PurchasesEntities.ElementAt(row).SerialOrLot = "Unassigned";
                            }
                        }
                    }
                }
                // Saved so the next call can detect quantity and location changes for this row.
                PurchasesEntities.ElementAt(row).OldQty = qty;
                PurchasesEntities.ElementAt(row).OldLocation = whloc;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Update bin qty method
        /// </summary>
        /// <param name="row">Row index.</param>
        /// <param name="partNumber">Part number.</param>
        /// <param name="binCode">Bin code.</param>
        /// <param name="qty">Qty.</param>
        /// <param name="binId">Bin id.</param>
        /// <param name="purchaseEntity">Receiving entity.</param>
        private void UpdateBinQtyAssignList(int row, string partNumber, string binCode, decimal qty, long binId, WHReceivingEntity purchaseEntity, List<Entities.InvExtBinEntity> _listInvBinExt, List<Entities.InvExtBinEntity> _listInvBinExtRowId)
        {
            // Builds an assignment record for the row. Avail changes only when the bin list has an
            // entry matching location, part (case-insensitive), bin code and RowId; with no match,
            // nothing changes.
            try
            {
                var invBinExt = new Entities.InvExtBinEntity();
                invBinExt.RowId = purchaseEntity.RowId;
                invBinExt.PartNumber = partNumber;
                invBinExt.BinCode = binCode;
                invBinExt.LocName = purchaseEntity.Location;
                invBinExt.IssueQty = qty;
                invBinExt.BinId = binId;
                // RowId is part of the match, so a bin entry not tagged with this row's RowId is
                // left untouched.
                int index1 = _listInvBinExt.FindIndex(x => x.LocName.Equals(invBinExt.LocName) && x.PartNumber.ToLower().Equals(invBinExt.PartNumber.ToLower()) && x.BinCode.Equals(invBinExt.BinCode) && x.RowId.Equals(invBinExt.RowId));
                if (index1 > -1)
                {
                    // Looks for an earlier assignment of the same row and bin so its quantity is
                    // replaced rather than added twice.
                    int index = _listInvBinExtRowId.FindIndex(
                        x => x.RowId.Equals(invBinExt.RowId) && x.LocName.Equals(invBinExt.LocName) &&
                           x.PartNumber.ToLower().Equals(invBinExt.PartNumber.ToLower()) && x.BinCode.Equals(invBinExt.BinCode));
                    if (index > -1)
                    {
                        // Replaces the previous quantity with the new one. With Avail 10, previous
                        // IssueQty 3 and new qty 5, Avail becomes 10 + 5 - 3 = 12, and the
                        // assignment keeps IssueQty 5 and Avail 12.
                        _listInvBinExt[index1].Avail += qty;
                        _listInvBinExt[index1].Avail -= _listInvBinExtRowId[index].IssueQty;
                        _listInvBinExtRowId[index].IssueQty = qty;
                        _listInvBinExtRowId[index].Avail = _listInvBinExt[index1].Avail;
                    }
                    else
                    {
                        // First assignment for this row and bin: Avail becomes the bin's Avail
                        // plus qty minus the bin entry's own IssueQty, e.g. 10 + 5 - 0 = 15. This
                        // value is stored on both the bin and the new record, which is then added
                        // to the row list.
                        invBinExt.Avail = _listInvBinExt[index1].Avail;
                        invBinExt.Avail += qty;
                        invBinExt.Avail -= _listInvBinExt[index1].IssueQty;
                        _listInvBinExt[index1].Avail = invBinExt.Avail;
                        _listInvBinExtRowId.Add(invBinExt);
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, including a null LocName, PartNumber or BinCode in either list,
                // surfaces as this generic message without the original exception attached.
                throw new Exception("An error occured while assigning bin quantity.");
            }
        }
        /// <summary>
        /// Returns one result per mapped payment; Success counts only recorded payments, while
        /// Total counts every entry in both mapped lists.
        /// </summary>
        public SoapPaymentResponse Payments(List<Payment> payments)
        {
            SoapPaymentResponse apSoapData = new SoapPaymentResponse();
            apSoapData.Payments = new List<SoapPaymentResult>();
            try
            {
                // Filled by MapPayments with SourceDoc mapped to the number of each customer it
                // creates, so that customer can be deleted when its payment does not go through.
                Dictionary<string, string> newCustomers = new Dictionary<string, string>();
                List<PaymentsHelper> validPayments = null;
                // The returned list holds the payments recorded below; the out list validPayments
                // holds those reported as failed with their ExceptionData message.
                List<PaymentsHelper> invalidPayments = MapPayments(payments, out validPayments, newCustomers);
                string erroMsg = string.Empty;
                int success = 0;
                foreach (var invalidPayment in invalidPayments)
                {
                    SoapPaymentResult paymentInfo = null;
                    try
                    {
                        // A null result adds a null entry to the results and does not count as a
                        // success.
                        var result = _objPaymentsService.PaymentRecord(invalidPayment);
                        if (result != null)
                        {
                            // Throwing the returned exception sends it to the catch below, so the
                            // payment is reported FAILED and any customer created for it is
                            // deleted.
                            if (result.ExceptionData != null)
                            {
                                throw result.ExceptionData;
                            }
                            success++;
                            paymentInfo = new SoapPaymentResult() { VendNo = result.VendName, DocNo = result.SourceDoc, Status = "SUCCESS" };
                        }
                    }
                    catch (Exception exception)
                    {
                        string newVendNo = string.Empty;
                        // Matching is by SourceDoc, so payments sharing a SourceDoc share one
                        // created-customer entry.
                        if (newCustomers.TryGetValue(invalidPayment.SourceDoc, out newVendNo))
                        {
                            _objCustomerService.DeleteCustomer(newVendNo);
                        }
                        paymentInfo = new SoapPaymentResult() { VendNo = invalidPayment.VendName, DocNo = invalidPayment.SourceDoc, Status = "FAILED", ErrorMessage = exception.Message };
                    }
                    apSoapData.Payments.Add(paymentInfo);
                }
                // Every entry here is reported as failed without any attempt to record it. Its
                // ExceptionData must be non-null, or reading Message throws and ends the whole
                // call.
                foreach (var validPayment in validPayments)
                {
                    string newVendNo = string.Empty;
                    if (newCustomers.TryGetValue(validPayment.SourceDoc, out newVendNo))
                    {
                        _objCustomerService.DeleteCustomer(newVendNo);
                    }
                    var paymentInfo = new SoapPaymentResult() { VendNo = validPayment.VendName, DocNo = validPayment.SourceDoc, Status = "FAILED", ErrorMessage = validPayment.ExceptionData.Message };
                    apSoapData.Payments.Add(paymentInfo);
                }
                apSoapData.Success = success;
                // Total counts both lists, so it includes failed entries and any null results.
                apSoapData.Total = validPayments.Count + invalidPayments.Count;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return apSoapData;
        }
    }
}
