/*
 * Maps a picture for a part, keyed by the int Image_ID and holding the required image bytes and a
 * bitDefaultImage value stored as a long. Several images can share one strPartNumber.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblInvImg")]
    public class tblInvImg
    {
        [Key]
        public int Image_ID { get; set; }
        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }
        [Column(TypeName = "image")]
        [Required]
        public byte[] imgData { get; set; }
        public long bitDefaultImage { get; set; }
        public virtual tblInv tblInv { get; set; }
    }
}
