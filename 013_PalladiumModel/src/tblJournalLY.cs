/*
 * Maps a journal header row of table tblJournalLY. It has the same columns as tblJournalHist but
 * no year column and no account link, so lngJourID alone must be unique across the table. Its
 * entry lines are reached through tblJournalEntLies.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblJournalLY")]
    public partial class tblJournalLY
    {
        public tblJournalLY()
        {
            this.tblJournalEntLies = new HashSet<tblJournalEntLY>();
        }
    
        /// <summary>
        /// The caller supplies this number, because the database does not generate it.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngJourID { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        /// <summary>
        /// smalldatetime keeps only whole minutes, so any seconds are rounded away on save.
        /// </summary>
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
    
        public virtual ICollection<tblJournalEntLY> tblJournalEntLies { get; set; }
    }
}
