/*
 * Maps a vendor transaction row through Entity Framework annotations, holding its amounts,
 * currency, dates and settlement flags. It also references its currency, invoice document, journal
 * entry document and vendor. Its detail rows gather in tblVendTransDTs, the other side of
 * tblVendTransDT.tblVendTran.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    /// <summary>
    /// There is no Table attribute, so the table name comes from the context's conventions rather
    /// than from this class.
    /// </summary>
    public class tblVendTran
    {
        public tblVendTran()
        {
            // Starting with an empty set lets callers add detail rows to a new instance without
            // first checking for null.
            this.tblVendTransDTs = new HashSet<tblVendTransDT>();
        }
    
        /// <summary>
        /// The key is not generated by the database, so lngVendTrID must be assigned before insert.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngVendTrID { get; set; }
        [Required]
        [StringLength(50)]
        public string strVendName { get; set; }
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteSystemDate { get; set; }
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteJournalDate { get; set; }
        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }
        [StringLength(50)]
        public string strInvPDocID { get; set; }
        [Required]
        [StringLength(50)]
        public string strInvDepNumber { get; set; }
        [Required]
        [StringLength(50)]
        public string strPoNumber { get; set; }
        /// <summary>
        /// A byte limits the transaction type to values 0 through 255.
        /// </summary>
        public byte intTransType { get; set; }
        [Column(TypeName = "money")]
        public decimal decInvAmount { get; set; }
        [Column(TypeName = "money")]
        public decimal decInvAmountF { get; set; }
        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }
        public bool bitIsForeign { get; set; }
        /// <summary>
        /// With no money TypeName, decExchange maps to the provider's default decimal type, unlike
        /// the amount columns.
        /// </summary>
        public decimal decExchange { get; set; }
        public bool bitDocReRated { get; set; }
        /// <summary>
        /// This date is nullable, unlike the other dates, so a row may leave it unset.
        /// </summary>
        public Nullable<System.DateTime> dteReRated { get; set; }
        [Column(TypeName = "money")]
        public decimal decReRateCumltveValue { get; set; }
        public bool bitSettled { get; set; }
        [Column(TypeName = "money")]
        public decimal decDiscAvail { get; set; }
        [Column(TypeName = "money")]
        public decimal decDiscAvailF { get; set; }
        /// <summary>
        /// These two dates have no smalldatetime TypeName, so they map to the default date-time
        /// column type and keep full time precision.
        /// </summary>
        public System.DateTime dteDiscExpires { get; set; }
        public System.DateTime dteDueDate { get; set; }
        [StringLength(50)]
        public string strJEDocID { get; set; }
    
        /// <summary>
        /// Marking the navigation properties virtual lets Entity Framework load these references
        /// lazily when proxies are enabled.
        /// </summary>
        public virtual tblCurrency tblCurrency { get; set; }
        public virtual tblInvoiceDocP tblInvoiceDocP { get; set; }
        public virtual tblJournalEntryDoc tblJournalEntryDoc { get; set; }
        public virtual tblVendor tblVendor { get; set; }
        public virtual ICollection<tblVendTransDT> tblVendTransDTs { get; set; }
    }
}
