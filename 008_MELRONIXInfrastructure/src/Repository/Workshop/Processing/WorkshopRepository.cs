/*
 * Answers bin-quantity lookups for a set of part numbers at one location by forwarding them to an
 * InventoryDataAccess built from the injected connection provider.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Repositories.Workshop.Processing;
using MELRONIX.Infrastructure.Data.Persistence;

namespace MELRONIX.Infrastructure.Repository.Workshop.Processing
{
    public sealed class WorkshopRepository : IWorkshopRepository
    {
        private readonly InventoryDataAccess _data;

        public WorkshopRepository(IDbConnectionProvider connectionProvider)
        {
            // A null provider throws before InventoryDataAccess is constructed.
            _data = new InventoryDataAccess(connectionProvider ?? throw new ArgumentNullException(nameof(connectionProvider)));
        }

        public Task<IReadOnlyDictionary<string, decimal>> GetAvailableBinQuantitiesAsync(
            IReadOnlyCollection<string> partNumbers,
            string location,
            CancellationToken cancellationToken)
            => _data.GetAvailableQtyForPartsAsync(location, partNumbers, cancellationToken);
    }
}
