/*
 * One serial-number entry of a transfer document line: document id and line number, serial text,
 * quantity and unit, and an optional expiry date.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblInvTrfDocDTSerial")]
    public partial class tblInvTrfDocDTSerial
    {
        [Required]
        [StringLength(50)]
        public string strTrfDocID { get; set; }

        public int intLineNo { get; set; }

        [Required]
        [StringLength(100)]
        public string strSerialNumber { get; set; }

        [Column(TypeName = "money")]
        public decimal decQty { get; set; }

        [Required]
        [StringLength(15)]
        public string strUnit { get; set; }

        /// <summary>
        /// Database-assigned identity key; nothing in the annotations stops the same serial number
        /// from appearing twice for one line.
        /// </summary>
        [Key]
        public long lngID { get; set; }

        public bool bitExpiryDate { get; set; }

        /// <summary>
        /// Nullable smalldatetime, so it may be left empty; the separate bitExpiryDate flag is not
        /// tied to it here.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime? dteExpiryDate { get; set; }

        public int? intSerialLotType { get; set; }

        public virtual tblInvTrfDocDT tblInvTrfDocDT { get; set; }
    }
}
