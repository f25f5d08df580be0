/*
 * Holds the same vendor item fields as strings, including numeric and yes/no values such as
 * WarrantyDays, Price and Preferred; nothing here converts or checks them.
 */
namespace Palladium.Entities
{
    public class InvVendorMappingEntity : BaseEntity
    {
        public InvVendorMappingEntity()
        {

        }
        public string VendorNamePK { get; set; }
        public string PartNumber { get; set; }
        public string VendorName { get; set; }
        public string ItemCode { get; set; }
        public string ItemDescription { get; set; }
        public string WarrantyDays { get; set; }
        public string Price { get; set; }
        public string Local { get; set; }
        public string DiscountPercentage { get; set; }
        public string LandedCostFactor { get; set; }
        public string Preferred { get; set; }
        public string Unit { get; set; }
    }
}
