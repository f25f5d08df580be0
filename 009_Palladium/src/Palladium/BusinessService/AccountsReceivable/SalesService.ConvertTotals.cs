/*
 * Finishes a sales document's totals when it is converted, posts its invoice row to the customer
 * transaction detail table, and wraps the stored procedures and repository queries used for credit
 * notes, receipts, invoice revisions and inventory lookups. CalcTotalsForConvert is the main path:
 * it sums line weights, applies the document discount to subtotal and VAT, then calls
 * CalcDeliveryCostForConvert, which reads the rounded weights it just stored. It ends by switching
 * the credit-note flags on or off. Every stored-procedure wrapper shares _dBContext's
 * ProcedureName and parameter list, so each call must set the name, call CreateParameters, add
 * parameters and then execute, in that order.
 */
using Palladium.BusinessService.HelperService;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.AccountsReceivable;
using Palladium.Model;
using NorreLio.Obberen.Common.Tax;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {
        /// <summary>
        /// Adds one invoice-type detail row for customer transaction custTrans. CustPayID is always
        /// DBNull, which marks the row as a charge rather than a receipt. GetReceiptCount and
        /// GetReceiptAmount rely on this, because they count only rows whose payment id is set.
        /// </summary>
        public void WriteToTblCustTransDT(SalesHelperEntity salesHelperEntity, long custTrans)
        {
            try
            {
                // The procedure name has to be set before CreateParameters, because the execute
                // call builds its command from the name and parameter list currently held by the
                // shared context.
                _dBContext.ProcedureName = "CustomerTransDTInsert";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JournalDate", salesHelperEntity.JournalDate);
                _dBContext.AddParameters("CustTrID", custTrans);
                _dBContext.AddParameters("CustPayID", DBNull.Value);

                // Local documents, and foreign documents flagged for conversion, store Total
                // directly as the local amount. The foreign columns are set to zero and IsForeign
                // is false.
                if (!salesHelperEntity.IsForeign || salesHelperEntity.IsConvertingReq)
                {
                    _dBContext.AddParameters("Amount", salesHelperEntity.Total);
                    _dBContext.AddParameters("AmtOwingAtTime", salesHelperEntity.Total);
                    _dBContext.AddParameters("AmountF", 0);
                    _dBContext.AddParameters("AmtOwingAtTimeF", 0);
                    _dBContext.AddParameters("IsForeign", false);
                }
                else
                {
                    // round to 2 decimal places
                    decimal subtotal = Math.Round(salesHelperEntity.SubTotal * salesHelperEntity.ExchangeValue, 2);
                    // Each component is converted and rounded to cents on its own before summing.
                    // Amount can therefore differ by a cent from Total × ExchangeValue rounded
                    // once.
                    decimal discountTotal = Math.Round(salesHelperEntity.DiscountAmount * salesHelperEntity.ExchangeValue, 2);
                    decimal vat = Math.Round(salesHelperEntity.VAT * salesHelperEntity.ExchangeValue, 2);

                    // DiscountAmount is held as a negative number, so adding it subtracts the
                    // discount. Example at ExchangeValue 1.5: subtotal 100 → 150, discount -10 →
                    // -15 and VAT 13.5 → 20.25 give a local total of 155.25, while AmountF keeps
                    // the foreign Total.
                    decimal total = subtotal + discountTotal + vat;

                    _dBContext.AddParameters("Amount", total);
                    _dBContext.AddParameters("AmtOwingAtTime", total);
                    _dBContext.AddParameters("AmountF", salesHelperEntity.Total);
                    _dBContext.AddParameters("AmtOwingAtTimeF", salesHelperEntity.Total);
                    _dBContext.AddParameters("IsForeign", true);

                }

                // Both the owing amount and the original amount start equal to the full total, and
                // the row is written as not reversed.
                _dBContext.AddParameters("TransType", CustTransDTTypeEnum.Invoice);
                _dBContext.AddParameters("IsReversed", false);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                // Save runs after the procedure call so that pending context changes are committed
                // together with this insert.
                _dBContext.Save();
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the delivery cost excluding tax and its tax through the two ref totals. It first
        /// resets both to zero, so any earlier values the caller passed in are discarded. Costs
        /// come either from the explicit DeliveryCostList or, if that list is null or empty, from
        /// the rate table of the selected delivery method. Each cost is passed through its own tax
        /// line.
        /// </summary>
        private void CalcDeliveryCostForConvert(SalesHelperEntity salesHelperEntity, ref decimal deliveryCostTotal, ref decimal deliveryVATTotal)
        {
            try
            {
                deliveryCostTotal = deliveryVATTotal = 0;
                decimal From = 0;
                decimal To = 0;
                decimal Cost = 0;
                int billingMethods = 0;
                int deliveryRateType = 0;
                clTaxLine taxLine;
                clTaxExemptions _taxExemptions;


                // If delivery is hidden or no method is selected, both totals stay at zero.
                if (salesHelperEntity.IsDeliveryMethodVisible)
                {
                    if (salesHelperEntity.SelectedDeliveryMethod != null)
                    {
                        if (salesHelperEntity.DeliveryCostList != null && salesHelperEntity.DeliveryCostList.Count > 0)
                        {
                            // Only lines marked IsInclude count. Each is taxed with the line's own
                            // tax code and the exemptions tied to its part number.
                            foreach (var item in salesHelperEntity.DeliveryCostList)
                            {
                                // An exception on one delivery line is swallowed. That line adds
                                // nothing to either total and the loop moves on to the next line.
                                try
                                {
                                    if (item.IsInclude)
                                    {
                                        _taxExemptions = new clTaxExemptions();
                                        List<string> taxInv = new List<string>(GetTaxInvName(item.PartNumber));
                                        foreach (string _taxInv in taxInv)
                                            _taxExemptions.Add(_taxInv);

                                        var taxCode = salesHelperEntity.TaxCode;
                                        var customerExemptions = salesHelperEntity.CustomerExemptions;

                                        // The tax line is built from the document tax code, the
                                        // customer exemptions and the item exemptions.
                                        // InputTaxCode and InputLineAmount are then set before the
                                        // subtotal and tax are read back.
                                        taxLine = new clTaxLine(ref taxCode, ref customerExemptions, ref _taxExemptions);
                                        taxLine.InputTaxCode = item.TaxCode;
                                        taxLine.InputLineAmount = item.DeliveryCost;

                                        // ReturnSubTotal and ReturnTotalTax are taken from the
                                        // same tax line. This keeps the cost and its VAT
                                        // consistent for inclusive and exclusive tax codes alike.
                                        deliveryCostTotal = deliveryCostTotal + taxLine.ReturnSubTotal();
                                        deliveryVATTotal = deliveryVATTotal + taxLine.ReturnTotalTax();
                                    }
                                }
                                catch (Exception exception)
                                {
                                }
                            }
                        }

                        else
                        {
                            if (salesHelperEntity.IsConvertingDA && !salesHelperEntity.IsDeliveryMethodVisible)
                            {
                                return;
                            }

                            try
                            {
                                // Every rate row returned for the method adds to the totals, not
                                // just the first matching row.
                                var deliveryMethodRateTaxs = GetDeliveryMethodRateBillingWithTax(salesHelperEntity.SelectedDeliveryMethod);

                                foreach (var item in deliveryMethodRateTaxs)
                                {
                                    // The cost is reset for each rate row. A row whose range does
                                    // not match, or whose billing method or rate type is not
                                    // handled, leaves it at 0 before the minimum-charge step.
                                    decimal deliveryCost = 0;
                                    decimal Rate = item.Rate;
                                    var IsIncluded = item.IsIncluded;

                                    From = item.From;
                                    To = item.To;
                                    billingMethods = item.BillingMethods;
                                    Cost = item.MinCharge;
                                    deliveryRateType = item.DeliveryRateType;

                                    // The billing method decides which measure is tested against
                                    // the row's inclusive From–To range. That measure can be mass,
                                    // volumetric weight, the larger of the two, total units or
                                    // distance. A fixed rate ignores range entirely.
                                    switch (billingMethods)
                                    {
                                        case (int)DeliveryCostBillingMethodEnum.FixedRate:
                                            deliveryCost = item.Amount;
                                            break;
                                        case (int)DeliveryCostBillingMethodEnum.TotalMass:

                                            // Both range bounds are inclusive, so a weight equal
                                            // to From or To matches.
                                            if (salesHelperEntity.TotalWeight >= From && salesHelperEntity.TotalWeight <= To)
                                            {
                                                switch (deliveryRateType)
                                                {
                                                    case (int)DeliveryRateTypeEnum.FixedCost:

                                                        deliveryCost = item.Amount;
                                                        break;

                                                    case (int)DeliveryRateTypeEnum.CostPerUnit:

                                                        // Per-unit cost is the rate times the measure. For
                                                        // example, 2.5 per kg at a total weight of 12 kg
                                                        // gives 30.
                                                        deliveryCost = item.Amount * salesHelperEntity.TotalWeight;
                                                        break;
                                                }

                                            }
                                            break;
                                        case (int)DeliveryCostBillingMethodEnum.VolumetricWeight:

                                            if (salesHelperEntity.TotalVolWeight >= From && salesHelperEntity.TotalVolWeight <= To)
                                            {
                                                switch (deliveryRateType)
                                                {
                                                    case (int)DeliveryRateTypeEnum.FixedCost:

                                                        deliveryCost = item.Amount;
                                                        break;

                                                    case (int)DeliveryRateTypeEnum.CostPerUnit:

                                                        deliveryCost = item.Amount * salesHelperEntity.TotalVolWeight;
                                                        break;
                                                }
                                            }
                                            break;
                                        case (int)DeliveryCostBillingMethodEnum.GreaterOfMassOrVolumetricWeight:

                                            // On a tie the volumetric weight is used. Otherwise
                                            // the heavier of the two measures is range-checked and
                                            // priced.
                                            if (salesHelperEntity.TotalVolWeight >= salesHelperEntity.TotalWeight)
                                            {
                                                if (salesHelperEntity.TotalVolWeight >= From && salesHelperEntity.TotalVolWeight <= To)
                                                {
                                                    switch (deliveryRateType)
                                                    {
                                                        case (int)DeliveryRateTypeEnum.FixedCost:

                                                            deliveryCost = item.Amount;
                                                            break;

                                                        case (int)DeliveryRateTypeEnum.CostPerUnit:

                                                            deliveryCost = item.Amount * salesHelperEntity.TotalVolWeight;
                                                            break;
                                                    }
                                                }
                                            }
                                            else if (salesHelperEntity.TotalWeight >= From && salesHelperEntity.TotalWeight <= To)
                                            {
                                                switch (deliveryRateType)
                                                {
                                                    case (int)DeliveryRateTypeEnum.FixedCost:

                                                        deliveryCost = item.Amount;
                                                        break;

                                                    case (int)DeliveryRateTypeEnum.CostPerUnit:

                                                        deliveryCost = item.Amount * salesHelperEntity.TotalWeight;
                                                        break;
                                                }
                                            }
                                            break;
                                        case (int)DeliveryCostBillingMethodEnum.OrderUnits:
                                            // Units are the signed sum of Qty over all sales
                                            // lines, so negative credit lines reduce the count and
                                            // can move it out of range.
                                            decimal totalItems = 0;
                                            for (int i = 0; i < salesHelperEntity.SalesEntities.Count; i++)
                                            {
                                                try
                                                {
                                                    totalItems += salesHelperEntity.SalesEntities[i].Qty;
                                                }
                                                catch (Exception ex)
                                                {
                                                    throw ex;
                                                }
                                            }

                                            if (totalItems >= From && totalItems <= To)
                                            {
                                                switch (deliveryRateType)
                                                {
                                                    case (int)DeliveryRateTypeEnum.FixedCost:

                                                        deliveryCost = item.Amount;

                                                        break;

                                                    case (int)DeliveryRateTypeEnum.CostPerUnit:

                                                        deliveryCost = item.Amount * totalItems;
                                                        break;

                                                }
                                            }
                                            break;
                                        case (int)DeliveryCostBillingMethodEnum.DistanceToClient:
                                            decimal distance = 0;
                                            try
                                            {
                                                // Distance is looked up from the customer name and
                                                // the chosen delivery location, and then
                                                // range-checked like the other measures.
                                                distance = GetDistance(salesHelperEntity.CustName, salesHelperEntity.DeliveryLocationSelected);

                                                if (distance >= From && distance <= To)
                                                {
                                                    switch (deliveryRateType)
                                                    {
                                                        case (int)DeliveryRateTypeEnum.FixedCost:

                                                            deliveryCost += item.Amount;

                                                            break;

                                                        case (int)DeliveryRateTypeEnum.CostPerUnit:

                                                            deliveryCost += item.Amount * distance;
                                                            break;

                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                throw ex;
                                            }

                                            break;
                                    }

                                    // MinCharge acts as a floor, and it also applies to rows that
                                    // matched no range. Example: a computed 30 with MinCharge 50
                                    // becomes 50, and an out-of-range row with MinCharge 50 also
                                    // contributes 50.
                                    deliveryCost = deliveryCost > Cost ? deliveryCost : Cost;

                                    // The chosen cost is taxed the same way as the explicit-list
                                    // path, using the exemptions of the rate row's part number.
                                    _taxExemptions = new clTaxExemptions();
                                    List<string> taxInv = new List<string>(GetTaxInvName(item.PartNumber));
                                    foreach (string _taxInv in taxInv)
                                        _taxExemptions.Add(_taxInv);

                                    var taxCode = salesHelperEntity.TaxCode;
                                    var customerExemptions = salesHelperEntity.CustomerExemptions;

                                    taxLine = new clTaxLine(ref taxCode, ref customerExemptions, ref _taxExemptions);
                                    taxLine.InputTaxCode = item.TaxCode;
                                    taxLine.InputLineAmount = deliveryCost;

                                    deliveryCostTotal = deliveryCostTotal + taxLine.ReturnSubTotal();
                                    deliveryVATTotal = deliveryVATTotal + taxLine.ReturnTotalTax();
                                }
                            }
                            catch (Exception ex)
                            {
                                throw ex;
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
        /// Runs the procedure that returns invoice detail rows for the given credit note document
        /// and customer name.
        /// </summary>
        public IEnumerable<InvoiceDocDtCreditNote> GetInvoiceDoctDtForCreditNote(string creditNoteId, string custName)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvoiceDoctDtForCreditNote";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrCNDocID", creditNoteId);
                _dBContext.AddParameters("SQstrCustName", custName);

                return _dBContext.ExecWithStoreProcedure<InvoiceDocDtCreditNote>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the transaction id of the first tblCustTran row with this order document id. If
        /// no row matches, it returns 0, the default for long.
        /// </summary>
        public long GetCustomerCreditRequestTranId(string orderDocId)
        {
            try
            {
                return _dBContext.Repository<tblCustTran>().Table()
                        .Where(x => x.strOrdDocID == orderDocId).Select(x => x.lngCustTrID).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same lookup keyed on the invoice document id. It returns 0 when no transaction exists.
        /// </summary>
        public long GetCustomerCreditNoteTranId(string invoiceDocId)
        {
            try
            {
                return _dBContext.Repository<tblCustTran>().Table()
                        .Where(x => x.strInvDocID == invoiceDocId).Select(x => x.lngCustTrID).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Recalculates the converted document's subtotal, discount, VAT, weights and delivery cost
        /// in place on salesHelperEntity. It reads SubTotalTemp and VatTemp as running pre-discount
        /// values and updates them. Calling it twice on the same entity therefore applies the
        /// discount to already discounted values.
        /// </summary>
        public void CalcTotalsForConvert(SalesHelperEntity salesHelperEntity)
        {
            decimal vatDiscountTemp = 0;
            decimal totalWeight = 0;
            decimal totalVolWeight = 0;
            decimal discountTotal = 0;
            decimal deliveryCost = 0;
            decimal deliveryVAT = 0;
            try
            {
                foreach (var salesEnt in salesHelperEntity.SalesEntities)
                {
                    // Weights are accumulated only when the processing document is active and only
                    // for lines with nonzero Qty.
                    if (salesEnt.Qty != 0 && salesHelperEntity.IsActivateProcessingDoc)
                    {
                        totalWeight += salesEnt.Qty * salesEnt.ItemWeight;
                        totalVolWeight += salesEnt.Qty * salesEnt.VolumetricWeight;
                    }
                }

                // update total margin percentage for the sales entity list
                salesHelperEntity.DiscountPercentage = salesHelperEntity.DiscountTempPerc;
                // The margin percentage is computed from all sales lines at the document exchange
                // rate before any discount is applied here.
                salesHelperEntity.TotalMarginPercentage = CommonFunctions.CalcMarginTotals(salesHelperEntity.SalesEntities.ToList(), salesHelperEntity.TaxCode, salesHelperEntity.ExchangeValue, false,
                    WSTransactionType.SalesDocument, 0, "", salesHelperEntity.ListBOM);

                if (salesHelperEntity.DiscountPercentage > 0)
                {
                    if (salesHelperEntity.IsMatrixType && salesHelperEntity.RecordTag != SystemVariables.RecordTag && salesHelperEntity.IsApplyDiscount())
                    {
                        // Matrix documents base the discount on MatrixTotal instead of
                        // SubTotalTemp. For example, MatrixTotal 200 at 10% gives -20, stored as a
                        // negative DiscountAmount.
                        discountTotal = Math.Round((salesHelperEntity.MatrixTotal * (salesHelperEntity.DiscountPercentage / 100)), 2) * -1;

                        salesHelperEntity.MatrixSubTotal = salesHelperEntity.MatrixTotal;
                        salesHelperEntity.MatrixSubTotalTag = "Remain";
                        salesHelperEntity.SubTotal = salesHelperEntity.SubTotalTemp;
                        salesHelperEntity.DiscountAmount = discountTotal;

                        // SubTotalTemp is reduced by the same rounded discount. SubTotal keeps the
                        // pre-discount value that was read just before.
                        salesHelperEntity.SubTotalTemp = salesHelperEntity.SubTotalTemp + Math.Round((salesHelperEntity.MatrixTotal * (salesHelperEntity.DiscountPercentage / 100)), 2) * -1;

                        vatDiscountTemp = Math.Round((salesHelperEntity.MatrixVAT * (salesHelperEntity.DiscountPercentage / 100)), 2) * -1;
                    }
                    else
                    {
                        // A 100% discount negates SubTotalTemp exactly, skipping the rounding step
                        // so no leftover cent remains.
                        if (salesHelperEntity.DiscountPercentage == 100)
                            discountTotal = salesHelperEntity.SubTotalTemp * -1;
                        else
                            discountTotal = Math.Round((salesHelperEntity.SubTotalTemp * (salesHelperEntity.DiscountPercentage / 100)), 2) * -1;

                        salesHelperEntity.SubTotal = salesHelperEntity.SubTotalTemp;
                        salesHelperEntity.DiscountAmount = discountTotal;

                        // Example: SubTotalTemp 250 at 12.5% gives a discount of 31.25, leaving
                        // 218.75 as the new running subtotal.
                        salesHelperEntity.SubTotalTemp = salesHelperEntity.SubTotalTemp + Math.Round((salesHelperEntity.SubTotalTemp * (salesHelperEntity.DiscountPercentage / 100)), 2) * -1;

                        // The VAT discount is the same percentage of the pre-discount VatTemp,
                        // rounded to cents and made negative.
                        vatDiscountTemp = vatDiscountTemp + Math.Round((salesHelperEntity.VatTemp * (salesHelperEntity.DiscountPercentage / 100)), 2) * -1;
                    }
                }
                else
                {
                    // With no discount, DiscountAmount is set to the initial zero, so a stale
                    // discount from an earlier pass is cleared.
                    salesHelperEntity.SubTotal = salesHelperEntity.SubTotalTemp;
                    salesHelperEntity.DiscountAmount = discountTotal;
                }

                // Lines with negative quantities can make the sums negative. Weights are kept as
                // magnitudes so the delivery ranges can still match.
                if (totalWeight < 0)
                    totalWeight = totalWeight * -1;

                if (totalVolWeight < 0)
                    totalVolWeight = totalVolWeight * -1;

                // Weights are stored rounded to three places before the delivery calculation runs,
                // because that calculation range-checks these stored values.
                salesHelperEntity.TotalWeight = Math.Round(totalWeight, 3);
                salesHelperEntity.TotalVolWeight = Math.Round(totalVolWeight, 3);

                // VatTemp now includes the negative VAT discount, which is also kept separately in
                // DiscountVAT.
                salesHelperEntity.VatTemp = salesHelperEntity.VatTemp + vatDiscountTemp;

                salesHelperEntity.MatrixSubTotalTag = string.Empty;
                salesHelperEntity.DiscountVAT = vatDiscountTemp;

                // This call must come after TotalWeight and TotalVolWeight are set, since the
                // rate-table billing methods read them.
                CalcDeliveryCostForConvert(salesHelperEntity, ref deliveryCost, ref deliveryVAT);

                salesHelperEntity.DeliveryCost = deliveryCost;
                // Delivery VAT is added on top of the discounted VAT, and the result becomes the
                // document VAT.
                salesHelperEntity.VatTemp = salesHelperEntity.VatTemp + deliveryVAT;

                salesHelperEntity.VAT = salesHelperEntity.VatTemp;

                // The bookmark checkbox is only switched on here and is never hidden by this
                // check.
                if (salesHelperEntity.Total >= 0)
                    salesHelperEntity.IsBookMarkChkVisible = true;

                #region applying credit note ToggleSwhitch
                decimal qty = 0;
                // Only the second sales line's quantity is inspected. With fewer than two lines
                // qty stays 0, so the credit-note branch below cannot be taken.
                if (salesHelperEntity.SalesEntities.Count > 1)
                    qty = salesHelperEntity.SalesEntities.ElementAt(1).Qty;
                
                // A non-positive total with a negative second-line quantity turns on the
                // credit-note switch and reason. This happens only if the reason is not already
                // showing, so it is not reset on every recalculation.
                if (salesHelperEntity.Total <= 0 && qty < 0)
                {
                    if (!salesHelperEntity.IsCreditNoteReasonVisible)
                    {
                        salesHelperEntity.IsCreditNoteEnabled = true;
                        salesHelperEntity.IsCreditNoteReasonVisible = true;
                        salesHelperEntity.IsBookmarkChkVisible = false;
                    }
                }
                else
                {
                    // Documents numbered with a "CN" or "CR" prefix keep their credit-note state.
                    // Other documents lose it unless the credit button was chosen, and the
                    // selected credit note is cleared at the same time.
                    if (!salesHelperEntity.DocumentNumber.StartsWith("CN") &&
                        !salesHelperEntity.DocumentNumber.StartsWith("CR") && 
                        salesHelperEntity.IsCreditNoteReasonVisible && 
                        !salesHelperEntity.IsCreditBtnSelected)
                    {
                        salesHelperEntity.IsCreditNoteEnabled = false;
                        salesHelperEntity.IsCreditNoteReasonVisible = false;
                        salesHelperEntity.IsBookmarkChkVisible = false;
                        salesHelperEntity.SelectedCreditNote = null;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts the detail rows of a transaction that carry a payment id, i.e. the receipts
        /// applied to it.
        /// </summary>
        public int GetReceiptCount(long custTranId)
        {
            try
            {
                return _dBContext.Repository<tblCustTransDT>().Table()
                    .Where(x => x.lngCustTrID == custTranId && x.lngCustPayID != null).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sums the receipt rows of a transaction grouped by their foreign flag and returns only
        /// the first group. It returns null when the transaction has no receipts.
        /// </summary>
        public CustTransDTEntity GetReceiptAmount(long custTranId)
        {
            try
            {
                return _dBContext.Repository<tblCustTransDT>().Table().Where(x => x.lngCustTrID == custTranId && x.lngCustPayID != null)
                    .GroupBy(x => new { x.bitIsForeign }).Select(x => new
                    CustTransDTEntity
                    {
                        IsForeign = x.Key.bitIsForeign,
                        Amount = x.Sum(a => a.decAmount),
                        AmountF = x.Sum(a => a.decAmountF)
                    }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes the new total, subtotal, exchange rate, discount, VAT and credit amount for the
        /// transaction to the update procedure. It returns an empty string on success, and any
        /// failure is rethrown to the caller.
        /// </summary>
        public string UpdateCustTranDetailTable(UpdateCustTranDTEntity updateCustTranDTEntity)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateCustTranDetailTable";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQlngCustTrID", updateCustTranDTEntity.CRCustTrID);
                _dBContext.AddParameters("SQTotal", updateCustTranDTEntity.Total);
                _dBContext.AddParameters("SQSubTotal", updateCustTranDTEntity.SubTotal);
                _dBContext.AddParameters("SQExchange", updateCustTranDTEntity.Exchange);
                _dBContext.AddParameters("SQDiscount", updateCustTranDTEntity.Discount);
                _dBContext.AddParameters("SQVAT", updateCustTranDTEntity.Vat);
                _dBContext.AddParameters("SQCrCnAmount", updateCustTranDTEntity.CreditReuestCreditNoteAmount);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Links a credit request to a credit note at the detail level, using both transaction ids
        /// plus the request's document id, its reference and the credit note's document id.
        /// </summary>
        public string UpdateCustTranDtTableForApplyToCreditNote(UpdateCustTranDTEntity updateCustTranDTEntity)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateCustTranDtTableForApplyToCreditNote";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrCRDocID", updateCustTranDTEntity.CreditRequestDocId);
                _dBContext.AddParameters("SQstrCRReference", updateCustTranDTEntity.CreditRequestRefId);
                _dBContext.AddParameters("SQstrCNDocID", updateCustTranDTEntity.CreditNoteDocId);
                _dBContext.AddParameters("SQlngCustTrIDCR", updateCustTranDTEntity.CRCustTrID);
                _dBContext.AddParameters("SQlngCustTrIDCN", updateCustTranDTEntity.CNCustTrID);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Header-level counterpart of the detail update. It takes the same document ids but only
        /// the credit request's transaction id.
        /// </summary>
        public string UpdateCustTranTableForApplyToCreditNote(UpdateCustTranDTEntity updateCustTranDTEntity)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateCustTranTableForApplyToCreditNote";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrCRDocID", updateCustTranDTEntity.CreditRequestDocId);
                _dBContext.AddParameters("SQstrCRReference", updateCustTranDTEntity.CreditRequestRefId);
                _dBContext.AddParameters("SQstrCNDocID", updateCustTranDTEntity.CreditNoteDocId);
                _dBContext.AddParameters("SQlngCustTrIDCR", updateCustTranDTEntity.CRCustTrID);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The part numbers are passed to the procedure as one string. This method has no
        /// try/catch, so errors reach the caller directly.
        /// </summary>
        public IEnumerable<InvCatEntity> GetPartNumberList(string partNumbers)
        {
            _dBContext.ProcedureName = "GetPartNumberList";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("PartNumbers", partNumbers);

            return _dBContext.ExecWithStoreProcedure<InvCatEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
        }
        
        /// <summary>
        /// Uses plain ADO.NET with its own parameter list and the context's connection string, so
        /// it does not touch the shared procedure name or parameters on _dBContext.
        /// </summary>
        public IEnumerable<InvEntity> GeInvData(string partNumberList)
        {
            try
            {
                List<SqlParameter> sqlParameter = new List<SqlParameter>()
                {
                    new SqlParameter()
                    {
                        ParameterName = "PartNumberList",
                        Value = partNumberList
                    }
                };
                return ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetInvData", sqlParameter).ConvertToList<InvEntity>();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the revision insert inside a TransactionScope. Complete is called only after the
        /// procedure and Save succeed. If either throws, the scope is disposed without Complete and
        /// the work is rolled back.
        /// </summary>
        public string InsertToInvoiceREVAndInvoiceREVDT(string docNumber, int? transactionType)
        {
            try
            {
                using (var transaction = new System.Transactions.TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertToInvoiceREVAndInvoiceREVDT";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocNumber", docNumber);
                    // A null transaction type is sent as DBNull, since a null object cannot be
                    // added as a parameter value directly.
                    _dBContext.AddParameters("tarnsactionType", transactionType ?? (object)System.DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transaction.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts revision rows for a document and revision number. The result is 0 when that
        /// revision has not been saved yet.
        /// </summary>
        public int GetCountInvoiceDocREV(string docNumber, int? revisionNumber)
        {
            try
            {
                return _dBContext.Repository<tblInvoiceDocREV>().Table().Where(i => i.strInvDocID == docNumber
                 && i.intRevisionNumber == revisionNumber).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns a deferred query, so the location descriptions are read from the database only
        /// when the caller enumerates the result.
        /// </summary>
        public IEnumerable<string> GetLocationDesc()
        {
            try
            {
                return _dBContext.Repository<tblInvLoc>().Table().Select(s => s.strDesc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the invoice's foreign flag. It returns false when no invoice with that document
        /// id exists.
        /// </summary>
        public bool GetInvoiceDocForeign(string docNumber)
        {
            try
            {
                return _dBContext.Repository<tblInvoiceDoc>().Table().Where(x => x.strInvDocID == docNumber)
                    .Select(a => a.bitIsForeign).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
