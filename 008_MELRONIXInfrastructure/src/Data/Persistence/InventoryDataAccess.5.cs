using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using MELRONIX.Domain.Persistence.Inventory.Maintenance;
using MELRONIX.Domain.Persistence.Inventory.Reports;
using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Data.Persistence
{
    internal sealed partial class InventoryDataAccess
    {
        /// <summary>
        /// Builds one snapshot list: location balance rows first, then stocked items, with no
        /// merging or deduplication between the two.
        /// </summary>
        public async Task<IReadOnlyList<InventoryBalanceSnapshot>> LoadBalancesAsync(CancellationToken cancellationToken)
        {
            IReadOnlyList<InventoryBalanceSnapshot> snapshots;
            // The whole table is read without change tracking, so the snapshots are detached
            // copies for reading only.
            var locations = await context.InventoryLocationBalances.AsNoTracking().ToListAsync(cancellationToken).ConfigureAwait(false);
            var liveTrackingHeaders = await context.InventoryTrackingHeaders.AsNoTracking().ToListAsync(cancellationToken).ConfigureAwait(false);
            // Headers are grouped by GetTrackingGroupKey, and only the highest TrackingId in each
            // group counts as current.
            var currentTrackingIds = liveTrackingHeaders
                .GroupBy(GetTrackingGroupKey)
                .Select(x => x.Max(y => y.TrackingId))
                .ToArray();
            var ledger = await context.InventoryTrackingLines
                .AsNoTracking()
                .Where(x => currentTrackingIds.Contains(x.TrackingId))
                .GroupBy(x => new { x.PartNumber, x.Location })
                .Select(x => new
                {
                    x.Key.PartNumber,
                    x.Key.Location,
                    Quantity = x.Sum(y => y.Quantity),
                    Value = x.Sum(y => y.Value)
                })
                .ToListAsync(cancellationToken).ConfigureAwait(false);
            var bins = await context.InventoryBinBalances
                .AsNoTracking()
                .GroupBy(x => new { x.PartNumber, x.Location })
                .Select(x => new
                {
                    x.Key.PartNumber,
                    x.Key.Location,
                    Quantity = x.Sum(y => y.OnHand)
                })
                .ToListAsync(cancellationToken).ConfigureAwait(false);
            var serials = await context.InventorySerialBalances.AsNoTracking().ToListAsync(cancellationToken).ConfigureAwait(false);
            var lots = await context.InventoryLotBalances.AsNoTracking().ToListAsync(cancellationToken).ConfigureAwait(false);
            // Serial and lot quantities are added together per part and location. For example,
            // serial 2 plus lot 3 gives 5 under the key "P1|L1".
            var serialLots = serials
                .Select(x => new { x.PartNumber, x.Location, x.Quantity })
                .Concat(lots.Select(x => new { x.PartNumber, x.Location, x.Quantity }))
                .GroupBy(x => new { x.PartNumber, x.Location })
                .ToDictionary(x => string.Concat(x.Key.PartNumber, "|", x.Key.Location), x => x.Sum(y => y.Quantity));
            // Only items with ItemType 1 are included. Their serial, lot and bin quantities come
            // from the item row itself, not from the totals above.
            var items = await context.InventoryItems.AsNoTracking().Where(x => x.ItemType == 1).ToListAsync(cancellationToken).ConfigureAwait(false);
            snapshots = locations.Select(x => new InventoryBalanceSnapshot
            {
                PartNumber = x.PartNumber,
                Location = x.Location,
                Quantity = x.Quantity,
                Value = x.Value,
                SerialLotQuantity = serialLots.TryGetValue(string.Concat(x.PartNumber, "|", x.Location), out var quantity) ? quantity : 0m,
                BinQuantity = bins.Where(y => y.PartNumber == x.PartNumber && y.Location == x.Location).Sum(y => y.Quantity)
            }).Concat(items.Select(x => new InventoryBalanceSnapshot
            {
                PartNumber = x.PartNumber,
                Description = x.Description,
                Location = x.Location,
                Quantity = x.Quantity,
                Value = x.Value,
                SerialLotQuantity = x.SerialLotQuantity,
                BinQuantity = x.BinQuantity
            })).ToArray();
            return snapshots;
        }
    }
}
