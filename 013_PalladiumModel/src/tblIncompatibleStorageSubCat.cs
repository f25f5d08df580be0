/*
 * Maps tblIncompatibleStorageSubCat, pairing a parent category and subcategory with another pair
 * it is incompatible with, plus a reason.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblIncompatibleStorageSubCat")]
    public class tblIncompatibleStorageSubCat
    {
        [Key]
        public int intRowID { get; set; }

        [Required]
        [StringLength(40)]
        public string strParentCategory { get; set; }

        [Required]
        [StringLength(100)]
        public string strSubCategory { get; set; }

        /// <summary>
        /// Only the first pair is [Required]. The incompatible pair and the reason may be null, so
        /// a row can exist with nothing set against it.
        /// </summary>
        [StringLength(40)]
        public string strIncompatibleParentCategory { get; set; }

        [StringLength(100)]
        public string strIncompatibleSubCategory { get; set; }

        [StringLength(1000)]
        public string strIncompatibilityReason { get; set; }
    }
}
