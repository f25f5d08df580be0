/*
 * Stores one image's bytes in an image-typed column, tied to its parent activity through
 * lngActivityID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    public partial class tblActivityImage
    {
        [Key]
        public long lngImageID { get; set; }

        public long lngActivityID { get; set; }

        /// <summary>
        /// Required rejects a null array.
        /// </summary>
        [Column(TypeName = "image")]
        [Required]
        public byte[] imgData { get; set; }

        public virtual tblActivity tblActivity { get; set; }
    }
}
