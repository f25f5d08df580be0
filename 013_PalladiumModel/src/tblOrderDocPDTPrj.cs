/*
 * Maps a row linking one order line to one project, keyed by its own lngID, so one line can carry
 * several projects.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblOrderDocPDTPrj")]
    public partial class tblOrderDocPDTPrj
    {
        /// <summary>
        /// strOrdPDocID and intLineNo together match the two key values of a tblOrderDocPDT line.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string strOrdPDocID { get; set; }

        public int intLineNo { get; set; }

        [Required]
        [StringLength(50)]
        public string strProjNumber { get; set; }

        [Key]
        public long lngID { get; set; }

        public virtual tblOrderDocPDT tblOrderDocPDT { get; set; }

        public virtual tblProject tblProject { get; set; }
    }
}
