/*
 * Maps one voucher issued against an invoice line: its PIN, expiry, order number, three serial
 * strings and a printed flag, under an lngID key that the database generates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    /// <summary>
    /// With no Table attribute, the table name comes from EF's conventions or model configuration
    /// rather than from this class.
    /// </summary>
    public class tblInvoiceDocDTVoucher
    {
        [Key]
        public long lngID { get; set; }

        [Required]
        [StringLength(50)]
        public string strInvDocID { get; set; }

        public int intLineNo { get; set; }

        [Required]
        [StringLength(100)]
        public string strPinNumber { get; set; }

        /// <summary>
        /// This DateTime is non-nullable, so an unset value is saved as DateTime.MinValue.
        /// </summary>
        public DateTime dteExpiryDate { get; set; }

        [Required]
        [StringLength(50)]
        public string strOrderNumber { get; set; }

        [Required]
        [StringLength(50)]
        public string strSerial1 { get; set; }

        [Required]
        [StringLength(50)]
        public string strSerial2 { get; set; }

        [Required]
        [StringLength(50)]
        public string strSerial3 { get; set; }

        public bool bitPrinted { get; set; }

        public virtual tblInvoiceDocDT tblInvoiceDocDT { get; set; }
    }
}
