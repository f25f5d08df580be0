/*
 * Holds one payment term record keyed by its name. It carries due-date and settlement-discount
 * settings, flags for cash on delivery and for default use by customers or vendors, and the
 * collections of customers, vendors, invoice documents and order documents that use the term.
 */
namespace Palladium.Model
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class tblTerm
    {
        /// <summary>
        /// Starts all nine collections empty so related records can be added to a new term without
        /// null checks.
        /// </summary>
        public tblTerm()
        {
            this.tblCustomers = new HashSet<tblCustomer>();
            this.tblInvoiceDocs = new HashSet<tblInvoiceDoc>();
            this.tblInvoiceDocPs = new HashSet<tblInvoiceDocP>();
            this.tblOrderDocs = new HashSet<tblOrderDoc>();
            this.tblOrderDocDAs = new HashSet<tblOrderDocDA>();
            this.tblOrderDocPs = new HashSet<tblOrderDocP>();
            this.tblOrderDocPGs = new HashSet<tblOrderDocPG>();
            this.tblOrderDocQs = new HashSet<tblOrderDocQ>();
            this.tblVendors = new HashSet<tblVendor>();
        }

        [Key]
        [StringLength(50)]
        public string strTerm { get; set; }

        /// <summary>
        /// Stored as a byte, so this and the other byte settings below accept only 0 to 255.
        /// </summary>
        public byte intAllowedIn { get; set; }

        public int intNetDue { get; set; }

        public byte intNetCalcBy { get; set; }

        /// <summary>
        /// Mapped to the SQL Server money type, which keeps four decimal places; any further digits
        /// are not kept.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decSettleDisc { get; set; }

        public int intSettleDays { get; set; }

        public byte intSettleCalcBy { get; set; }

        public byte intStatCalculated { get; set; }

        public bool bitCOD { get; set; }

        public bool bitDefCustomers { get; set; }

        public bool bitDefVendors { get; set; }

        public int intTermType { get; set; }

        public int intCalCalcBy { get; set; }

        public int intISMonths { get; set; }

        public bool bitIsHP { get; set; }

        public virtual ICollection<tblCustomer> tblCustomers { get; set; }
        public virtual ICollection<tblInvoiceDoc> tblInvoiceDocs { get; set; }
        public virtual ICollection<tblInvoiceDocP> tblInvoiceDocPs { get; set; }
        public virtual ICollection<tblOrderDoc> tblOrderDocs { get; set; }
        public virtual ICollection<tblOrderDocDA> tblOrderDocDAs { get; set; }
        public virtual ICollection<tblOrderDocP> tblOrderDocPs { get; set; }
        public virtual ICollection<tblOrderDocPG> tblOrderDocPGs { get; set; }
        public virtual ICollection<tblOrderDocQ> tblOrderDocQs { get; set; }
        public virtual ICollection<tblVendor> tblVendors { get; set; }
    }
}
