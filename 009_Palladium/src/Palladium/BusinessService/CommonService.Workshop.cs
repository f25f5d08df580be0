/*
 * Updates M&A workshop job lines and headers from FSM figures and adjusts the matching stock, and
 * also offers a few journal-date and GL account lookups. Per line, ValidateLineReduction and
 * TryGetFsmBuyUnitCost check incoming values, CalculateUpdatedLineAmounts and
 * TryCalculateWorkshopTaxAmounts work out exclusive, tax and inclusive amounts, and
 * UpdateWorkshopLineFromFsm writes quantities, unit prices, foreign amounts and a serialized tax
 * object onto the line. ApplyInventoryDelta moves location and master on-hand by a signed delta.
 * RecalculateWorkshopHeaderTotals reads only values already stored on the lines, so line updates
 * have to be applied before it for the header to reflect them. The remaining helpers fit header
 * strings to length limits and turn FSM items, lines, validation errors and exception chains into
 * log text.
 */
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.Zaltetro;
using NorreLio.Obberen.Common.Tax;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Transactions;

namespace Palladium.BusinessService
{
    public partial class CommonService
    {
        #region FSM Workshop Sync

        /// <summary>
        /// Converts an FSM item's double UnitCost to a currency-rounded decimal, returning false
        /// and tracing FSMCJ004 on failure; buyUnitCost is left at 0 in every failure case, so
        /// callers must check the result rather than the value.
        /// </summary>
        private static bool TryGetFsmBuyUnitCost(ZaltetroJobServiceItemDTO item, out decimal buyUnitCost)
        {
            buyUnitCost = 0m;

            // NaN and infinity are rejected up front because Convert.ToDecimal throws
            // OverflowException for them; this gives them their own trace message, separate from
            // finite values that are too large for decimal.
            if (item == null || double.IsNaN(item.UnitCost) || double.IsInfinity(item.UnitCost))
            {
                TraceFsmWorkshopSyncError("FSMCJ004", "FSM cost value was invalid for line " + DescribeFsmServiceItem(item) + ".");
                return false;
            }

            try
            {
                buyUnitCost = RoundCurrency(Convert.ToDecimal(item.UnitCost));
                return true;
            }
            catch (OverflowException)
            {
                TraceFsmWorkshopSyncError("FSMCJ004", "FSM cost value overflowed decimal conversion for line " + DescribeFsmServiceItem(item) + ".");
                return false;
            }
        }

        /// <summary>
        /// Builds a short label for trace messages: the product code, or "(no product code)" when
        /// it is blank, followed by " [ProductId n]" only when ProductId is positive. For example,
        /// code "ABC" with id 12 gives "ABC [ProductId 12]", and with id 0 it gives "ABC".
        /// </summary>
        private static string DescribeFsmServiceItem(ZaltetroJobServiceItemDTO item)
        {
            if (item == null)
            {
                return "(unknown item)";
            }

            var itemCode = !string.IsNullOrWhiteSpace(item.ProductCode) ? item.ProductCode : "(no product code)";
            return item.ProductId > 0 ? itemCode + " [ProductId " + item.ProductId + "]" : itemCode;
        }

        /// <summary>
        /// Throws if the new FSM quantity or stock quantity would fall below what M&amp;A has
        /// already consumed on this line. For example, currentQty 5 with QtyRemaining 2 means 3
        /// have been processed, so a newQty of 2 throws and a newQty of 3 passes.
        /// </summary>
        private static void ValidateLineReduction(tblWSProcessDocDT line, decimal currentQty, decimal newQty, decimal newStockQty, string processDocId)
        {
            var processedQty = RoundQuantity(currentQty - line.QtyRemaining);
            var processedStock = RoundQuantity(line.StockQty - line.StockQtyRemain);

            if (newQty < processedQty)
            {
                throw new InvalidOperationException(
                    "FSM quantity for item "
                    + line.PartNumber
                    + " on workshop job "
                    + processDocId
                    + " is lower than the quantity already processed in M&A.");
            }

            if (newStockQty < processedStock)
            {
                throw new InvalidOperationException(
                    "FSM stock quantity for item "
                    + line.PartNumber
                    + " on workshop job "
                    + processDocId
                    + " is lower than the stock already processed in M&A.");
            }
        }

        /// <summary>
        /// Moves stock for one part at one location by stockDelta. A positive delta takes stock out
        /// and a negative delta puts it back: on-hand 10 with delta 3 gives 7, and with delta -2
        /// gives 12. A zero delta returns before any lookup, so a blank location does not matter
        /// then.
        /// </summary>
        private void ApplyInventoryDelta(
            string partNumber,
            string location,
            decimal stockDelta,
            bool allowNegativeInventory,
            string processDocId)
        {
            if (stockDelta == 0m)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(location))
            {
                throw new InvalidOperationException(
                    "Workshop job "
                    + processDocId
                    + " has an inventory line for part "
                    + partNumber
                    + " without a location, so stock cannot be updated safely.");
            }

