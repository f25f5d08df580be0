/*
 * Vendor category code with its description and an inactive flag, on BaseEntity.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class VendorCategoryEntity : BaseEntity
    {
        public string VendorCategory { get; set; }
        public string VendorCatDescription { get; set; }
        public bool Inactive { get; set; }
    }
}
