/*
 * Lists and saves departments by handing each call to a MaintenanceDataAccess created once in the
 * constructor from the connection provider. The repository keeps no other state.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Models.GeneralLedger.Maintenance;
using MELRONIX.Domain.Persistence.GeneralLedger.Maintenance;
using MELRONIX.Domain.Repositories.GeneralLedger.Maintenance;
using MELRONIX.Infrastructure.Data.Persistence;

namespace MELRONIX.Infrastructure.Repository.GeneralLedger.Maintenance;

/// <summary>Thin async adapter for department maintenance.</summary>
public sealed class DepartmentRepository : IDepartmentRepository
{
    private readonly MaintenanceDataAccess _data;

    public DepartmentRepository(IDbConnectionProvider provider)
    {
        _data = new MaintenanceDataAccess(provider ?? throw new ArgumentNullException(nameof(provider)));
    }

    public Task<IReadOnlyList<DepartmentModel>> GetDepartmentsAsync(CancellationToken cancellationToken)
        => _data.GetDepartmentsAsync(cancellationToken);

    /// <summary>
    /// The progress reporter and cancellation token go to the data layer as given, so any progress
    /// reports come from MaintenanceDataAccess, not from this class.
    /// </summary>
    public Task SaveDepartmentAsync(
        DepartmentModel department,
        IProgress<MaintenanceProgress> progress,
        CancellationToken cancellationToken)
        => _data.SaveDepartmentAsync(department, progress, cancellationToken);
}
