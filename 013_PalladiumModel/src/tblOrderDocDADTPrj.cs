/*
 * Maps tblOrderDocDADTPrj rows, each tying one tblOrderDocDADT line, named by strOrdDADocID plus
 * intLineNo, to a project number.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    [Table("tblOrderDocDADTPrj")]
    public class tblOrderDocDADTPrj
    {
        [Required]
        [StringLength(50)]
        public string strOrdDADocID { get; set; }
    
        public int intLineNo { get; set; }
    
        [Required]
        [StringLength(50)]
        public string strProjNumber { get; set; }
    
        /// <summary>
        /// A lone long key follows EF's identity convention, so the database assigns it on insert.
        /// </summary>
        [Key]
        public long lngID { get; set; }
    
        public virtual tblOrderDocDADT tblOrderDocDADT { get; set; }
        public virtual tblProject tblProject { get; set; }
    }
}
