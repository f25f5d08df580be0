/*
 * Stores one file attached to a vendor. The key is the pair of vendor name and file name, in the
 * order that the Column Order values give, so a file name may repeat across vendors but not within
 * one vendor.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblVendorF")]
    public class tblVendorF
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strVendName { get; set; }
        [Key]
        [Column(Order = 1)]
        [StringLength(400)]
        public string strFileName { get; set; }
        public System.DateTime dteModified { get; set; }
        [Required]
        [StringLength(500)]
        public string strType { get; set; }
        public long intSize { get; set; }
        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }
        public bool bitEnc { get; set; }
        /// <summary>
        /// Required on a byte array rejects only null, so an empty array passes, and nothing here
        /// keeps intSize equal to imgFile.Length.
        /// </summary>
        [Column(TypeName = "image")]
        [Required]
        public byte[] imgFile { get; set; }
    
        public virtual tblVendor tblVendor { get; set; }
    }
}
