/*
 * A staging row for one vendor category, keyed by a code of at most 20 characters, with a
 * description of up to 50.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    /// <summary>
    /// A vendor category to be imported.
    /// </summary>
    [Table("tblUtilityVendorCat")]
    public class tblUtilityVendorCat
    {
        [Key]
        [StringLength(20)]
        public string strVendCategory { get; set; }

        [StringLength(50)]
        public string strDesc { get; set; }
    }
}
