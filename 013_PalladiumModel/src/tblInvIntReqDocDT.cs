/*
 * Maps one line of an internal request document, with the part, money quantity, unit cost and
 * amount, plus the project rows attached to that line.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblInvIntReqDocDT")]
    public class tblInvIntReqDocDT
    {
        public tblInvIntReqDocDT()
        {
            tblInvIntReqDocDTPrjs = new HashSet<tblInvIntReqDocDTPrj>();
        }
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strInvIntReqDocID { get; set; }
        /// <summary>
        /// DatabaseGenerated None means the database does not create intLineNo. The caller must set
        /// a number unique within its document, such as 1, 2, 3, before saving, because a repeat
        /// collides on the composite key.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }
        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }
        [Column(TypeName = "money")]
        public decimal decQty { get; set; }
        [Column(TypeName = "money")]
        public decimal decUnitCost { get; set; }
        [Column(TypeName = "money")]
        public decimal decAmount { get; set; }
        public virtual tblInv tblInv { get; set; }
        public virtual tblInvIntReqDoc tblInvIntReqDoc { get; set; }
        public virtual ICollection<tblInvIntReqDocDTPrj> tblInvIntReqDocDTPrjs { get; set; }
    }
}
