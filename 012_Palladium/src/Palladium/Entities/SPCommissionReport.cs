/*
 * Combines report options (summary or detail, grouping by category, line-level salesperson, and a
 * start and end date) with the fields of one commission report row, such as quantity sold,
 * revenue, COGS, GP, commission and margin. Every value is stored exactly as set, and none is
 * derived from the others here, so GP and Margin are not recalculated when Revenue or COGS change.
 */
using System;

namespace Palladium.Entities
{
    public class SPCommissionReport : BaseEntity
    {
        public bool IsOptSummary { get; set; }
        public bool IsOptDetailChecked { get; set; }
        public bool IsChkGroupCat { get; set; }
        public bool IsSPLineLevel { get; set; }

        public DateTime SQStart { get; set; }
        public DateTime SQEnd { get; set; }

        public string SalesPersonName { get; set; }
        public string Customer { get; set; }
        public string CustDescription { get; set; }
        public string SalesPersonNameList { get; set; }
        public string Category { get; set; }
        public DateTime JournalDate { get; set; }
        public string InvDocID { get; set; }
        public string PartNumber { get; set; }
        public decimal QtySold { get; set; }
        public decimal OnHand { get; set; }
        public decimal TotalShort { get; set; }
        public decimal Revenue { get; set; }
        public decimal COGS { get; set; }
        public decimal GP { get; set; }
        public DateTime PaidDate { get; set; }
        public decimal Commissionable { get; set; }
        public decimal Commission { get; set; }
        public decimal Margin { get; set; }
        
    }
}
