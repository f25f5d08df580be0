/*
 * Maps one row of table tblUtilityInvLoc through data-annotation attributes, keyed by the location
 * name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    /// <summary>
    /// An inventory location to be imported.
    /// </summary>
    [Table("tblUtilityInvLoc")]
    public class tblUtilityInvLoc
    {
        /// <summary>
        /// The name is the only key, so each location appears at most once, and it is at most 10
        /// characters.
        /// </summary>
        [Key]
        [StringLength(10)]
        public string strLocName { get; set; }

        [StringLength(50)]
        public string strDesc { get; set; }
    }
}
