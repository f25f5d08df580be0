/*
 * Maps a container row for a part, keyed by strPartNumber then strPartItemNumber, with a money
 * quantity and a round-up flag. Because there is no Table attribute, the table name comes from the
 * naming convention.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    public class tblInvContainer
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strPartNumber { get; set; }
        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string strPartItemNumber { get; set; }
        [Column(TypeName = "money")]
        public decimal decQuantity { get; set; }
        public bool bitRoundUp { get; set; }
        public virtual tblInv tblInv { get; set; }
    }
}
