/*
 * Describes one part-item pairing with its quantity to use, selling price and stock figures,
 * holding per-row OnHand and Avail beside SumOnHand and SumAvail totals. ProportionateQty and
 * TotalQty are stored values, not computed here, so callers must set them.
 */
namespace Palladium.Entities.CommonEntity
{
    public class InvAlternateEntity : BaseEntity
    {
        public string PartNumber { get; set; }
        public string PartItemNumber { get; set; }
        public string Desc { get; set; }
        public string Unit { get; set; }
        public decimal QtyToUse { get; set; }
        public decimal Selling { get; set; }
        public decimal SumOnHand { get; set; }
        public decimal SumAvail { get; set; }
        public decimal OnHand { get; set; }
        public decimal Avail { get; set; }
        public decimal ProportionateQty { get; set; }
        public decimal TotalQty { get; set; }
    }
}
