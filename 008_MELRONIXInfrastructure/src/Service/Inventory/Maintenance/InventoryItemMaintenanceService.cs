using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.IServices.Inventory.Maintenance;
using MELRONIX.Domain.Repositories.Inventory.Maintenance;

namespace MELRONIX.Infrastructure.Service.Inventory.Maintenance
{
    /// <summary>
    /// Infrastructure implementation of inventory item maintenance workflow capabilities.
    /// </summary>
    public sealed class InventoryItemMaintenanceService : IInventoryItemMaintenanceService
    {
        /// <summary>
        /// Only data source for the item maintenance checks.
        /// </summary>
        private readonly IInventoryItemMaintenanceRepository _repository;

        /// <summary>
        /// Constructs a new InventoryItemMaintenanceService instance by storing the repository dependency.
        /// </summary>
        /// <param name="repository">Repository contract IInventoryItemMaintenanceRepository implemented by the infrastructure adapter.</param>
        public InventoryItemMaintenanceService(IInventoryItemMaintenanceRepository repository)
        {
            // Fails at construction so the service cannot exist without a repository.
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
        }

        /// <summary>
        /// Executes the CanDeleteItemAsync operation for the InventoryItemMaintenanceService class.
        /// </summary>
        /// <param name="partNumber">Value consumed by CanDeleteItemAsync.</param>
        /// <param name="cancellationToken">Cooperative cancellation token propagated to database, file, network, or long-running operations where supported.</param>
        /// <returns>Task representing the asynchronous result.</returns>
        public Task<bool> CanDeleteItemAsync(string partNumber, CancellationToken cancellationToken = default)
        {
            // A blank part number is rejected here so the repository is never asked about an empty
            // key.
            if (string.IsNullOrWhiteSpace(partNumber))
                throw new ArgumentException("Part number is required.", nameof(partNumber));
            return _repository.CanDeleteItemAsync(partNumber, cancellationToken);
        }

        /// <summary>
        /// Executes the GetInventoryTaxNamesAsync operation for the InventoryItemMaintenanceService class.
        /// </summary>
        /// <param name="partNumber">Value consumed by GetInventoryTaxNamesAsync.</param>
        /// <param name="cancellationToken">Cooperative cancellation token propagated to database, file, network, or long-running operations where supported.</param>
        /// <returns>Task representing the asynchronous result.</returns>
        public async Task<IEnumerable<string>> GetInventoryTaxNamesAsync(string partNumber, CancellationToken cancellationToken = default)
        {
            // Same part number rule as the delete check.
            if (string.IsNullOrWhiteSpace(partNumber))
                throw new ArgumentException("Part number is required.", nameof(partNumber));
            return await _repository.GetInventoryTaxNamesAsync(partNumber, cancellationToken);
        }
    }
}
