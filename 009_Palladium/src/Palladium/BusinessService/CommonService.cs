using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using Palladium.Model;
using Palladium.Model.Zaltetro.Quotes;
using Palladium.Model.Zaltetro;
using Palladium.Entities;

namespace Palladium.BusinessService
{
    public partial class CommonService : BaseService
    {
        private ObservableCollection<CenterPickerTreeViewDataEntity> CenterTreeData = new ObservableCollection<CenterPickerTreeViewDataEntity>();

        public CommonService(string connectionString = "", bool isFromAdoNet = false)
            : base(isFromAdoNet)
        {
            // With no connection string, _dBContext is left as the base constructor set it.
            if (!string.IsNullOrEmpty(connectionString))
            {
                _dBContext = new Model.DBContext.DbContext(connectionString);
            }
        }

        public void InitConnection()
        {
            _dBContext.Repository<tblVersion>().Table();
        }

        public string GetDefaultInventoryLocationName()
        {
            try
            {
                // This returns null when no location is marked as default. If several are marked,
                // the first one returned by the query wins.
                return _dBContext.Repository<tblInvLoc>().Table().AsNoTracking().Where(x => x.bitDefault == true).Select(x => x.strLocName).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Checks whether a workshop job has already been synchronized to the FSM system.
        /// Queries tblJobSync for a matching entry by the client's purchase order number.
        /// </summary>
        /// <param name="clientPurchaseOrderNumber">The purchase order number (ProcessDocID) to check sync status for.</param>
        /// <returns>The FSM jobId if previously synced; otherwise, -1.</returns>
        public int CheckIfJobIsSynced(string clientPurchaseOrderNumber)
            => CheckIfJobIsSynced(clientPurchaseOrderNumber, out _);

        /// <summary>
        /// Checks whether a workshop job has already been synchronized to FSM and reports reversal state.
        /// </summary>
        /// <param name="clientPurchaseOrderNumber">Workshop purchase order number (ProcessDocID).</param>
        /// <param name="isReversed">True when the workshop job was cancelled/reversed after sync.</param>
        /// <returns>The synced FSM jobId if found; otherwise, -1.</returns>
        public int CheckIfJobIsSynced(string clientPurchaseOrderNumber, out bool isReversed)
        {
            var entry = GetJobSyncEntry(clientPurchaseOrderNumber);
            // "== true" makes this false both when no entry exists and when the entry is not
            // reversed.
            isReversed = entry?.IsReversed == true;
            // -1 means no entry was found or the PO was blank.
            return entry?.ZaltetroId ?? -1;
        }

        private tblJobSync GetJobSyncEntry(string clientPurchaseOrderNumber)
        {
            // A blank PO returns no entry without querying, so it never matches a row with an
            // empty ProcessDocID.
            if (string.IsNullOrWhiteSpace(clientPurchaseOrderNumber))
            {
                return null;
            }

            return _dBContext.Repository<tblJobSync>().Table()
                .AsNoTracking()
                .FirstOrDefault(j => j.ProcessDocID == clientPurchaseOrderNumber);
        }

        /// <summary>
        /// Persists a successful workshop-to-FSM job synchronization record to tblJobSync.
        /// </summary>
        /// <param name="clientPurchaseOrderNumber">Workshop job reference (stored as ProcessDocID).</param>
        /// <param name="zaltetroID">FSM-assigned job ID (stored as ZaltetroId).</param>
        public void InsertJobsLinkTbl(string clientPurchaseOrderNumber, int zaltetroID)
        {
            // The row is inserted unconditionally, because no existing row for the same
            // ProcessDocID is looked up here. New links always start as not reversed.
            var tblJobSyncEntity = new tblJobSync
            {
                Id = Guid.NewGuid(),
                ZaltetroId = zaltetroID,
                ProcessDocID = clientPurchaseOrderNumber,
                IsReversed = false
            };
            _dBContext.Repository<tblJobSync>().Insert(tblJobSyncEntity);
            _dBContext.Save();
        }

        /// <summary>
        /// Resolves part numbers to FSM product IDs using a bulk lookup.
        /// Maps each part number to its corresponding FSM ZaltetroProductId.
        /// </summary>
        /// <param name="productPartNumbers">Collection of part numbers to resolve.</param>
        /// <returns>List of FSM product IDs in the same order as input, with 0 for unmatched parts.</returns>
        public List<int> GetZaltetroProductIdsByPartNumbers(List<string> productPartNumbers)
        {
            // Single database query: fetch all matching products in one go
            var zaltetroProductLookup = _dBContext.Repository<tblZaltetroProducts>().Table()
                .AsNoTracking()
                .Where(p => productPartNumbers.Contains(p.ObberenPartNumberId))
                .ToDictionary(p => p.ObberenPartNumberId, p => p.ZaltetroProductId);

            // Map part numbers to product IDs, defaulting to 0 if not found
            return productPartNumbers
                .Select(pn => zaltetroProductLookup.TryGetValue(pn, out int productId) ? productId : 0)
                .ToList();
        }

        /// <summary>
        /// Retrieves all FSM job IDs that have been successfully synchronized from workshop.
        /// Used to identify which workshop jobs are already in FSM for duplicate prevention.
        /// </summary>
        /// <returns>List of FSM job IDs that have been previously synced.</returns>
        public List<int> GetIdForJobsOnZaltetro()
        {
            // This includes reversed rows and does not remove duplicate IDs.
            return _dBContext.Repository<tblJobSync>().Table()
                .Select(j => j.ZaltetroId)
                .ToList();
        }

        /// <summary>
        /// Bulk-retrieves workshop line item details for multiple job IDs.
        /// Maps complete pricing and part information needed for Quote line items.
        /// </summary>
        /// <param name="processDocIDs">List of workshop job numbers (ProcessDocIDs).</param>
        /// <returns>List of all line item details for the supplied jobs.</returns>
        public List<WSProcessDocDetailDTO> GetZaltetroWSDetails(List<string> processDocIDs)
        {
            // Null or empty input returns an empty list without a query.
            if (processDocIDs == null || processDocIDs.Count == 0)
                return new List<WSProcessDocDetailDTO>();

            // No ordering is applied, so callers needing line order must sort by ProcessDocID and
            // LineNo.
            return _dBContext.Repository<tblWSProcessDocDT>().Table()
                .AsNoTracking()
                .Where(x => processDocIDs.Contains(x.ProcessDocID))
                .Select(x => new WSProcessDocDetailDTO
                {
                    ProcessDocID = x.ProcessDocID,
                    LineNo = x.LineNo,
                    PartNumber = x.PartNumber,
                    Location = x.Location,
                    QuotedQty = x.QuotedQty,
                    JobQty = x.JobQty,
                    Unit = x.Unit,
                    TaxCode = x.TaxCode,
                    Currency = x.Currency,
                    IsForeign = x.IsForeign,
                    LineDiscPerc = x.LineDiscPerc,
                    LineDiscAmt = x.LineDiscAmt,
                    LineDiscAmtF = x.LineDiscAmtF,
                    IsDiscountTax = x.IsDiscountTax,
                    StockQty = x.StockQty,
                    StockUnit = x.StockUnit,
                    StockQtyRemain = x.StockQtyRemain,
                    PriceEaExc = x.PriceEaExc,
                    LineTotExc = x.LineTotExc,
                    LineTaxAmt = x.LineTaxAmt,
                    PriceEaInc = x.PriceEaInc,
                    LineTotInc = x.LineTotInc,
                    PriceEaExcF = x.PriceEaExcF,
                    LineTotExcF = x.LineTotExcF,
                    LineTaxAmtF = x.LineTaxAmtF,
                    EaIncTaxF = x.EaIncTaxF,
                    TotIncTaxF = x.TotIncTaxF,
                    CreatedDate = x.CreatedDate,
                    UpdatedDate = x.UpdatedDate,
                    CreatedBy = x.CreatedBy,
                    UpdatedBy = x.UpdatedBy,
                    IsDelCost = x.IsDelCost,
                    QtyRemaining = x.QtyRemaining,
                    SalesName = x.SalesName,
                    BuyoutCost = x.BuyoutCost,
                    ItemWeight = x.ItemWeight,
                    VolumetricWeight = x.VolumetricWeight
                })
                .ToList();
        }

        /// <summary>
        /// Gets workshop process doc IDs that have at least one invoice document.
        /// </summary>
        /// <param name="processDocIDs">Selected workshop process doc IDs.</param>
        /// <returns>A case-insensitive set of invoiced process doc IDs.</returns>
        public HashSet<string> GetInvoicedWorkshopProcessDocIds(List<string> processDocIDs)
        {
            if (processDocIDs == null || processDocIDs.Count == 0)
            {
                return new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            }

            // The set ignores case, so callers can test IDs in any casing.
            return new HashSet<string>(
                _dBContext.Repository<tblWSInvoiceDoc>().Table()
                .AsNoTracking()
                .Where(x => processDocIDs.Contains(x.ProcessDocID))
                .Select(x => x.ProcessDocID)
                .Distinct()
                .ToList(),
                StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Gets workshop process doc IDs that are explicitly marked with JobStatusType = Closed (3).
        /// </summary>
        /// <param name="processDocIDs">Selected workshop process doc IDs.</param>
        /// <returns>A case-insensitive set of closed process doc IDs.</returns>
        public HashSet<string> GetClosedWorkshopProcessDocIds(List<string> processDocIDs)
        {
            if (processDocIDs == null || processDocIDs.Count == 0)
            {
                return new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            }

            return new HashSet<string>(
                _dBContext.Repository<tblWSProcessDoc>().Table()
                .AsNoTracking()
                .Where(x => processDocIDs.Contains(x.ProcessDocID) && x.JobStatusType == (int)Palladium.Common.Enums.WSJobStatus.Closed)
                .Select(x => x.ProcessDocID)
                .Distinct()
                .ToList(),
                StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Gets workshop process doc IDs that are explicitly cancelled or reversed by workshop status type.
        /// </summary>
        /// <param name="processDocIDs">Selected workshop process doc IDs.</param>
        /// <returns>A case-insensitive set of cancelled or reversed process doc IDs.</returns>
        public HashSet<string> GetInactiveWorkshopProcessDocIds(List<string> processDocIDs)
        {
            if (processDocIDs == null || processDocIDs.Count == 0)
            {
                return new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            }

            // Statuses come from both the current document table and the REV table. A job is
            // inactive if either table holds a cancelled or reversed status, and rows with a null
            // status are dropped in the query.
            var processDocStatuses = _dBContext.Repository<tblWSProcessDoc>().Table()
                .AsNoTracking()
                .Where(x => processDocIDs.Contains(x.ProcessDocID) && x.StatusTypeCode != null)
                .Select(x => new { x.ProcessDocID, x.StatusTypeCode })
                .ToList();

            var revStatuses = _dBContext.Repository<tblWSProcessDocREV>().Table()
                .AsNoTracking()
                .Where(x => processDocIDs.Contains(x.ProcessDocID) && x.StatusTypeCode != null)
                .Select(x => new { x.ProcessDocID, x.StatusTypeCode })
                .ToList();

            return new HashSet<string>(
                processDocStatuses
                    .Concat(revStatuses)
                    .Where(x => IsInactiveWorkshopStatusTypeCode(x.StatusTypeCode))
                    .Select(x => x.ProcessDocID)
                    .Distinct()
                    .ToList(),
                    StringComparer.OrdinalIgnoreCase);
            }

        /// <summary>
        /// Marks already-linked FSM sync rows as reversed when their workshop job is cancelled or reversed.
        /// </summary>
        /// <param name="processDocIDs">Selected workshop process doc IDs to check for reversal.</param>
        public void SyncJobSyncReversedStates(List<string> processDocIDs)
        {
            if (processDocIDs == null || processDocIDs.Count == 0)
            {
                return;
            }

            var inactiveProcessDocIds = GetInactiveWorkshopProcessDocIds(processDocIDs);

            // This query is tracked, unlike the reads around it, so the IsReversed changes below
            // are picked up by Save.
            var jobSyncEntries = _dBContext.Repository<tblJobSync>().Table()
                .Where(x => processDocIDs.Contains(x.ProcessDocID))
                .ToList();

            var updated = false;
            foreach (var jobSyncEntry in jobSyncEntries)
            {
                // Rows only ever move from not reversed to reversed and are never cleared here.
                // The inactive set ignores case, so casing differences between tblJobSync and the
                // workshop tables still match.
                if (!jobSyncEntry.IsReversed && inactiveProcessDocIds.Contains(jobSyncEntry.ProcessDocID))
                {
                    jobSyncEntry.IsReversed = true;
                    updated = true;
                }
            }

            // Save is skipped when no row changed.
            if (updated)
            {
                _dBContext.Save();
            }
        }

        /// <summary>
        /// Gets FSM job IDs in the supplied set that are marked as reversed in the
        /// JobSync table. Used to gray out workshop jobs in the synchronization screen.
        /// </summary>
        /// <param name="zaltetroJobIds">FSM job IDs to check for reversal status</param>
        /// <returns>A set of FSM job IDs that have been reversed</returns>
        public HashSet<int> GetReversedZaltetroJobIds(List<int> zaltetroJobIds)
        {
            if (zaltetroJobIds == null || zaltetroJobIds.Count == 0)
            {
                return new HashSet<int>();
            }

            return new HashSet<int>(
                _dBContext.Repository<tblJobSync>().Table()
                    .AsNoTracking()
                    .Where(x => zaltetroJobIds.Contains(x.ZaltetroId))
                    .Where(x => x.IsReversed)
                    .Select(x => x.ZaltetroId)
                    .Distinct()
                    .ToList());
        }

        /// <summary>
        /// Gets all JobSync entries where IsReversed = true.
        /// Used during synchronization to check which sync entries are no longer active.
        /// </summary>
        /// <returns>List of all reversed JobSync entries</returns>
        public List<tblJobSync> GetAllReversedJobSyncEntries()
        {
            return _dBContext.Repository<tblJobSync>().Table()
                .AsNoTracking()
                .Where(x => x.IsReversed)
                .ToList();
        }

        /// <summary>
        /// Deletes reversed JobSync entries whose FSM job IDs are no longer active.
        /// Used to clean up orphaned sync entries after reversed jobs are deleted in FSM.
        /// </summary>
        /// <param name="activeFsmJobIds">List of currently active FSM job IDs</param>
        public void DeleteOrphanedReversedJobSyncEntries(List<int> activeFsmJobIds)
        {
            // This guard matters because an empty list would make every reversed row look orphaned
            // and delete them all. Empty or null input is treated as nothing known, and nothing is
            // deleted.
            if (activeFsmJobIds == null || activeFsmJobIds.Count == 0)
            {
                return;
            }

            try
            {
                // Find all reversed JobSync entries that don't have an active FSM job
                var orphanedEntries = _dBContext.Repository<tblJobSync>().Table()
                    .Where(x => x.IsReversed && !activeFsmJobIds.Contains(x.ZaltetroId))
                    .Select(x => x.Id)
                    .ToList();

                if (orphanedEntries.Count == 0)
                {
                    return;
                }

                // Delete each orphaned entry
                foreach (var entryId in orphanedEntries)
                {
                    // Each orphaned row is deleted by its Id, and Save is called once after all of
                    // them.
                    _dBContext.Repository<tblJobSync>().Delete(x => x.Id == entryId);
                }

                _dBContext.Save();
            }
            catch (Exception ex)
            {
                TraceFsmWorkshopSyncError("FSMCJ006", ex.Message);
                // The bare throw keeps the original stack trace after the FSMCJ006 trace.
                throw;
            }
        }

        /// <summary>
        /// Gets the workshop ProcessDocID linked to a specific FSM job ID.
        /// Used to show reversal notes in the synchronization screen.
        /// </summary>
        /// <param name="zaltetroJobId">FSM job ID to look up</param>
        /// <returns>The corresponding ProcessDocID if found; otherwise null</returns>
        public string GetProcessDocIdForZaltetroJob(int zaltetroJobId)
        {
            // With no ordering, if several rows share a ZaltetroId, any one of their
            // ProcessDocIDs may be returned. The result is null when there is no row.
            return _dBContext.Repository<tblJobSync>().Table()
                .AsNoTracking()
                .Where(x => x.ZaltetroId == zaltetroJobId)
                .Select(x => x.ProcessDocID)
                .FirstOrDefault();
        }

        private static bool IsInactiveWorkshopStatusTypeCode(string statusTypeCode)
        {
            var normalizedStatusTypeCode = NormalizeWorkshopStatusTypeCode(statusTypeCode);

            // Matching is by substring, so any code that contains one of these words counts, such
            // as "Cancelled by client". Both the "cancelled" and "canceled" spellings are
            // accepted.
            return normalizedStatusTypeCode.IndexOf("cancelled", StringComparison.OrdinalIgnoreCase) >= 0
                || normalizedStatusTypeCode.IndexOf("canceled", StringComparison.OrdinalIgnoreCase) >= 0
                || normalizedStatusTypeCode.IndexOf("retracted", StringComparison.OrdinalIgnoreCase) >= 0
                || normalizedStatusTypeCode.IndexOf("reversed", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private static string NormalizeWorkshopStatusTypeCode(string statusTypeCode)
        {
            // Null becomes empty so IndexOf never throws, and an empty code matches none of the
            // inactive words.
            return string.IsNullOrWhiteSpace(statusTypeCode)
                ? string.Empty
                : statusTypeCode.Trim();
        }

        public bool WorkshopJobExists(string processDocId)
        {
            // Blank IDs return false, which lets a null from the link lookup fall through to the
            // next step.
            if (string.IsNullOrWhiteSpace(processDocId))
                return false;

            return _dBContext.Repository<tblWSProcessDoc>().Table()
                .AsNoTracking()
                .Any(x => x.ProcessDocID == processDocId);
        }

        /// <summary>
        /// Resolves the workshop job for an FSM job in a fixed order: the existing sync link, then
        /// a workshop job whose ID equals the client PO number, and only then a new job. Reordering
        /// these steps could create duplicate workshop jobs for jobs that are already linked or
        /// matched.
        /// </summary>
        public string EnsureWorkshopJobForFsm(GetJobByIdJobResponseDto job)
        {
            // This check sits outside the try, so it is never wrapped, and the catch can rely on
            // job being non-null when it builds its message.
            if (job == null)
                throw CreateFsmWorkshopSyncArgument("FSMCJ005", "FSM job details are required.", "job");

            try
            {
                var linkedProcessDocId = GetProcessDocIdForZaltetroJob(job.Id);
                // A link whose workshop job no longer exists is passed over, so a deleted workshop
                // job leads to a PO match or a new job rather than a stale ID.
                if (WorkshopJobExists(linkedProcessDocId))
                    return linkedProcessDocId;

                if (WorkshopJobExists(job.ClientPurchaseOrderNumber))
                {
                    UpsertJobSyncLink(job.Id, job.ClientPurchaseOrderNumber);
                    return job.ClientPurchaseOrderNumber;
                }

                var createdProcessDocId = CreateWorkshopJobForFsm(job);
                UpsertJobSyncLink(job.Id, createdProcessDocId);
                return createdProcessDocId;
            }
            catch (Exception ex) when (!IsFsmWorkshopSyncErrorMessage(ex.Message))
            {
                // Only errors without an FSM sync error message get wrapped here; errors that
                // already carry one are rethrown unchanged by the filter, so the original code is
                // kept.
                throw CreateFsmWorkshopSyncInvalidOperation("FSMCJ005", $"Failed to ensure an M&A workshop job for FSM job {job.JobNumber}.", ex);
            }
        }
    }
}
