/*
 * Lists departments and saves one department, asynchronously.
 */
using MELRONIX.Application.DTOs.Responses.GeneralLedger.Maintenance;
using MELRONIX.Domain.Models.GeneralLedger.Maintenance;

namespace MELRONIX.Application.IServices.GeneralLedger.Maintenance;

public interface IDepartmentService
{
    Task<IReadOnlyList<DepartmentModel>> GetDepartmentsAsync(
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The progress reporter is optional and defaults to null, so callers may omit progress
    /// updates.
    /// </summary>
    Task SaveDepartmentAsync(
        DepartmentModel department,
        IProgress<MaintenanceProgress>? progress = null,
        CancellationToken cancellationToken = default);
}
