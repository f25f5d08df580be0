/*
 * Maps a journal header row of table tblJournalHist for Entity Framework, with links to
 * tblAcctHist and to its entry lines in tblJournalEntHists. The key is uidYearID then lngJourID,
 * so the same journal number may appear once for each year value.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblJournalHist")]
    public partial class tblJournalHist
    {
        /// <summary>
        /// Starts the entry collection empty, so lines can be added to a new header before it is
        /// saved or loaded.
        /// </summary>
        public tblJournalHist()
        {
            this.tblJournalEntHists = new HashSet<tblJournalEntHist>();
        }
    
        [Key]
        [Column(Order=0)]
        public System.Guid uidYearID { get; set; }

        /// <summary>
        /// The database does not generate this value, so the caller must assign a number that is
        /// unique within its year.
        /// </summary>
        [Key]
        [Column(Order=1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngJourID { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        [Column(TypeName="smalldatetime")]
        public System.DateTime dteSystemDate { get; set; }

        [Column(TypeName="smalldatetime")]
        public System.DateTime dteJournalDate { get; set; }
        public byte intModule { get; set; }
        public byte intEntryType { get; set; }

        [StringLength(100)]
        public string strSource { get; set; }

        [StringLength(200)]
        public string strComment { get; set; }

        [Required]
        [StringLength(50)]
        public string strCuVeGeInID { get; set; }
        public byte intPayType { get; set; }
    
        public virtual tblAcctHist tblAcctHist { get; set; }
        public virtual ICollection<tblJournalEntHist> tblJournalEntHists { get; set; }
    }
}
