/*
 * Describes one tender type as a data record. It holds a string key, a required description, and
 * flags that select where the tender may be used. It also holds settings for several payment
 * integrations and collections of the linked customers, vendors, invoice documents and POS
 * records. The constructor fills every collection, and the attributes give key, required and
 * length rules to validation and mapping.
 */
namespace Palladium.Model
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
    public class tblTenderType
    {
        /// <summary>
        /// Starts each of the seven collections as an empty HashSet, so code can add related
        /// records to a new tender type without a null check; a collection can still become null if
        /// one is assigned later.
        /// </summary>
        public tblTenderType()
        {
            this.tblCustomers = new HashSet<tblCustomer>();
            this.tblInvoiceDocs = new HashSet<tblInvoiceDoc>();
            this.tblInvoiceDocPs = new HashSet<tblInvoiceDocP>();
            this.tblInvoiceDocREVs = new HashSet<tblInvoiceDocREV>();
            this.tblPOSDrsCLSPs = new HashSet<tblPOSDrsCLSP>();
            this.tblPOSDrsSplitPmts = new HashSet<tblPOSDrsSplitPmt>();
            this.tblVendors = new HashSet<tblVendor>();
        }

        /// <summary>
        /// The key is the name itself, up to 20 characters, so the caller must set it; nothing here
        /// generates it.
        /// </summary>
        [Key]
        [StringLength(20)]
        public string strName { get; set; }

        [Required]
        [StringLength(100)]
        public string strDescription { get; set; }

        [StringLength(30)]
        public string intGLNumber { get; set; }

        public bool bitInActive { get; set; }

        public bool bitAccount { get; set; }

        public int intDisplayOrder { get; set; }

        public bool bitCashbookIntegration { get; set; }

        /// <summary>
        /// Required with no length limit, so validation fails on null, empty or whitespace-only
        /// text, and every tender type needs a value here even when no integration flag is set.
        /// </summary>
        [Required]
        public string strIPAddress { get; set; }

        public int intPortNum { get; set; }

        public bool bitCash { get; set; }

        public bool bitEFTIntegration { get; set; }

        public string strMerchantId { get; set; }

        public string strTradeRootServer { get; set; }

        public int intEFTPort { get; set; }

        public string strPEDId { get; set; }

        public bool bitSalesInvoice { get; set; }

        public bool bitLayBy { get; set; }

        public bool bitPOS { get; set; }

        public bool bitPrintMerchantCopy { get; set; }

        public int intTimeoutPeriod { get; set; }

        public bool bitFEFTPrintMerchantCopy { get; set; }

        public int intFEFTTransaction { get; set; }

        public string strServerUrl { get; set; }

        public string strFEFTMerchantId { get; set; }

        public bool bitFEFTIntegration { get; set; }

        public bool bitFEFTMobileNumberRequired { get; set; }

        public bool bitMGAIntegration { get; set; }

        public string strMGAServerUrl { get; set; }

        public string strMGAUsername { get; set; }

        public string strMGAPassword { get; set; }

        /// <summary>
        /// Nullable, unlike the other flags, so a record can leave this unset as null rather than
        /// false.
        /// </summary>
        public bool? bitOpenCashDrawer { get; set; }

        public bool bitCashGuardIntegration { get; set; }

        public virtual ICollection<tblCustomer> tblCustomers { get; set; }
        public virtual ICollection<tblInvoiceDoc> tblInvoiceDocs { get; set; }
        public virtual ICollection<tblInvoiceDocP> tblInvoiceDocPs { get; set; }
        public virtual ICollection<tblInvoiceDocREV> tblInvoiceDocREVs { get; set; }
        public virtual ICollection<tblPOSDrsCLSP> tblPOSDrsCLSPs { get; set; }
        public virtual ICollection<tblPOSDrsSplitPmt> tblPOSDrsSplitPmts { get; set; }
        public virtual ICollection<tblVendor> tblVendors { get; set; }
    }
}
