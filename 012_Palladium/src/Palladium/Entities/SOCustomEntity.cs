/*
 * Plain record with customer, reference, remarks, item, quantity and price fields; no property
 * raises change notifications, and TotalPrice is stored as given rather than computed from
 * Quantity and CostPrice.
 */
#region


#endregion

namespace Palladium.Entities
{
    public class SOCustomEntity : BaseEntity
    {
        public SOCustomEntity()
        {
        }

        public string CustomerNumber { get; set; }
        public string CustomerDescription { get; set; }
        public string Reference { get; set; }
        public string Remarks { get; set; }
        public string ItemNumber { get; set; }
        public string ItemDescription { get; set; }
        public decimal Quantity { get; set; }
        public decimal CostPrice { get; set; }
        public decimal TotalPrice { get; set; }
    }
}
