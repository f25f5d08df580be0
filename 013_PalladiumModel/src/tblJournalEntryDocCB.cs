/*
 * Maps a tblJournalEntryDocCB header keyed by a string document ID. It holds an account string,
 * journal number, dates, description, user, comment, debit and credit totals, a byte flag and
 * currency. Its detail rows are held in tblJournalEntryDocCBDTs, which the constructor initialises
 * empty, and it references one tblCurrency.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblJournalEntryDocCB")]
    public class tblJournalEntryDocCB
    {
        public tblJournalEntryDocCB()
        {
            this.tblJournalEntryDocCBDTs = new HashSet<tblJournalEntryDocCBDT>();
        }
    
        [Key]
        [StringLength(50)]
        public string strJEDocID { get; set; }

        [Required]
        [StringLength(30)]
        public string intGLNumber { get; set; }

        public long lngJourID { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteJournalDate { get; set; }

        [StringLength(200)]
        public string strDesc { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        [StringLength(200)]
        public string strComment { get; set; }

        [Column(TypeName = "money")]
        public decimal decDebits { get; set; }

        [Column(TypeName = "money")]
        public decimal decCredits { get; set; }

        /// <summary>
        /// byte maps to tinyint, so intUpdateBank holds values from 0 through 255.
        /// </summary>
        public byte intUpdateBank { get; set; }

        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        /// <summary>
        /// decExchange has no money TypeName, so it maps to a plain decimal column under EF
        /// conventions.
        /// </summary>
        public decimal decExchange { get; set; }
        public virtual tblCurrency tblCurrency { get; set; }
        public virtual ICollection<tblJournalEntryDocCBDT> tblJournalEntryDocCBDTs { get; set; }
    }
}
