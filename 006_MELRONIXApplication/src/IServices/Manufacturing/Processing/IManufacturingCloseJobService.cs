/*
 * Declares one synchronous call that maps a quantity-recalculation request to its result, with no
 * Task or cancellation token, unlike the other services here.
 */
using MELRONIX.Application.DTOs.Requests.Manufacturing.Processing;
using MELRONIX.Application.DTOs.Responses.Manufacturing.Processing;

namespace MELRONIX.Application.IServices.Manufacturing.Processing
{
    public interface IManufacturingCloseJobService
    {
        ManufacturingCloseJobQuantityRecalcResult RecalculateAfterQuantityChange(ManufacturingCloseJobQuantityRecalcRequest request);
    }
}
