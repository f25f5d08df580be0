/*
 * Reads per-vendor rows holding a name, a description and a nullable monthly limit value.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public class vw_PO_Vendor_Monthly
    {
        [StringLength(100)]
        public string strVendorName { get; set; }
        /// <summary>
        /// strVendDesc serves as the key, so Entity Framework treats rows with the same description
        /// as one entity.
        /// </summary>
        [Key]
        [StringLength(200)]
        public string strVendDesc { get; set; }
        public Nullable<decimal> MonthlyDeptLimitIncl { get; set; }
    }
}
