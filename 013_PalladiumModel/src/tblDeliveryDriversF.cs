/*
 * Maps one file attached to a delivery driver, keyed by driver code and file name, with its type,
 * size, user and file bytes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblDeliveryDriversF")]
    public partial class tblDeliveryDriversF
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strDelDriverCode { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(400)]
        public string strFileName { get; set; }

        public DateTime dteModified { get; set; }

        [Required]
        [StringLength(500)]
        public string strType { get; set; }

        /// <summary>
        /// Nothing here ties intSize to imgFile.Length, so code that writes a row sets both.
        /// </summary>
        public long intSize { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        public bool bitEnc { get; set; }

        /// <summary>
        /// Required rejects only null, so an empty array passes; querying the entity reads the
        /// whole blob unless a projection leaves it out.
        /// </summary>
        [Column(TypeName = "image")]
        [Required]
        public byte[] imgFile { get; set; }

        public virtual tblDeliveryDriver tblDeliveryDriver { get; set; }
    }
}
