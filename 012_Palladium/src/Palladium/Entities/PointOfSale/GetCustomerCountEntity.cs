/*
 * Wraps a single integer count, which reads zero until assigned.
 */
namespace Palladium.Entities.PointOfSale
{
    public class GetCustomerCountEntity
    {
        public int CustomerCount { get; set; }
    }
}
