/*
 * Returns a new close-job service on each call, built with no arguments, so no connection string
 * or repository is wired here.
 */
using MELRONIX.Application.IServices.Manufacturing.Processing;
using MELRONIX.Infrastructure.Service.Manufacturing.Processing;

namespace MELRONIX.Infrastructure.Factory.Manufacturing.Processing
{
    public static class ManufacturingCloseJobServiceFactory
    {
        public static IManufacturingCloseJobService Create()
        {
            return new ManufacturingCloseJobService();
        }
    }
}
