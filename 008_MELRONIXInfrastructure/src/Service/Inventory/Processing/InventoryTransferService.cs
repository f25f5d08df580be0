using System;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.IServices.Inventory.Processing;
using MELRONIX.Domain.Repositories.Inventory.Processing;

namespace MELRONIX.Infrastructure.Service.Inventory.Processing
{
    /// <summary>
    /// Infrastructure implementation of the inventory transfer workflow port.
    /// </summary>
    public sealed class InventoryTransferService : IInventoryTransferService
    {
        /// <summary>
        /// Only data source for the transfer checks; this service adds nothing beyond delegation.
        /// </summary>
        private readonly IInventoryTransferRepository _repository;

        /// <summary>
        /// Constructs a new InventoryTransferService instance by storing the repository dependency.
        /// </summary>
        /// <param name="repository">Repository contract IInventoryTransferRepository implemented by the infrastructure adapter.</param>
        public InventoryTransferService(IInventoryTransferRepository repository)
        {
            // Fails at construction so the service cannot exist without a repository.
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
        }

        /// <summary>
        /// Executes the IsItemActiveAtLocationAsync operation for the InventoryTransferService class.
        /// </summary>
        /// <param name="partNumberOrBarCode">Value consumed by IsItemActiveAtLocationAsync.</param>
        /// <param name="location">Value consumed by IsItemActiveAtLocationAsync.</param>
        /// <param name="cancellationToken">Cooperative cancellation token propagated to database, file, network, or long-running operations where supported.</param>
        /// <returns>Task representing the asynchronous result.</returns>
        public Task<bool> IsItemActiveAtLocationAsync(string partNumberOrBarCode, string location, CancellationToken cancellationToken = default)
        {
            // Part number or bar code and location are passed through unchecked; the repository
            // decides how a blank value is matched.
            return _repository.IsItemActiveAtLocationAsync(partNumberOrBarCode, location, cancellationToken);
        }
    }
}
