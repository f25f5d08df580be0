/*
 * One inventory line of a WIP document, holding the BOM quantity, posted, to-post and returned
 * quantities, matching amounts, and an int Type code. Nothing here sums PostedQty and PostQty or
 * limits ReturnQty, so every figure stays as assigned.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
    /// <summary>
    /// Inventory Work In Progress(Manufacturing)
    /// </summary>
    public class ManWIPCompInvEntity : BaseEntity
    {
        public string WIPDocID { get; set; }
        public int LineNo { get; set; }
        public string PartNumber { get; set; }
        public string Location { get; set; }
        public decimal BOMQty { get; set; }
        public decimal PostedQty { get; set; }
        public decimal PostQty { get; set; }
        public decimal Amount { get; set; }
        public decimal PostedAmount { get; set; }
        public decimal PostAmount { get; set; }
        public string BOMNumber { get; set; }
        public int Type { get; set; }
        public decimal ReturnQty { get; set; }
        public string Desc { get; set; }
    }
}
