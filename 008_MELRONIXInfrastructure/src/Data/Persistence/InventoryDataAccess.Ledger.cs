/*
 * Builds an inventory ledger for one date range. Tracking lines joined to their headers are loaded
 * once, up to the end date and filtered by part and location, and the rest of the work happens in
 * memory on that list. Headers picked from type 4 and type 5 lines are dropped everywhere. Earlier
 * lines form an opening balance. Lines in the range then get running totals, and the final order
 * follows SortDescending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Persistence.Inventory.Reports;
using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Data.Persistence
{
    internal sealed partial class InventoryDataAccess
    {
        public async Task<IReadOnlyList<InventoryLedgerRow>> GetLedgerRowsAsync(
            InventoryLedgerQuery query,
            CancellationToken cancellationToken = default)
        {
            using (var context = _connectionProvider.CreateContext())
            {
                // An empty PartNumber or Location turns that filter off. There is no lower date
                // bound, because lines before From are still needed for the opening balance.
                var trackingRows = await (from line in context.InventoryTrackingLines.AsNoTracking()
                                          join header in context.InventoryTrackingHeaders.AsNoTracking()
                                              on line.TrackingId equals header.TrackingId
                                          where header.JournalDate <= query.To
                                             && (query.PartNumber == string.Empty || line.PartNumber == query.PartNumber)
                                             && (query.Location == string.Empty || line.Location == query.Location)
                                          select new { Header = header, Line = line }).ToListAsync(cancellationToken).ConfigureAwait(false);

                // Within each GetTrackingGroupKey group, only the highest TrackingId among type 4
                // lines is picked. All lines under that header are excluded later, whatever their
                // own type. If a group has type 4 headers 10 and 12, only 12 is excluded.
                var selectedPrePeriodIds = new HashSet<long>(trackingRows
                    .Where(x => x.Line.TranType == 4)
                    .GroupBy(x => GetTrackingGroupKey(x.Header))
                    .Select(x => x.Max(y => y.Header.TrackingId)));
                // Picked the same way as the type 4 set, using type 5 lines. A header in either
                // set is excluded.
                var selectedPeriodIds = new HashSet<long>(trackingRows
                    .Where(x => x.Line.TranType == 5)
                    .GroupBy(x => GetTrackingGroupKey(x.Header))
                    .Select(x => x.Max(y => y.Header.TrackingId)));

                // For example, quantities 5 and -2 dated before From give an opening quantity of
                // 3.
                var openingQuantity = trackingRows
                    .Where(x => x.Header.JournalDate < query.From
                             && !selectedPrePeriodIds.Contains(x.Header.TrackingId)
                             && !selectedPeriodIds.Contains(x.Header.TrackingId))
                    .Sum(x => x.Line.Quantity);
                var openingValue = trackingRows
                    .Where(x => x.Header.JournalDate < query.From
                             && !selectedPrePeriodIds.Contains(x.Header.TrackingId)
                             && !selectedPeriodIds.Contains(x.Header.TrackingId))
                    .Sum(x => x.Line.Value);
                // Rows are sorted ascending here because the running totals below depend on this
                // order.
                var rows = trackingRows
                    .Where(x => x.Header.JournalDate >= query.From
                             && x.Header.JournalDate <= query.To
                             && !selectedPrePeriodIds.Contains(x.Header.TrackingId)
                             && !selectedPeriodIds.Contains(x.Header.TrackingId))
                    .OrderBy(x => x.Header.JournalDate)
                    .ThenBy(x => x.Header.TrackingId)
                    .ThenBy(x => x.Line.LineNumber)
                    .Select(x => new InventoryLedgerRow
                    {
                        TrackingId = x.Header.TrackingId,
                        LineNumber = x.Line.LineNumber,
                        JournalDate = x.Header.JournalDate,
                        PartNumber = x.Line.PartNumber,
                        Location = x.Line.Location,
                        Source = x.Header.Source,
                        Comment = x.Header.Comment,
                        Quantity = x.Line.Quantity,
                        Value = x.Line.Value
                    })
                    .ToList();

                // Running totals start from the opening balance. With an opening quantity of 3 and
                // rows +4 then -1, the running quantities are 7 then 6.
                var runningQuantity = openingQuantity;
                var runningValue = openingValue;
                foreach (var row in rows)
                {
                    runningQuantity += row.Quantity;
                    runningValue += row.Value;
                    row.RunningQuantity = runningQuantity;
                    row.RunningValue = runningValue;
                }

                // The running totals were computed in ascending order, so a descending result
                // still shows each row's balance as of that row. The ascending branch keeps the
                // existing order.
                return query.SortDescending
                    ? rows.OrderByDescending(x => x.JournalDate)
                        .ThenByDescending(x => x.TrackingId)
                        .ThenByDescending(x => x.LineNumber)
                        .ToArray()
                    : rows.OrderBy(x => x.JournalDate)
                        .ThenBy(x => x.TrackingId)
                        .ThenBy(x => x.LineNumber)
                        .ToArray();
            }
        }
    }
}
