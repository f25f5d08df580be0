/*
 * Maps a project keyed by its project number and ties it to a center, a customer and nineteen
 * collections of related rows. These cover project lines on inventory, invoice, journal and order
 * documents, plus files, budgets, contacts, logs, payments and problems. The constructor fills
 * every collection with an empty HashSet, so a new project can gather children before it is saved.
 * The acceptance, start, completion and retention-receipt dates are nullable and stay null until
 * set, while the submitted date always holds a value. Without a [Table] attribute, the mapper's
 * conventions decide the table name.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class tblProject
    {
        /// <summary>
        /// Nineteen empty sets, one for each collection below; a collection property added without
        /// a matching line here would start null, and calling Add on it in a new project would
        /// throw NullReferenceException.
        /// </summary>
        public tblProject()
        {
            this.tblInvAdjDocDTPrjs = new HashSet<tblInvAdjDocDTPrj>();
            this.tblInvIntReqDocDTPrjs = new HashSet<tblInvIntReqDocDTPrj>();
            this.tblInvIssReqDocDTPrjs = new HashSet<tblInvIssReqDocDTPrj>();
            this.tblInvoiceDocDTPrjs = new HashSet<tblInvoiceDocDTPrj>();
            this.tblInvoiceDocPDTPrjs = new HashSet<tblInvoiceDocPDTPrj>();
            this.tblInvRepackDocDTPrjs = new HashSet<tblInvRepackDocDTPrj>();
            this.tblJournalEntryDocCBDTPrjs = new HashSet<tblJournalEntryDocCBDTPrj>();
            this.tblJournalEntryDocDTPrjs = new HashSet<tblJournalEntryDocDTPrj>();
            this.tblOrderDocDADTPrjs = new HashSet<tblOrderDocDADTPrj>();
            this.tblOrderDocDTPrjs = new HashSet<tblOrderDocDTPrj>();
            this.tblOrderDocPDTPrjs = new HashSet<tblOrderDocPDTPrj>();
            this.tblOrderDocPGDTPrjs = new HashSet<tblOrderDocPGDTPrj>();
            this.tblOrderDocQDTPrjs = new HashSet<tblOrderDocQDTPrj>();
            this.tblProjectFs = new HashSet<tblProjectF>();
            this.tblProjectsBudgets = new HashSet<tblProjectsBudget>();
            this.tblProjectsContacts = new HashSet<tblProjectsContact>();
            this.tblProjectsLogs = new HashSet<tblProjectsLog>();
            this.tblProjectsPays = new HashSet<tblProjectsPay>();
            this.tblProjectsProblems = new HashSet<tblProjectsProblem>();
        }
    
        /// <summary>
        /// The primary key; uidProjID further down is a separate Guid and is not part of the key.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strProjNumber { get; set; }
        [Required]
        [StringLength(100)]
        public string strProjName { get; set; }
        [Required]
        [StringLength(50)]
        public string strCustName { get; set; }
        /// <summary>
        /// This is a non-nullable Guid, so every project carries a center value; a new object holds
        /// Guid.Empty until one is assigned.
        /// </summary>
        public System.Guid uidCenterID { get; set; }
        /// <summary>
        /// Type and status are bytes, so each is limited to 0 through 255.
        /// </summary>
        public byte intProjType { get; set; }
        public byte intStatus { get; set; }
        public System.DateTime dteSubmitted { get; set; }
        public Nullable<System.DateTime> dteAccepted { get; set; }
        public Nullable<System.DateTime> dteBegins { get; set; }
        public Nullable<System.DateTime> dteEstComplete { get; set; }
        public Nullable<System.DateTime> dteActComplete { get; set; }
        /// <summary>
        /// money columns keep four decimal places, so a deposit of 1250.5 is stored as 1250.5000.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decDeposit { get; set; }
        public Nullable<System.DateTime> dteDepRec { get; set; }
        /// <summary>
        /// Retention comes as two flag-and-value pairs, one for an amount and one for a percentage.
        /// Nothing in this class stops both flags from being true. The percentage is also stored as
        /// money, so 5.125 keeps its three decimals.
        /// </summary>
        public bool bitRetainAmt { get; set; }
        [Column(TypeName = "money")]
        public decimal decRetainAmt { get; set; }
        public bool bitRetainPct { get; set; }
        [Column(TypeName = "money")]
        public decimal decRetainPct { get; set; }
        public Nullable<System.DateTime> dteRetainEstRcpt { get; set; }
        public Nullable<System.DateTime> dteRetainActRcpt { get; set; }
        /// <summary>
        /// All ten text fields are [Required]; DataAnnotations validation rejects null and, by
        /// default, empty strings, so each field must hold text before a validated save.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string strField1 { get; set; }
        [Required]
        [StringLength(100)]
        public string strField2 { get; set; }
        [Required]
        [StringLength(100)]
        public string strField3 { get; set; }
        [Required]
        [StringLength(100)]
        public string strField4 { get; set; }
        [Required]
        [StringLength(100)]
        public string strField5 { get; set; }
        [Required]
        [StringLength(100)]
        public string strField6 { get; set; }
        [Required]
        [StringLength(100)]
        public string strField7 { get; set; }
        [Required]
        [StringLength(100)]
        public string strField8 { get; set; }
        [Required]
        [StringLength(100)]
        public string strField9 { get; set; }
        [Required]
        [StringLength(100)]
        public string strField10 { get; set; }
        /// <summary>
        /// These two extra fields are nullable dates, unlike the required text fields above.
        /// </summary>
        public Nullable<System.DateTime> dteField11 { get; set; }
        public Nullable<System.DateTime> dteField12 { get; set; }
        /// <summary>
        /// Required but with no StringLength, so notes have no declared length limit; under
        /// validation they still may not be null or empty.
        /// </summary>
        [Required]
        public string strNotes { get; set; }
        /// <summary>
        /// A Guid outside the key; nothing in this class generates it, so a new object holds
        /// Guid.Empty unless the caller sets one.
        /// </summary>
        public System.Guid uidProjID { get; set; }
    
        /// <summary>
        /// The references and collections are plain virtual properties; the single references stay
        /// null until assigned or loaded.
        /// </summary>
        public virtual tblCenter tblCenter { get; set; }
        public virtual tblCustomer tblCustomer { get; set; }
        public virtual ICollection<tblInvAdjDocDTPrj> tblInvAdjDocDTPrjs { get; set; }
        public virtual ICollection<tblInvIntReqDocDTPrj> tblInvIntReqDocDTPrjs { get; set; }
        public virtual ICollection<tblInvIssReqDocDTPrj> tblInvIssReqDocDTPrjs { get; set; }
        public virtual ICollection<tblInvoiceDocDTPrj> tblInvoiceDocDTPrjs { get; set; }
        public virtual ICollection<tblInvoiceDocPDTPrj> tblInvoiceDocPDTPrjs { get; set; }
        public virtual ICollection<tblInvRepackDocDTPrj> tblInvRepackDocDTPrjs { get; set; }
        public virtual ICollection<tblJournalEntryDocCBDTPrj> tblJournalEntryDocCBDTPrjs { get; set; }
        public virtual ICollection<tblJournalEntryDocDTPrj> tblJournalEntryDocDTPrjs { get; set; }
        public virtual ICollection<tblOrderDocDADTPrj> tblOrderDocDADTPrjs { get; set; }
        public virtual ICollection<tblOrderDocDTPrj> tblOrderDocDTPrjs { get; set; }
        public virtual ICollection<tblOrderDocPDTPrj> tblOrderDocPDTPrjs { get; set; }
        public virtual ICollection<tblOrderDocPGDTPrj> tblOrderDocPGDTPrjs { get; set; }
        public virtual ICollection<tblOrderDocQDTPrj> tblOrderDocQDTPrjs { get; set; }
        public virtual ICollection<tblProjectF> tblProjectFs { get; set; }
        public virtual ICollection<tblProjectsBudget> tblProjectsBudgets { get; set; }
        public virtual ICollection<tblProjectsContact> tblProjectsContacts { get; set; }
        public virtual ICollection<tblProjectsLog> tblProjectsLogs { get; set; }
        public virtual ICollection<tblProjectsPay> tblProjectsPays { get; set; }
        public virtual ICollection<tblProjectsProblem> tblProjectsProblems { get; set; }
    }
}
