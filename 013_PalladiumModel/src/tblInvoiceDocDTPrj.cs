/*
 * Maps a link row that ties an invoice line, identified by strInvDocID and intLineNo, to a project
 * number.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblInvoiceDocDTPrj")]
    public class tblInvoiceDocDTPrj
    {
        [Required]
        [StringLength(50)]
        public string strInvDocID { get; set; }

        public int intLineNo { get; set; }

        [Required]
        [StringLength(50)]
        public string strProjNumber { get; set; }

        /// <summary>
        /// By EF convention, a single long key becomes a database identity, so its value is
        /// assigned on insert.
        /// </summary>
        [Key]
        public long lngID { get; set; }

        public virtual tblInvoiceDocDT tblInvoiceDocDT { get; set; }

        public virtual tblProject tblProject { get; set; }
    }
}
