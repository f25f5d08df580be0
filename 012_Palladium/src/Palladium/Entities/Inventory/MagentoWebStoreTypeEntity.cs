/*
 * Holds B2B, B2C and both flags for a Magento webstore type, and nothing keeps the three flags
 * consistent.
 */
namespace Palladium.Entities.Inventory
{
    public class MagentoWebStoreTypeEntity : BaseEntity
    {
        public bool IsB2B { get; set; }
        public bool IsB2C { get; set; }
        public bool IsBoth { get; set; }
    }
}
