using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Responses.GeneralLedger.Maintenance;
using MELRONIX.Application.IServices.GeneralLedger.Maintenance;
using MELRONIX.Domain.Models.GeneralLedger.Maintenance;
using MELRONIX.Domain.Repositories.GeneralLedger.Maintenance;
using MELRONIX.Infrastructure.Mapping;

namespace MELRONIX.Infrastructure.Service.GeneralLedger.Maintenance
{
    /// <summary>
    /// DepartmentService provides the Application port for department maintenance. The adapter delegates every operation to an implementation of IDepartmentRepository.
    /// </summary>
    public sealed class DepartmentService : IDepartmentService
    {
        /// <summary>
        /// Only data source for department reads and saves.
        /// </summary>
        private readonly IDepartmentRepository _repository;

        /// <summary>
        /// Constructs a new DepartmentService instance by storing the repository dependency.
        /// </summary>
        /// <param name="repository">Repository contract IDepartmentRepository implemented by the infrastructure adapter.</param>
        public DepartmentService(IDepartmentRepository repository)
        {
            // Fails at construction so the service cannot exist without a repository.
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
        }

        /// <summary>
        /// Executes the GetDepartmentsAsync operation for the DepartmentService class.
        /// </summary>
        /// <param name="cancellationToken">Cooperative cancellation token propagated to database, file, network, or long-running operations where supported.</param>
        /// <returns>Task representing the asynchronous result.</returns>
        public Task<IReadOnlyList<DepartmentModel>> GetDepartmentsAsync(CancellationToken cancellationToken = default)
        {
            return _repository.GetDepartmentsAsync(cancellationToken);
        }

        /// <summary>
        /// Executes the SaveDepartmentAsync operation for the DepartmentService class.
        /// </summary>
        /// <param name="department">Value consumed by SaveDepartmentAsync.</param>
        /// <param name="progress">Value consumed by SaveDepartmentAsync.</param>
        /// <param name="cancellationToken">Cooperative cancellation token propagated to database, file, network, or long-running operations where supported.</param>
        /// <returns>Task representing the asynchronous result.</returns>
        public Task SaveDepartmentAsync(
            DepartmentModel department,
            IProgress<MaintenanceProgress> progress = null,
            CancellationToken cancellationToken = default)
        {
            if (department == null) throw new ArgumentNullException(nameof(department));
            // A blank description is rejected before any save work begins.
            if (string.IsNullOrWhiteSpace(department.Description))
                throw new ArgumentException("Department description is required.", nameof(department));
            // The repository reports persistence progress objects, so each report is mapped to the
            // Application DTO before it reaches the caller's progress handler. A null progress
            // stays null so nothing is reported.
            IProgress<MELRONIX.Domain.Persistence.GeneralLedger.Maintenance.MaintenanceProgress> persistenceProgress =
                progress == null
                    ? null
                    : new Progress<MELRONIX.Domain.Persistence.GeneralLedger.Maintenance.MaintenanceProgress>(
                        p => progress.Report(ServiceBoundaryMap.ToDto<MaintenanceProgress>(p)));
            return _repository.SaveDepartmentAsync(department, persistenceProgress, cancellationToken);
        }
    }
}
