/*
 * Stock figures in one StockUnit. Available is stored as given, not derived from OnHand, Allocated
 * or OnOrder.
 */
namespace Palladium.Entities
{
    public class WarehouseDetailCustomEntity : BaseEntity
    {
        public decimal Available { get; set; }
        public decimal Allocated { get; set; }
        public decimal OnHand { get; set; }
        public decimal OnOrder { get; set; }
        public decimal Manuf { get; set; }
        public string StockUnit { get; set; }
    }
}
