/*
 * Maps a sales person row through Entity Framework data annotations, keyed by the sales name and
 * holding contact details, flags, a picture and a year-to-date sales amount. The constructor gives
 * every collection navigation an empty set, while the country and period-totals navigations start
 * null until loaded or assigned. Related entities refer back by carrying a strSalesName of the
 * same 50-character length.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    public class tblSalesPerson
    {
        /// <summary>
        /// Starting each collection empty lets code add related rows to a new instance without a
        /// null check; a HashSet keeps no order.
        /// </summary>
        public tblSalesPerson()
        {
            tblCustomerSales = new HashSet<tblCustomerSale>();
            tblInvoiceDocs = new HashSet<tblInvoiceDoc>();
            tblOrderDocs = new HashSet<tblOrderDoc>();
            tblOrderDocDAs = new HashSet<tblOrderDocDA>();
            tblOrderDocQs = new HashSet<tblOrderDocQ>();
            tblPickTickets = new HashSet<tblPickTicket>();
            tblSalesPersonFs = new HashSet<tblSalesPersonF>();
            tblSalesREs = new HashSet<tblSalesRE>();
            tblUsers = new HashSet<tblUser>();
        }

        /// <summary>
        /// The key is the name string itself, so tblSalesPersonF, tblSalesPersonsT and tblSalesRE
        /// match on this value rather than on uID.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strSalesName { get; set; }

        /// <summary>
        /// Required strings map to non-null columns, so an absent second street line, fax or cell
        /// number must be stored as an empty string, not null.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string strStreet1 { get; set; }

        [Required]
        [StringLength(100)]
        public string strStreet2 { get; set; }

        [Required]
        [StringLength(50)]
        public string strCity { get; set; }

        [Required]
        [StringLength(50)]
        public string strProvince { get; set; }

        [Required]
        [StringLength(20)]
        public string strPostal { get; set; }

        [Required]
        [StringLength(50)]
        public string strPhone { get; set; }

        [Required]
        [StringLength(50)]
        public string strCellPhone { get; set; }

        [Required]
        [StringLength(50)]
        public string strFax { get; set; }

        [Required]
        [StringLength(50)]
        public string strEmail { get; set; }

        /// <summary>
        /// The SQL Server money type keeps four decimal places.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decYTDSales { get; set; }

        public bool bitInactive { get; set; }

        /// <summary>
        /// smalldatetime stores only to the minute, so seconds are not kept here, while dteSince
        /// has no column type override.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteUpdated { get; set; }

        public DateTime dteSince { get; set; }

        /// <summary>
        /// With no StringLength the notes column has no declared limit, yet it still cannot be
        /// null.
        /// </summary>
        [Required]
        public string strNotes { get; set; }

        public Guid uID { get; set; }

        [StringLength(50)]
        public string strCountry { get; set; }

        [StringLength(10)]
        public string strCountryCode { get; set; }

        [StringLength(100)]
        public string strFacebook { get; set; }

        [StringLength(100)]
        public string strLinkedIn { get; set; }

        [StringLength(100)]
        public string strSkype { get; set; }

        /// <summary>
        /// The picture bytes sit inline in the row as an image column and may be null.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] imgPicture { get; set; }

        public bool bitIsWorkshopTechnician { get; set; }

        public bool bitGrossProfit { get; set; }

        public bool bitPaidInvoices { get; set; }

        public virtual tblCountry tblCountry { get; set; }

        public virtual ICollection<tblCustomerSale> tblCustomerSales { get; set; }

        public virtual ICollection<tblInvoiceDoc> tblInvoiceDocs { get; set; }

        public virtual ICollection<tblOrderDoc> tblOrderDocs { get; set; }

        public virtual ICollection<tblOrderDocDA> tblOrderDocDAs { get; set; }

        public virtual ICollection<tblOrderDocQ> tblOrderDocQs { get; set; }

        public virtual ICollection<tblPickTicket> tblPickTickets { get; set; }

        public virtual ICollection<tblSalesPersonF> tblSalesPersonFs { get; set; }

        public virtual tblSalesPersonsT tblSalesPersonsT { get; set; }

        public virtual ICollection<tblSalesRE> tblSalesREs { get; set; }

        public virtual ICollection<tblUser> tblUsers { get; set; }
    }
}
