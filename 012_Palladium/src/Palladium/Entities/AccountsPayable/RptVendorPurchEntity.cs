/*
 * Code and description pair whose Type byte marks a vendor or a category.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class RptVendorPurchEntity
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public byte Type { get; set; } //1=Vendor, 2=Category
    }
}
