/*
 * Holds one buyout cost line with quantity, cost, extended cost and unit price. ExtendedCost is
 * stored as set, not computed from Quantity and Cost.
 */
using System;

namespace Palladium.Entities
{
    public class BuyoutCostEntity : BaseEntity
    {
        public int Index { get; set; }
        public string PartNumber { get; set; }
        public string Description { get; set; }
        public decimal Quantity { get; set; }
        public decimal Cost { get; set; }
        public decimal ExtendedCost { get; set; }
        public bool IsReturnQty { get; set; }
        public decimal UnitPrice { get; set; }
    }
}
