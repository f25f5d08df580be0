/*
 * Carries one document's identifiers, party codes, technician, cost totals, status and audit
 * stamps as plain properties on a BaseEntity subclass, with no logic of its own. Each of the four
 * totals comes in a plain and an F-suffixed decimal. Nothing here keeps those pairs in step or
 * ties IsFromProcessJob to ProcessDocID, so the code that fills the object must set them
 * consistently.
 */
using System;

namespace Palladium.Entities
{
    public class WSInvoiceDocEntity:BaseEntity
    {
        public string InvDocID { get; set; }
        public string ServiceableItemCode { get; set; }
        public long JobTemplateID { get; set; }
        public string OwnerCode { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerDetails { get; set; }
        public string Technician { get; set; }
        public int DocType { get; set; }
        public decimal InventoryTotal { get; set; }
        public decimal LabourTotal { get; set; }
        public decimal BuyOutsTotal { get; set; }
        public decimal RecoveryTotal { get; set; }
        public decimal InventoryTotalF { get; set; }
        public decimal LabourTotalF { get; set; }
        public decimal BuyOutsTotalF { get; set; }
        public decimal RecoveryTotalF { get; set; }
        public int JobStatusType { get; set; }
        public bool IsFromProcessJob { get; set; }
        public string ProcessDocID { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime UpdatedDate { get; set; }
        public string CreatedBy { get; set; }
        public string UpdatedBy { get; set; }
        public string OwnerDetails { get; set; }
    }
}
