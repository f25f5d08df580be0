/*
 * Reads stock balances per bin, joined to their bin records, and filters them by part number,
 * location and search text, where an empty filter value matches every row. When the query asks for
 * unassigned bins and names a part, it also adds bins whose ids are absent from those results,
 * labelled with that part. Both queries share one context, and the combined list is sorted in
 * memory.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Transactions;
using MELRONIX.Domain.Persistence.Inventory.Reports;
using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Data.Persistence;

internal sealed partial class InventoryDataAccess
{
    public async Task<IReadOnlyList<InventoryBinResult>> GetInventoryBinsAsync(
        InventoryBinQuery query,
        CancellationToken cancellationToken)
    {
        // The context is disposed when the method returns, so both queries must finish before
        // then.
        using var context = _connectionProvider.CreateContext();

        // The join matches a balance to a bin only when both the bin id and the location agree.
        var results = await context.InventoryBinBalances
            .AsNoTracking()
            .Join(
                context.InventoryBins.AsNoTracking(),
                balance => new { balance.BinId, balance.Location },
                bin => new { bin.BinId, bin.Location },
                (balance, bin) => new { balance, bin })
            .Where(x =>
                (query.PartNumber == string.Empty || x.balance.PartNumber == query.PartNumber) &&
                (query.Location == string.Empty || x.balance.Location == query.Location) &&
                (query.SearchText == string.Empty ||
                 x.balance.PartNumber.Contains(query.SearchText) ||
                 x.balance.Location.Contains(query.SearchText) ||
                 x.bin.BinCode.Contains(query.SearchText)))
            .Select(x => new InventoryBinResult
            {
                BinId = x.balance.BinId,
                BinCode = x.bin.BinCode,
                PartNumber = x.balance.PartNumber,
                Location = x.balance.Location,
                Available = x.balance.Available,
                Allocated = x.balance.Allocated,
                OnHand = x.balance.OnHand,
                IsDefault = x.balance.IsDefault,
                IsAllowed = x.balance.IsAllowed
            })
            .ToListAsync(cancellationToken)
            .ConfigureAwait(false);

        // A part number is required because each added row carries it as its part.
        if (query.IncludeUnassignedBins && query.PartNumber != string.Empty)
        {
            // Turned into an array so the second query can use it for an id exclusion list; with
            // ids 3 and 7 found, those bins are skipped whatever their location.
            var assignedIds = results
                .Select(x => x.BinId)
                .ToArray();

            var unassignedBins = await context.InventoryBins
                .AsNoTracking()
                .Where(x =>
                    (query.Location == string.Empty || x.Location == query.Location) &&
                    (query.SearchText == string.Empty ||
                     x.Location.Contains(query.SearchText) ||
                     x.BinCode.Contains(query.SearchText)) &&
                    !assignedIds.Contains(x.BinId))
                .Select(x => new InventoryBinResult
                {
                    BinId = x.BinId,
                    BinCode = x.BinCode,
                    PartNumber = query.PartNumber,
                    Location = x.Location,

                    // New item-bin pairings are allowed by default.
                    IsAllowed = true
                })
                .ToListAsync(cancellationToken)
                .ConfigureAwait(false);

            // Added rows leave the quantities and default flag unset.
            results.AddRange(unassignedBins);
        }

        // Sorting happens after merging so the added bins sit among the assigned ones, not after
        // them.
        return results
            .OrderBy(x => x.Location)
            .ThenBy(x => x.BinCode)
            .ThenBy(x => x.PartNumber)
            .ToArray();
    }
}
