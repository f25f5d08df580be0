/*
 * Repairs inventory in two steps. PreviewAsync returns the findings, and ApplyAsync then receives
 * the findings the caller approved.
 */
using MELRONIX.Application.DTOs.Responses.Inventory.Maintenance;

namespace MELRONIX.Application.IServices.Inventory.Maintenance;

public interface IInventoryIntegrityService
{
    Task<InventoryRepairPreview> PreviewAsync(CancellationToken cancellationToken = default);

    Task<InventoryRepairApplyResult> ApplyAsync(
        IReadOnlyList<InventoryRepairFinding> approvedFindings,
        CancellationToken cancellationToken = default);
}
