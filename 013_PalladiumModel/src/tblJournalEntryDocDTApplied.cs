/*
 * Maps rows of tblJournalEntryDocDTApplied that carry the same strJEDocID, intLineNo and intModule
 * values as a tblJournalEntryDocDT line key. Each row records a required strCuVeID with
 * description, journal date, source, required reference, debit and credit amounts, currency and
 * exchange value, a foreign flag and F-suffixed amounts. Navigation properties reach the line and
 * a currency.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblJournalEntryDocDTApplied")]
    public class tblJournalEntryDocDTApplied
    {
        [Required]
        [StringLength(50)]
        public string strJEDocID { get; set; }

        public int intLineNo { get; set; }

        public byte intModule { get; set; }

        [Required]
        [StringLength(50)]
        public string strCuVeID { get; set; }

        [StringLength(200)]
        public string strCuVeDesc { get; set; }

        /// <summary>
        /// smalldatetime keeps minute precision, so seconds are rounded into the nearest minute on
        /// save.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteJournalDate { get; set; }

        [StringLength(100)]
        public string strSource { get; set; }

        /// <summary>
        /// Required with a 200-character limit, so a null, empty or longer reference fails
        /// validation on save.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string strReference { get; set; }

        [Column(TypeName = "money")]
        public decimal decDebits { get; set; }

        [Column(TypeName = "money")]
        public decimal decCredits { get; set; }

        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        public decimal decExchange { get; set; }

        public bool bitIsForeign { get; set; }

        [Column(TypeName = "money")]
        public decimal decDebitsF { get; set; }

        [Column(TypeName = "money")]
        public decimal decCreditsF { get; set; }

        /// <summary>
        /// A single long key is database-assigned on insert by EF's identity convention. Because
        /// the line key columns are not part of this key, one line can have any number of applied
        /// rows.
        /// </summary>
        [Key]
        public long lngID { get; set; }
        public virtual tblCurrency tblCurrency { get; set; }
        public virtual tblJournalEntryDocDT tblJournalEntryDocDT { get; set; }
    }
}
