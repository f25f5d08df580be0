/*
 * Header of a journal: a caller-set id, user, system and journal dates, module, entry-type and
 * pay-type bytes, source and comment, and a strCuVeGeInID string, with its lines in
 * tblJournalEnts. tblInvTracking and tblInvTrfDoc carry a lngJourID of the same type.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblJournal")]
    public partial class tblJournal
    {
        public tblJournal()
        {
            this.tblJournalEnts = new HashSet<tblJournalEnt>();
        }

        /// <summary>
        /// Not generated by the database, so the caller must pick a unique id; tblJournalEnt uses
        /// this value as the first part of its key.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngJourID { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteJournalDate { get; set; }

        /// <summary>
        /// Byte codes from 0 to 255; the class gives no meaning to the numbers.
        /// </summary>
        public byte intModule { get; set; }

        public byte intEntryType { get; set; }

        [StringLength(100)]
        public string strSource { get; set; }

        [StringLength(400)]
        public string strComment { get; set; }

        [Required]
        [StringLength(50)]
        public string strCuVeGeInID { get; set; }

        public byte intPayType { get; set; }

        public virtual ICollection<tblJournalEnt> tblJournalEnts { get; set; }
    }
}
