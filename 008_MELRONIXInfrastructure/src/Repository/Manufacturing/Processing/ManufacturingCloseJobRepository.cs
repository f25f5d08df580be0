using MELRONIX.Domain.Models.Line.Work_Order;
using MELRONIX.Domain.Models.Line.Manufacturing;
using MELRONIX.Domain.Repositories.Manufacturing.Processing;
using Microsoft.EntityFrameworkCore;
using PallComLibTx;
using System.Transactions;
namespace MELRONIX.Infrastructure.Repository.Manufacturing.Processing
{
    public sealed class ManufacturingCloseJobRepository : IManufacturingCloseJobRepository
    {
        /// <summary>
        /// Parameterless constructor; the repository holds no injected state.
        /// </summary>
        public ManufacturingCloseJobRepository() { }
    }
}
