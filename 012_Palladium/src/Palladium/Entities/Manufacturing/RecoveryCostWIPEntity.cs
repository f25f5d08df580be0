/*
 * One recovery-cost line for work in progress: line and BOM number, an account with optional
 * department and centre, description, a first level, and Amount, IssuedAmount, IssueAmount and
 * PostAmount as independent values.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
    public class RecoveryCostWIPEntity : BaseEntity
    {
        public int LineNumber { get; set; }
        public string BOMNumber { get; set; }
        public string Account { get; set; }
        public int? Deparment { get; set; }
        public string Description { get; set; }
        public Guid? CenterID { get; set; }
        public string Lvl1 { get; set; }
        public decimal Amount { get; set; }
        public decimal IssuedAmount { get; set; }
        public decimal IssueAmount { get; set; }
        public decimal PostAmount { get; set; }
    }
}
