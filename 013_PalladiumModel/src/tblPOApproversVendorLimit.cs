/*
 * Maps a vendor name of up to 100 characters to a nullable monthly department limit, with rows
 * identified by an integer ID.
 */
namespace Palladium.Model {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class tblPOApproversVendorLimit {
        public int ID { get; set; }
        [StringLength(100)]
        public string strVendorName { get; set; }
        public Nullable<decimal> MonthlyDeptLimitIncl { get; set; }
    }
}
