using System;

namespace Palladium.Entities.Inventory
{
    /// <summary>
    /// Expiry date of one lot, with its quantity.
    /// </summary>
    public class InvSerialNumberExpireDatesEntity:BaseEntity
    {
        public string LotNumber { get; set; }
        public Decimal Qty { get; set; }
        public DateTime ExpiryDate { get; set; }
    }
}
