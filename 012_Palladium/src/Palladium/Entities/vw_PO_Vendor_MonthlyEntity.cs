/*
 * Carries an old and a current approver name, an approver type, an insert flag, and a monthly
 * limit held both as a nullable decimal and as a separate, unsynced string.
 */
using System;


namespace Palladium.Entities
{
    public class vw_PO_Vendor_MonthlyEntity : BaseEntity
    {
        public vw_PO_Vendor_MonthlyEntity() { }
        public string OldVendorEmpName { get; set; }
        public string VendorEmpName { get; set; }
        public string VendDesc { get; set; }
        public Nullable<decimal> MonthlyDeptLimitIncl { get; set; }
        public string MonthlyDeptLimitInclString { get; set; }
        public int ApproverType { get; set; }
        public bool IsInsert { get; set; }
    }
}
