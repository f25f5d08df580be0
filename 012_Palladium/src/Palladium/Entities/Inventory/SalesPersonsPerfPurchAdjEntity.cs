/*
 * Row per part number with the quantity and value taken in and the quantity still remaining.
 */
namespace Palladium.Entities.Inventory
{
    public class SalesPersonsPerfPurchAdjEntity
    {
        public string PartNumber { get; set; }
        public decimal QtyIn { get; set; }
        public decimal ValueIn { get; set; }
        public decimal QtyRemaining { get; set; }
    }
}
