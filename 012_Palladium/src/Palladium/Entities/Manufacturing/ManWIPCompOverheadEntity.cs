/*
 * One overhead line of a WIP document, coded to a ledger number with an optional department and
 * centre. Amount, PostedAmount, PostAmount, IssueAmount and ReturnAmount are independent values,
 * and nothing here derives one from another.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
    /// <summary>
    /// Work In Progress Overhead(Manufacturing)
    /// </summary>
    public class ManWIPCompOverheadEntity : BaseEntity
    {
        public string WIPDocID { get; set; }
        public int LineNo { get; set; }
        public string GLNumber { get; set; }
        public int? Dept { get; set; }
        public Guid? CenterID { get; set; }
        public decimal Amount { get; set; }
        public decimal PostedAmount { get; set; }
        public decimal PostAmount { get; set; }
        public string BOMNumber { get; set; }
        public int Type { get; set; }
        public decimal IssueAmount { get; set; }
        public decimal ReturnAmount { get; set; }
    }
}
