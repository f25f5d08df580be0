/*
 * Sums available bin quantities per part number from the inventory store, optionally limited to
 * one location, and returns them in a case-insensitive dictionary; parts with no balance rows are
 * absent from the result.
 */
namespace MELRONIX.Infrastructure.Data.Persistence
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    using Microsoft.EntityFrameworkCore;

    using MELRONIX.Domain.Persistence.Inventory.Reports;

    internal sealed partial class InventoryDataAccess
    {
        public async Task<IReadOnlyDictionary<string, decimal>> GetAvailableQtyForPartsAsync(
            string location,
            IReadOnlyCollection<string> partNumbers,
            CancellationToken cancellationToken)
        {
            if (partNumbers == null)
            {
                throw new ArgumentNullException(nameof(partNumbers));
            }

            // Blank entries are dropped and the rest are trimmed and deduplicated ignoring case,
            // so "abc " and "ABC" become one lookup value.
            var parts = partNumbers
                .Where(static x => !string.IsNullOrWhiteSpace(x))
                .Select(static x => x.Trim())
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToArray();

            // Returning early means no context is opened when nothing remains to look up.
            if (parts.Length == 0)
            {
                return new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);
            }

            using var context = _connectionProvider.CreateContext();

            // Rows are read without tracking, filtered by part and by location (unless location is
            // empty), then grouped so each part yields one summed total.
            var records = await context.InventoryBinBalances
                .AsNoTracking()
                .Where(x => parts.Contains(x.PartNumber)
                            && (location == string.Empty || x.Location == location))
                .GroupBy(x => x.PartNumber)
                .Select(x => new
                {
                    PartNumber = x.Key,
                    Available = x.Sum(y => y.Available)
                })
                .ToListAsync(cancellationToken)
                .ConfigureAwait(false);

            return records.ToDictionary(
                x => x.PartNumber,
                x => x.Available,
                StringComparer.OrdinalIgnoreCase);
        }
    }
}
