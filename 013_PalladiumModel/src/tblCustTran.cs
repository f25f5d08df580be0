/*
 * Entity Framework entity for a customer transaction whose key the caller assigns. It carries home
 * and foreign money amounts, exchange and re-rate data, settlement and discount state, and
 * navigations to currency, customer, invoice, journal entry and order records. The constructor
 * creates its detail lines collection empty, so a new transaction can take children before it is
 * saved. With no Table attribute, the table name comes from the context's conventions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    public partial class tblCustTran
    {
        public tblCustTran()
        {
            tblCustTransDTs = new HashSet<tblCustTransDT>();
        }

        /// <summary>
        /// DatabaseGenerated None stops EF treating this long key as identity, so every new row
        /// must have lngCustTrID set before SaveChanges; two new rows both left at 0 would clash in
        /// the context.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngCustTrID { get; set; }

        [Required]
        [StringLength(50)]
        public string strCustName { get; set; }

        /// <summary>
        /// smalldatetime keeps minutes only and cannot hold DateTime's default of 0001-01-01, so
        /// this and dteJournalDate must be set before saving.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteJournalDate { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        [StringLength(50)]
        public string strInvDocID { get; set; }

        [Required]
        [StringLength(50)]
        public string strInvDepNumber { get; set; }

        [Required]
        [StringLength(50)]
        public string strSoNumber { get; set; }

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
        /// No column type is given, so its precision comes from the model's conventions rather than
        /// from money's four decimal places.
        /// </summary>
        public decimal decExchange { get; set; }

        public bool bitDocReRated { get; set; }

        public DateTime? dteReRated { get; set; }

        [Column(TypeName = "money")]
        public decimal decReRateCumltveValue { get; set; }

        public bool bitSettled { get; set; }

        [Column(TypeName = "money")]
        public decimal decDiscAvail { get; set; }

        [Column(TypeName = "money")]
        public decimal decDiscAvailF { get; set; }

        public DateTime dteDiscExpires { get; set; }

        public DateTime dteDueDate { get; set; }

        [StringLength(50)]
        public string strJEDocID { get; set; }

        public string strOrdDocID { get; set; }

        public virtual tblCurrency tblCurrency { get; set; }

        public virtual tblCustomer tblCustomer { get; set; }

        public virtual tblInvoiceDoc tblInvoiceDoc { get; set; }

        public virtual tblJournalEntryDoc tblJournalEntryDoc { get; set; }

        public virtual tblOrderDoc tblOrderDoc { get; set; }

        public virtual ICollection<tblCustTransDT> tblCustTransDTs { get; set; }
    }
}
