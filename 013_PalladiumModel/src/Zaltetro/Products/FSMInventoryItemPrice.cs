/*
 * Price record for one part, with decimal selling and cost prices, an integer Type and an FsmId.
 */
using System;

namespace Palladium.Model.Zaltetro.Products
{
    public class FSMInventoryItemPrice
    {
        public string PartNumber { get; set; }
        public string Description { get; set; }
        public decimal SellingPrice { get; set; }
        public decimal CostPrice { get; set; }
        public int Type { get; set; }
        public int FsmId { get; set; }
    }
}
