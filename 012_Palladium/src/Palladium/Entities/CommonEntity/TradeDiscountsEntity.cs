/*
 * A discount percentage tied to a ValueFrom to ValueTo range, with an integer type, a part and an
 * apply flag.
 */
namespace Palladium.Entities.CommonEntity
{
    public class TradeDiscountsEntity
    {
        public int Type { get; set; }
        public decimal ValueFrom { get; set; }
        public decimal ValueTo { get; set; }
        public decimal DiscPerc { get; set; }
        public string PartNumber { get; set; }
        public bool ApplyDisc { get; set; }
    }
}
