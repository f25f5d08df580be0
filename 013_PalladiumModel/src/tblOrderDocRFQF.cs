/*
 * Stores the file attachments of a request for quote, keyed by RFQ document ID plus file name,
 * with the file bytes and their metadata.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblOrderDocRFQF")]
    public partial class tblOrderDocRFQF
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strOrdRFQDocID { get; set; }

        /// <summary>
        /// As the second key part, each file name can appear only once per RFQ.
        /// </summary>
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

        /// <summary>
        /// Required on a byte array rejects only null, so an empty array passes. No code here ties
        /// intSize to the array's length.
        /// </summary>
        [Column(TypeName = "image")]
        [Required]
        public byte[] imgFile { get; set; }

        public virtual tblOrderDocRFQ tblOrderDocRFQ { get; set; }
    }
}
