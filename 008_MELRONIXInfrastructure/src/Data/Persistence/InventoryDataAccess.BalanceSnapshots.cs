/*
 * Builds inventory balance reconciliation snapshots and checks whether an item can be deleted.
 * GetBalanceSnapshotsAsync reads location, tracking, bin, serial and lot balances through the
 * caller's context and totals each source by part and location. It passes those shared totals to
 * CreateBalanceSnapshot for every location row and to CreateItemSnapshot for every selected item.
 * The returned list holds all location snapshots first, then the item totals. CanDeleteItemAsync
 * opens and disposes its own context instead.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using MELRONIX.Domain.Persistence.Inventory.Maintenance;
using MELRONIX.Domain.Persistence.Inventory.Reports;
using Microsoft.EntityFrameworkCore;
using MELRONIX.Infrastructure.Repository.Inventory.Reports;

namespace MELRONIX.Infrastructure.Data.Persistence
{
    internal sealed partial class InventoryDataAccess
    {
        public async Task<IReadOnlyList<InventoryBalanceSnapshot>> GetBalanceSnapshotsAsync(GalsaVikContext context, CancellationToken cancellationToken)
        {
            IReadOnlyList<InventoryBalanceSnapshot> snapshots;
            // Tables are read without change tracking through the context passed in, whose
            // lifetime stays with the caller.
            var locations = await context.InventoryLocationBalances.AsNoTracking().ToListAsync(cancellationToken).ConfigureAwait(false);
            var liveTrackingHeaders = await context.InventoryTrackingHeaders.AsNoTracking().ToListAsync(cancellationToken).ConfigureAwait(false);
            // Headers are grouped by the key shared with the ledger report, and only the highest
            // TrackingId in each group counts as current. For example, headers 4 and 7 in one
            // group leave only 7, so the lines of header 4 never reach the ledger totals.
            var currentTrackingIds = liveTrackingHeaders
                .GroupBy(GetTrackingGroupKey)
                .Select(x => x.Max(y => y.TrackingId))
                .ToArray();
            // Ledger quantity and value are summed in the database per part and location for
            // current tracking ids only. With no headers the id array is empty, no lines match,
            // and every snapshot shows zero ledger figures.
            var ledger = await context.InventoryTrackingLines
                .AsNoTracking()
                .Where(x => currentTrackingIds.Contains(x.TrackingId))
                .GroupBy(x => new { x.PartNumber, x.Location })
                .Select(x => new LedgerLocationRecord
                {
                    PartNumber = x.Key.PartNumber,
                    Location = x.Key.Location,
                    Quantity = x.Sum(y => y.Quantity),
                    Value = x.Sum(y => y.Value)
                })
                .ToListAsync(cancellationToken).ConfigureAwait(false);
            // Bin on-hand is summed per part and location, and each snapshot later finds its row
            // by a linear scan of this list.
            var bins = await context.InventoryBinBalances
                .AsNoTracking()
                .GroupBy(x => new { x.PartNumber, x.Location })
                .Select(x => new BinLocationRecord
                {
                    PartNumber = x.Key.PartNumber,
                    Location = x.Key.Location,
                    Quantity = x.Sum(y => y.OnHand)
                })
                .ToListAsync(cancellationToken).ConfigureAwait(false);
            var serials = await context.InventorySerialBalances.AsNoTracking().ToListAsync(cancellationToken).ConfigureAwait(false);
            var lots = await context.InventoryLotBalances.AsNoTracking().ToListAsync(cancellationToken).ConfigureAwait(false);
            // Serial and lot quantities are added under one key, "part|location". For example, 2
            // serial units and 3 lot units of one part at one location give 5. The dictionary uses
            // the default case-sensitive string comparer.
            var serialLots = serials
                .Select(x => new { x.PartNumber, x.Location, x.Quantity })
                .Concat(lots.Select(x => new { x.PartNumber, x.Location, x.Quantity }))
                .GroupBy(x => new { x.PartNumber, x.Location })
                .ToDictionary(x => string.Concat(x.Key.PartNumber, "|", x.Key.Location), x => x.Sum(y => y.Quantity));
            // Only items with ItemType 1 get an item-total snapshot; each snapshot is built from the
            // totals above.
            var items = await context.InventoryItems.AsNoTracking().Where(x => x.ItemType == 1).ToListAsync(cancellationToken).ConfigureAwait(false);
            // ToArray materializes both projections, so the caller gets a fixed list rather than a
            // deferred query.
            snapshots = locations.Select(x => CreateBalanceSnapshot(x, ledger, bins, items, serialLots))
                .Concat(items.Select(x => CreateItemSnapshot(x, locations, ledger, bins, serialLots)))
                .ToArray();
            return snapshots;
        }

        /// <summary>
        /// Returns false when any location still has non-zero on-hand or allocated stock. Otherwise
        /// it returns true only when no tracking line of the part has a non-zero quantity, whatever
        /// its TrackingId. A part with no rows at all can be deleted.
        /// </summary>
        public async Task<bool> CanDeleteItemAsync(string partNumber, CancellationToken cancellationToken)
        {
            using (var context = _connectionProvider.CreateContext())
            {
                if (await context.InventoryLocationBalances.AsNoTracking().AnyAsync(x => x.PartNumber == partNumber && (x.OnHand != 0m || x.Allocated != 0m), cancellationToken).ConfigureAwait(false)) return false;
                return !await context.InventoryTrackingLines.AsNoTracking().AnyAsync(x => x.PartNumber == partNumber && x.Quantity != 0m, cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Every lookup here is a linear search over the full aggregate lists, so the cost grows
        /// with location rows times aggregate rows.
        /// </summary>
        private static InventoryBalanceSnapshot CreateBalanceSnapshot(InventoryLocationBalanceRecord location, IReadOnlyList<LedgerLocationRecord> ledger, IReadOnlyList<BinLocationRecord> bins, IReadOnlyList<InventoryItemRecord> items, IReadOnlyDictionary<string, decimal> serialLots)
        {
            var ledgerRow = ledger.FirstOrDefault(x => x.PartNumber == location.PartNumber && x.Location == location.Location);
            var binRow = bins.FirstOrDefault(x => x.PartNumber == location.PartNumber && x.Location == location.Location);
            var item = items.FirstOrDefault(x => x.PartNumber == location.PartNumber);
            var snapshot = new InventoryBalanceSnapshot { PartNumber = location.PartNumber, Location = location.Location, CurrentQuantity = location.OnHand, CurrentValue = location.Value };
            snapshot.LedgerQuantity = ledgerRow == null ? 0m : ledgerRow.Quantity;
            snapshot.LedgerValue = ledgerRow == null ? 0m : ledgerRow.Value;
            // With no bin rows for this part and location, the location's own OnHand is used
            // instead. For example, OnHand 10 with no bins reports BinQuantity 10, not 0.
            snapshot.BinQuantity = binRow == null ? location.OnHand : binRow.Quantity;
            // The items list holds only ItemType 1 records, so a location of any other item reads
            // as not serial or lot tracked.
            snapshot.IsSerialLotTracked = item != null && item.HasSerialLotTracking;
            snapshot.SerialLotQuantity = serialLots.TryGetValue(location.PartNumber + "|" + location.Location, out var value) ? value : 0m;
            // The token is built last, once every field is set, from the snapshot and the location
            // row's RowUpdated.
            snapshot.ConcurrencyToken = CreateToken(snapshot, location.RowUpdated);
            return snapshot;
        }

        /// <summary>
        /// Builds the item-total row, marked by IsItemTotal and an empty Location. It compares the
        /// item's own OnHand and Value with sums over its location, ledger and bin rows, and a
        /// source with no rows for the part sums to 0.
        /// </summary>
        private static InventoryBalanceSnapshot CreateItemSnapshot(

            InventoryItemRecord item,

            IReadOnlyList<InventoryLocationBalanceRecord> locations,

            IReadOnlyList<LedgerLocationRecord> ledger,

            IReadOnlyList<BinLocationRecord> bins,

            IReadOnlyDictionary<string, decimal> serialLots)

        {

            var itemLocations = locations.Where(x => x.PartNumber == item.PartNumber).ToArray();

            var itemLedger = ledger.Where(x => x.PartNumber == item.PartNumber).ToArray();

            var snapshot = new InventoryBalanceSnapshot

            {

                IsItemTotal = true,

                PartNumber = item.PartNumber,

                Location = string.Empty,

                CurrentQuantity = item.OnHand,

                CurrentValue = item.Value

            };

            snapshot.LocationQuantity = itemLocations.Sum(x => x.OnHand);

            snapshot.LocationValue = itemLocations.Sum(x => x.Value);

            snapshot.LedgerQuantity = itemLedger.Sum(x => x.Quantity);

            snapshot.LedgerValue = itemLedger.Sum(x => x.Value);

            snapshot.BinQuantity = bins.Where(x => x.PartNumber == item.PartNumber).Sum(x => x.Quantity);

            snapshot.IsSerialLotTracked = item.HasSerialLotTracking;

            // Keys are matched by the "part|" prefix ignoring case, which adds the serial and lot
            // quantities of every location of the part.
            snapshot.SerialLotQuantity = serialLots.Where(x => x.Key.StartsWith(item.PartNumber + "|", StringComparison.OrdinalIgnoreCase)).Sum(x => x.Value);

            // Uses the item's RowUpdated rather than any location's, after all totals are filled.
            snapshot.ConcurrencyToken = CreateToken(snapshot, item.RowUpdated);

            return snapshot;

        }

        /// <summary>
        /// Delegates to the ledger report repository so that current-tracking groups here use the
        /// same key as that report.
        /// </summary>
        private static string GetTrackingGroupKey(InventoryTrackingHeaderRecord header)
            => InventoryLedgerReportRepository.GetTrackingGroupKey(header);

        /// <summary>
        /// Holds the per part and location ledger sums projected by the database query.
        /// </summary>
        private sealed class LedgerLocationRecord
        {
            public string PartNumber { get; set; } = string.Empty;
            public string Location { get; set; } = string.Empty;
            public decimal Quantity { get; set; }
            public decimal Value { get; set; }
        }

        /// <summary>
        /// Holds the summed bin on-hand per part and location.
        /// </summary>
        private sealed class BinLocationRecord
        {
            public string PartNumber { get; set; } = string.Empty;
            public string Location { get; set; } = string.Empty;
            public decimal Quantity { get; set; }
        }
    }
}
