/*
 * Maps a tblJournalEntryDoc header, identified by a string document ID. It records the journal
 * number, system and journal dates, user, comment, currency and exchange value. Its detail lines
 * sit in tblJournalEntryDocDTs, and two further collections hold related customer and vendor
 * transactions; the constructor gives all three collections empty sets.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblJournalEntryDoc")]
    public class tblJournalEntryDoc
    {
        public tblJournalEntryDoc()
        {
            this.tblCustTrans = new HashSet<tblCustTran>();
            this.tblJournalEntryDocDTs = new HashSet<tblJournalEntryDocDT>();
            this.tblVendTrans = new HashSet<tblVendTran>();
        }

        /// <summary>
        /// The primary key is a caller-chosen string of up to 50 characters; lngJourID is not part
        /// of the key.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strJEDocID { get; set; }

        public long lngJourID { get; set; }

        /// <summary>
        /// smalldatetime keeps minute precision, so a time of 10:15:40 is saved as 10:16.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteJournalDate { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        [StringLength(200)]
        public string strComment { get; set; }

        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        public decimal decExchange { get; set; }
        public virtual tblCurrency tblCurrency { get; set; }
        public virtual ICollection<tblCustTran> tblCustTrans { get; set; }
        public virtual ICollection<tblJournalEntryDocDT> tblJournalEntryDocDTs { get; set; }
        public virtual ICollection<tblVendTran> tblVendTrans { get; set; }
    }
}
