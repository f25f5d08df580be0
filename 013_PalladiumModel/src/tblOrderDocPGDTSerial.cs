/*
 * Maps each tblOrderDocPGDTSerial row, which records a serial number with its quantity and unit
 * against a document ID and line number, plus an optional expiry date. lngID alone is the key, and
 * the virtual parent navigation can be lazily loaded.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;


    [Table("tblOrderDocPGDTSerial")]
    public class tblOrderDocPGDTSerial
    {
        [Required]
        [StringLength(50)]
        public string strOrdPGDocID { get; set; }

        public int intLineNo { get; set; }

        [Required]
        [StringLength(100)]
        public string strSerialNumber { get; set; }

        /// <summary>
        /// The money column type keeps four decimal places, so fractional quantities survive
        /// storage.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decQty { get; set; }

        [Required]
        [StringLength(15)]
        public string strUnit { get; set; }

        [Key]
        public long lngID { get; set; }

        /// <summary>
        /// Nothing here ties this flag to dteExpiryDate, which can stay null whatever the flag
        /// holds.
        /// </summary>
        public bool bitExpiryDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime? dteExpiryDate { get; set; }

        public int? intSerialLotType { get; set; }

        public virtual tblOrderDocPGDT tblOrderDocPGDT { get; set; }
    }
}
