/*
 * Registers a repository for closing manufacturing jobs that, as shown, has only an empty
 * constructor and no members.
 */
using MELRONIX.Domain.Repositories.Manufacturing.Processing;
using Microsoft.EntityFrameworkCore;
using System.Transactions;
namespace MELRONIX.Infrastructure.Repository.Manufacturing.Processing
{
    public sealed class ManufacturingCloseJobRepository : IManufacturingCloseJobRepository
    {
        public ManufacturingCloseJobRepository() { }
    }
}
