/*
 * Applies inventory repair findings to location and item balance rows inside one database
 * transaction, then recomputes each affected item's totals from its location rows.
 * ApplyRepairsAsync reloads balance snapshots through GetBalanceSnapshotsAsync on the same context
 * and compares each finding's ConcurrencyToken with the current snapshot. Only groups whose tokens
 * all match are edited. The private classes are row shapes for bin, serial and lot report queries.
 * CreateToken renders a snapshot's key, figures and row update time as one pipe-separated string,
 * so a change in any of them changes the string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Models.Inventory.Maintenance;
using MELRONIX.Domain.Persistence.Inventory.Maintenance;
using MELRONIX.Domain.Persistence.Inventory.Reports;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace MELRONIX.Infrastructure.Data.Persistence;

internal sealed partial class InventoryDataAccess
{
    /// <summary>
    /// Each finding ends up in exactly one of the three result lists: stale when its group fails
    /// the snapshot check, applied for the four known kinds, and skipped otherwise.
    /// </summary>
    public async Task<InventoryRepairApplyResult> ApplyRepairsAsync(
        IReadOnlyList<InventoryRepairFinding> findings,
        CancellationToken cancellationToken)
    {
        List<string> applied = [];
        List<string> skipped = [];
        List<string> stale = [];

        using GalsaVikContext context = _connectionProvider.CreateContext();
        using IDbContextTransaction transaction = await context.Database.BeginTransactionAsync(
                cancellationToken)
            .ConfigureAwait(false);

        // Snapshots are read through the open transaction's context, so the token check compares
        // against the rows as they stand at apply time, not at validation time.
        IReadOnlyList<InventoryBalanceSnapshot> currentSnapshots = await GetBalanceSnapshotsAsync(
                context,
                cancellationToken)
            .ConfigureAwait(false);

        // Apply corrections per (Part, Location, item total or not) group so the findings of one
        // key are handled against one loaded record: an item-total finding and a location finding
        // keep to their own rows even where their part and location match.
        foreach (var group in findings.GroupBy(x => new
                 {
                     x.PartNumber,
                     x.Location,
                     IsItemTotal = x.Kind == InventoryRepairKind.ItemQuantity ||
                                   x.Kind == InventoryRepairKind.ItemValue
                 }))
        {
            bool isItemTotal = group.Key.IsItemTotal;

            InventoryBalanceSnapshot? snapshot = currentSnapshots.FirstOrDefault(x =>
                x.PartNumber == group.Key.PartNumber &&
                x.Location == group.Key.Location &&
                x.IsItemTotal == isItemTotal);

            // A single mismatched token marks the whole group stale. For example, with two
            // findings for one part and location where only one token differs, neither is written.
            if (snapshot is null || group.Any(x => x.ConcurrencyToken != snapshot.ConcurrencyToken))
            {
                // Row missing or the validated snapshot changed between validation and
                // apply: never write. Stale beats silent overwrite of concurrent changes.
                stale.AddRange(group.Select(x => x.FindingId));
                continue;
            }

            // FirstAsync throws when no row matches. The exception leaves the transaction
            // uncommitted, and disposing it rolls back every edit made so far.
            InventoryLocationBalanceRecord? location = isItemTotal
                ? null
                : await context.InventoryLocationBalances
                    .FirstAsync(x => x.PartNumber == group.Key.PartNumber &&
                                     x.Location == group.Key.Location,
                        cancellationToken)
                    .ConfigureAwait(false);

            InventoryItemRecord? item = isItemTotal
                ? await context.InventoryItems
                    .FirstAsync(x => x.PartNumber == group.Key.PartNumber, cancellationToken)
                    .ConfigureAwait(false)
                : null;

            foreach (InventoryRepairFinding f in group)
            {
                switch (f.Kind)
                {
                    case InventoryRepairKind.LocationQuantity:
                        location!.OnHand = f.ExpectedValue;
                        // Available follows the corrected on-hand minus the unchanged allocation:
                        // an expected value of 10 with 3 allocated gives 7 available.
                        location.Available = f.ExpectedValue - location.Allocated;
                        applied.Add(f.FindingId);
                        break;
                    case InventoryRepairKind.LocationValue:
                        location!.Value = f.ExpectedValue;
                        applied.Add(f.FindingId);
                        break;
                    case InventoryRepairKind.ItemQuantity:
                        item!.OnHand = f.ExpectedValue;
                        applied.Add(f.FindingId);
                        break;
                    case InventoryRepairKind.ItemValue:
                        item!.Value = f.ExpectedValue;
                        applied.Add(f.FindingId);
                        break;
                    // Unknown kinds fall into location groups, because IsItemTotal is false for
                    // them, so a location row is still loaded even though nothing is changed.
                    default:
                        skipped.Add(f.FindingId);
                        break;
                }
            }
        }

        // When nothing was applied, there is no save and no rollup, and the commit below writes
        // nothing.
        if (applied.Count > 0)
        {
            // Writes the direct corrections before the rollup reads the location rows.
            await context.SaveChangesAsync(cancellationToken).ConfigureAwait(false);

            // Recompute each Item Total from its Locations (invariant: Total == Locations).
            // Runs last because it also rolls up Locations this pass may have untouched.
            foreach (string partNumber in findings.Select(x => x.PartNumber).Distinct().ToArray())
            {
                InventoryItemRecord? item = await context.InventoryItems.FirstOrDefaultAsync(
                        x => x.PartNumber == partNumber,
                        cancellationToken)
                    .ConfigureAwait(false);

                // Parts without an item row have no total to roll up, and their locations are left
                // as saved.
                if (item is null)
                {
                    continue;
                }

                List<InventoryLocationBalanceRecord> locations = await context.InventoryLocationBalances
                    .Where(x => x.PartNumber == partNumber)
                    .ToListAsync(cancellationToken)
                    .ConfigureAwait(false);

                // A part with no location rows sums to zero for both quantity and value.
                item.OnHand = locations.Sum(x => x.OnHand);
                item.Value = locations.Sum(x => x.Value);
            }

            await context.SaveChangesAsync(cancellationToken).ConfigureAwait(false);
        }

        // Reached only when every step succeeded. Any earlier exception skips this line, and
        // disposal discards the work.
        transaction.Commit();

        return new InventoryRepairApplyResult
        {
            AppliedFindingIds = applied,
            SkippedFindingIds = skipped,
            StaleFindingIds = stale
        };
    }

    /// <summary>
    /// Shape for bin report rows, carrying both the current and the opening quantity for a bin and
    /// part pair.
    /// </summary>
    private sealed class BinReportBalanceProjection
    {
        public long BinId { get; set; }
        public string BinCode { get; set; } = string.Empty;
        public string BinDescription { get; set; } = string.Empty;
        public string PartNumber { get; set; } = string.Empty;
        public string ItemDescription { get; set; } = string.Empty;
        public decimal CurrentQuantity { get; set; }
        public decimal OpeningQuantity { get; set; }
    }

    private sealed class BinReportMovementProjection
    {
        public string PartNumber { get; set; } = string.Empty;
        public long BinId { get; set; }
        public decimal Quantity { get; set; }
    }

    /// <summary>
    /// Holds a bin id, part number and bin code together as one report position.
    /// </summary>
    private sealed class BinReportCursor
    {
        public long BinId { get; set; }
        public string PartNumber { get; set; } = string.Empty;
        public string BinCode { get; set; } = string.Empty;
    }

    private sealed class SerialBalanceProjection
    {
        public string BinCode { get; set; } = string.Empty;
        public string PartNumber { get; set; } = string.Empty;
        public string Number { get; set; } = string.Empty;
        public string Location { get; set; } = string.Empty;
        public string Dimension { get; set; } = string.Empty;
        public decimal Quantity { get; set; }
        public long BinId { get; set; }
        public bool DimensionExists { get; set; }
    }

    /// <summary>
    /// The lot shape keeps a separate HasExpiryDate flag next to the nullable ExpiryDate. The
    /// serial shape above instead carries a DimensionExists flag next to Dimension.
    /// </summary>
    private sealed class LotBalanceProjection
    {
        public string BinCode { get; set; } = string.Empty;
        public string PartNumber { get; set; } = string.Empty;
        public string Number { get; set; } = string.Empty;
        public string Location { get; set; } = string.Empty;
        public decimal Quantity { get; set; }
        public long BinId { get; set; }
        public bool HasExpiryDate { get; set; }
        public DateTime? ExpiryDate { get; set; }
    }

    /// <summary>
    /// Invariant culture keeps decimals in one format across machines: 12.5 renders as "12.5" and
    /// never "12,5". A null rowUpdated falls back to DateTime.MinValue, which is 0 ticks, and the
    /// ITEM or LOCATION marker separates the two row kinds that share a part and location.
    /// </summary>
    private static string CreateToken(
        InventoryBalanceSnapshot snapshot,
        DateTime? rowUpdated)
    {
        return string.Join(
            "|",
            snapshot.PartNumber,
            snapshot.Location,
            snapshot.IsItemTotal ? "ITEM" : "LOCATION",
            snapshot.CurrentQuantity.ToString(CultureInfo.InvariantCulture),
            snapshot.CurrentValue.ToString(CultureInfo.InvariantCulture),
            snapshot.LedgerQuantity.ToString(CultureInfo.InvariantCulture),
            snapshot.LedgerValue.ToString(CultureInfo.InvariantCulture),
            snapshot.BinQuantity.ToString(CultureInfo.InvariantCulture),
            snapshot.LocationQuantity.ToString(CultureInfo.InvariantCulture),
            snapshot.LocationValue.ToString(CultureInfo.InvariantCulture),
            snapshot.SerialLotQuantity.ToString(CultureInfo.InvariantCulture),
            (rowUpdated ?? DateTime.MinValue).Ticks.ToString(CultureInfo.InvariantCulture));
    }
}
