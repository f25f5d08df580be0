/*
 * Holds one image for an asset as an image-typed byte column, with a flag that marks the default
 * picture.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblAssetImg")]
    public class tblAssetImg
    {
        [Key]
        public int Image_ID { get; set; }

        [Required]
        [StringLength(20)]
        public string strAssetCode { get; set; }

        [Column(TypeName = "image")]
        [Required]
        public byte[] imgData { get; set; }

        /// <summary>
        /// Nothing in this class limits the flag to one image per asset.
        /// </summary>
        public bool bitDefaultImage { get; set; }

        public virtual tblAsset tblAsset { get; set; }
    }
}
