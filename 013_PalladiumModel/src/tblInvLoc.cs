/*
 * Maps a stock location row in tblInvLoc, keyed by a short location name and carrying a
 * description, a type code and flags for sales, returns and receipts. Many other entities point at
 * a location, and each of those relationships appears here as a virtual collection of the
 * referencing rows, so a single tblInvLoc object can reach everything filed under that location.
 * The constructor fills every collection before EF or the caller uses the object. The class holds
 * only mapped data and contains no logic.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblInvLoc")]
    public partial class tblInvLoc
    {
        /// <summary>
        /// Gives each new instance an empty HashSet for every navigation collection, so calling Add
        /// on a freshly constructed location works without a null check. EF fills these sets when
        /// it loads related rows.
        /// </summary>
        public tblInvLoc()
        {
            tblContractBillDTs = new HashSet<tblContractBillDT>();
            tblInvAdjDocs = new HashSet<tblInvAdjDoc>();
            tblInvAsmDocDTs = new HashSet<tblInvAsmDocDT>();
            tblInvBOMs = new HashSet<tblInvBOM>();
            tblInvCountPDTs = new HashSet<tblInvCountPDT>();
            tblInvExts = new HashSet<tblInvExt>();
            tblInvIntReqDocs = new HashSet<tblInvIntReqDoc>();
            tblInvIssReqDocs = new HashSet<tblInvIssReqDoc>();
            tblInvLotExts = new HashSet<tblInvLotExt>();
            tblInvoiceDocDTs = new HashSet<tblInvoiceDocDT>();
            tblInvoiceDocPDTs = new HashSet<tblInvoiceDocPDT>();
            tblInvRepackDocDTs = new HashSet<tblInvRepackDocDT>();
            tblInvSerialExts = new HashSet<tblInvSerialExt>();
            tblInvTrfDocs = new HashSet<tblInvTrfDoc>();
            tblManBOMs = new HashSet<tblManBOM>();
            tblManJobByProds = new HashSet<tblManJobByProd>();
            tblOrderDocDADTs = new HashSet<tblOrderDocDADT>();
            tblOrderDocDTs = new HashSet<tblOrderDocDT>();
            tblOrderDocPDTs = new HashSet<tblOrderDocPDT>();
            tblOrderDocPGDTs = new HashSet<tblOrderDocPGDT>();
            tblOrderDocQDTs = new HashSet<tblOrderDocQDT>();
            tblPickTicketsDTs = new HashSet<tblPickTicketsDT>();
            tblProductionSchedules = new HashSet<tblProductionSchedule>();
            tblProductionScheduleDTs = new HashSet<tblProductionScheduleDT>();
            tblPurchREDTs = new HashSet<tblPurchREDT>();
            tblReOrderDocDTs = new HashSet<tblReOrderDocDT>();
            tblSalesREDTs = new HashSet<tblSalesREDT>();
            tblSerialNumberTrackings = new HashSet<tblSerialNumberTracking>();
            tblUsers = new HashSet<tblUser>();
            tblUsers1 = new HashSet<tblUser>();
        }

        /// <summary>
        /// The key is a caller-supplied string of at most 10 characters and is not generated, so it
        /// must be set before insert and must be unique. Other entities that refer to a location,
        /// such as tblInvLotExt, hold this same 10-character name.
        /// </summary>
        [Key]
        [StringLength(10)]
        public string strLocName { get; set; }

        [Required]
        [StringLength(100)]
        public string strDesc { get; set; }

        /// <summary>
        /// Each row stores its own flag, and nothing in this class stops more than one location
        /// from having bitDefault set to true.
        /// </summary>
        public bool bitDefault { get; set; }

        public int intType { get; set; }

        /// <summary>
        /// The four permission flags that start here are independent columns, and this class does
        /// not check any combination of them.
        /// </summary>
        public bool bitCustSale { get; set; }

        public bool bitCustReturn { get; set; }

        public bool bitVendReceive { get; set; }

        public bool bitVendReturn { get; set; }

        /// <summary>
        /// DateTime is a value type, so if this property is never assigned a new row carries
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime dteRowUpdated { get; set; }

        /// <summary>
        /// Because the navigation collections are virtual, EF can replace them in a proxy and load
        /// them lazily. Reading one of them on a tracked entity can therefore issue a database
        /// query.
        /// </summary>
        public virtual ICollection<tblContractBillDT> tblContractBillDTs { get; set; }

        public virtual ICollection<tblInvAdjDoc> tblInvAdjDocs { get; set; }

        public virtual ICollection<tblInvAsmDocDT> tblInvAsmDocDTs { get; set; }

        public virtual ICollection<tblInvBOM> tblInvBOMs { get; set; }

        public virtual ICollection<tblInvCountPDT> tblInvCountPDTs { get; set; }

        public virtual ICollection<tblInvExt> tblInvExts { get; set; }

        public virtual ICollection<tblInvIntReqDoc> tblInvIntReqDocs { get; set; }

        public virtual ICollection<tblInvIssReqDoc> tblInvIssReqDocs { get; set; }

        public virtual ICollection<tblInvLotExt> tblInvLotExts { get; set; }

        public virtual ICollection<tblInvoiceDocDT> tblInvoiceDocDTs { get; set; }

        public virtual ICollection<tblInvoiceDocPDT> tblInvoiceDocPDTs { get; set; }

        public virtual ICollection<tblInvRepackDocDT> tblInvRepackDocDTs { get; set; }

        public virtual ICollection<tblInvSerialExt> tblInvSerialExts { get; set; }

        public virtual ICollection<tblInvTrfDoc> tblInvTrfDocs { get; set; }

        public virtual ICollection<tblManBOM> tblManBOMs { get; set; }

        public virtual ICollection<tblManJobByProd> tblManJobByProds { get; set; }

        public virtual ICollection<tblOrderDocDADT> tblOrderDocDADTs { get; set; }

        public virtual ICollection<tblOrderDocDT> tblOrderDocDTs { get; set; }

        public virtual ICollection<tblOrderDocPDT> tblOrderDocPDTs { get; set; }

        public virtual ICollection<tblOrderDocPGDT> tblOrderDocPGDTs { get; set; }

        public virtual ICollection<tblOrderDocQDT> tblOrderDocQDTs { get; set; }

        public virtual ICollection<tblPickTicketsDT> tblPickTicketsDTs { get; set; }

        public virtual ICollection<tblProductionSchedule> tblProductionSchedules { get; set; }

        public virtual ICollection<tblProductionScheduleDT> tblProductionScheduleDTs { get; set; }

        public virtual ICollection<tblPurchREDT> tblPurchREDTs { get; set; }

        public virtual ICollection<tblReOrderDocDT> tblReOrderDocDTs { get; set; }

        public virtual ICollection<tblSalesREDT> tblSalesREDTs { get; set; }

        public virtual ICollection<tblSerialNumberTracking> tblSerialNumberTrackings { get; set; }

        /// <summary>
        /// tblUsers and tblUsers1 are two distinct relationships from tblUser to a location that
        /// share one element type. Each maps to its own foreign key, so rows added to one do not
        /// show up in the other.
        /// </summary>
        public virtual ICollection<tblUser> tblUsers { get; set; }

        public virtual ICollection<tblUser> tblUsers1 { get; set; }
    }
}
