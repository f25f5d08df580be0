/*
 * Vendor-specific data for one part: the vendor's item code, description, unit, warranty days,
 * prices, discount, landed-cost factor and a preferred flag, linked to tblInv and tblVendor.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblInvVend")]
    public partial class tblInvVend
    {
        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        [Required]
        [StringLength(50)]
        public string strVendName { get; set; }

        /// <summary>
        /// Identity key assigned by the database; strPartNumber and strVendName are not part of it,
        /// so the annotations allow several rows for the same part and vendor.
        /// </summary>
        [Key]
        public long lngID { get; set; }

        [StringLength(50)]
        public string strItemCode { get; set; }

        [StringLength(500)]
        public string strItemDesc { get; set; }

        [StringLength(100)]
        public string strUnit { get; set; }

        public int intWarrantyDays { get; set; }

        [Column(TypeName = "money")]
        public decimal decPrice { get; set; }

        /// <summary>
        /// Nothing in the class limits preferred rows to one per part.
        /// </summary>
        public bool bitPreferred { get; set; }

        [Column(TypeName = "money")]
        public decimal decDiscPerc { get; set; }

        [Column(TypeName = "money")]
        public decimal decLocalPrice { get; set; }

        [Column(TypeName = "money")]
        public decimal decLandedCostFactor { get; set; }

        /// <summary>
        /// A non-nullable Guid, so an unset value is Guid.Empty.
        /// </summary>
        public Guid uidPriceBasedID { get; set; }

        public virtual tblInv tblInv { get; set; }
        public virtual tblVendor tblVendor { get; set; }
    }
}
