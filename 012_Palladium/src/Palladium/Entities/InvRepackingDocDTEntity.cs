/*
 * Holds one line of a repacking document, identified by RepackDocID and LineNo, with an
 * IsOriginalItem flag. TotalWeight and Amount are stored values; nothing here multiplies Qty by
 * Weight or UnitCost.
 */
namespace Palladium.Entities
{
    public class InvRepackingDocDTEntity : BaseEntity
    {
        public InvRepackingDocDTEntity() { }

        public string RepackDocID { get; set; }
        public int LineNo { get; set; }
        public bool IsOriginalItem { get; set; }
        public string PartNumber { get; set; }
        public decimal Qty { get; set; }
        public decimal Weight { get; set; }
        public decimal TotalWeight { get; set; }
        public string LocName { get; set; }
        public decimal UnitCost { get; set; }
        public decimal Amount { get; set; }
    }
}
