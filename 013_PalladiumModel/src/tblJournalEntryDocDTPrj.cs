/*
 * Maps one project assignment for a tblJournalEntryDoc line. It holds the line's three key values,
 * a required account string of up to 50 characters and a required project number, and links to the
 * line and a tblProject.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblJournalEntryDocDTPrj")]
    public class tblJournalEntryDocDTPrj
    {
        [Required]
        [StringLength(50)]
        public string strJEDocID { get; set; }

        public int intLineNo { get; set; }

        public byte intModule { get; set; }

        [Required]
        [StringLength(50)]
        public string intGLNumber { get; set; }

        [Required]
        [StringLength(50)]
        public string strProjNumber { get; set; }

        /// <summary>
        /// lngID alone is the key; as a single long key, it is generated by the database under EF
        /// convention.
        /// </summary>
        [Key]
        public long lngID { get; set; }
        public virtual tblJournalEntryDocDT tblJournalEntryDocDT { get; set; }
        public virtual tblProject tblProject { get; set; }
    }
}
