/*
 * Reads balance snapshots and applies a list of repair findings, returning an apply result.
 * Nothing here creates the findings, so the caller builds them between the two calls.
 */
using MELRONIX.Domain.Persistence.Inventory.Maintenance;

namespace MELRONIX.Domain.Repositories.Inventory.Maintenance
{
    public interface IInventoryIntegrityRepository
    {
        Task<IReadOnlyList<InventoryBalanceSnapshot>> GetBalanceSnapshotsAsync(
            CancellationToken cancellationToken);

        Task<InventoryRepairApplyResult> ApplyRepairsAsync(
            IReadOnlyList<InventoryRepairFinding> findings,
            CancellationToken cancellationToken);
    }
}
