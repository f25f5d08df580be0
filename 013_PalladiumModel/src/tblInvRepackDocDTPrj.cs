/*
 * Entity Framework maps this class to tblInvRepackDocDTPrj, rows that tie a document ID and line
 * number to a project number.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblInvRepackDocDTPrj")]
    public class tblInvRepackDocDTPrj
    {
        [Required]
        [StringLength(50)]
        public string strRepackDocID { get; set; }

        public int intLineNo { get; set; }

        [Required]
        [StringLength(50)]
        public string strProjNumber { get; set; }

        /// <summary>
        /// Entity Framework treats a lone numeric key as store-generated by default, so inserts
        /// leave lngID to the database.
        /// </summary>
        [Key]
        public long lngID { get; set; }

        public virtual tblInvRepackDoc tblInvRepackDoc { get; set; }

        public virtual tblProject tblProject { get; set; }
    }
}
