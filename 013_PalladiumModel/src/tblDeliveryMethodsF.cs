/*
 * Maps one file attached to a delivery method, keyed by method code and file name, with its type,
 * size, user and file bytes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblDeliveryMethodsF")]
    public partial class tblDeliveryMethodsF
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strDelMethodCode { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(400)]
        public string strFileName { get; set; }

        public DateTime dteModified { get; set; }

        [Required]
        [StringLength(500)]
        public string strType { get; set; }

        /// <summary>
        /// This class keeps no link between intSize and the length of imgFile, so writers must set
        /// both.
        /// </summary>
        public long intSize { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        public bool bitEnc { get; set; }

        /// <summary>
        /// Stored as the image column type; Required rejects null but lets an empty array through,
        /// and loading the entity pulls in the whole blob.
        /// </summary>
        [Column(TypeName = "image")]
        [Required]
        public byte[] imgFile { get; set; }

        public virtual tblDeliveryMethod tblDeliveryMethod { get; set; }
    }
}
