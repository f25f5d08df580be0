/*
 * One upsell part with totals, a Selling value and a QtyToUse. IsUseProportionateQty is a stored
 * flag, and no quantity is computed here.
 */
namespace Palladium.Entities
{
    public class UpsellItemEntity : BaseEntity
    {
        public string PartNumber { get; set; }

        public string PartDescription { get; set; }

        public decimal TotalQuantity { get; set; }

        public decimal TotalPrice { get; set; }

        public decimal QtyToUse { get; set; }

        public bool IsUseProportionateQty { get; set; }

        public decimal Selling { get; set; }
    }
}
