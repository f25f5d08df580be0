/*
 * Maps one row of tblInvIssReqDocDTPrj, which holds a document ID, a line number and a project
 * number, with navigation properties to the related tblInvIssReqDocDT and tblProject entities.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblInvIssReqDocDTPrj")]
    public partial class tblInvIssReqDocDTPrj
    {
        [Required]
        [StringLength(50)]
        public string strInvIssReqDocID { get; set; }

        public int intLineNo { get; set; }

        [Required]
        [StringLength(50)]
        public string strProjNumber { get; set; }

        /// <summary>
        /// lngID is the only key and is a long, so EF's identity convention applies: a new row's
        /// value is assigned by the database and is read back on SaveChanges.
        /// </summary>
        [Key]
        public long lngID { get; set; }

        public virtual tblInvIssReqDocDT tblInvIssReqDocDT { get; set; }

        public virtual tblProject tblProject { get; set; }
    }
}