            // Both the part number and the location name must match a tblInvExt row; a missing row
            // stops the sync with an exception instead of quietly skipping the stock movement.
            var locationStock = _dBContext.Repository<tblInvExt>()
                .Table()
                .FirstOrDefault(x => x.strPartNumber == partNumber && x.strLocName == location);

            if (locationStock == null)
            {
                throw new InvalidOperationException(
                    "Inventory location "
                    + location
                    + " for part "
                    + partNumber
                    + " could not be found while syncing workshop job "
                    + processDocId
                    + ".");
            }

            var updatedLocationOnHand = RoundQuantity(locationStock.decOnHand - stockDelta);

            // Only on-hand is checked against zero. decAvail is reduced by the same delta without
            // a check, so it can go negative even when negative inventory is not allowed.
            if (!allowNegativeInventory && updatedLocationOnHand < 0m)
            {
                throw new InvalidOperationException(
                    "Syncing workshop job "
                    + processDocId
                    + " would take part "
                    + partNumber
                    + " below zero on-hand at location "
                    + location
                    + ".");
            }

            // The location row is changed before the master tblInv row is looked up and checked,
            // so an exception further down leaves this entity already modified in the context.
            locationStock.decOnHand = updatedLocationOnHand;
            locationStock.decAvail = RoundQuantity(locationStock.decAvail - stockDelta);
            locationStock.dteRowUpdated = DateTime.Now;

            var productStock = _dBContext.Repository<tblInv>()
                .Table()
                .FirstOrDefault(x => x.strPartNumber == partNumber);

            if (productStock == null)
            {
                throw new InvalidOperationException(
                    "Inventory master for part "
                    + partNumber
                    + " could not be found while syncing workshop job "
                    + processDocId
                    + ".");
            }

            // The same delta is applied to the part's master totals, so location and total on-hand
            // move together; with allowNegativeInventory false, the total is checked against zero
            // on its own, apart from the location check.
            var updatedSumOnHand = RoundQuantity(productStock.decSumOnHand - stockDelta);

            if (!allowNegativeInventory && updatedSumOnHand < 0m)
            {
                throw new InvalidOperationException(
                    "Syncing workshop job "
                    + processDocId
                    + " would take part "
                    + partNumber
                    + " below zero total on-hand.");
            }

            productStock.decSumOnHand = updatedSumOnHand;
            productStock.decSumAvail = RoundQuantity(productStock.decSumAvail - stockDelta);
            productStock.dteLastUpdated = DateTime.Today;
        }

