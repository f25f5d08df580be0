/*
 * Maps tblWSServiceableItemImg rows, each holding one image for a serviceable item code plus a
 * flag that marks the default image.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblWSServiceableItemImg")]
    public class tblWSServiceableItemImg
    {
        /// <summary>
        /// ImageID is the only key. As a single int key, EF treats it as database-generated by
        /// convention.
        /// </summary>
        [Key]
        public int ImageID { get; set; }

        [Required]
        [StringLength(50)]
        public string ServiceableItemCode { get; set; }

        [Column(TypeName = "image")]
        [Required]
        public byte[] ImageData { get; set; }

        public bool IsDefaultImage { get; set; }
    }
}
