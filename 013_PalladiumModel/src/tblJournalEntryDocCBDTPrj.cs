/*
 * Maps one project assignment for a tblJournalEntryDocCBDT line. It holds that line's four key
 * values plus a required project number, and links to the line and a tblProject.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblJournalEntryDocCBDTPrj")]
    public class tblJournalEntryDocCBDTPrj
    {
        [Required]
        [StringLength(50)]
        public string strJEDocID { get; set; }

        public byte intType { get; set; }

        [Required]
        [StringLength(30)]
        public string intGLNumber { get; set; }

        public int intLineNo { get; set; }

        [Required]
        [StringLength(50)]
        public string strProjNumber { get; set; }

        /// <summary>
        /// A lone long key follows the EF identity convention, so the database assigns lngID on
        /// insert.
        /// </summary>
        [Key]
        public long lngID { get; set; }
        public virtual tblJournalEntryDocCBDT tblJournalEntryDocCBDT { get; set; }
        public virtual tblProject tblProject { get; set; }
    }
}
