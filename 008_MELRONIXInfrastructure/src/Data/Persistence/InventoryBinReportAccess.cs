/*
 * Builds the inventory bin report for one location, along with the item or bin selection lists and
 * the locations listed for a user in InventoryLocationSecurity. Every public method opens its own
 * context from _connectionProvider and disposes it before returning. All report paths go through
 * LoadBinReportRowsAsync, which joins balances, bins and items and either takes the on-hand
 * quantity or rebuilds it from the opening quantity plus movements. Callers may take the whole
 * report after a size check, page through it with a continuation token, or open a session that
 * hands it out in fixed batches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Models.Inventory.Reports;
using MELRONIX.Domain.Persistence.Inventory.Reports;
using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Data.Persistence
{
    /// <summary>
    /// Construction and the bin report entry points of InventoryDataAccess, built on the bin report
    /// helpers of the other pieces.
    /// </summary>
    internal sealed partial class InventoryDataAccess
    {
        private const int ReportSelectionBatchSize = 1000;
        /// <summary>
        /// Rows handed out per ReadNextAsync call of BinReportSession; for example 1,200 rows come
        /// back as batches of 500, 500 and 200.
        /// </summary>
        private const int SessionBatchSize = 500;

        /// <summary>
        /// Source of a fresh context for each call; no context is kept between calls.
        /// </summary>
        private readonly IDbConnectionProvider _connectionProvider;

        /// <summary>
        /// Rejects a null provider at construction, so later calls never meet a null provider.
        /// </summary>
        public InventoryDataAccess(IDbConnectionProvider connectionProvider)
            => _connectionProvider = connectionProvider ?? throw new ArgumentNullException(nameof(connectionProvider));

        public async Task<IReadOnlyList<InventoryBinSelection>> GetBinReportSelectionsAsync(
            InventoryBinSelectionQuery query,
            CancellationToken cancellationToken)
        {
            using var context = _connectionProvider.CreateContext();
            // A null search becomes empty, which the filters below treat as no text filter.
            var search = query.SearchText ?? string.Empty;
            if (query.SelectItems)
            {
                // Items are offered only if at least one bin balance row exists for them in the
                // query's location; inactive items need IncludeInactive, and the search text may
                // match either part number or description.
                return await context.InventoryItems.AsNoTracking()
                    .Where(x => (query.IncludeInactive || !x.IsInactive) &&
                                context.InventoryBinBalances.Any(b => b.PartNumber == x.PartNumber && b.Location == query.Location) &&
                                (search == string.Empty || x.PartNumber.Contains(search) || x.Description.Contains(search)))
                    .OrderBy(x => x.PartNumber)
                    .Select(x => new InventoryBinSelection { Code = x.PartNumber, Description = x.Description })
                    .ToListAsync(cancellationToken).ConfigureAwait(false);
            }

            // Bins are limited by location and search text alone, with no check on balances.
            return await context.InventoryBins.AsNoTracking()
                .Where(x => x.Location == query.Location &&
                            (search == string.Empty || x.BinCode.Contains(search) || x.Description.Contains(search)))
                .OrderBy(x => x.BinCode)
                .Select(x => new InventoryBinSelection { BinId = x.BinId, Code = x.BinCode, Description = x.Description })
                .ToListAsync(cancellationToken).ConfigureAwait(false);
        }

        public async Task<IReadOnlyList<string>> GetBinReportLocationsAsync(
            string userName,
            CancellationToken cancellationToken)
        {
            using var context = _connectionProvider.CreateContext();
            // Distinct before ordering, so a location listed more than once for the user appears
            // once; a user with no rows gets an empty list.
            return await context.InventoryLocationSecurity.AsNoTracking()
                .Where(x => x.UserName == userName)
                .Select(x => x.Location)
                .Distinct()
                .OrderBy(x => x)
                .ToListAsync(cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Loads the full row set, and the serial and lot rows when asked, only to count them. For
        /// example, if a balance row weighed 1 unit and a serial or lot row 2, then 300 rows and 50
        /// serial or lot rows give 400 units; the limit counts as exceeded only when units is
        /// strictly above MaximumRenderUnits.
        /// </summary>
        public async Task<InventoryBinReportSizeEstimate> EstimateBinReportAsync(
            InventoryBinReportQuery query,
            CancellationToken cancellationToken)
        {
            using var context = _connectionProvider.CreateContext();
            var rows = await LoadBinReportRowsAsync(context, query, cancellationToken).ConfigureAwait(false);
            var serialLots = query.IncludeSerialLots
                ? (await LoadBinReportSerialLotsAsync(context, query, Parts(query), Bins(query), cancellationToken).ConfigureAwait(false)).Count
                : 0;
            var units = rows.Count * InventoryBinReportLimits.BalanceRowRenderUnits +
                        serialLots * InventoryBinReportLimits.SerialLotRowRenderUnits;
            return new InventoryBinReportSizeEstimate
            {
                BalanceRowCount = rows.Count,
                SerialLotRowCount = serialLots,
                RenderUnits = units,
                IsLimitExceeded = units > InventoryBinReportLimits.MaximumRenderUnits
            };
        }

        public async Task<InventoryBinReportResult> GetBinReportAsync(
            InventoryBinReportQuery query,
            CancellationToken cancellationToken)
        {
            // The estimate opens and disposes its own context and does its own loads; the rows
            // returned below come from a second, separate load.
            var estimate = await EstimateBinReportAsync(query, cancellationToken).ConfigureAwait(false);
            if (estimate.IsLimitExceeded)
            {
                // Carries the estimate so the caller can see the counts that went over the limit.
                throw new InventoryBinReportTooLargeException(estimate);
            }

            using var context = _connectionProvider.CreateContext();
            var rows = await LoadBinReportRowsAsync(context, query, cancellationToken).ConfigureAwait(false);
            return new InventoryBinReportResult
            {
                Rows = rows.Select(x => x.Row).ToArray(),
                SerialLots = query.IncludeSerialLots
                    ? await LoadBinReportSerialLotsAsync(context, query, Parts(query), Bins(query), cancellationToken).ConfigureAwait(false)
                    : Array.Empty<InventoryBinSerialLotRow>()
            };
        }

        public async Task<InventoryBinReportPage> GetBinReportPageAsync(
            InventoryBinReportQuery query,
            string continuationToken,
            int pageSize,
            CancellationToken cancellationToken)
        {
            // A null cursor leaves start at 0, the first row.
            var cursor = DecodeBinReportCursor(continuationToken);
            using var context = _connectionProvider.CreateContext();
            var rows = await LoadBinReportRowsAsync(context, query, cancellationToken).ConfigureAwait(false);
            var start = 0;
            if (cursor != null)
            {
                // The cursor names the last row of the previous page by exact bin id and
                // case-insensitive part number, and the page starts just after it. If no row
                // matches, FindIndex gives -1 and start becomes 0, so paging restarts from the
                // top. Example: with 10 rows and the cursor on index 4, start is 5.
                start = rows.FindIndex(x => x.Balance.BinId == cursor.BinId &&
                                            string.Equals(x.Balance.PartNumber, cursor.PartNumber, StringComparison.OrdinalIgnoreCase)) + 1;
            }

            // Continuing the example, with pageSize 3 the page is rows 5 to 7, and because 5 + 3 <
            // 10 a token for row 7 is issued; the page that ends on row 9 gets an empty token. The
            // whole row set is reloaded and sorted again on each page, so the cursor depends on
            // LoadBinReportRowsAsync returning the same order every time.
            var page = rows.Skip(start).Take(pageSize).ToList();
            var balances = page.Select(x => x.Balance).ToArray();
            return new InventoryBinReportPage
            {
                Rows = page.Select(x => x.Row).ToArray(),
                SerialLots = query.IncludeSerialLots && balances.Length > 0
                    ? await LoadBinReportPageSerialLotsAsync(context, query, balances, cancellationToken).ConfigureAwait(false)
                    : Array.Empty<InventoryBinSerialLotRow>(),
                ContinuationToken = start + page.Count < rows.Count && page.Count > 0
                    ? EncodeBinReportCursor(balances[balances.Length - 1])
                    : string.Empty
            };
        }

        /// <summary>
        /// Loads all rows, and the serial and lot rows when asked, inside a context that is
        /// disposed when this method returns; the session then works only on those in-memory lists.
        /// </summary>
        public async Task<IInventoryBinReportSession> OpenBinReportSessionAsync(
            InventoryBinReportQuery query,
            CancellationToken cancellationToken)
        {
            using var context = _connectionProvider.CreateContext();
            var rows = await LoadBinReportRowsAsync(context, query, cancellationToken).ConfigureAwait(false);
            var serialLots = query.IncludeSerialLots
                ? await LoadBinReportSerialLotsAsync(context, query, Parts(query), Bins(query), cancellationToken).ConfigureAwait(false)
                : Array.Empty<InventoryBinSerialLotRow>();
            return new BinReportSession(rows, serialLots);
        }

        /// <summary>
        /// Balances of the selection in report order with the quantity the balance mode asks for;
        /// zero quantities are dropped unless the query includes them.
        /// </summary>
        private static async Task<List<(BinReportBalanceProjection Balance, InventoryBinReportRow Row)>> LoadBinReportRowsAsync(
            GalsaVikContext context,
            InventoryBinReportQuery query,
            CancellationToken cancellationToken)
        {
            // Parts and Bins are deduplicated once here and passed to every helper, so balances
            // and movements see the same selection.
            var parts = Parts(query);
            var bins = Bins(query);
            var balances = await LoadBinReportBalancesAsync(context, query, parts, bins, cancellationToken).ConfigureAwait(false);
            // Movements are loaded only in AsAt mode; otherwise movements stays null and each row
            // takes the balance's current on-hand quantity.
            var movements = query.BalanceMode == InventoryBinBalanceMode.AsAt
                ? await LoadBinReportMovementsAsync(context, query, parts, bins, cancellationToken).ConfigureAwait(false)
                : null;

            // In AsAt mode Quantity is the opening quantity plus the summed movements for the part
            // and bin; for example, opening 10 with movements summing to 2 gives 12. Rows are
            // sorted case-insensitively by part then bin code in item selection mode, and by bin
            // code then part otherwise, with BinId breaking ties so the order repeats between
            // calls.
            return balances
                .Select(x => (Balance: x, Row: new InventoryBinReportRow
                {
                    BinId = x.BinId,
                    BinCode = x.BinCode,
                    BinDescription = x.BinDescription,
                    PartNumber = x.PartNumber,
                    ItemDescription = x.ItemDescription,
                    OpeningQuantity = x.OpeningQuantity,
                    Quantity = movements == null
                        ? x.CurrentQuantity
                        : x.OpeningQuantity + GetMovementQuantity(movements, x.PartNumber, x.BinId)
                }))
                .Where(x => query.IncludeZeroBalances || x.Row.Quantity != 0m)
                .OrderBy(x => query.SelectionMode == InventoryBinSelectionMode.Item ? x.Row.PartNumber : x.Row.BinCode, StringComparer.OrdinalIgnoreCase)
                .ThenBy(x => query.SelectionMode == InventoryBinSelectionMode.Item ? x.Row.BinCode : x.Row.PartNumber, StringComparer.OrdinalIgnoreCase)
                .ThenBy(x => x.Row.BinId)
                .ToList();
        }

        /// <summary>
        /// Null becomes empty, and part numbers differing only by case collapse to the first
        /// spelling seen.
        /// </summary>
        private static string[] Parts(InventoryBinReportQuery query)
            => (query.PartNumbers ?? Array.Empty<string>()).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();

        /// <summary>
        /// Null becomes empty and repeated bin ids collapse to one.
        /// </summary>
        private static long[] Bins(InventoryBinReportQuery query)
            => (query.BinIds ?? Array.Empty<long>()).Distinct().ToArray();

        private static IQueryable<BinReportBalanceProjection> QueryBinReportBalances(
            GalsaVikContext context,
            InventoryBinReportQuery query,
            string[] partNumbers,
            long[] binIds)
        {
            // The query captures this local string.
            var location = query.Location;
            // Joining the bin on both BinId and Location keeps a balance from pairing with a bin
            // of another location, and the inner join to items drops balances whose part has no
            // item row. A null array skips its filter; otherwise only listed parts or bins pass.
            return from balance in context.InventoryBinBalances.AsNoTracking()
                   join bin in context.InventoryBins.AsNoTracking()
                       on new { balance.BinId, balance.Location } equals new { bin.BinId, bin.Location }
                   join item in context.InventoryItems.AsNoTracking()
                       on balance.PartNumber equals item.PartNumber
                   where balance.Location == location
                      && (partNumbers == null || partNumbers.Contains(balance.PartNumber))
                      && (binIds == null || binIds.Contains(balance.BinId))
                   select new BinReportBalanceProjection
                   {
                       // OpeningQuantity is read by name through EF.Property rather than by member
                       // access on the balance.
                       BinId = balance.BinId,
                       BinCode = bin.BinCode,
                       BinDescription = bin.Description,
                       PartNumber = balance.PartNumber,
                       ItemDescription = item.Description,
                       CurrentQuantity = balance.OnHand,
                       OpeningQuantity = EF.Property<decimal>(balance, "OpeningQuantity")
                   };
        }

        /// <summary>
        /// Bin movements of the location dated up to asAt, per part and bin.
        /// </summary>
        private static IQueryable<BinReportMovementProjection> QueryBinReportMovements(
            GalsaVikContext context,
            string location,
            DateTime asAt,
            string[] partNumbers,
            long[] binIds)
        {
            // Each tracking bin row is joined to its line by TrackingId and LineNumber for part
            // and location, and to its header for the date, with asAt inclusive. Quantities are
            // summed per part and bin, so one projection comes back for each pair that has
            // movements.
            return from bin in context.InventoryTrackingBins.AsNoTracking()
                   join line in context.InventoryTrackingLines.AsNoTracking()
                       on new { bin.TrackingId, bin.LineNumber } equals new { line.TrackingId, line.LineNumber }
                   join header in context.InventoryTrackingHeaders.AsNoTracking()
                       on bin.TrackingId equals header.TrackingId
                   where line.Location == location
                      && header.JournalDate <= asAt
                      && (partNumbers == null || partNumbers.Contains(line.PartNumber))
                      && (binIds == null || binIds.Contains(bin.BinId))
                   group bin by new { line.PartNumber, bin.BinId } into g
                   select new BinReportMovementProjection
                   {
                       PartNumber = g.Key.PartNumber,
                       BinId = g.Key.BinId,
                       Quantity = g.Sum(x => x.Quantity)
                   };
        }

        private static IQueryable<SerialBalanceProjection> QuerySerialBalances(
            GalsaVikContext context,
            string location,
            string[] partNumbers,
            long[] binIds)
        {
            // Zero-quantity serial balances are excluded, and the bin is matched on BinId alone,
            // not on location.
            return from serial in context.InventorySerialBalances.AsNoTracking()
                   join bin in context.InventoryBins.AsNoTracking() on serial.BinId equals bin.BinId
                   where serial.Location == location && serial.Quantity != 0m
                      && (partNumbers == null || partNumbers.Contains(serial.PartNumber))
                      && (binIds == null || binIds.Contains(serial.BinId))
                   select new SerialBalanceProjection
                   {
                       // Dimension and DimensionExists are read by name through EF.Property.
                       BinCode = bin.BinCode,
                       PartNumber = serial.PartNumber,
                       Number = serial.SerialNumber,
                       Location = serial.Location,
                       Dimension = EF.Property<string>(serial, "Dimension"),
                       Quantity = serial.Quantity,
                       BinId = serial.BinId,
                       DimensionExists = EF.Property<bool>(serial, "DimensionExists")
                   };
        }

        private static IQueryable<LotBalanceProjection> QueryLotBalances(
            GalsaVikContext context,
            string location,
            string[] partNumbers,
            long[] binIds)
        {
            // Same shape as the serial query: zero quantities are excluded, the bin is matched on
            // BinId alone, and the location, part and bin filters apply.
            return from lot in context.InventoryLotBalances.AsNoTracking()
                   join bin in context.InventoryBins.AsNoTracking() on lot.BinId equals bin.BinId
                   where lot.Location == location && lot.Quantity != 0m
                      && (partNumbers == null || partNumbers.Contains(lot.PartNumber))
                      && (binIds == null || binIds.Contains(lot.BinId))
                   select new LotBalanceProjection
                   {
                       // HasExpiryDate and ExpiryDate are read by name through EF.Property;
                       // ExpiryDate is nullable.
                       BinCode = bin.BinCode,
                       PartNumber = lot.PartNumber,
                       Number = lot.LotNumber,
                       Location = lot.Location,
                       Quantity = lot.Quantity,
                       BinId = lot.BinId,
                       HasExpiryDate = EF.Property<bool>(lot, "HasExpiryDate"),
                       ExpiryDate = EF.Property<DateTime?>(lot, "ExpiryDate")
                   };
        }

        /// <summary>
        /// Hands out the rows of one loaded report in batches, each with the serial and lot rows of
        /// its own part and bin pairs.
        /// </summary>
        private sealed class BinReportSession : IInventoryBinReportSession
        {
            /// <summary>
            /// The full sorted row list of the report; the session only reads it.
            /// </summary>
            private readonly List<(BinReportBalanceProjection Balance, InventoryBinReportRow Row)> _rows;
            /// <summary>
            /// Serial and lot rows of the whole report; each batch takes only those that match its
            /// own rows.
            /// </summary>
            private readonly IReadOnlyList<InventoryBinSerialLotRow> _serialLots;
            /// <summary>
            /// Index of the next row to hand out; it only moves forward.
            /// </summary>
            private int _position;

            public BinReportSession(
                List<(BinReportBalanceProjection Balance, InventoryBinReportRow Row)> rows,
                IReadOnlyList<InventoryBinSerialLotRow> serialLots)
            {
                _rows = rows;
                _serialLots = serialLots;
            }

            /// <summary>
            /// Each call takes up to SessionBatchSize rows from _position and moves past them, so
            /// every call depends on where the previous one stopped. Serial and lot rows are picked
            /// by scanning the whole list against a case-insensitive set of the batch's part and
            /// bin keys. IsComplete turns true on the batch that reaches the end. An empty report
            /// returns an empty, complete batch at once, and any later call also returns an empty,
            /// complete batch.
            /// </summary>
            public Task<InventoryBinReportBatch> ReadNextAsync(CancellationToken cancellationToken = default)
            {
                cancellationToken.ThrowIfCancellationRequested();
                var batch = _rows.Skip(_position).Take(SessionBatchSize).Select(x => x.Row).ToArray();
                _position += batch.Length;
                var keys = new HashSet<string>(
                    batch.Select(x => CreateBinReportKey(x.PartNumber, x.BinId)),
                    StringComparer.OrdinalIgnoreCase);
                return Task.FromResult(new InventoryBinReportBatch
                {
                    Rows = batch,
                    SerialLots = _serialLots
                        .Where(x => keys.Contains(CreateBinReportKey(GetSerialLotPartNumber(x), GetSerialLotBinId(x))))
                        .ToArray(),
                    IsComplete = _position >= _rows.Count
                });
            }

            /// <summary>
            /// Holds no resources of its own, because the context was disposed when the session was
            /// opened, so there is nothing to release.
            /// </summary>
            public void Dispose()
            {
            }
        }
    }
}
