/*
 * Maps a status type, keyed by its code, with a description and an inactive flag, and exposes the
 * invoice and order document sets that reference it. The constructor fills all eight navigation
 * collections with empty hash sets. Code can then add related documents to a new instance without
 * null checks, and Entity Framework fills the sets when related rows are loaded.
 */
namespace Palladium.Model
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class tblStatusType
    {
        public tblStatusType()
        {
            tblInvoiceDocs = new HashSet<tblInvoiceDoc>();
            tblInvoiceDocPs = new HashSet<tblInvoiceDocP>();
            tblInvoiceDocREVs = new HashSet<tblInvoiceDocREV>();
            tblOrderDocs = new HashSet<tblOrderDoc>();
            tblOrderDocDAs = new HashSet<tblOrderDocDA>();
            tblOrderDocPs = new HashSet<tblOrderDocP>();
            tblOrderDocPGs = new HashSet<tblOrderDocPG>();
            tblOrderDocQs = new HashSet<tblOrderDocQ>();
        }

        /// <summary>
        /// Database-generated identity that is not the key: a value set here is ignored on insert
        /// and read back after SaveChanges, while strStatusTypeCode identifies the row.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long lngID { get; set; }

        [Key]
        [StringLength(20)]
        public string strStatusTypeCode { get; set; }

        [Required]
        [StringLength(100)]
        public string strStatusTypeDesc { get; set; }

        public bool bitInactive { get; set; }

        public virtual ICollection<tblInvoiceDoc> tblInvoiceDocs { get; set; }

        public virtual ICollection<tblInvoiceDocP> tblInvoiceDocPs { get; set; }

        public virtual ICollection<tblInvoiceDocREV> tblInvoiceDocREVs { get; set; }

        public virtual ICollection<tblOrderDoc> tblOrderDocs { get; set; }

        public virtual ICollection<tblOrderDocDA> tblOrderDocDAs { get; set; }

        public virtual ICollection<tblOrderDocP> tblOrderDocPs { get; set; }

        public virtual ICollection<tblOrderDocPG> tblOrderDocPGs { get; set; }

        public virtual ICollection<tblOrderDocQ> tblOrderDocQs { get; set; }
    }
}
