/*
 * Links an asset code to a sub-asset code; the two codes together form the key, so each pair is
 * stored only once.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblAssetsSub")]
    public class tblAssetsSub
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(20)]
        public string strAssetCode { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(20)]
        public string strSubAssetCode { get; set; }

        public virtual tblAsset tblAsset { get; set; }
    }
}
