/*
 * Links an invoice line, named by document ID and line number, to a project number. Each link has
 * its own lngID key, so one line may list several projects.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    [Table("tblInvoiceDocPDTPrj")]
    public class tblInvoiceDocPDTPrj
    {
        [Required]
        [StringLength(50)]
        public string strInvPDocID { get; set; }

        public int intLineNo { get; set; }

        [Required]
        [StringLength(50)]
        public string strProjNumber { get; set; }

        [Key]
        public long lngID { get; set; }
    
        public virtual tblInvoiceDocPDT tblInvoiceDocPDT { get; set; }

        public virtual tblProject tblProject { get; set; }
    }
}
