/*
 * Maps a file attached to a part. The key is strPartNumber then strFileName, so each file name is
 * unique per part, and the content is stored as bytes with its type, size, user and modify time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblInvF")]
    public class tblInvF
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strPartNumber { get; set; }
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
        /// The image type stores binary data. Required rejects a null array, but an empty array
        /// still passes.
        /// </summary>
        [Column(TypeName = "image")]
        [Required]
        public byte[] imgFile { get; set; }
        public int intAttachOn { get; set; }
        public virtual tblInv tblInv { get; set; }
    }
}
