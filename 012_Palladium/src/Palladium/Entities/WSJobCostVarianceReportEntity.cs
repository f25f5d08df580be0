/*
 * Carries one row of part-level estimated and actual costs and quantities for a job, as plain
 * properties outside BaseEntity, so its setters give no change notification.
 */
using System;

namespace Palladium.Entities
{
    public class WSJobCostVarianceReportEntity
    {
        public string PartNumber { get; set; }
        public string PartDescription { get; set; }
        public string Location { get; set; }
        public DateTime JournalDate { get; set; }
        public string JobNumber { get; set; }
        public string ServiceableItem { get; set; }
        public string ServiceableItemDescription { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerDescription { get; set; }
        public string OwnerName { get; set; }
        public string OwnerDesc { get; set; }
        public decimal EstimatedCost { get; set; }
        public decimal ActualCost { get; set; }
        public decimal EstimatedCostF { get; set; }
        public decimal ActualCostF { get; set; }
        /// <summary>
        /// Variance is stored, not computed from the cost fields, so it matches EstimatedCost and
        /// ActualCost only if the filling code makes it.
        /// </summary>
        public decimal Variance { get; set; }
        public bool IsForeign { get; set; }
        public decimal EstimatedQty { get; set; }
        public decimal ActualQty { get; set; }
    }
}
