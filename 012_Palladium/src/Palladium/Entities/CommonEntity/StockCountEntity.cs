/*
 * Two batch shapes: a stock count as a list of items with user and count type, and a count
 * difference as a list of difference rows with user; neither list is initialised.
 */
using System.Collections.Generic;

namespace Palladium.Entities.CommonEntity
{
    public class StockCountEntity : BaseEntity
    {
        public List<StockCountItemEntity> StockCountItemEntitys { get; set; }
        public string UserName { get; set; }
        public string StockCountType { get; set; }
    }

    public class StockCountDifferenceEntity : BaseEntity
    {
        public List<StockCountDifferenceItemEntity> StockCountDifference { get; set; }
        public string UserName { get; set; }
    }
}
