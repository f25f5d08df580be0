/*
 * Approver entity with a user name, nullable per-document and monthly department limits, a
 * notification preference and a vendor name of up to 100 characters.
 */
namespace Palladium.Model {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class tblPOApprover {
        public int ID { get; set; }
        [StringLength(50)]
        public string UserName { get; set; }
        /// <summary>
        /// Either limit may be null, so readers must handle null separately from zero.
        /// </summary>
        public Nullable<decimal> DocLimitIncl { get; set; }
        public Nullable<decimal> MonthlyDeptLimitIncl { get; set; }
        [StringLength(50)]
        public string PreferredNotification { get; set; }
        [StringLength(100)]
        public string strVendorName { get; set; }
    }
}
