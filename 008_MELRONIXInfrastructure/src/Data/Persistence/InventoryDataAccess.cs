/*
 * Builds the data behind an inventory bin report: balance rows, movement quantities summed per
 * part and bin, and serial and lot detail rows. Each set is loaded either by one unfiltered query
 * or in batches of part numbers or bin ids, chosen by the query's selection mode. Part number and
 * bin id are joined with a U+001F separator into a case-insensitive key, which ties movements and
 * serial or lot rows back to their balance row. Paging uses an opaque Base64 cursor holding part
 * number, bin code and bin id. A public method opens its own context and hands it to an overload
 * that returns balance snapshots.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using MELRONIX.Domain.Models.Inventory;
using MELRONIX.Domain.Models.Inventory.Reports;
using MELRONIX.Domain.Persistence.Inventory;
using MELRONIX.Domain.Persistence.Inventory.Maintenance;
using MELRONIX.Domain.Persistence.Inventory.Reports;

namespace MELRONIX.Infrastructure.Data.Persistence
{
    internal sealed partial class InventoryDataAccess
    {
        /// <summary>
        /// Loads serial and lot rows for only the balances on one report page. The two queries
        /// filter on part numbers and bin ids separately, so they can return pairs that are not on
        /// the page. For example, a page holding A in bin 1 and B in bin 2 also brings back A in
        /// bin 2. The pageKeys filter keeps only exact part and bin pairs.
        /// </summary>
        private static async Task<IReadOnlyList<InventoryBinSerialLotRow>> LoadBinReportPageSerialLotsAsync(
            GalsaVikContext context,
            InventoryBinReportQuery query,
            IReadOnlyCollection<BinReportBalanceProjection> balances,
            CancellationToken cancellationToken)
        {
            // Keys compare case-insensitively, so "abc" with bin 5 matches a balance for "ABC" in
            // bin 5.
            var pageKeys = new HashSet<string>(
                balances.Select(x => CreateBinReportKey(x.PartNumber, x.BinId)),
                StringComparer.OrdinalIgnoreCase);
            // The page's whole lists go into one query each, without batching, so a page is
            // assumed to be small enough for a single filter.
            var partNumbers = balances.Select(x => x.PartNumber).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();
            var binIds = balances.Select(x => x.BinId).Distinct().ToArray();

            var serials = await QuerySerialBalances(
                context,
                query.Location,
                partNumbers,
                binIds).ToListAsync(cancellationToken).ConfigureAwait(false);
            var lots = await QueryLotBalances(
                context,
                query.Location,
                partNumbers,
                binIds).ToListAsync(cancellationToken).ConfigureAwait(false);

            var rows = new List<InventoryBinSerialLotRow>();
            AddSerialRows(rows, serials.Where(x => pageKeys.Contains(CreateBinReportKey(x.PartNumber, x.BinId))));
            AddLotRows(rows, lots.Where(x => pageKeys.Contains(CreateBinReportKey(x.PartNumber, x.BinId))));

            // Item mode sorts by part number, then bin code, then serial or lot number. Any other
            // mode sorts by bin code first, then part number, then number.
            return rows
                .OrderBy(x => query.SelectionMode == InventoryBinSelectionMode.Item
                    ? GetSerialLotPartNumber(x)
                    : x.BinCode)
                .ThenBy(x => query.SelectionMode == InventoryBinSelectionMode.Item
                    ? x.BinCode
                    : GetSerialLotPartNumber(x))
                .ThenBy(GetSerialLotNumber)
                .ToArray();
        }

        /// <summary>
        /// Joins part number, bin code and bin id with U+001F, turning null text into empty, then
        /// encodes the UTF-8 bytes as Base64. For example, part "P1", bin "A-01" and id 42 give the
        /// string "P1", U+001F, "A-01", U+001F, "42" before encoding.
        /// </summary>
        private static string EncodeBinReportCursor(BinReportBalanceProjection row)
        {
            var raw = string.Join("\u001F", new[]
            {
                row.PartNumber ?? string.Empty,
                row.BinCode ?? string.Empty,
                row.BinId.ToString(CultureInfo.InvariantCulture)
            });
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(raw));
        }

        /// <summary>
        /// A null or blank token returns null, meaning no cursor, so the report starts from the
        /// beginning. Empty parts decode as empty strings, never as null.
        /// </summary>
        private static BinReportCursor DecodeBinReportCursor(string token)
        {
            if (string.IsNullOrWhiteSpace(token)) return null;

            try
            {
                // Convert.FromBase64String throws FormatException on bad Base64. That case lands
                // in the catch below together with the shape check.
                var parts = Encoding.UTF8.GetString(Convert.FromBase64String(token)).Split('\u001F');
                // The token must split into exactly three parts, and the third must parse as an
                // invariant-culture integer. "42" passes, while "4.2" or a two-part token is
                // rejected.
                if (parts.Length != 3 || !long.TryParse(parts[2], NumberStyles.Integer,
                    CultureInfo.InvariantCulture, out var binId))
                {
                    throw new FormatException();
                }

                return new BinReportCursor
                {
                    PartNumber = parts[0],
                    BinCode = parts[1],
                    BinId = binId
                };
            }
            catch (Exception ex) when (ex is FormatException || ex is ArgumentException)
            {
                // Callers see every decoding failure as one ArgumentException naming the token
                // parameter, with the original error kept as the inner exception.
                throw new ArgumentException(
                    "The inventory-bin report continuation token is invalid.",
                    nameof(token),
                    ex);
            }
        }

        /// <summary>
        /// Returns balances in batch order and does not sort them. If SelectAll is false and the
        /// active list is empty, no batch is produced and the result is empty.
        /// </summary>
        private static async Task<List<BinReportBalanceProjection>> LoadBinReportBalancesAsync(
            GalsaVikContext context,
            InventoryBinReportQuery query,
            string[] partNumbers,
            long[] binIds,
            CancellationToken cancellationToken)
        {
            var results = new List<BinReportBalanceProjection>();
            if (ShouldSelectAll(query, partNumbers, binIds))
            {
                results.AddRange(await QueryBinReportBalances(
                    context,
                    query,
                    partNumbers: null,
                    binIds: null).ToListAsync(cancellationToken).ConfigureAwait(false));
                return results;
            }

            // Only the list for the active mode is used as a filter. In item mode binIds is
            // ignored, and in other modes partNumbers is ignored.
            if (query.SelectionMode == InventoryBinSelectionMode.Item)
            {
                foreach (var batch in Batch(partNumbers))
                {
                    results.AddRange(await QueryBinReportBalances(
                        context,
                        query,
                        partNumbers: batch,
                        binIds: null).ToListAsync(cancellationToken).ConfigureAwait(false));
                }
            }
            else
            {
                foreach (var batch in Batch(binIds))
                {
                    results.AddRange(await QueryBinReportBalances(
                        context,
                        query,
                        partNumbers: null,
                        binIds: batch).ToListAsync(cancellationToken).ConfigureAwait(false));
                }
            }

            return results;
        }

        /// <summary>
        /// Sums movement quantities per part and bin key into one case-insensitive dictionary
        /// shared across all batches.
        /// </summary>
        private static async Task<Dictionary<string, decimal>> LoadBinReportMovementsAsync(
            GalsaVikContext context,
            InventoryBinReportQuery query,
            string[] partNumbers,
            long[] binIds,
            CancellationToken cancellationToken)
        {
            var results = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);
            // Drops any time on AsAtDate and moves to the last tick of that day, so the cutoff
            // covers the whole as-at date.
            var asAt = query.AsAtDate.Date.AddDays(1).AddTicks(-1);
            if (ShouldSelectAll(query, partNumbers, binIds))
            {
                MergeMovements(results, await QueryBinReportMovements(
                    context,
                    query.Location,
                    asAt,
                    partNumbers: null,
                    binIds: null).ToListAsync(cancellationToken).ConfigureAwait(false));
                return results;
            }

            if (query.SelectionMode == InventoryBinSelectionMode.Item)
            {
                foreach (var batch in Batch(partNumbers))
                {
                    MergeMovements(results, await QueryBinReportMovements(
                        context,
                        query.Location,
                        asAt,
                        partNumbers: batch,
                        binIds: null).ToListAsync(cancellationToken).ConfigureAwait(false));
                }
            }
            else
            {
                foreach (var batch in Batch(binIds))
                {
                    MergeMovements(results, await QueryBinReportMovements(
                        context,
                        query.Location,
                        asAt,
                        partNumbers: null,
                        binIds: batch).ToListAsync(cancellationToken).ConfigureAwait(false));
                }
            }

            return results;
        }

        /// <summary>
        /// Loads serial and lot rows for the full selection rather than one page. No key filter is
        /// needed here because each query filters on one dimension only. Rows are sorted the same
        /// way as in the page version.
        /// </summary>
        private static async Task<IReadOnlyList<InventoryBinSerialLotRow>> LoadBinReportSerialLotsAsync(
            GalsaVikContext context,
            InventoryBinReportQuery query,
            string[] partNumbers,
            long[] binIds,
            CancellationToken cancellationToken)
        {
            var results = new List<InventoryBinSerialLotRow>();
            if (ShouldSelectAll(query, partNumbers, binIds))
            {
                AddSerialRows(results, await QuerySerialBalances(
                    context,
                    query.Location,
                    partNumbers: null,
                    binIds: null).ToListAsync(cancellationToken).ConfigureAwait(false));
                AddLotRows(results, await QueryLotBalances(
                    context,
                    query.Location,
                    partNumbers: null,
                    binIds: null).ToListAsync(cancellationToken).ConfigureAwait(false));
            }
            else if (query.SelectionMode == InventoryBinSelectionMode.Item)
            {
                foreach (var batch in Batch(partNumbers))
                {
                    AddSerialRows(results, await QuerySerialBalances(
                        context,
                        query.Location,
                        partNumbers: batch,
                        binIds: null).ToListAsync(cancellationToken).ConfigureAwait(false));
                    AddLotRows(results, await QueryLotBalances(
                        context,
                        query.Location,
                        partNumbers: batch,
                        binIds: null).ToListAsync(cancellationToken).ConfigureAwait(false));
                }
            }
            else
            {
                foreach (var batch in Batch(binIds))
                {
                    AddSerialRows(results, await QuerySerialBalances(
                        context,
                        query.Location,
                        partNumbers: null,
                        binIds: batch).ToListAsync(cancellationToken).ConfigureAwait(false));
                    AddLotRows(results, await QueryLotBalances(
                        context,
                        query.Location,
                        partNumbers: null,
                        binIds: batch).ToListAsync(cancellationToken).ConfigureAwait(false));
                }
            }

            return results
                .OrderBy(x => query.SelectionMode == InventoryBinSelectionMode.Item
                    ? GetSerialLotPartNumber(x)
                    : x.BinCode)
                .ThenBy(x => query.SelectionMode == InventoryBinSelectionMode.Item
                    ? x.BinCode
                    : GetSerialLotPartNumber(x))
                .ThenBy(GetSerialLotNumber)
                .ToArray();
        }

        /// <summary>
        /// True only when the SelectAll flag is set and the list for the active mode is empty. For
        /// example, item mode with SelectAll and three part numbers returns false, so only those
        /// three are queried. The active list must not be null.
        /// </summary>
        private static bool ShouldSelectAll(
            InventoryBinReportQuery query,
            string[] partNumbers,
            long[] binIds)
        {
            if (!query.SelectAll) return false;
            return query.SelectionMode == InventoryBinSelectionMode.Item
                ? partNumbers.Length == 0
                : binIds.Length == 0;
        }

        /// <summary>
        /// Maps each serial projection into a report row. The projection's Number becomes
        /// SerialNumber, and a null dimension becomes an empty string.
        /// </summary>
        private static void AddSerialRows(
            ICollection<InventoryBinSerialLotRow> target,
            IEnumerable<SerialBalanceProjection> rows)
        {
            foreach (var row in rows)
            {
                target.Add(new InventoryBinSerialLotRow(
                    row.BinCode,
                    new InventorySerialBalanceDetails
                    {
                        Balance = new InventorySerialBalanceRecord
                        {
                            PartNumber = row.PartNumber,
                            SerialNumber = row.Number,
                            Location = row.Location,
                            BinId = row.BinId,
                            Quantity = row.Quantity
                        },
                        DimensionExists = row.DimensionExists,
                        Dimension = row.Dimension ?? string.Empty
                    }));
            }
        }

        /// <summary>
        /// Maps each lot projection into a report row. ExpiryDate is copied only when HasExpiryDate
        /// is set and is null otherwise, so a stored date without the flag is dropped.
        /// </summary>
        private static void AddLotRows(
            ICollection<InventoryBinSerialLotRow> target,
            IEnumerable<LotBalanceProjection> rows)
        {
            foreach (var row in rows)
            {
                target.Add(new InventoryBinSerialLotRow(
                    row.BinCode,
                    new InventoryLotBalanceDetails
                    {
                        Balance = new InventoryLotBalanceRecord
                        {
                            PartNumber = row.PartNumber,
                            LotNumber = row.Number,
                            Location = row.Location,
                            BinId = row.BinId,
                            Quantity = row.Quantity
                        },
                        HasExpiryDate = row.HasExpiryDate,
                        ExpiryDate = row.HasExpiryDate ? row.ExpiryDate : (DateTime?)null
                    }));
            }
        }

        /// <summary>
        /// Details is expected to be serial or lot details. Any other type fails the cast with an
        /// InvalidCastException.
        /// </summary>
        private static string GetSerialLotPartNumber(InventoryBinSerialLotRow row)
        {
            var serial = row.Details as InventorySerialBalanceDetails;
            if (serial != null) return serial.Balance.PartNumber;
            return ((InventoryLotBalanceDetails)row.Details).Balance.PartNumber;
        }

        /// <summary>
        /// Returns the serial number for serial rows and the lot number otherwise. This value is
        /// the last sort key in both loaders.
        /// </summary>
        private static string GetSerialLotNumber(InventoryBinSerialLotRow row)
        {
            var serial = row.Details as InventorySerialBalanceDetails;
            if (serial != null) return serial.Balance.SerialNumber;
            return ((InventoryLotBalanceDetails)row.Details).Balance.LotNumber;
        }

        /// <summary>
        /// Reads the bin id from whichever details type the row carries, using the same
        /// serial-then-lot check as the part number helper.
        /// </summary>
        private static long GetSerialLotBinId(InventoryBinSerialLotRow row)
        {
            var serial = row.Details as InventorySerialBalanceDetails;
            if (serial != null) return serial.Balance.BinId;
            return ((InventoryLotBalanceDetails)row.Details).Balance.BinId;
        }

        /// <summary>
        /// Lazily yields consecutive slices of at most ReportSelectionBatchSize items. With a size
        /// of 500, for example, 1200 values give slices of 500, 500 and 200. An empty array yields
        /// nothing.
        /// </summary>
        private static IEnumerable<T[]> Batch<T>(T[] values)
        {
            for (var index = 0; index < values.Length; index += ReportSelectionBatchSize)
            {
                yield return values.Skip(index).Take(ReportSelectionBatchSize).ToArray();
            }
        }

        /// <summary>
        /// Adds each movement's quantity to any existing total for its key. A part and bin seen in
        /// several results is summed rather than overwritten.
        /// </summary>
        private static void MergeMovements(
            IDictionary<string, decimal> target,
            IEnumerable<BinReportMovementProjection> movements)
        {
            foreach (var movement in movements)
            {
                var key = CreateBinReportKey(movement.PartNumber, movement.BinId);
                target[key] = target.TryGetValue(key, out var existing)
                    ? existing + movement.Quantity
                    : movement.Quantity;
            }
        }

        /// <summary>
        /// A null dictionary or a missing key gives 0, so a balance with no movements reports zero.
        /// </summary>
        private static decimal GetMovementQuantity(
            IReadOnlyDictionary<string, decimal> movements,
            string partNumber,
            long binId)
        {
            if (movements == null) return 0m;
            return movements.TryGetValue(CreateBinReportKey(partNumber, binId), out var quantity)
                ? quantity
                : 0m;
        }

        /// <summary>
        /// For example, "P1" with bin 42 gives "P1", U+001F, "42". The separator keeps the two
        /// fields apart, so "P1" with bin 42 and "P14" with bin 2 get different keys. A null part
        /// number concatenates as empty.
        /// </summary>
        private static string CreateBinReportKey(string partNumber, long binId)
        {
            return partNumber + "\u001F" + binId.ToString(CultureInfo.InvariantCulture);
        }

        public async Task<IReadOnlyList<InventoryBalanceSnapshot>> GetBalanceSnapshotsAsync(
            CancellationToken cancellationToken)
        {
            // The context is disposed only after the awaited overload finishes, so it stays open
            // while the query runs.
            using (var context = _connectionProvider.CreateContext())
            {
                return await GetBalanceSnapshotsAsync(context, cancellationToken).ConfigureAwait(false);
            }
        }
    }
}
