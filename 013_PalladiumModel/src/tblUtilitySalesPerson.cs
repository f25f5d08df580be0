/*
 * A staging row for one sales person, keyed by a code of up to 20 characters, with a name of up to
 * 50.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    /// <summary>
    /// A sales person to be imported.
    /// </summary>
    [Table("tblUtilitySalesPerson")]
    public class tblUtilitySalesPerson
    {
        [Key]
        [StringLength(20)]
        public string strCode { get; set; }

        [StringLength(50)]
        public string strSalesName { get; set; }

        /// <summary>
        /// This is not nullable, so a row created in code starts with false.
        /// </summary>
        public bool bitInactive { get; set; }
    }
}
