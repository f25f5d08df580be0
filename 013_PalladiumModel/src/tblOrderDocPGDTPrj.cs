/*
 * Maps each tblOrderDocPGDTPrj row, which links a document ID and line number to a required
 * project number. lngID alone is the key, and the virtual navigation properties can be loaded
 * lazily by Entity Framework.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;


    [Table("tblOrderDocPGDTPrj")]
    public class tblOrderDocPGDTPrj
    {
        [Required]
        [StringLength(50)]
        public string strOrdPGDocID { get; set; }

        public int intLineNo { get; set; }

        [Required]
        [StringLength(50)]
        public string strProjNumber { get; set; }

        [Key]
        public long lngID { get; set; }

        public virtual tblOrderDocPGDT tblOrderDocPGDT { get; set; }

        public virtual tblProject tblProject { get; set; }
    }
}
