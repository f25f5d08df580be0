/*
 * A staging row for one customer category, keyed by a code of at most 20 characters, with a
 * description of up to 50.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    /// <summary>
    /// A customer category to be imported.
    /// </summary>
    [Table("tblUtilityCustomerCat")]
    public class tblUtilityCustomerCat
    {
        [Key]
        [StringLength(20)]
        public string strCustCategory { get; set; }

        [StringLength(50)]
        public string strDesc { get; set; }
    }
}
