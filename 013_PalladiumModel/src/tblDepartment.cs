/*
 * Represents a department, keyed by a number the application assigns, and gathers the many
 * accounting, inventory, order, manufacturing, tax and payment records that point to it as lazily
 * loadable collections. The department's own data is just a description and an inactive flag;
 * everything else is a navigation back from dependent rows.
 */
namespace Palladium.Model
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Collections.Generic;

    public class tblDepartment
    {
        /// <summary>
        /// Each collection starts as an empty HashSet so code can add related rows to a new,
        /// unsaved department without a null check.
        /// </summary>
        public tblDepartment()
        {
            tblAccountsDepts = new HashSet<tblAccountsDept>();
            tblAccountsDeptLies = new HashSet<tblAccountsDeptLY>();
            tblCustomers = new HashSet<tblCustomer>();
            tblCustPays = new HashSet<tblCustPay>();
            tblUsers = new HashSet<tblUser>();
            tblUsers1 = new HashSet<tblUser>();
            tblDeposits = new HashSet<tblDeposit>();
            tblDepositsAs = new HashSet<tblDepositsA>();
            tblInvAdjDocs = new HashSet<tblInvAdjDoc>();
            tblInvAsmDocs = new HashSet<tblInvAsmDoc>();
            tblInvIntReqDocs = new HashSet<tblInvIntReqDoc>();
            tblInvIssReqDocs = new HashSet<tblInvIssReqDoc>();
            tblInvoiceDocs = new HashSet<tblInvoiceDoc>();
            tblInvoiceDocPs = new HashSet<tblInvoiceDocP>();
            tblInvTrfDocs = new HashSet<tblInvTrfDoc>();
            tblJournalEnts = new HashSet<tblJournalEnt>();
            tblJournalEntLies = new HashSet<tblJournalEntLY>();
            tblJournalEntryDocCBDTs = new HashSet<tblJournalEntryDocCBDT>();
            tblJournalEntryDocCBREDTs = new HashSet<tblJournalEntryDocCBREDT>();
            tblJournalEntryDocDTs = new HashSet<tblJournalEntryDocDT>();
            tblJournalEntryDocREDTs = new HashSet<tblJournalEntryDocREDT>();
            tblManBOMCompOverheads = new HashSet<tblManBOMCompOverhead>();
            tblManLabours = new HashSet<tblManLabour>();
            tblManMachineries = new HashSet<tblManMachinery>();
            tblOrderDocs = new HashSet<tblOrderDoc>();
            tblOrderDocDAs = new HashSet<tblOrderDocDA>();
            tblOrderDocPs = new HashSet<tblOrderDocP>();
            tblOrderDocPGs = new HashSet<tblOrderDocPG>();
            tblOrderDocQs = new HashSet<tblOrderDocQ>();
            tblPOSDrs = new HashSet<tblPOSDr>();
            tblTaxes = new HashSet<tblTax>();
            tblVendors = new HashSet<tblVendor>();
            tblVendPays = new HashSet<tblVendPay>();
        }

        /// <summary>
        /// DatabaseGeneratedOption.None turns off the identity default that Entity Framework would
        /// give a single int key, so the caller must set intDept, and inserting a number already in
        /// use fails with a key violation.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intDept { get; set; }

        /// <summary>
        /// Required and up to 50 characters, so null or empty text fails validation before any SQL
        /// runs.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string strDesc { get; set; }

        /// <summary>
        /// Only a stored flag; nothing in this class hides or filters inactive departments.
        /// </summary>
        public bool bitInactive { get; set; }

        /// <summary>
        /// The virtual collections let Entity Framework proxies load related rows on first access,
        /// which runs one query per collection touched; eager loading with Include avoids that when
        /// many are needed.
        /// </summary>
        public virtual ICollection<tblAccountsDept> tblAccountsDepts { get; set; }

        public virtual ICollection<tblAccountsDeptLY> tblAccountsDeptLies { get; set; }

        public virtual ICollection<tblCustomer> tblCustomers { get; set; }

        public virtual ICollection<tblCustPay> tblCustPays { get; set; }

        /// <summary>
        /// tblUsers and tblUsers1 hold the same type, so users link to a department through two
        /// separate relationships, and each collection follows only one of them.
        /// </summary>
        public virtual ICollection<tblUser> tblUsers { get; set; }

        public virtual ICollection<tblUser> tblUsers1 { get; set; }

        public virtual ICollection<tblDeposit> tblDeposits { get; set; }

        public virtual ICollection<tblDepositsA> tblDepositsAs { get; set; }

        public virtual ICollection<tblInvAdjDoc> tblInvAdjDocs { get; set; }

        public virtual ICollection<tblInvAsmDoc> tblInvAsmDocs { get; set; }

        public virtual ICollection<tblInvIntReqDoc> tblInvIntReqDocs { get; set; }

        public virtual ICollection<tblInvIssReqDoc> tblInvIssReqDocs { get; set; }

        public virtual ICollection<tblInvoiceDoc> tblInvoiceDocs { get; set; }

        public virtual ICollection<tblInvoiceDocP> tblInvoiceDocPs { get; set; }

        public virtual ICollection<tblInvTrfDoc> tblInvTrfDocs { get; set; }

        public virtual ICollection<tblJournalEnt> tblJournalEnts { get; set; }

        public virtual ICollection<tblJournalEntLY> tblJournalEntLies { get; set; }

        public virtual ICollection<tblJournalEntryDocCBDT> tblJournalEntryDocCBDTs { get; set; }

        public virtual ICollection<tblJournalEntryDocCBREDT> tblJournalEntryDocCBREDTs { get; set; }

        public virtual ICollection<tblJournalEntryDocDT> tblJournalEntryDocDTs { get; set; }

        public virtual ICollection<tblJournalEntryDocREDT> tblJournalEntryDocREDTs { get; set; }

        public virtual ICollection<tblManBOMCompOverhead> tblManBOMCompOverheads { get; set; }

        public virtual ICollection<tblManLabour> tblManLabours { get; set; }

        public virtual ICollection<tblManMachinery> tblManMachineries { get; set; }

        public virtual ICollection<tblOrderDoc> tblOrderDocs { get; set; }

        public virtual ICollection<tblOrderDocDA> tblOrderDocDAs { get; set; }

        public virtual ICollection<tblOrderDocP> tblOrderDocPs { get; set; }

        public virtual ICollection<tblOrderDocPG> tblOrderDocPGs { get; set; }

        public virtual ICollection<tblOrderDocQ> tblOrderDocQs { get; set; }

        public virtual ICollection<tblPOSDr> tblPOSDrs { get; set; }

        public virtual ICollection<tblTax> tblTaxes { get; set; }

        public virtual ICollection<tblVendor> tblVendors { get; set; }

        /// <summary>
        /// Like the others, this collection reflects rows whose department reference points here;
        /// adding a row to it sets that reference when changes are saved.
        /// </summary>
        public virtual ICollection<tblVendPay> tblVendPays { get; set; }
    }
}
