/*
 * Serial or lot line under a pick ticket line, holding the document ID and line number, a serial
 * number, a quantity with its unit, and optional expiry and lot type, keyed by lngID.
 */
namespace Palladium.Model {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblPickTicketsDTSerial")]
    public class tblPickTicketsDTSerial {
        [Required]
        [StringLength(50)]
        public string strPkTkDocID { get; set; }
        public int intLineNo { get; set; }
        [Required]
        [StringLength(100)]
        public string strSerialNumber { get; set; }
        /// <summary>
        /// The quantity uses the money type, so fractional quantities keep four decimal places.
        /// </summary>
        [Column(TypeName="money")]
        public decimal decQty { get; set; }
        [Required]
        [StringLength(15)]
        public string strUnit { get; set; }
        [Key]
        public long lngID { get; set; }
        /// <summary>
        /// The flag is non-nullable while dteExpiryDate is nullable, and nothing here keeps the two
        /// in step.
        /// </summary>
        public bool bitExpiryDate { get; set; }
        /// <summary>
        /// smalldatetime stores to the minute only, so seconds are lost on save.
        /// </summary>
        [Column(TypeName="smalldatetime")]
        public Nullable<System.DateTime> dteExpiryDate { get; set; }
        public Nullable<int> intSerialLotType { get; set; }
    
        public virtual tblPickTicketsDT tblPickTicketsDT { get; set; }
    }
}
