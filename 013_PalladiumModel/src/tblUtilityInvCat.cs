/*
 * Maps one row of table tblUtilityInvCat through data-annotation attributes, keyed by the category
 * name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    /// <summary>
    /// An inventory category to be imported.
    /// </summary>
    [Table("tblUtilityInvCat")]
    public class tblUtilityInvCat
    {
        /// <summary>
        /// The name is the only key, so each category appears at most once, and it is at most 20
        /// characters.
        /// </summary>
        [Key]
        [StringLength(20)]
        public string strCategory { get; set; }

        [StringLength(50)]
        public string strDesc { get; set; }
    }
}
