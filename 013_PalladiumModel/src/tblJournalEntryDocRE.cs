/*
 * Maps a tblJournalEntryDocRE header named by strREName. It holds an optional dteLastProcDate, a
 * comment, a required currency, a second non-null date and a posted flag. Its lines are kept in
 * tblJournalEntryDocREDTs, which the constructor starts empty.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblJournalEntryDocRE")]
    public class tblJournalEntryDocRE
    {
        public tblJournalEntryDocRE()
        {
            this.tblJournalEntryDocREDTs = new HashSet<tblJournalEntryDocREDT>();
        }
    
        [Key]
        [StringLength(50)]
        public string strREName { get; set; }

        [Column(TypeName = "smalldatetime")]
        public Nullable<DateTime> dteLastProcDate { get; set; }

        [StringLength(200)]
        public string strComment { get; set; }

        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        /// <summary>
        /// LastProDate is a non-nullable DateTime without a smalldatetime TypeName, so unlike
        /// dteLastProcDate it maps to the default datetime type and cannot be NULL.
        /// </summary>
        public System.DateTime LastProDate { get; set; }

        public bool IsPosted { get; set; }
        public virtual tblCurrency tblCurrency { get; set; }
        public virtual ICollection<tblJournalEntryDocREDT> tblJournalEntryDocREDTs { get; set; }
    }
}
