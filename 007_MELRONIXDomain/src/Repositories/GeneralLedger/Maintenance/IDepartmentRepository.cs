/*
 * Lists departments and saves them one at a time. Saving reports MaintenanceProgress through the
 * supplied IProgress, so a caller can follow the save while it runs.
 */
using MELRONIX.Domain.Models.GeneralLedger.Maintenance;
using MELRONIX.Domain.Persistence.GeneralLedger.Maintenance;

namespace MELRONIX.Domain.Repositories.GeneralLedger.Maintenance;

public interface IDepartmentRepository
{
    Task<IReadOnlyList<DepartmentModel>> GetDepartmentsAsync(
        CancellationToken cancellationToken
    );

    Task SaveDepartmentAsync(
        DepartmentModel department,
        IProgress<MaintenanceProgress> progress,
        CancellationToken cancellationToken
    );
}
