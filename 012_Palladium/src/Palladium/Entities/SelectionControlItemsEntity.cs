/*
 * Eight independent boolean flags. IsAll does not set or clear the others, so any combination can
 * be true at once.
 */
namespace Palladium.Entities
{
    public class SelectionControlItemsEntity:BaseEntity
    {
        public bool IsAssets { get; set; }
        public bool IsCategory { get; set; }
        public bool IsAccountSets { get; set; }
        public bool IsItems { get; set; }
        public bool IsService { get; set; }
        public bool IsBuyout { get; set; }
        public bool IsAll { get; set; }
        public bool IsManufacturedItems { get; set; }
    }
}
