/*
 * Answers two item-maintenance questions. Whether a part number can be deleted is delegated to
 * InventoryDataAccess. Which tax names are linked to a part is read directly through an EF Core
 * context. Both paths use the same connection provider.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using MELRONIX.Domain.Repositories.Inventory.Maintenance;
using MELRONIX.Infrastructure.Data.Persistence;

namespace MELRONIX.Infrastructure.Repository.Inventory.Maintenance;

public sealed class InventoryItemMaintenanceRepository : IInventoryItemMaintenanceRepository
{
    private readonly IDbConnectionProvider _connectionProvider;
    private readonly InventoryDataAccess _data;

    public InventoryItemMaintenanceRepository(IDbConnectionProvider connectionProvider)
    {
        _connectionProvider = connectionProvider;
        _data = new InventoryDataAccess(connectionProvider ?? throw new ArgumentNullException(nameof(connectionProvider)));
    }

    public Task<bool> CanDeleteItemAsync(string partNumber, CancellationToken cancellationToken)
        => _data.CanDeleteItemAsync(partNumber, cancellationToken);

    public async Task<System.Collections.Generic.IEnumerable<string>> GetInventoryTaxNamesAsync(
        string partNumber,
        CancellationToken cancellationToken)
    {
        // Each call creates and disposes its own context, and AsNoTracking keeps this read-only
        // query from attaching entities to it.
        using var context = _connectionProvider.CreateContext();

        // A part with no tax rows yields an empty list, not null.
        return await context.InventoryTaxes
            .AsNoTracking()
            .Where(x => x.PartNumber == partNumber)
            .Select(x => x.TaxName)
            .ToListAsync(cancellationToken)
            .ConfigureAwait(false);
    }
}
