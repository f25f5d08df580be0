/*
 * Maps a delivery method keyed by a code, holding its description, free-text fields, several flags
 * and courier sender and service settings. It is the parent side of ten collections, covering
 * customers, customer locations, rate services, attached files, two invoice sets, three order sets
 * and pick tickets. The constructor creates each collection empty, so a new method can be given
 * related rows before it is saved. Virtual navigations let EF load them lazily when proxies are
 * enabled.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    public partial class tblDeliveryMethod
    {
        public tblDeliveryMethod()
        {
            tblCustomerLocs = new HashSet<tblCustomerLoc>();
            tblCustomers = new HashSet<tblCustomer>();
            tblDeliveryMethodRatesServices = new HashSet<tblDeliveryMethodRatesService>();
            tblDeliveryMethodsFs = new HashSet<tblDeliveryMethodsF>();
            tblInvoiceDocs = new HashSet<tblInvoiceDoc>();
            tblInvoiceDocREVs = new HashSet<tblInvoiceDocREV>();
            tblOrderDocs = new HashSet<tblOrderDoc>();
            tblOrderDocDAs = new HashSet<tblOrderDocDA>();
            tblOrderDocQs = new HashSet<tblOrderDocQ>();
            tblPickTickets = new HashSet<tblPickTicket>();
        }

        /// <summary>
        /// The code is the key, and EF will not change it on a tracked method, so renaming means
        /// adding a new row and removing the old one.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strDelMethodCode { get; set; }

        [StringLength(100)]
        public string strDelMethodDesc { get; set; }

        /// <summary>
        /// Required, so validation rejects null and empty strings, unlike strDelMethodDesc, which
        /// may be null.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string strAddInfo { get; set; }

        [StringLength(100)]
        public string strField1 { get; set; }

        [StringLength(100)]
        public string strField2 { get; set; }

        [StringLength(100)]
        public string strField3 { get; set; }

        [StringLength(100)]
        public string strField4 { get; set; }

        [StringLength(100)]
        public string strField5 { get; set; }

        [StringLength(100)]
        public string strField6 { get; set; }

        /// <summary>
        /// bitInactive and bitDisplay are separate columns, so a method can carry either flag
        /// without the other.
        /// </summary>
        public bool bitInactive { get; set; }

        public bool bitEnableEnviron { get; set; }

        /// <summary>
        /// Courier fields have tight lengths, for example six characters for strCourierSenderAdd5
        /// and 15 for the website; longer values fail validation before they reach the database.
        /// </summary>
        [StringLength(100)]
        public string strCourierOpt { get; set; }

        public bool bitInvoiceAsWaybill { get; set; }

        [StringLength(20)]
        public string strCourierSenderAccNo { get; set; }

        [StringLength(20)]
        public string strCourierSenderContactPerson { get; set; }

        [StringLength(30)]
        public string strCourierSenderCompany { get; set; }

        [StringLength(30)]
        public string strCourierSenderAdd1 { get; set; }

        [StringLength(30)]
        public string strCourierSenderAdd4 { get; set; }

        [StringLength(6)]
        public string strCourierSenderAdd5 { get; set; }

        [StringLength(15)]
        public string strCourierSenderWebsite { get; set; }

        [StringLength(15)]
        public string strCourierSenderWorkTel { get; set; }

        [StringLength(15)]
        public string strCourierServiceType { get; set; }

        [StringLength(50)]
        public string strCourierStoreCode { get; set; }

        /// <summary>
        /// These three booleans are independent; nothing in this class makes them exclusive.
        /// </summary>
        public bool bitSalesInvoice { get; set; }

        public bool bitSalesOrder { get; set; }

        public bool bitMethod { get; set; }

        [StringLength(2)]
        public string strCourierPrefix { get; set; }

        public bool bitDisplay { get; set; }

        public virtual ICollection<tblCustomerLoc> tblCustomerLocs { get; set; }

        public virtual ICollection<tblCustomer> tblCustomers { get; set; }

        public virtual ICollection<tblDeliveryMethodRatesService> tblDeliveryMethodRatesServices { get; set; }

        public virtual ICollection<tblDeliveryMethodsF> tblDeliveryMethodsFs { get; set; }

        public virtual ICollection<tblInvoiceDoc> tblInvoiceDocs { get; set; }

        public virtual ICollection<tblInvoiceDocREV> tblInvoiceDocREVs { get; set; }

        public virtual ICollection<tblOrderDoc> tblOrderDocs { get; set; }

        public virtual ICollection<tblOrderDocDA> tblOrderDocDAs { get; set; }

        public virtual ICollection<tblOrderDocQ> tblOrderDocQs { get; set; }

        public virtual ICollection<tblPickTicket> tblPickTickets { get; set; }
    }
}
