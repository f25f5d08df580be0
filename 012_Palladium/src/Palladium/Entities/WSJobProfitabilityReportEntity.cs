/*
 * Carries one row of a job's revenue, cost and profit with its part and quantity. Profit and
 * ProfitPercentage are stored values, not worked out from Revenue and Cost, so they agree only if
 * the filling code computes them.
 */
using System;

namespace Palladium.Entities
{
    public class WSJobProfitabilityReportEntity
    {
        public DateTime JournalDate { get; set; }
        public string JobNumber { get; set; }
        public string ServiceableItemCode { get; set; }
        public string ServiceableItemDescription { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerDesc { get; set; }
        public string OwnerName { get; set; }
        public string OwnerDesc { get; set; }
        public decimal Revenue { get; set; }
        public decimal Cost { get; set; }
        public decimal Profit { get; set; }
        public decimal ProfitPercentage { get; set; }
        public string PartNumber { get; set; }
        public decimal Qty { get; set; }
    }
}
