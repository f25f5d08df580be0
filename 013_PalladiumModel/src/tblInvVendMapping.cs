/*
 * Keyed by vendor name, so there is one row per name. Each row holds a required string for every
 * field name that tblInvVend uses, from part number to unit, and links to tblVendor.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblInvVendMapping")]
    public partial class tblInvVendMapping
    {
        /// <summary>
        /// Vendor-name key supplied by the caller; a second row with the same name fails on insert.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strVendorName { get; set; }

        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        [Required]
        [StringLength(50)]
        public string strVendName { get; set; }

        [Required]
        [StringLength(50)]
        public string strItemCode { get; set; }

        [Required]
        [StringLength(500)]
        public string strItemDesc { get; set; }

        /// <summary>
        /// This and the fields below it are named like tblInvVend's numeric and boolean columns but
        /// typed as strings of up to 50 characters. Code that needs a number or flag from them has
        /// to parse the text.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string intWarrantyDays { get; set; }

        [Required]
        [StringLength(50)]
        public string decPrice { get; set; }

        [Required]
        [StringLength(50)]
        public string decLocalPrice { get; set; }

        [Required]
        [StringLength(50)]
        public string decDiscPerc { get; set; }

        [Required]
        [StringLength(50)]
        public string decLandedCostFactor { get; set; }

        [Required]
        [StringLength(50)]
        public string bitPreferred { get; set; }

        [Required]
        [StringLength(100)]
        public string strUnit { get; set; }

        public virtual tblVendor tblVendor { get; set; }
    }
}
