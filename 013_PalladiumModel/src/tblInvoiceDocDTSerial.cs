/*
 * Maps one serial or lot entry for an invoice line, with its quantity, unit and optional expiry
 * date, under an lngID key that the database generates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblInvoiceDocDTSerial")]
    public class tblInvoiceDocDTSerial
    {
        [Required]
        [StringLength(50)]
        public string strInvDocID { get; set; }

        public int intLineNo { get; set; }

        [Required]
        [StringLength(100)]
        public string strSerialNumber { get; set; }

        [Column(TypeName = "money")]
        public decimal decQty { get; set; }

        [Required]
        [StringLength(15)]
        public string strUnit { get; set; }

        [Key]
        public long lngID { get; set; }

        public bool bitExpiryDate { get; set; }

        /// <summary>
        /// smalldatetime keeps minute precision and a narrower range than DateTime, so
        /// DateTime.MinValue cannot be stored here. Null is allowed.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime? dteExpiryDate { get; set; }

        public int? intSerialLotType { get; set; }

        public virtual tblInvoiceDocDT tblInvoiceDocDT { get; set; }
    }
}
