/*
 * Records a serial or lot number issued on an invoice line, with its quantity and unit and an
 * optional expiry date. The lngID key allows many entries per line.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    [Table("tblInvoiceDocPDTSerial")]
    public class tblInvoiceDocPDTSerial
    {
        [Required]
        [StringLength(50)]
        public string strInvPDocID { get; set; }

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
    
        /// <summary>
        /// This flag sits beside the nullable expiry date, and nothing here requires a date when it
        /// is true.
        /// </summary>
        public bool bitExpiryDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public Nullable<System.DateTime> dteExpiryDate { get; set; }

        /// <summary>
        /// Nullable, so a missing type stays null rather than 0.
        /// </summary>
        public Nullable<int> intSerialLotType { get; set; }

        public virtual tblInvoiceDocPDT tblInvoiceDocPDT { get; set; }
    }
}