        /// <summary>
        /// Rewrites one workshop line from FSM values while keeping what M&amp;A has already
        /// consumed. Consumed quantity is the document quantity minus QtyRemaining, and the new
        /// remaining quantity is newQty minus that consumed amount. Any exception from the steps
        /// below is wrapped with the line's part, job, inputs and tax code, and the original is
        /// kept as the inner exception.
        /// </summary>
        private void UpdateWorkshopLineFromFsm(
            tblWSProcessDocDT line,
            tblWSProcessDoc header,
            decimal newQty,
            decimal incomingSellLineAmount,
            decimal newStockQty)
        {
            try
            {
                var currentConsumedQty = RoundQuantity(GetDocumentQuantity(line) - line.QtyRemaining);
                var currentConsumedStock = RoundQuantity(line.StockQty - line.StockQtyRemain);

                decimal lineTotalExc;
                decimal lineTaxAmt;
                decimal newLineTotalInc;
                decimal taxBaseAmount;

                // The amounts are worked out before any field on the line is assigned, so a
                // failure here leaves the line's quantities untouched.
                CalculateUpdatedLineAmounts(
                    line,
                    header.CustomerCode,
                    incomingSellLineAmount,
                    out lineTotalExc,
                    out lineTaxAmt,
                    out newLineTotalInc,
                    out taxBaseAmount);

                // For example, with a document quantity of 5, QtyRemaining 2 (3 consumed) and
                // newQty 4, the new QtyRemaining is 1. A slightly negative result that
                // AmountsMatch treats as zero at 4 decimals is clamped to 0; any other negative
                // result throws.
                var newQtyRemaining = RoundQuantity(newQty - currentConsumedQty);
                if (newQtyRemaining < 0m)
                {
                    if (AmountsMatch(newQtyRemaining, 0m, 4))
                    {
                        newQtyRemaining = 0m;
                    }
                    else
                    {
                        throw new InvalidOperationException(
                            "FSM sync calculated a negative quantity remaining for part "
                            + (line.PartNumber ?? string.Empty)
                            + " on workshop job "
                            + (line.ProcessDocID ?? string.Empty)
                            + ". NewQty="
                            + newQty
                            + ", ConsumedQty="
                            + currentConsumedQty
                            + ", QtyRemaining="
                            + newQtyRemaining
                            + ".");
                    }
                }

                decimal newStockRemain = 0m;
                // Stock remaining is worked out only when RequiresInventoryUpdate reports true,
                // using the same consumed-then-remaining rule as the quantity above; otherwise it
                // stays 0.
                if (RequiresInventoryUpdate(line))
                {
                    newStockRemain = RoundQuantity(newStockQty - currentConsumedStock);
                    if (newStockRemain < 0m)
                    {
                        if (AmountsMatch(newStockRemain, 0m, 4))
                        {
                            newStockRemain = 0m;
                        }
                        else
                        {
                            throw new InvalidOperationException(
                                "FSM sync calculated a negative stock quantity remaining for part "
                                + (line.PartNumber ?? string.Empty)
                                + " on workshop job "
                                + (line.ProcessDocID ?? string.Empty)
                                + ". NewStockQty="
                                + newStockQty
                                + ", ConsumedStock="
                                + currentConsumedStock
                                + ", StockQtyRemain="
                                + newStockRemain
                                + ".");
                        }
                    }
                }

                // QuotedQty and JobQty are both set to the FSM quantity, so the quote and job
                // quantities on the line stay equal after a sync.
                line.QuotedQty = newQty;
                line.JobQty = newQty;
                line.QtyRemaining = newQtyRemaining;
                if (RequiresInventoryUpdate(line))
                {
                    line.StockQty = newStockQty;
                    line.StockQtyRemain = newStockRemain;
                }
                else
                {
                    // Lines that do not need an inventory update have their stock fields zeroed,
                    // whatever newStockQty was passed.
                    line.StockQty = 0m;
                    line.StockQtyRemain = 0m;
                }
                line.LineTotExc = lineTotalExc;
                line.LineTaxAmt = lineTaxAmt;
                line.LineTotInc = newLineTotalInc;
                // Unit prices come from the line totals divided by the quantity, for example 100
                // over 4 gives 25; a zero quantity gives a zero price instead of dividing by zero.
                line.PriceEaExc = newQty == 0m ? 0m : RoundQuantity(lineTotalExc / newQty);
                line.PriceEaInc = newQty == 0m ? 0m : RoundQuantity(newLineTotalInc / newQty);

                // Foreign amounts and the tax object are derived from the totals just set, so they
                // must follow the assignments above.
                UpdateForeignLineAmounts(line, header, newQty, lineTotalExc, lineTaxAmt, newLineTotalInc);
                UpdateLineTaxObject(line, header.CustomerCode, taxBaseAmount);

                line.UpdatedDate = DateTime.Now;
                line.UpdatedBy = "FSM";
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "Failed to update workshop line for part "
                    + (line == null ? string.Empty : line.PartNumber)
                    + " on workshop job "
                    + (line == null ? string.Empty : line.ProcessDocID)
                    + ". NewQty="
                    + newQty
                    + ", IncomingSellLineAmount="
                    + incomingSellLineAmount
                    + ", NewStockQty="
                    + newStockQty
                    + ", TaxCode="
                    + (line == null ? string.Empty : line.TaxCode)
                    + ".",
                    ex);
            }
        }

        /// <summary>
        /// Produces the line's exclusive, tax, inclusive and tax-base amounts for an incoming sell
        /// amount. It tries the tax lookup first; if that fails, it treats the incoming amount as
        /// exclusive and reuses the line's existing tax ratio.
        /// </summary>
        private void CalculateUpdatedLineAmounts(
            tblWSProcessDocDT line,
            string customerCode,
            decimal newLineTotalInc,
            out decimal lineTotalExc,
            out decimal lineTaxAmt,
            out decimal lineTotalInc,
            out decimal taxBaseAmount)
        {
            if (TryCalculateWorkshopTaxAmounts(
                line.PartNumber,
                customerCode,
                line.TaxCode,
                newLineTotalInc,
                out lineTotalExc,
                out lineTaxAmt,
                out lineTotalInc,
                out taxBaseAmount))
            {
                return;
            }

            // In the fallback without a tax code, or when either stored total is zero, tax is 0
            // and the exclusive and inclusive totals both equal the incoming amount.
            var hasTaxCode = !string.IsNullOrWhiteSpace(line.TaxCode);

            lineTaxAmt = 0m;
            lineTotalExc = newLineTotalInc;
            lineTotalInc = newLineTotalInc;

            if (hasTaxCode && line.LineTotInc != 0m && line.LineTotExc != 0m)
            {
                // The rate comes from the line's current stored amounts. For example, a stored tax
                // of 15 on an exclusive total of 100 gives 0.15, so an incoming 200 yields tax 30
                // and an inclusive total of 230.
                var vatRate = line.LineTaxAmt / line.LineTotExc;

                lineTotalExc = newLineTotalInc;
                lineTaxAmt = RoundCurrency(lineTotalExc * vatRate);
                lineTotalInc = RoundCurrency(lineTotalExc + lineTaxAmt);
            }

            taxBaseAmount = lineTotalExc;
        }

        /// <summary>
        /// Looks up the tax object for the part, customer and tax code, and applies its total rate
        /// as a percentage. It returns false, with the input amount as both exclusive and inclusive
        /// and zero tax, when the tax code is blank or no tax object can be resolved.
        /// </summary>
        private bool TryCalculateWorkshopTaxAmounts(
            string partNumber,
            string customerCode,
            string taxCode,
            decimal lineTotalInc,
            out decimal lineTotalExc,
            out decimal lineTaxAmt,
            out decimal calculatedLineTotalInc,
            out decimal taxBaseAmount)
        {
            lineTaxAmt = 0m;
            lineTotalExc = lineTotalInc;
            calculatedLineTotalInc = lineTotalInc;
            taxBaseAmount = lineTotalInc;

            if (string.IsNullOrWhiteSpace(taxCode))
            {
                return false;
            }

            var tax = TryPopulateWorkshopTaxObject(
                null,
                partNumber,
                taxCode,
                lineTotalInc,
                null,
                customerCode);

            if (tax == null)
            {
                TraceFsmWorkshopSyncError(
                    "FSMCJ008",
                    "Unable to resolve an M&A tax object for part "
                    + (partNumber ?? string.Empty)
                    + ", customer "
                    + (customerCode ?? string.Empty)
                    + ", tax code "
                    + taxCode
                    + ", sell amount "
                    + lineTotalInc
                    + ".");
                return false;
            }

            var totalRate = tax.ReturnTotalRate();
            var taxIncluded = tax.ReturnTaxIncluded();

            // The incoming amount is used as the exclusive total, for example 200 at a rate of 15
            // gives tax 30 and an inclusive total of 230. A rate of zero or less leaves tax at 0
            // and both totals at the input amount.
            if (totalRate > 0m)
            {
                lineTotalExc = lineTotalInc;
                lineTaxAmt = RoundCurrency(lineTotalExc * (totalRate * 0.01m));
                calculatedLineTotalInc = RoundCurrency(lineTotalExc + lineTaxAmt);
            }

            // Checks that the inclusive total equals the exclusive total plus tax to 2 decimals;
            // on mismatch it traces FSMCJ008 and returns false, but the out values keep the
            // computed figures.
            if (!AmountsMatch(calculatedLineTotalInc, RoundCurrency(lineTotalExc + lineTaxAmt), 2))
            {
                TraceFsmWorkshopSyncError(
                    "FSMCJ008",
                    "Calculated inconsistent FSM workshop line totals for part "
                    + (partNumber ?? string.Empty)
                    + ", customer "
                    + (customerCode ?? string.Empty)
                    + ", tax code "
                    + taxCode
                    + ". Exclusive="
                    + lineTotalExc
                    + ", VAT="
                    + lineTaxAmt
                    + ", Inclusive="
                    + calculatedLineTotalInc
                    + ".");
                return false;
            }

            // The tax base becomes the inclusive total when the tax object reports tax included,
            // and the exclusive total otherwise; UpdateLineTaxObject rebuilds the stored tax
            // object from this value.
            taxBaseAmount = taxIncluded ? calculatedLineTotalInc : lineTotalExc;
            return true;
        }

        /// <summary>
        /// Same as TryCalculateWorkshopTaxAmounts, except that on any failure it resets the outputs
        /// to zero tax with exclusive, inclusive and base all equal to the input. This matters
        /// because the mismatch path of the Try method returns false with computed values still in
        /// the out parameters.
        /// </summary>
        private void CalculateWorkshopTaxAmounts(
            string partNumber,
            string customerCode,
            string taxCode,
            decimal lineTotalInc,
            out decimal lineTotalExc,
            out decimal lineTaxAmt,
            out decimal calculatedLineTotalInc,
            out decimal taxBaseAmount)
        {
            if (TryCalculateWorkshopTaxAmounts(
                partNumber,
                customerCode,
                taxCode,
                lineTotalInc,
                out lineTotalExc,
                out lineTaxAmt,
                out calculatedLineTotalInc,
                out taxBaseAmount))
            {
                return;
            }

            lineTaxAmt = 0m;
            lineTotalExc = lineTotalInc;
            calculatedLineTotalInc = lineTotalInc;
            taxBaseAmount = lineTotalExc;
        }

        /// <summary>
        /// Foreign amounts are kept when either the header or the line is flagged foreign;
        /// otherwise every foreign field is cleared.
        /// </summary>
        private static void UpdateForeignLineAmounts(
            tblWSProcessDocDT line,
            tblWSProcessDoc header,
            decimal newQty,
            decimal lineTotalExc,
            decimal lineTaxAmt,
            decimal newLineTotalInc)
        {
            if (!header.IsForeign && !line.IsForeign)
            {
                line.PriceEaExcF = 0m;
                line.LineTotExcF = 0m;
                line.LineTaxAmtF = 0m;
                line.EaIncTaxF = 0m;
                line.TotIncTaxF = 0m;
                return;
            }

            // A missing or zero exchange rate falls back to 1, which avoids dividing by zero and
            // makes the foreign amounts equal the local ones.
            var exchangeRate = header.Exchange.HasValue && header.Exchange.Value != 0m
                ? header.Exchange.Value
                : 1m;

            // Local amounts are divided by the rate to get foreign ones. For example, an exclusive
            // total of 200 at rate 2 gives 100 foreign, and for a quantity of 4 that is 25 each.
            line.LineTotExcF = RoundCurrency(lineTotalExc / exchangeRate);
            line.LineTaxAmtF = RoundCurrency(lineTaxAmt / exchangeRate);
            line.TotIncTaxF = RoundCurrency(newLineTotalInc / exchangeRate);
            line.PriceEaExcF = newQty == 0m ? 0m : RoundQuantity(line.LineTotExcF / newQty);
            line.EaIncTaxF = newQty == 0m ? 0m : RoundQuantity(line.TotIncTaxF / newQty);
        }

        /// <summary>
        /// Stores the serialized tax object for the line's current tax code and base amount; the
        /// field is set to null when there is no tax code or the lookup returns null.
        /// </summary>
        private void UpdateLineTaxObject(tblWSProcessDocDT line, string customerCode, decimal taxBaseAmount)
        {
            if (string.IsNullOrWhiteSpace(line.TaxCode))
            {
                line.TaxObj = null;
                return;
            }

            var taxObject = TryPopulateWorkshopTaxObject(
                null,
                line.PartNumber,
                line.TaxCode,
                taxBaseAmount,
                null,
                customerCode);

            line.TaxObj = taxObject != null
                ? modTxFunctions.TaxObjectSerialize(taxObject)
                : null;
        }

        /// <summary>
        /// Fetches a tax object with any ambient transaction suppressed, so its database work runs
        /// outside the caller's transaction scope. Every exception is turned into a null return,
        /// which callers treat as "tax could not be resolved".
        /// </summary>
        private clTaxLine TryPopulateWorkshopTaxObject(
            object taxObject,
            string partNumber,
            string taxCode,
            decimal amt,
            decimal? taxVal,
            string custName)
        {
            try
            {
                using (var taxTransaction = new TransactionScope(TransactionScopeOption.Suppress))
                {
                    var populatedTaxObject = PopulateTaxObjectIfNull(taxObject, partNumber, taxCode, amt, taxVal, custName);
                    taxTransaction.Complete();
                    return populatedTaxObject;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Rebuilds header totals from the given lines. Total is subtotal plus VAT minus the header
        /// discount, for example 100 + 15 - 5 = 110. The per-type totals are built from the lines'
        /// inclusive amounts, while the subtotal is built from exclusive amounts.
        /// </summary>
        private void RecalculateWorkshopHeaderTotals(tblWSProcessDoc header, List<tblWSProcessDocDT> lines)
        {
            var exchangeRate = header.Exchange.HasValue && header.Exchange.Value != 0m
                ? header.Exchange.Value
                : 1m;

            // Only the header's own IsForeign flag is checked here. For foreign headers the
            // foreign sums are primary and local values are foreign times the rate, for example a
            // foreign subtotal of 100 at rate 2 gives 200.
            if (header.IsForeign)
            {
                header.SubTotalF = RoundCurrency(lines.Sum(x => x.LineTotExcF));
                header.VATF = RoundCurrency(lines.Sum(x => x.LineTaxAmtF));
                header.TotalF = RoundCurrency(header.SubTotalF + header.VATF - header.DiscAmtF);

                header.SubTotal = RoundCurrency(header.SubTotalF * exchangeRate);
                header.VAT = RoundCurrency(header.VATF * exchangeRate);
                header.Total = RoundCurrency(header.SubTotal + header.VAT - header.DiscAmt);

                header.InventoryTotalF = SumLineTotalsByType(lines, 1, true);
                header.LabourTotalF = SumLineTotalsByType(lines, 4, true);
                header.BuyOutsTotalF = SumLineTotalsByType(lines, 11, true);
                header.RecoveryTotalF = SumLineTotalsByType(lines, 5, true);

                header.InventoryTotal = RoundCurrency(header.InventoryTotalF * exchangeRate);
                header.LabourTotal = RoundCurrency(header.LabourTotalF * exchangeRate);
                header.BuyOutsTotal = RoundCurrency(header.BuyOutsTotalF * exchangeRate);
                header.RecoveryTotal = RoundCurrency(header.RecoveryTotalF * exchangeRate);
            }
            else
            {
                header.SubTotal = RoundCurrency(lines.Sum(x => x.LineTotExc));
                header.VAT = RoundCurrency(lines.Sum(x => x.LineTaxAmt));
                header.Total = RoundCurrency(header.SubTotal + header.VAT - header.DiscAmt);

                header.SubTotalF = 0m;
                header.VATF = 0m;
                header.TotalF = 0m;

                // Each type total sums the LineTotInc of lines whose ItemType is 1, 4, 11 or 5
                // respectively; the foreign counterparts are zeroed, because the header is not
                // foreign.
                header.InventoryTotal = SumLineTotalsByType(lines, 1, false);
                header.LabourTotal = SumLineTotalsByType(lines, 4, false);
                header.BuyOutsTotal = SumLineTotalsByType(lines, 11, false);
                header.RecoveryTotal = SumLineTotalsByType(lines, 5, false);

                header.InventoryTotalF = 0m;
                header.LabourTotalF = 0m;
                header.BuyOutsTotalF = 0m;
                header.RecoveryTotalF = 0m;
            }

            // The "C" format follows the current thread culture, so the stored formatted strings
            // depend on the culture the sync runs under.
            header.SubFormated = header.SubTotal.ToString("C");
            header.VATFormatted = header.VAT.ToString("C");
            header.TotFormatted = header.Total.ToString("C");
            header.DiscFormatted = header.DiscAmt.ToString("C");
            header.UpdatedDate = DateTime.Now;
            header.UpdatedBy = "FSM";
        }

        /// <summary>
        /// Prepares a header for saving: string fields go through TrimToLength with a limit of 50,
        /// or 20 for SOReasonCode and 2000 for ShipTo. Notes becomes empty when null, and
        /// StatusTypeCode is always cleared. A null header is ignored.
        /// </summary>
        private static void SanitizeWorkshopHeaderForSave(tblWSProcessDoc header)
        {
            if (header == null)
            {
                return;
            }

            header.ServiceableItemCode = TrimToLength(header.ServiceableItemCode, 50);
            header.OwnerCode = TrimToLength(header.OwnerCode, 50);
            header.CustomerCode = TrimToLength(header.CustomerCode, 50);
            header.ReferenceNumber = TrimToLength(header.ReferenceNumber, 50);
            header.AddInfo = TrimToLength(header.AddInfo, 50);
            header.Technician = TrimToLength(header.Technician, 50);
            header.SalesName = TrimToLength(header.SalesName, 50);
            header.Term = TrimToLength(header.Term, 50);
            // QuoteDocID goes through the nullable variant, unlike its neighbours, so a null value
            // there is handled separately.
            header.QuoteDocID = TrimNullableToLength(header.QuoteDocID, 50);
            header.Notes = header.Notes ?? string.Empty;
            header.Currency = TrimToLength(header.Currency, 50);
            header.SubFormated = TrimToLength(header.SubFormated, 50);
            header.VATFormatted = TrimToLength(header.VATFormatted, 50);
            header.TotFormatted = TrimToLength(header.TotFormatted, 50);
            header.DiscFormatted = TrimToLength(header.DiscFormatted, 50);
            header.CreatedBy = TrimToLength(header.CreatedBy, 50);
            header.UpdatedBy = TrimToLength(header.UpdatedBy, 50);
            header.SOReasonCode = TrimToLength(header.SOReasonCode, 20);
            header.DelMethodCode = TrimToLength(header.DelMethodCode, 50);
            header.DeliveryCostFormatted = TrimToLength(header.DeliveryCostFormatted, 50);
            header.StatusTypeCode = null;
            header.VATNo = TrimToLength(header.VATNo, 50);
            header.ShipTo = TrimToLength(header.ShipTo, 2000);
        }

        /// <summary>
        /// Strips tags from HTML, decodes entities and collapses whitespace into a single line;
        /// null, empty or whitespace-only input gives an empty string.
        /// </summary>
        private static string ConvertHtmlToPlainText(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }

            // Tags are replaced before decoding so that encoded text such as "&lt;b&gt;" survives
            // as literal text instead of being stripped as a tag. Each tag becomes a space, so
            // "<p>A&amp;B</p><p>C</p>" gives "A&B C" rather than "A&BC".
            var stripped = Regex.Replace(value, "<.*?>", " ");
            var decoded = WebUtility.HtmlDecode(stripped);
            // \s in .NET also matches Unicode spaces such as the non-breaking space that decoding
            // &nbsp; produces, so those merge into single spaces too.
            return Regex.Replace(decoded, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Wraps text in a fixed XHTML notes document after HTML-encoding it, so characters such as
        /// "&lt;" or "&amp;" show as text; blank input is replaced by "No notes".
        /// </summary>
        internal static string WrapPlainTextAsNotesHtml(string text)
        {
            var encoded = string.IsNullOrWhiteSpace(text)
                ? "No notes"
                : WebUtility.HtmlEncode(text.Trim());

            return "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\"><html xmlns=\"http://www.w3.org/1999/xhtml\"><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" /><title></title><style type=\"text/css\">.cs95E872D0{text-align:left;text-indent:0pt;margin:0pt 0pt 0pt 0pt}.cs1B16EEB5{color:#000000;background-color:transparent;font-family:Calibri;font-size:11pt;font-weight:normal;font-style:normal;}</style></head><body><p class=\"cs95E872D0\"><span class=\"cs1B16EEB5\">"
                + encoded
                + "</span></p></body></html>";
        }

        /// <summary>
        /// Flattens Entity Framework validation errors into one line of "Type [State]
        /// Property=value -&gt; message" entries joined by " | ". For example: tblWSProcessDoc
        /// [Modified] Term="..." -&gt; message. A null exception or no errors gives a generic
        /// message.
        /// </summary>
        private static string FormatEntityValidationErrors(DbEntityValidationException ex)
        {
            if (ex == null || ex.EntityValidationErrors == null)
            {
                return "Entity validation failed.";
            }

            var messages = new List<string>();

            foreach (var entityError in ex.EntityValidationErrors)
            {
                var entity = entityError.Entry != null ? entityError.Entry.Entity : null;
                var entityType = entity != null ? entity.GetType().Name : "(unknown entity)";
                var entityState = entityError.Entry != null ? entityError.Entry.State.ToString() : "(unknown state)";

                foreach (var item in entityError.ValidationErrors)
                {
                    var propertyName = item.PropertyName ?? string.Empty;
                    var propertyValue = GetEntityPropertyValue(entity, propertyName);
                    messages.Add(
                        entityType
                        + " ["
                        + entityState
                        + "] "
                        + propertyName
                        + "="
                        + propertyValue
                        + " -> "
                        + item.ErrorMessage);
                }
            }

            return messages.Count == 0
                ? "Entity validation failed."
                : string.Join(" | ", messages);
        }

        /// <summary>
        /// Reads a property by reflection for error text. It returns "&lt;null&gt;" for a null
        /// entity, blank name or null value, "&lt;unknown&gt;" when no such property exists,
        /// "&lt;byte[]&gt;" for binary data, and "&lt;unavailable&gt;" when reading throws. Strings
        /// longer than 80 characters are cut to their first 80, followed by "...".
        /// </summary>
        private static string GetEntityPropertyValue(object entity, string propertyName)
        {
            if (entity == null || string.IsNullOrWhiteSpace(propertyName))
            {
                return "<null>";
            }

            try
            {
                var property = entity.GetType().GetProperty(propertyName);
                if (property == null)
                {
                    return "<unknown>";
                }

                var value = property.GetValue(entity, null);
                if (value == null)
                {
                    return "<null>";
                }

                if (value is byte[])
                {
                    return "<byte[]>";
                }

                var text = value.ToString();
                if (string.IsNullOrEmpty(text))
                {
                    return "\"\"";
                }

                return text.Length <= 80 ? "\"" + text + "\"" : "\"" + text.Substring(0, 80) + "...\"";
            }
            catch
            {
                return "<unavailable>";
            }
        }

        /// <summary>
        /// Writes one separator-delimited block with the time, function, stage, job id, FSM item,
        /// workshop line and full exception chain. Any exception while building or logging the
        /// block is swallowed, so a logging failure never replaces the error being reported.
        /// </summary>
        private void LogWorkshopSyncFailure(
            string functionName,
            string processDocId,
            string stage,
            ZaltetroJobServiceItemDTO currentItem,
            tblWSProcessDocDT currentLine,
            Exception ex)
        {
            try
            {
                var sb = new StringBuilder();
                sb.AppendLine("============================================================");
                sb.AppendLine("DateTime: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sb.AppendLine("Function: " + (functionName ?? string.Empty));
                sb.AppendLine("Stage: " + (stage ?? string.Empty));
                sb.AppendLine("ProcessDocID: " + (processDocId ?? string.Empty));
                sb.AppendLine("FSM Item: " + DescribeServiceItemForLog(currentItem));
                sb.AppendLine("Workshop Line: " + DescribeWorkshopLineForLog(currentLine));
                sb.AppendLine("Exception Details:");
                sb.AppendLine(FormatExceptionForLog(ex));

                LogDetailError(sb.ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Item fields are written as name=value pairs and null strings as empty, so a partly
        /// filled FSM item can still be logged.
        /// </summary>
        private static string DescribeServiceItemForLog(ZaltetroJobServiceItemDTO item)
        {
            if (item == null)
            {
                return "<none>";
            }

            return "ProductId=" + item.ProductId
                + ", ProductCode=" + (item.ProductCode ?? string.Empty)
                + ", Description=" + (item.Description ?? string.Empty)
                + ", TaxRateId=" + item.TaxRateId
                + ", Quantity=" + item.Quantity
                + ", UnitSell=" + item.UnitSell
                + ", UnitCost=" + item.UnitCost
                + ", ServiceItemId=" + item.ServiceItemId;
        }

        /// <summary>
        /// Includes the line's stored quantity, stock and total fields, so the log shows the values
        /// as they were at the moment of failure.
        /// </summary>
        private static string DescribeWorkshopLineForLog(tblWSProcessDocDT line)
        {
            if (line == null)
            {
                return "<none>";
            }

            return "ProcessDocID=" + (line.ProcessDocID ?? string.Empty)
                + ", LineNo=" + line.LineNo
                + ", PartNumber=" + (line.PartNumber ?? string.Empty)
                + ", Location=" + (line.Location ?? string.Empty)
                + ", TaxCode=" + (line.TaxCode ?? string.Empty)
                + ", JobQty=" + line.JobQty
                + ", QtyRemaining=" + line.QtyRemaining
                + ", StockQty=" + line.StockQty
                + ", StockQtyRemain=" + line.StockQtyRemain
                + ", LineTotExc=" + line.LineTotExc
                + ", LineTaxAmt=" + line.LineTaxAmt
                + ", LineTotInc=" + line.LineTotInc;
        }

        /// <summary>
        /// Walks the InnerException chain from level 0 upward, writing each type, message and stack
        /// trace. For example, the wrapper from UpdateWorkshopLineFromFsm appears at level 0 and
        /// its cause at level 1.
        /// </summary>
        private static string FormatExceptionForLog(Exception ex)
        {
            if (ex == null)
            {
                return "<none>";
            }

            var sb = new StringBuilder();
            var level = 0;

            while (ex != null)
            {
                sb.AppendLine("Level " + level + ": " + ex.GetType().FullName + " - " + (ex.Message ?? string.Empty));
                if (!string.IsNullOrWhiteSpace(ex.StackTrace))
                {
                    sb.AppendLine(ex.StackTrace);
                }
                ex = ex.InnerException;
                level++;
            }

            return sb.ToString().TrimEnd();
        }

        /// <summary>
        /// Sums the inclusive line total, or its foreign counterpart when isForeign is true, for
        /// lines of a single ItemType; the result is currency-rounded and is 0 when no line
        /// matches.
        /// </summary>
        private static decimal SumLineTotalsByType(IEnumerable<tblWSProcessDocDT> lines, byte itemType, bool isForeign)
        {
            return RoundCurrency(lines
                .Where(x => x.ItemType == itemType)
                .Sum(x => isForeign ? x.TotIncTaxF : x.LineTotInc));
        }
        #endregion
        /// <summary>
        /// Get Max Journal Date
        /// </summary>
        public string GetMaxJournalDate()
        {
            try
            {
                // An empty journal table returns null before Max is asked for, so callers get null
                // rather than a date string.
                if (_dBContext.Repository<tblJournal>().Table().Count() == 0) return null;
                return _dBContext.Repository<tblJournal>().Table().Max(a => a.dteJournalDate).ToString();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Get Max LYJournal Date
        /// </summary>
        public string GetMaxLYJournalDate()
        {
            try
            {
                // The same empty-table check as the current-year journal, applied to tblJournalLY.
                if (_dBContext.Repository<tblJournalLY>().Table().Count() == 0) return null;
                return _dBContext.Repository<tblJournalLY>().Table().Max(a => a.dteJournalDate).ToString();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Get GLNumber for Link RE Earning
        /// </summary>
        public string GetGLNumberFromAccountsForLinkREarning()
        {
            // Each stored-procedure call follows the same order: set ProcedureName, call
            // CreateParameters, add any parameters, then execute. FirstOrDefault gives null when
            // the procedure returns no rows.
            _dBContext.ProcedureName = "GetGLNumberFromAccountsForLinkREarning";
            _dBContext.CreateParameters();
            return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Get GLNumber for Link CE Earning
        /// </summary>
        public string GetGLNumberFromAccountsForLinkCEarnings()
        {
            _dBContext.ProcedureName = "GetGLNumberFromAccountsForLinkCEarnings";
            _dBContext.CreateParameters();
            return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Get data from Account for Gl Number
        /// </summary>
        public AccountsLYEntity GetDataFromAccountsForGLNumber(string account)
        {
            // The account value is passed under the parameter name "Accounts", which is added
            // after CreateParameters for the same reason.
            _dBContext.ProcedureName = "GetDataFromAccountsForGLNumber";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Accounts", account);
            return _dBContext.ExecWithStoreProcedure<AccountsLYEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Get Count of AccountsLY Table
        /// </summary>
        public int GetAccountsLYCount()
        {
            var sqlPrm = new List<SqlParameter>();
            // Runs the procedure with no parameters through plain ADO.NET and reads the first
            // column of the first row; an empty result set makes Rows[0] throw.
            return Convert.ToInt32(HelperService.ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetAccountsLYCount", sqlPrm).Rows[0][0]);
        }

        /// <summary>
        /// Get GLNumber from Accounts
        /// </summary>
        public IEnumerable<AccountEntity> GetGLNumberFromAccountsTable()
        {
            var sqlPrm = new List<SqlParameter>();
            // The DataTable returned by the procedure is mapped to AccountEntity objects by
            // ConvertToList.
            return HelperService.ADONetOperations.ConvertToList<AccountEntity>(HelperService.ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetGLNumberFromAccountsTable", sqlPrm));
        }


    }
}
