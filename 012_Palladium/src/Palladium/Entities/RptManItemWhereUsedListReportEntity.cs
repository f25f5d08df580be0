/*
 * Holds one where-used report row for a part: the part, the item it is used in, work centre,
 * location, category, and quantities to build and to use.
 */
namespace Palladium.Entities
{
    public class RptManItemWhereUsedListReportEntity : BaseEntity
    {
        public string strPartNumber { get; set; }
        public string strDesc { get; set; }
        public string strUsedInNumber { get; set; }
        public string strUsedInDesc { get; set; }
        public string strWCCode { get; set; }
        public string strLocation { get; set; }
        public decimal decQtyToBuild { get; set; }
        public decimal decQtyToUse { get; set; }
        public string strCategory { get; set; }
    }
}
