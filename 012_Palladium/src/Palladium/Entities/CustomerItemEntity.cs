/*
 * Plain data holder pairing a customer with an item and the customer's own code and description
 * for it, plus a part number, currency and long ID, with no change notifications.
 */
namespace Palladium.Entities
{
    public class CustomerItemEntity : BaseEntity
    {
        public string CustomerName { get; set; }
        public string CustomerDesc { get; set; }
        public string ItemCode { get; set; }
        public string ItemDesc { get; set; }
        public string CustItemCode { get; set; }
        public string CustItemDesc { get; set; }
        public string PartNumber { get; set; }
        public long ID { get; set; }
        public string Currency { get; set; }
    }
}
