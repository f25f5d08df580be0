/*
 * Syncs an FSM job's service items onto the matching workshop document inside one transaction.
 * Usable items are mapped to part numbers and matched by part number against the document's
 * existing detail lines. Lines that changed get new tax amounts and inventory movements, and lines
 * left unmatched are zeroed out and deleted. Header totals are then recalculated and the work
 * saved, while currentStage, currentServiceItem and currentLine record progress so the outer catch
 * can log where a failure happened. A second routine fills job names in bulk from customer records
 * through a sync mapping table.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Transactions;
using Newtonsoft.Json;
using Palladium.Model;
using Palladium.Model.Zaltetro;
using Palladium.Model.Zaltetro.Quotes;
using System.Text.RegularExpressions;
using System.Data.Entity.Infrastructure;
using ExcelLibrary;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Export.Pdf;

namespace Palladium.BusinessService
{
    public partial class CommonService : BaseService
    {
        #region Workshop Sync

        /// <summary>
        /// Picks a job and their services apart and updates the job and it's services accordingly
        /// </summary>
        /// <param name="job"></param>
        /// <param name="allowNegativeInventory">Passed on to the inventory update for each changed line.</param>
        /// <returns></returns>
        public bool SyncWorkshopJobFromFsm(GetJobByIdJobResponseDto job, bool allowNegativeInventory)
        {
            // A null job fails at once, before any lookup or database work.
            if (job == null)
                throw CreateFsmWorkshopSyncArgument("FSMCJ001", "FSM job details are required.", "job");

            var syncedServiceItems = new List<ZaltetroJobServiceItemDTO>();
            // This id serves only the trace message when no items survive filtering; it is
            // reassigned later from EnsureWorkshopJobForFsm.
            string processDocId = GetProcessDocIdForZaltetroJob(job.Id);
            Dictionary<int, string> productLookup;
            string currentStage;
            // Declared outside the try so the catch handler can report the item and line being
            // processed when the failure occurred.
            ZaltetroJobServiceItemDTO currentServiceItem = null;
            tblWSProcessDocDT currentLine = null;

            // A null ServiceItems collection is treated as empty and ends in the false return
            // below.
            foreach (var serviceItem in job.ServiceItems ?? Enumerable.Empty<ZaltetroJobServiceItemDTO>())
            {
                if (serviceItem == null)
                    continue;

                // Only an explicit template id of 0 is skipped; a null ServiceTemplateId passes
                // through.
                if (serviceItem.ServiceTemplateId.HasValue && serviceItem.ServiceTemplateId.Value == 0)
                {
                    TraceFsmWorkshopSyncError("FSMCJ001", $"FSM job service item skipped because ServiceTemplateId is 0. ZaltetroJobId={job.Id} JobNumber={job.JobNumber} ServiceItemId={serviceItem.ServiceItemId} ProductCode={serviceItem.ProductCode}");
                    continue;
                }

                syncedServiceItems.Add(serviceItem);
            }

            // Returns false before EnsureWorkshopJobForFsm runs and before any transaction is
            // opened.
            if (syncedServiceItems.Count == 0)
            {
                TraceFsmWorkshopSyncError("FSMCJ001", $"Workshop sync received no FSM line items for job {processDocId}.");
                return false;
            }

            // Only positive ProductIds are looked up, so items with ProductId 0 or less get no
            // entry in productLookup.
            var productIds = syncedServiceItems
                .Where(x => x.ProductId > 0)
                .Select(x => x.ProductId)
                .Distinct()
                .ToList();
            // Loaded untracked and outside the transaction scope. If a ZaltetroProductId appears
            // twice, ToDictionary throws.
            productLookup = _dBContext.Repository<tblZaltetroProducts>()
                .Table()
                .AsNoTracking()
                .Where(x => productIds.Contains(x.ZaltetroProductId))
                .ToDictionary(x => x.ZaltetroProductId, x => x.ObberenPartNumberId);

            // The id used for every later query and message comes from this call, which runs
            // before the transaction scope opens.
            processDocId = EnsureWorkshopJobForFsm(job);
            currentStage = "Initialize sync";
            // Any exception inside is logged with the current stage and then rethrown; leaving the
            // using block without scope.Complete() rolls back the ambient transaction.
            try
            {
                using (var scope = CreateWorkshopTransactionScope())
                {
                    currentStage = "Load workshop header";
                    var head = _dBContext.Repository<tblWSProcessDoc>().Table().FirstOrDefault(x => x.ProcessDocID == processDocId);
                    if (head == null)
                        throw CreateFsmWorkshopSyncInvalidOperation("FSMCJ001", $"Workshop job {processDocId} was not found in M&A.");

                    currentStage = "Load workshop detail lines";
                    var existingLines = _dBContext.Repository<tblWSProcessDocDT>()
                        .Table()
                        .Where(x => x.ProcessDocID == processDocId)
                        .OrderBy(x => x.LineNo)
                        .ToList();

                    // Lines are never added here, so a document with no detail lines cannot take
                    // any FSM item and is rejected.
                    if (existingLines.Count == 0)
                        throw CreateFsmWorkshopSyncInvalidOperation("FSMCJ001", $"Workshop job {processDocId} does not have any detail lines.");

                    currentStage = "Build tax code lookup";
                    var taxCodeLookup = BuildPalladiumTaxCodeLookup(syncedServiceItems);

                    currentStage = "Build line matching structures";
                    // Each matched line is removed from this copy so it cannot match twice, and
                    // whatever remains after the loop is treated as orphaned. With lines A, A, B
                    // and items A, B, the second A line is left over and deleted.
                    var remainingLines = new List<tblWSProcessDocDT>(existingLines);
                    bool headerChanged = false;
                    currentStage = "Apply workshop header from FSM";
                    // Any header change alone is enough to force the recalculation and save below.
                    headerChanged |= ApplyWorkshopHeaderFromFsm(head, job);

                    foreach (var serviceItem in syncedServiceItems)
                    {
                        currentServiceItem = serviceItem;
                        currentLine = null;
                        currentStage = "Resolve M&A part number";
                        var palladiumPartNumber = ResolvePalladiumPartNumber(serviceItem, productLookup);
                        // The reason is chosen by case. ProductId 5 with no lookup entry gives the
                        // first message, ProductId 0 with a blank ProductCode gives the second,
                        // and anything else gives the third.
                        if (string.IsNullOrWhiteSpace(palladiumPartNumber))
                        {
                            string reason;
                            if (serviceItem.ProductId > 0 && !productLookup.ContainsKey(serviceItem.ProductId))
                            {
                                reason = $"ProductId {serviceItem.ProductId} has no product mapping in M&A (tblZaltetroProducts) and no ProductCode fallback";
                            }
                            else if (serviceItem.ProductId <= 0 && string.IsNullOrWhiteSpace(serviceItem.ProductCode))
                            {
                                reason = "line has no ProductId and no ProductCode";
                            }
                            else
                            {
                                reason = "line has an empty ProductCode and no resolvable product mapping";
                            }

                            throw CreateFsmWorkshopSyncInvalidOperation("FSMCJ001",
                                $"FSM line {DescribeFsmServiceItem(serviceItem)} on workshop job {processDocId} (FSM job {job.Id}) has no resolvable product code: {reason}. Description: '{TrimToLength(serviceItem.Description ?? string.Empty, 100)}'. Full document sync failed.");
                        }

                        // The quantity is rounded to four places, so 1.23456 becomes 1.2346.
                        var newQty = RoundQuantity(Convert.ToDecimal(serviceItem.Quantity));
                        // The out value from TryGetFsmSellLineTotal is carried forward as
                        // unitSellPrice; a false result aborts the whole document sync.
                        if (!TryGetFsmSellLineTotal(serviceItem, out var unitSellPrice))
                            throw new InvalidOperationException($"FSM line {DescribeFsmServiceItem(serviceItem)} on workshop job {processDocId} (FSM job {job.Id}) has an invalid sell line total. Full document sync failed.");
                        var taxCode = ResolvePalladiumTaxCode(serviceItem, taxCodeLookup);
                        currentStage = "Calculate workshop tax amounts";
                        decimal exclusiveTotal, taxAmount, taxInclusiveTotal, unitPriceExclusive;
                        // The customer code comes from the workshop header, and the four outputs
                        // are what the stored line values are compared against below.
                        CalculateWorkshopTaxAmounts(
                            palladiumPartNumber,
                            head.CustomerCode,
                            taxCode,
                            unitSellPrice,
                            out unitPriceExclusive,
                            out exclusiveTotal,
                            out taxAmount,
                            out taxInclusiveTotal);

                        currentStage = "Match workshop line";
                        // Matching ignores case and treats a null PartNumber as empty. Because
                        // existingLines was ordered by LineNo, the lowest unmatched LineNo with
                        // that part wins.
                        var matchedLine = remainingLines.FirstOrDefault(l =>
                            string.Equals(l.PartNumber ?? string.Empty, palladiumPartNumber, StringComparison.OrdinalIgnoreCase));

                        if (matchedLine != null)
                            remainingLines.Remove(matchedLine);

                        // One unmatched item fails the entire sync, so no partial update is ever
                        // saved.
                        if (matchedLine == null)
                        {
                            currentStage = "Match workshop line — no match found";
                            throw CreateFsmWorkshopSyncInvalidOperation("FSMCJ001",
                                $"FSM line {DescribeFsmServiceItem(serviceItem)} (ProductId {serviceItem.ProductId}, ProductCode '{serviceItem.ProductCode ?? string.Empty}', ServiceItemId {serviceItem.ServiceItemId}) on FSM job {job.Id} could not be matched to any existing line on M&A workshop job {processDocId} by PartNumber '{palladiumPartNumber}'. If this item was recently added or changed in FSM, re-open and re-save the M&A job to seed the new line before syncing. Full document sync failed.");
                        }

                        var line = matchedLine;
                        currentLine = line;
                        var oldDocumentQty = GetDocumentQuantity(line);
                        // Only lines needing inventory get a stock quantity, computed as the new
                        // document quantity times a factor derived from the old one; other lines
                        // use 0.
                        var newStockQty = RequiresInventoryUpdate(line)
                            ? RoundQuantity(newQty * GetStockFactor(line, oldDocumentQty))
                            : 0m;
                        var taxCodeChanged = !string.Equals(line.TaxCode ?? string.Empty, taxCode ?? string.Empty, StringComparison.OrdinalIgnoreCase);

                        // Quantities are compared to four places and money to two, so stored
                        // 10.004 against computed 10.001 counts as equal. When nothing differs,
                        // the line, its stock and headerChanged are left untouched.
                        if (!AmountsMatch(oldDocumentQty, newQty, 4) ||
                            !AmountsMatch(line.LineTotInc, taxInclusiveTotal, 2) ||
                            !AmountsMatch(line.LineTotExc, exclusiveTotal, 2) ||
                            !AmountsMatch(line.LineTaxAmt, taxAmount, 2) ||
                            taxCodeChanged ||
                            (RequiresInventoryUpdate(line) && !AmountsMatch(line.StockQty, newStockQty, 4)))
                        {
                            // The reduction is validated before any stock moves. The delta is the
                            // new stock quantity minus the current one, so going from 5 to 3
                            // applies -2.
                            if (RequiresInventoryUpdate(line))
                            {
                                currentStage = "Validate line reduction";
                                ValidateLineReduction(line, oldDocumentQty, newQty, newStockQty, processDocId);
                                currentStage = "Apply inventory delta";
                                ApplyInventoryDelta(palladiumPartNumber, line.Location, RoundQuantity(newStockQty - line.StockQty), allowNegativeInventory, processDocId);
                            }

                            currentStage = "Update workshop line from FSM";
                            line.TaxCode = taxCode;
                            // A blank FSM description keeps the existing description, and either
                            // value is cut to 500 characters.
                            line.PartDesc = TrimToLength(!string.IsNullOrWhiteSpace(serviceItem.Description) ? serviceItem.Description : line.PartDesc, 500);
                            UpdateWorkshopLineFromFsm(line, head, newQty, unitSellPrice, newStockQty);
                            headerChanged = true;
                        }
                    }

                    currentStage = "Remove orphaned workshop lines";
                    // Each orphan is treated as reduced to zero. Its full StockQty is reversed,
                    // the row is deleted by ProcessDocID and LineNo, and it is dropped from
                    // existingLines so the totals exclude it.
                    foreach (var orphanedLine in remainingLines)
                    {
                        currentLine = orphanedLine;
                        var oldDocumentQty = GetDocumentQuantity(orphanedLine);

                        if (RequiresInventoryUpdate(orphanedLine))
                        {
                            ValidateLineReduction(orphanedLine, oldDocumentQty, 0m, 0m, processDocId);
                            ApplyInventoryDelta(orphanedLine.PartNumber, orphanedLine.Location, RoundQuantity(0m - orphanedLine.StockQty), allowNegativeInventory, processDocId);
                        }

                        _dBContext.Repository<tblWSProcessDocDT>().Delete(x =>
                            x.ProcessDocID == orphanedLine.ProcessDocID &&
                            x.LineNo == orphanedLine.LineNo);
                        existingLines.Remove(orphanedLine);
                        headerChanged = true;
                    }

                    // With no changes, the method returns false and the scope is disposed without
                    // Complete.
                    if (!headerChanged)
                        return false;

                    // These are cleared so a failure in the final stages is not reported against
                    // the last processed item or line.
                    currentServiceItem = null;
                    currentLine = null;
                    currentStage = "Recalculate workshop header totals";
                    // Totals come from existingLines, which now holds the in-memory updates and no
                    // longer holds deleted orphans.
                    RecalculateWorkshopHeaderTotals(head, existingLines);
                    currentStage = "Sanitize workshop header";
                    SanitizeWorkshopHeaderForSave(head);

                    currentStage = "Save workshop sync changes";
                    try
                    {
                        // Validation errors are logged with stage and details and rethrown as an
                        // invalid operation, which the outer catch then logs again.
                        _dBContext.Save();
                    }
                    catch (DbEntityValidationException ex)
                    {
                        var validationDetails = FormatEntityValidationErrors(ex);
                        LogDetailError(
                            FormatFsmWorkshopSyncError("FSMCJ001", "FSM workshop sync validation failure") + Environment.NewLine +
                            $"Function: {nameof(SyncWorkshopJobFromFsm)}" + Environment.NewLine +
                            $"Stage: {currentStage}" + Environment.NewLine +
                            $"ProcessDocID: {processDocId}" + Environment.NewLine +
                            $"Validation: {validationDetails}");

                        throw CreateFsmWorkshopSyncInvalidOperation("FSMCJ001", $"FSM workshop sync failed validation for job {processDocId}. {validationDetails}", ex);
                    }
                    currentStage = "Complete transaction scope";
                    // The transaction is committed only after the save succeeds.
                    scope.Complete();
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogWorkshopSyncFailure(nameof(SyncWorkshopJobFromFsm), processDocId, currentStage, currentServiceItem, currentLine, ex);
                // A bare throw keeps the original stack trace for callers.
                throw;
            }

        }

        /// <summary>
        /// Rounds to two places with halves moving away from zero, so 2.345 becomes 2.35 and -2.345
        /// becomes -2.35.
        /// </summary>
        private static decimal RoundCurrency(decimal value)
        {
            return Math.Round(value, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Required joins an ambient transaction if one exists and otherwise starts a new one,
        /// using read-committed isolation with a ten-minute timeout.
        /// </summary>
        private static TransactionScope CreateWorkshopTransactionScope()
        {
            return new TransactionScope(TransactionScopeOption.Required, new TransactionOptions
            {
                IsolationLevel = IsolationLevel.ReadCommitted,
                Timeout = TimeSpan.FromMinutes(10d)
            });
        }

        /// <summary>
        /// Rounds to four places with halves moving away from zero, so 0.00005 becomes 0.0001.
        /// </summary>
        private static decimal RoundQuantity(decimal value)
        {
            return Math.Round(value, 4, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The difference itself is rounded before the comparison. With 2 decimals, 1.004 against
        /// 1.000 gives 0.00 and matches, while 1.005 against 1.000 gives 0.01 and does not.
        /// </summary>
        private static bool AmountsMatch(decimal left, decimal right, int decimals)
        {
            return Math.Abs(Math.Round(left - right, decimals, MidpointRounding.AwayFromZero)) == 0m;
        }

        #endregion

        #region CustomerName lookup

        /// <summary>
        /// Populates each job's Name with the matching Palladium customer's cust.strCustDesc,
        /// sourced in bulk via the tblZaltetroCustomerSync mapping (PalladiumId = cust.uID).
        /// Falls back to "Unknown" when no matching customer is found for a mapped set of jobs.
        /// </summary>
        public List<ZaltetroJobReceivedDTO> PopulateCustomerNames(List<ZaltetroJobReceivedDTO> jobs)
        {
            // A null or empty list is returned as given.
            if (jobs == null || jobs.Count == 0)
                return jobs;

            // GroupId is the key matched against ZaltetroId in the sync table.
            var zaltetroIds = jobs.Select(j => j.GroupId).Distinct().ToList();

            var syncs = _dBContext.Repository<tblZaltetroCustomerSync>().Table()
                .Where(sync => zaltetroIds.Contains(sync.ZaltetroId))
                .ToList();
            // With no sync rows at all, the jobs are returned with Name unchanged rather than set
            // to "Unknown".
            if (syncs.Count == 0)
                return jobs;

            var palladiumIds = syncs.Select(s => s.PalladiumId).Distinct().ToList();

            // Only customers whose uID appears in a sync row are loaded, so the join below pairs
            // in memory.
            var customers = _dBContext.Repository<tblCustomer>().Table()
                .Where(cust => palladiumIds.Contains(cust.uID))
                .ToList();

            // If two sync rows with the same ZaltetroId both join to customers, ToDictionary
            // throws.
            var nameByZaltetroId = syncs
            .Join(customers, sync => sync.PalladiumId, cust => cust.uID,
                (sync, cust) => new { sync.ZaltetroId, cust.strCustDesc })
            .ToDictionary(x => x.ZaltetroId, x => x.strCustDesc);

            // The list is changed in place. Jobs whose GroupId has no joined customer get
            // "Unknown", and the same list instance is returned.
            foreach (var jobDto in jobs)
            {
                if (nameByZaltetroId.TryGetValue(jobDto.GroupId, out var name))
                    jobDto.Name = name;
                else
                    jobDto.Name = "Unknown";
            }

            return jobs;
        }

        #endregion
    }
}
