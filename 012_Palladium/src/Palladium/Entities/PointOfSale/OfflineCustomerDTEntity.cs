/*
 * Customer data held as one string, with a nullable sync flag.
 */
namespace Palladium.Entities.PointOfSale
{
    public class OfflineCustomerDTEntity
    {
        public int Id { get; set; }
        public string CustomerData { get; set; }

        public bool? IsSync { get; set; }
    }
}
