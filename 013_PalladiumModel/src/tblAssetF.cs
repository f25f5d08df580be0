/*
 * Stores one file attached to an asset as binary data, keyed by asset code plus file name and
 * linked back to its tblAsset.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblAssetF")]
    public class tblAssetF
    {
        /// <summary>
        /// Composite key with strFileName, so each asset holds a given file name once; saving a
        /// second file with that name for the same asset breaks the key.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(20)]
        public string strAssetCode { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(400)]
        public string strFileName { get; set; }

        public DateTime dteModified { get; set; }

        [Required]
        [StringLength(500)]
        public string strType { get; set; }

        public long intSize { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        public bool bitEnc { get; set; }

        [Column(TypeName = "image")]
        [Required]
        public byte[] imgFile { get; set; }

        public virtual tblAsset tblAsset { get; set; }
    }
}
