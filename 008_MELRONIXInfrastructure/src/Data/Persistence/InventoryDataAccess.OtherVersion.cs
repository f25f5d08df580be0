/*
 * Reads and writes inventory data for InventoryDataAccess. Most reads hand the serialization
 * schema (an empty string when none is set), a SQL text and a query callback to the shared
 * _executor, which runs the callback against its connection. Quantity reads turn rows into
 * case-insensitive dictionaries keyed by part number, or by part number and location. Two methods
 * instead take the caller's open SqlConnection and SqlTransaction, so their commands join that
 * transaction. The Entity Framework reads open one context per call, read without tracking and
 * dispose the context once the rows are loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using MELRONIX.Domain.Persistence.Inventory.Reports;
using MELRONIX.Domain.Persistence.Inventory.Maintenance;


namespace MELRONIX.Infrastructure.Data.Persistence
{
    internal sealed partial class InventoryDataAccess
    {
        /// <summary>
        /// Maps each part number to its closed-location quantity, ignoring case, so a lookup for
        /// "ab-1" finds a row for "AB-1"; two rows whose part numbers differ only in case make
        /// ToDictionary throw ArgumentException.
        /// </summary>
        private async Task<IReadOnlyDictionary<string, decimal>> ReadClosedLocationQuantitiesAsync(string location, IReadOnlyCollection<string> partNumbers, CancellationToken cancellationToken)
        {
            // The part numbers are copied to an array because the Codes parameter is bound as a
            // list of values.
            var rows = await _executor.ExecuteAsync(
                _serializationSchema ?? string.Empty,
                InventorySql.Current.InventoryClosedLocationQuantitiesSql,
                connection => connection.QueryAsync<LocationPartQuantityRow>(InventorySql.Current.InventoryClosedLocationQuantitiesSql, new { Location = location, Codes = partNumbers.ToArray() }),
                cancellationToken: cancellationToken).ConfigureAwait(false);
            return rows.ToDictionary(x => x.PartNumber, x => x.Quantity, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The query's Location, Bin, PartNumber and Set properties become SQL parameters of the
        /// same names.
        /// </summary>
        private async Task<IReadOnlyList<InventoryBinWorkingRow>> ReadBinWorkingRowsAsync(InventoryBinQuery query, CancellationToken cancellationToken)
        {
            return await _executor.ExecuteAsync(
                _serializationSchema ?? string.Empty,
                InventorySql.Current.InventoryBinWorkingSql,
                connection => connection.QueryAsync<InventoryBinWorkingRow>(InventorySql.Current.InventoryBinWorkingSql, new { query.Location, query.Bin, query.PartNumber, query.Set }),
                cancellationToken: cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Sums the undeleted quantity of one part in one bin per location, leaving out rows whose
        /// ids are in assignedIds, so only quantity not yet assigned is counted.
        /// </summary>
        private async Task<IReadOnlyDictionary<string, decimal>> ReadBinAssignedQuantitiesAsync(InventoryBinQuery query, long[] assignedIds, CancellationToken cancellationToken)
        {
            // With no ids there is nothing to exclude, so the id filter is left out and every
            // matching row is counted.
            var idFilter = assignedIds.Length == 0 ? string.Empty : " AND ib.IM_BIN_INVENTORY_ID NOT IN @AssignedIds";
            // Only a fixed clause is spliced into the text; bin, part, location and ids still
            // travel as parameters, and an empty @Location matches every location.
            var sql = @"
SELECT ib.PART_NUMBER AS PartNumber, ib.LOCATION AS Location, CAST(SUM(ib.QTY) AS decimal(19,5)) AS Quantity
FROM INVENTORY_BIN_MANAGEMENT ib
WHERE ib.DELETED = 0 AND ib.BIN = @Bin AND ib.PART_NUMBER = @PartNumber
  AND (@Location = '' OR ib.LOCATION = @Location)" + idFilter + @"
GROUP BY ib.PART_NUMBER, ib.LOCATION;
";
            var rows = await _executor.ExecuteAsync(_serializationSchema ?? string.Empty, sql,
                connection => connection.QueryAsync<LocationPartQuantityRow>(sql, new { query.Bin, query.PartNumber, query.Location, AssignedIds = assignedIds }),
                cancellationToken: cancellationToken).ConfigureAwait(false);
            // Keys join part and location with a pipe, so part "AB-1" at location "MAIN" is found
            // under "AB-1|MAIN" in any letter case.
            return rows.ToDictionary(x => x.PartNumber + "|" + x.Location, x => x.Quantity, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns undeleted tracking headers whose supply document GUID is in guids and whose
        /// journal date falls within the query's range.
        /// </summary>
        private async Task<IReadOnlyList<InventoryTrackingHeaderRecord>> ReadTrackingHeadersByGuidsAsync(InventoryLedgerQuery query, string[] guids, CancellationToken cancellationToken)
        {
            const string sql = @"
SELECT ISSUED_TRACK_ID AS TrackingId, SUPPLY_DOCUMENT_GUID AS DocumentGuid, JOURNAL_DATE AS JournalDate
FROM INVENTORY_TRACKING WHERE DELETED = 0 AND SUPPLY_DOCUMENT_GUID IN @Guids
  AND JOURNAL_DATE BETWEEN @From AND @Through;
";
            return await _executor.ExecuteAsync(_serializationSchema ?? string.Empty, sql,
                connection => connection.QueryAsync<InventoryTrackingHeaderRecord>(sql, new { Guids = guids, query.From, Through = query.Through.Date.AddDays(1).AddTicks(-1) }),
                cancellationToken: cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Builds a filter from the item code and description, then returns at most 100 matching
        /// parts.
        /// </summary>
        private async Task<IReadOnlyList<InventorySelectableItemRecord>> SearchCheckoutPartsAsync(InventoryBinSelectionQuery query, CancellationToken cancellationToken)
        {
            var whereClause = string.Empty;
            var parameters = new List<DbParameter>();

            // Each token of the value becomes its own parameter; the tokens of one column are
            // joined with OR, and the columns with AND.
            void AddLike(string column, string value)
            {
                var values = SearchTokens(value, _executor.Provider);
                // Names start at the current parameter count, so they never clash across calls: an
                // item code with two tokens gets @P0 and @P1, then a description with one token
                // gets @P2.
                var names = values.Select((_, i) => "@P" + (parameters.Count + i)).ToArray();
                for (var i = 0; i < values.Length; i++)
                    parameters.Add(_executor.Provider.CreateParameter(names[i], values[i]));
                whereClause += " AND (" + string.Join(" OR ", names.Select(name => _executor.Provider.RenderComparison(column, DatabaseOperator.ContainsText, name, DatabaseComparison.Ordinal))) + ")";
            }

            AddLike("i.IM_PART_NUMBER", query.ItemCode);
            AddLike("i.IM_DESCRIPTION", query.Description);
            // The row limit of 100 is rendered by the provider and also bound below as @Take.
            var searchsql = _executor.Provider.RenderLimit("SELECT TOP (@Take) CAST(i.IM_INVENTORY_ID AS varchar(36)) AS InventoryId, i.IM_PART_NUMBER AS PartNumber, i.IM_DESCRIPTION AS Description", 100);
            var sql = InventoryMaintenanceSql.CheckousePartSql(whereClause, searchsql);
            // The token parameters go in a separate list, next to the anonymous object that
            // carries only Take.
            return await _executor.ExecuteAsync(
                _serializationSchema ?? string.Empty,
                sql,
                connection => connection.QueryAsync<InventorySelectableItemRecord>(sql, new { Take = 100 }),
                parameters,
                cancellationToken).ConfigureAwait(false);

        }

        /// <summary>
        /// Runs the same closed-location query but keeps the rows as pairs, so repeated part
        /// numbers survive and the database's row order is kept.
        /// </summary>
        private async Task<IReadOnlyList<KeyValuePair<string, decimal>>> ReadRelatedLocationsAsync(string location, string[] parts, CancellationToken cancellationToken)
        {
            var rows = await _executor.ExecuteAsync(_serializationSchema ?? string.Empty, InventorySql.Current.InventoryClosedLocationQuantitiesSql,
                connection => connection.QueryAsync<LocationPartQuantityRow>(InventorySql.Current.InventoryClosedLocationQuantitiesSql, new { Location = location, Codes = parts }),
                cancellationToken: cancellationToken).ConfigureAwait(false);
            return rows.Select(x => new KeyValuePair<string, decimal>(x.PartNumber, x.Quantity)).ToArray();
        }

        /// <summary>
        /// Runs inside the caller's transaction and returns the part numbers linked to the given
        /// tracking ids, with blanks dropped, duplicates removed and the rest sorted, so "B", "A",
        /// " ", "B" becomes "A,B".
        /// </summary>
        private async Task<string> SecureInventoryAccountAsync(SqlConnection connection, SqlTransaction transaction, long[] currentTrackingIds, CancellationToken cancellationToken)
        {
            var sql = InventorySql.Current.InventoryAccountTrackedPartsSql;
            var parts = await connection.QueryAsync<string>(new CommandDefinition(sql, new { Ids = currentTrackingIds }, transaction, cancellationToken: cancellationToken)).ConfigureAwait(false);
            return string.Join(",", parts.Where(x => !string.IsNullOrWhiteSpace(x)).Distinct().OrderBy(x => x));
        }

        /// <summary>
        /// Returns balances at active locations whose on-hand quantity is not zero, negatives
        /// included, ordered by part and then by location.
        /// </summary>
        private async Task<IReadOnlyList<InventoryLocationBalanceRecord>> ReadActiveLocationBalancesAsync(CancellationToken cancellationToken)
        {
            using (var context = _connectionProvider.CreateContext())
            {
                // The array is fully read before the using block ends, so the context is not
                // disposed while the query is still running.
                return await context.InventoryLocationBalances
                    .AsNoTracking()
                    .Where(x => x.LocationStatus == InventoryConstants.ActiveFlag && x.OnHand != 0m)
                    .OrderBy(x => x.PartNumber).ThenBy(x => x.Location)
                    .ToArrayAsync(cancellationToken).ConfigureAwait(false);
            }
        }

        private async Task<IReadOnlyList<InventoryItemRecord>> ReadInventoryItemsBulkAsync(string[] parts, CancellationToken cancellationToken)
        {
            using (var context = _connectionProvider.CreateContext())
            {
                // The Contains call limits the read to the listed part numbers; an empty array
                // returns no items.
                return await context.InventoryItems.AsNoTracking().Where(x => parts.Contains(x.PartNumber)).ToArrayAsync(cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Writes one tracking header and then one line row per transaction line, all inside the
        /// caller's transaction, which the caller commits or rolls back.
        /// </summary>
        private async Task InsertInventoryTrackingLegacyAsync(SqlConnection connection, SqlTransaction sqlTransaction, InventoryUsageTransaction transaction, RecordMetadataInput metadata, string accountCode, CancellationToken cancellationToken)
        {
            var insertSql = InventorySql.Current.InventoryTrackingCreateSql;

            // The scalar result is taken as the new header's id and is used as TrackingId for
            // every line.
            var trackingId = await connection.ExecuteScalarAsync<long>(new CommandDefinition(insertSql, new
            {
                DocumentId = transaction.SupplyDocumentId,
                DocumentGuid = transaction.SupplyDocumentGuid,
                ReferenceNumber = transaction.ReferenceNumber,
                JournalType = transaction.JournalType,
                JournalDate = transaction.JournalDate,
                Location = transaction.Location,
                Bin = transaction.Bin,
                PartNumber = transaction.PartNumber,
                Action = transaction.Action,
                Quantity = transaction.Quantity,
                UnitValue = transaction.Unitvalue,
                TotalValue = transaction.Value,
                Description = transaction.Description,
                UserName = metadata.OperatorUserName,
                LastMaintUser = metadata.EffectiveOperatorUserName,
                Remarks = transaction.Remarks,
                AccountCode = accountCode,
                ImStatus = transaction.ReferenceSource,
                HasLocationTracking = transaction.HasLocationTracking ? "1" : "0",
                HasBinTracking = transaction.HasBinTracking ? "1" : "0",
                ImBatchId = transaction.ImBatchId,
                }, sqlTransaction, cancellationToken: cancellationToken)).ConfigureAwait(false);

            // A zero or negative id means no usable header, so the method throws before writing
            // any line rows.
            if (trackingId <= 0)
            {
                throw new InvalidOperationException(InventoryDocumentMessages.InvalidIssueTracking);
            }

            var lineSql = InventorySql.Current.InventoryTrackingLineCreateSql;

            // Lines are inserted one command at a time on the same connection and transaction,
            // each awaited before the next starts.
            foreach (var line in transaction.Lines)
            {
                await connection.ExecuteAsync(new CommandDefinition(lineSql, new
                {
                    TrackingId = trackingId,
                    LineNumber = line.LineNumber,
                    PartNumber = line.PartNumber,
                    Quantity = line.Quantity,
                    UnitValue = line.Unitvalue,
                    TotalValue = line.Value,
                    UserName = metadata.OperatorUserName,
                    LastMaintUser = metadata.EffectiveOperatorUserName,
                    BatchId = line.BatchId,
                    Description = line.Description,
                    Remarks = line.Remarks,
                    }, sqlTransaction, cancellationToken: cancellationToken)).ConfigureAwait(false);
            }
        }

    }
}
