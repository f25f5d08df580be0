/*
 * Finds inventory balance mismatches and applies the approved repairs, going through an inventory
 * integrity repository for both. PreviewAsync maps the repository's balance snapshots to DTOs and
 * compares each snapshot's figures, producing findings that are marked either Automatic or
 * ManualReview. ApplyAsync takes the findings a caller approved, keeps only the Automatic ones,
 * and hands them to the repository, which reports applied, skipped and stale finding ids. Both
 * methods write a trace line with counts. A finding keeps the snapshot's ConcurrencyToken, so
 * ApplyAsync should receive findings from an earlier PreviewAsync rather than ones built by hand.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Responses.Inventory.Maintenance;
using MELRONIX.Application.IServices.Inventory.Maintenance;
using MELRONIX.Domain.Models.Inventory.Maintenance;
using MELRONIX.Domain.Repositories.Inventory.Maintenance;
using MELRONIX.Infrastructure.Mapping;

namespace MELRONIX.Infrastructure.Service.Inventory.Maintenance
{
    /// <summary>
    /// InventoryIntegrityService provides the Application port for inventory integrity preview and repair. Balance snapshots and repairs are read and written through an implementation of IInventoryIntegrityRepository.
    /// </summary>
    public sealed class InventoryIntegrityService : IInventoryIntegrityService
    {
        private readonly IInventoryIntegrityRepository _repository;

        /// <summary>
        /// Constructs a new InventoryIntegrityService instance by storing the repository dependency.
        /// </summary>
        /// <param name="repository">Repository contract IInventoryIntegrityRepository implemented by the infrastructure adapter.</param>
        public InventoryIntegrityService(IInventoryIntegrityRepository repository)
        {
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
        }

        /// <summary>
        /// Executes the PreviewAsync operation for the InventoryIntegrityService class.
        /// </summary>
        /// <param name="cancellationToken">Cooperative cancellation token propagated to database, file, network, or long-running operations where supported.</param>
        /// <returns>Task representing the asynchronous result.</returns>
        public async Task<InventoryRepairPreview> PreviewAsync(CancellationToken cancellationToken = default)
        {
            var balances = ServiceBoundaryMap.ToDtoList<InventoryBalanceSnapshot>(
                await _repository.GetBalanceSnapshotsAsync(cancellationToken).ConfigureAwait(false));
            var findings = new List<InventoryRepairFinding>();
            foreach (var balance in balances)
            {
                // Item-total rows are checked only against the sums of their locations. Every
                // other row is treated as a location row and checked against the ledger, the bin
                // figures and the serial/lot figures.
                if (balance.IsItemTotal)
                {
                    // For example, CurrentQuantity 10 with LocationQuantity 8 gives an
                    // ItemQuantity finding with current 10 and expected 8.
                    if (balance.CurrentQuantity != balance.LocationQuantity)
                        findings.Add(CreateFinding(balance, InventoryRepairKind.ItemQuantity,
                            balance.CurrentQuantity, balance.LocationQuantity, InventoryRepairDisposition.Automatic,
                            "Item on-hand differs from the sum of its locations."));
                    if (balance.CurrentValue != balance.LocationValue)
                        findings.Add(CreateFinding(balance, InventoryRepairKind.ItemValue,
                            balance.CurrentValue, balance.LocationValue, InventoryRepairDisposition.Automatic,
                            "Item value differs from the sum of its locations."));
                    // Item-total rows skip the location checks below.
                    continue;
                }
                if (balance.CurrentQuantity != balance.LedgerQuantity)
                    findings.Add(CreateFinding(balance, InventoryRepairKind.LocationQuantity,
                        balance.CurrentQuantity, balance.LedgerQuantity, InventoryRepairDisposition.Automatic,
                        "Location on-hand differs from inventory tracking."));
                if (balance.CurrentValue != balance.LedgerValue)
                    findings.Add(CreateFinding(balance, InventoryRepairKind.LocationValue,
                        balance.CurrentValue, balance.LedgerValue, InventoryRepairDisposition.Automatic,
                        "Location value differs from inventory tracking."));
                // The arguments are reversed here: the bin figure is the current value and the
                // location on-hand is the expected one, so the on-hand quantity is treated as
                // correct. The mismatch is left for manual review rather than an automatic repair.
                if (balance.BinQuantity != balance.CurrentQuantity)
                    findings.Add(CreateFinding(balance, InventoryRepairKind.BinQuantity,
                        balance.BinQuantity, balance.CurrentQuantity, InventoryRepairDisposition.ManualReview,
                        "Bin quantity differs from location on-hand; bin distribution requires review."));
                // SerialLotQuantity is compared only when the item is serial/lot tracked.
                // Otherwise its value is ignored.
                if (balance.IsSerialLotTracked && balance.SerialLotQuantity != balance.CurrentQuantity)
                    findings.Add(CreateFinding(balance, InventoryRepairKind.SerialLotQuantity,
                        balance.SerialLotQuantity, balance.CurrentQuantity, InventoryRepairDisposition.ManualReview,
                        "Serial/lot quantity differs from location on-hand; individual tracking records require review."));
            }

            var preview = new InventoryRepairPreview
            {
                CreatedUtc = DateTime.UtcNow,
                Findings = findings
            };
            // Automatic plus ManualReview always equals Findings, because every finding created
            // above gets one of these two dispositions.
            Trace.TraceInformation(
                "Event=InventoryRepairPreview CreatedUtc={0:o} Findings={1} Automatic={2} ManualReview={3}",
                preview.CreatedUtc, findings.Count,
                findings.Count(x => x.Disposition == InventoryRepairDisposition.Automatic),
                findings.Count(x => x.Disposition == InventoryRepairDisposition.ManualReview));
            return preview;
        }

        /// <summary>
        /// Executes the ApplyAsync operation for the InventoryIntegrityService class.
        /// </summary>
        /// <param name="approvedFindings">Value consumed by ApplyAsync.</param>
        /// <param name="cancellationToken">Cooperative cancellation token propagated to database, file, network, or long-running operations where supported.</param>
        /// <returns>Task representing the asynchronous result.</returns>
        public async Task<InventoryRepairApplyResult> ApplyAsync(
            IReadOnlyList<InventoryRepairFinding> approvedFindings,
            CancellationToken cancellationToken = default)
        {
            // An empty list is allowed. It still reaches the repository, as an empty array.
            if (approvedFindings == null) throw new ArgumentNullException(nameof(approvedFindings));
            // ManualReview findings are dropped even if the caller approved them, so this path can
            // never apply them. ToArray fixes the set, so the repository and the trace line both
            // see the same findings.
            var automatic = approvedFindings
                .Where(x => x.Disposition == InventoryRepairDisposition.Automatic).ToArray();
            var result = await _repository.ApplyRepairsAsync(
                ServiceBoundaryMap.ToPersistList<MELRONIX.Domain.Persistence.Inventory.Maintenance.InventoryRepairFinding>(automatic),
                cancellationToken).ConfigureAwait(false);
            // Requested counts only the Automatic findings that were passed on, not every approved
            // finding.
            Trace.TraceInformation(
                "Event=InventoryRepairApply Requested={0} Applied={1} Skipped={2} Stale={3}",
                automatic.Length,
                result.AppliedFindingIds.Count, result.SkippedFindingIds.Count, result.StaleFindingIds.Count);
            return ServiceBoundaryMap.ToDto<InventoryRepairApplyResult>(result);
        }

        /// <summary>
        /// Builds a finding from a snapshot and copies the snapshot's ConcurrencyToken onto it.
        /// </summary>
        private static InventoryRepairFinding CreateFinding(
            InventoryBalanceSnapshot snapshot,
            InventoryRepairKind kind,
            decimal current,
            decimal expected,
            InventoryRepairDisposition disposition,
            string explanation)
        {
            // FindingId joins the part number, the location and the kind name with '|'. For
            // example, part A100 at location MAIN with kind ItemQuantity gives
            // "A100|MAIN|ItemQuantity", so each (part, location, kind) produces one id per
            // preview.
            return new InventoryRepairFinding
            {
                FindingId = snapshot.PartNumber + "|" + snapshot.Location + "|" + kind,
                Kind = kind,
                Disposition = disposition,
                PartNumber = snapshot.PartNumber,
                Location = snapshot.Location,
                CurrentValue = current,
                ExpectedValue = expected,
                ConcurrencyToken = snapshot.ConcurrencyToken,
                Explanation = explanation
            };
        }
    }
}
