/*
 * Maps rows that link an order document line, identified by strOrdDocID and intLineNo, to a
 * required project number, with tblProject as the related project.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblWSOrderDocDTPrj")]
    public class tblWSOrderDocDTPrj
    {
        [Required]
        [StringLength(50)]
        public string strOrdDocID { get; set; }
        public int intLineNo { get; set; }
        [Required]
        [StringLength(50)]
        public string strProjNumber { get; set; }
        [Key]
        public long lngID { get; set; }
    
        public virtual tblProject tblProject { get; set; }
    }
}
