/*
 * One part's two stock counts at a location, bin and lot; StockCountDiff is stored, not computed
 * from StockCount1 and StockCount2, so it must be set explicitly.
 */
namespace Palladium.Entities.CommonEntity
{
    public class StockCountDifferenceItemEntity : BaseEntity
    {
        public string PartNumber { get; set; }
        public string Description { get; set; }
        public string LocationName { get; set; }
        public string BinName { get; set; }
        public string LotNumber { get; set; }
        public string Category { get; set; }
        public decimal StockCount1 { get; set; }
        public decimal StockCount2 { get; set; }
        public decimal StockCountDiff { get; set; }
    }
}
