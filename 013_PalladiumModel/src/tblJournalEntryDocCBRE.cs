/*
 * Maps a tblJournalEntryDocCBRE header named by strREName. It holds an account string, an optional
 * dteLastProcDate, description, comment, debit and credit totals, a byte flag and currency. Its
 * lines are kept in tblJournalEntryDocCBREDTs, which the constructor starts empty.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblJournalEntryDocCBRE")]
    public class tblJournalEntryDocCBRE
    {
        public tblJournalEntryDocCBRE()
        {
            this.tblJournalEntryDocCBREDTs = new HashSet<tblJournalEntryDocCBREDT>();
        }

        /// <summary>
        /// The key is a caller-chosen name of up to 50 characters, not a generated number.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strREName { get; set; }

        [Required]
        [StringLength(30)]
        public string intGLNumber { get; set; }

        /// <summary>
        /// Nullable, so the column may be NULL; any stored time is rounded to the minute by
        /// smalldatetime.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public Nullable<DateTime> dteLastProcDate { get; set; }

        [StringLength(200)]
        public string strDesc { get; set; }

        [StringLength(200)]
        public string strComment { get; set; }

        [Column(TypeName = "money")]
        public decimal decDebits { get; set; }

        [Column(TypeName = "money")]
        public decimal decCredits { get; set; }

        public byte intUpdateBank { get; set; }

        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }
        public virtual tblCurrency tblCurrency { get; set; }
        public virtual ICollection<tblJournalEntryDocCBREDT> tblJournalEntryDocCBREDTs { get; set; }
    }
}
