/*
 * Declares one asynchronous call that takes a WorkshopProcessRequest and returns only a Task, so
 * the contract carries no result value.
 */
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Requests.Workshop.Processing;

namespace MELRONIX.Application.IServices.Workshop.Processing
{
    public interface IWorkshopService
    {
        Task ValidateInventoryAvailabilityAsync(WorkshopProcessRequest request, CancellationToken cancellationToken = default);
    }
}
