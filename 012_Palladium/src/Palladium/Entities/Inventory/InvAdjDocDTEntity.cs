/*
 * Detail line of an adjustment document: the document id and line number, part, quantities, old
 * and new unit cost and value, amount, bin, on-hand, and unit-conversion fields. It also carries
 * budget and reference fields for an employee issue profile. Values are stored as given. Nothing
 * here derives Amount, NewValue or a converted quantity from ConversionFactor, so callers must
 * keep them consistent.
 */
namespace Palladium.Entities.Inventory
{
    public class InvAdjDocDTEntity
    {
        //tblInvAdjDocDT
        public string AdjDocID { get; set; }
        public int LineNo { get; set; }
        public string PartNumber { get; set; }
        public decimal Qty { get; set; }
        public decimal QtyRemaining { get; set; }
        public decimal UnitCost { get; set; }
        public decimal NewUnitCost { get; set; }
        public decimal Amount { get; set; }
        public decimal ReqQty { get; set; }
        /// <summary>
        /// BinID is a decimal here, not an integer or string like the other ids.
        /// </summary>
        public decimal BinID { get; set; }
        public decimal OnHand { get; set; }
        public decimal Value { get; set; }
        public decimal NewValue { get; set; }
        public string FromUnit { get; set; }
        public string ConversionType { get; set; }
        public decimal ConversionFactor { get; set; }
        public string StockUnit { get; set; }
        //tblEmpMaterialIssueProfile
        public string EmpNumber { get; set; }
        public decimal BudgetQty { get; set; }
        public int BudgetFrequency { get; set; }
        public string ReferenceNo { get; set; }
        public string NonBudgetRefNo { get; set; }
    }
}
