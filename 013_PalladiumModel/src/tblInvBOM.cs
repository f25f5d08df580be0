/*
 * Maps a bill-of-materials row. The composite key pairs a parent strPartNumber with a
 * strPartItemNumber, so each item appears once per parent, with a quantity to use and a required
 * location.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblInvBOM")]
    public class tblInvBOM
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strPartNumber { get; set; }
        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string strPartItemNumber { get; set; }
        /// <summary>
        /// smallmoney keeps four decimal places within roughly plus or minus 214,748, so a larger
        /// quantity overflows on save.
        /// </summary>
        [Column(TypeName = "smallmoney")]
        public decimal intQtyToUse { get; set; }
        [Required]
        [StringLength(10)]
        public string strLocName { get; set; }
        public virtual tblInv tblInv { get; set; }
        public virtual tblInvLoc tblInvLoc { get; set; }
    }
}
