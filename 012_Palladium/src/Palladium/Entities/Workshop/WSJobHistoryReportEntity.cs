/*
 * Carries one job history row with its serviceable item, template, customer, owner, part line and
 * amounts on a BaseEntity subclass. AmountExcl, Tax, AmountIncl, Total and Revenue are all stored
 * separately. Nothing here adds Tax to AmountExcl or sums lines into Total, so they agree only if
 * the filling code makes them agree.
 */
using System;

namespace Palladium.Entities.Workshop
{
    public class WSJobHistoryReportEntity : BaseEntity
    {
        public DateTime JournalDate { get; set; }
        public string JobNumber { get; set; }
        public string ServiceableItemCode { get; set; }
        public string ServiceableItemDescription { get; set; }
        public string ServiceableItemName { get; set; }
        public string JobTemplateCode { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerDesc { get; set; }
        public string OwnerName { get; set; }
        public string OwnerDesc { get; set; }
        public decimal Revenue { get; set; }
        public string PartNumber { get; set; }
        public string PartDesc { get; set; }
        public decimal Qty { get; set; }
        public decimal AmountExcl { get; set; }
        public decimal Tax { get; set; }
        public decimal AmountIncl { get; set; }
        public string Reference { get; set; }
        public string AddInfo { get; set; }
        public decimal Total { get; set; }
    }
}
