/*
 * Reads inventory balance snapshots and applies repair findings, both through one
 * InventoryDataAccess created from the connection provider. Findings are worked out from the
 * snapshots outside this class, which only carries them between the caller and the data layer.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Persistence.Inventory.Maintenance;
using MELRONIX.Domain.Repositories.Inventory.Maintenance;
using MELRONIX.Infrastructure.Data.Persistence;

namespace MELRONIX.Infrastructure.Repository.Inventory.Maintenance;

/// <summary>
/// Thin infrastructure adapter for integrity diagnosis and correction.
/// </summary>
public sealed class InventoryIntegrityRepository : IInventoryIntegrityRepository
{
    private readonly InventoryDataAccess _data;

    public InventoryIntegrityRepository(IDbConnectionProvider connectionProvider)
    {
        _data = new InventoryDataAccess(connectionProvider ?? throw new ArgumentNullException(nameof(connectionProvider)));
    }

    public Task<IReadOnlyList<InventoryBalanceSnapshot>> GetBalanceSnapshotsAsync(CancellationToken cancellationToken)
        => _data.GetBalanceSnapshotsAsync(cancellationToken);

    /// <summary>
    /// The findings list goes to the data layer as given, and the returned result reports what was
    /// applied there.
    /// </summary>
    public Task<InventoryRepairApplyResult> ApplyRepairsAsync(
        IReadOnlyList<InventoryRepairFinding> findings,
        CancellationToken cancellationToken)
        => _data.ApplyRepairsAsync(findings, cancellationToken);
}
