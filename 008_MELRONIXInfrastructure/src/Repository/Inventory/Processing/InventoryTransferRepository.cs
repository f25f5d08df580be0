/*
 * Checks whether an item is an active stock item with an active balance at a given location. The
 * item may be found by part number or by either bar code. The check runs as one join query on a
 * fresh EF Core context per call.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using MELRONIX.Domain.Repositories.Inventory.Processing;
using MELRONIX.Infrastructure.Data.Persistence;

namespace MELRONIX.Infrastructure.Repository.Inventory.Processing;

public sealed class InventoryTransferRepository : IInventoryTransferRepository
{
    /// <summary>
    /// Items of any other ItemType never count as active at a location.
    /// </summary>
    private const byte StockItemType = 1;
    private readonly IDbConnectionProvider _connectionProvider;

    public InventoryTransferRepository(IDbConnectionProvider connectionProvider)
    {
        _connectionProvider = connectionProvider ?? throw new ArgumentNullException(nameof(connectionProvider));
    }

    public async Task<bool> IsItemActiveAtLocationAsync(
        string partNumberOrBarCode,
        string location,
        CancellationToken cancellationToken = default)
    {
        // Blank input returns false without opening a context.
        if (string.IsNullOrWhiteSpace(partNumberOrBarCode) || string.IsNullOrWhiteSpace(location))
            return false;

        using var context = _connectionProvider.CreateContext();
        // The join on PartNumber pairs each item with its location balances, so an item matched by
        // bar code passes only if its own balance row at that location is active. AnyAsync stops
        // at the first match.
        return await context.InventoryItems.AsNoTracking()
            .Join(
                context.InventoryLocationBalances.AsNoTracking(),
                item => item.PartNumber,
                balance => balance.PartNumber,
                (item, balance) => new { item, balance })
            .Where(x =>
                (x.item.PartNumber == partNumberOrBarCode ||
                 x.item.BarCode == partNumberOrBarCode ||
                 x.item.BarCode2 == partNumberOrBarCode) &&
                x.item.ItemType == StockItemType &&
                !x.item.IsInactive &&
                !x.balance.IsInactive &&
                x.balance.Location == location)
            .Select(x => x.item.PartNumber)
            .AnyAsync(cancellationToken)
            .ConfigureAwait(false);
    }
}
