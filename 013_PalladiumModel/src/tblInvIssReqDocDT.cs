/*
 * Maps one line of an issue request document, with the part, decQty beside a separate decReqQty,
 * unit cost and amount, plus the project and serial rows that belong to the line.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblInvIssReqDocDT")]
    public class tblInvIssReqDocDT
    {
        /// <summary>
        /// Both child collections start empty, so project and serial rows can be added to a new
        /// line without a null check.
        /// </summary>
        public tblInvIssReqDocDT()
        {
            tblInvIssReqDocDTPrjs = new HashSet<tblInvIssReqDocDTPrj>();
            tblInvIssReqDocDTSerials = new HashSet<tblInvIssReqDocDTSerial>();
        }
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strInvIssReqDocID { get; set; }
        /// <summary>
        /// The database does not generate intLineNo, so each line needs a number set by the caller
        /// that is unique within its document. Together with strInvIssReqDocID it forms the key.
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
        [Column(TypeName = "money")]
        public decimal decReqQty { get; set; }
        public virtual tblInv tblInv { get; set; }
        public virtual tblInvIssReqDoc tblInvIssReqDoc { get; set; }
        public virtual ICollection<tblInvIssReqDocDTPrj> tblInvIssReqDocDTPrjs { get; set; }
        public virtual ICollection<tblInvIssReqDocDTSerial> tblInvIssReqDocDTSerials { get; set; }
    }
}
