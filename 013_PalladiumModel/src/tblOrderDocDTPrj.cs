/*
 * Maps tblOrderDocDTPrj rows, each linking one tblOrderDocDT line, named by strOrdDocID plus
 * intLineNo, to a project number.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblOrderDocDTPrj")]
    public class tblOrderDocDTPrj
    {
        [Required]
        [StringLength(50)]
        public string strOrdDocID { get; set; }

        public int intLineNo { get; set; }

        [Required]
        [StringLength(50)]
        public string strProjNumber { get; set; }

        /// <summary>
        /// Store-generated by EF's identity convention for a single long key.
        /// </summary>
        [Key]
        public long lngID { get; set; }

        public virtual tblOrderDocDT tblOrderDocDT { get; set; }
        public virtual tblProject tblProject { get; set; }
    }
}
